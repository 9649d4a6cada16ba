/*
 * Delegate signatures, status codes and reader state for calling between C# and the native Lua
 * runtime.
 */
using System;
using System.Runtime.InteropServices;

namespace LuaInterface
{
    /// <summary>
    /// Cdecl lets native Lua call this delegate through a marshaled function pointer.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int LuaCSFunction(IntPtr luaState);

    public delegate int LuaFunctionCallback(IntPtr luaState);

    public enum LuaThreadStatus
    {
        LUA_ERRERR = 5,
        LUA_ERRMEM = 4,
        LUA_ERRRUN = 2,
        LUA_ERRSYNTAX = 3,
        LUA_YIELD = 1
    }

    public delegate string LuaChunkReader(IntPtr luaState, ref ReaderInfo data, ref uint size);

    public delegate byte[] ReadLuaFile(string name);

    public struct ReaderInfo
    {
        public string chunkData;
        public bool finished;
    }
}
