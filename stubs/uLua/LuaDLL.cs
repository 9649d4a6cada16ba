// Stand-in for uLua's LuaDLL: the Lua C API calls the wraps make, on KeraLua's native Lua 5.4.
using System;
using KeraLua;

namespace LuaInterface
{
    public enum LuaTypes
    {
        LUA_TNONE = -1,
        LUA_TNIL = 0,
        LUA_TBOOLEAN = 1,
        LUA_TLIGHTUSERDATA = 2,
        LUA_TNUMBER = 3,
        LUA_TSTRING = 4,
        LUA_TTABLE = 5,
        LUA_TFUNCTION = 6,
        LUA_TUSERDATA = 7,
        LUA_TTHREAD = 8
    }

    // Raised by luaL_error inside a C# function called from Lua; the call gate turns it into a Lua error.
    internal class LuaScriptException : Exception
    {
        public LuaScriptException(string message) : base(message)
        {
        }
    }

    public static class LuaDLL
    {
        public static int luaL_error(IntPtr luaState, string message)
        {
            throw new LuaScriptException(message);
        }

        public static LuaTypes lua_type(IntPtr luaState, int index)
        {
            return (LuaTypes)(int)Lua.FromIntPtr(luaState).Type(index);
        }

        public static int lua_gettop(IntPtr luaState)
        {
            return Lua.FromIntPtr(luaState).GetTop();
        }

        public static double lua_tonumber(IntPtr luaState, int index)
        {
            return Lua.FromIntPtr(luaState).ToNumber(index);
        }

        public static bool lua_toboolean(IntPtr luaState, int index)
        {
            return Lua.FromIntPtr(luaState).ToBoolean(index);
        }
    }
}
