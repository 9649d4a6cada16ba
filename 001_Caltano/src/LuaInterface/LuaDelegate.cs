/*
 * Internal binding types: ExtractValue reads the Lua stack slot at stackPos, and MethodArgs pairs
 * an argument index with its extractor.
 */
using System;

namespace LuaInterface
{
    internal struct LuaClassType
    {
        public Type klass;
        public Type[][] returnTypes;
    }

    internal delegate object ExtractValue(IntPtr luaState, int stackPos);

    internal struct MethodArgs
    {
        public int index;
        public ExtractValue extractValue;
        public bool isParamsArray;
        public Type paramsArrayType;
    }
}
