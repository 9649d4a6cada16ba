/*
 * Exposes NGuildRoadInfo to Lua scripts. Register builds a method table with a constructor and a
 * type query, plus a field table that pairs each of five int properties with a getter and a setter
 * callback. It then hands both tables to LuaScriptMgr.RegisterLib under the global name
 * NGuildRoadInfo. Lua calls these static callbacks directly: each one reads its arguments from the
 * stack of state L, reads or writes the C# object, and returns how many values it pushed. Register
 * must run on a state before any script uses the name.
 */
using System;
using LuaInterface;
public class NGuildRoadInfoWrap
{
    /// <summary>
    /// Held in a static so GetClassType can push it without needing any argument from Lua.
    /// </summary>
    private static Type classType = typeof(NGuildRoadInfo);

    public static void Register(IntPtr L)
    {
        // Names in this array become callable members of the NGuildRoadInfo table in Lua, and New
        // maps to the constructor callback below.
        LuaMethod[] regs = new LuaMethod[]
        {
            new LuaMethod("New", _CreateNGuildRoadInfo),
            new LuaMethod("GetClassType", GetClassType),
        };

        // The strings are the names Lua scripts use, so a script reading road.Distence is routed
        // to get_Distence; changing a string changes only the script-side name, not the C#
        // property.
        LuaField[] getset = new LuaField[]
        {
            new LuaField("MapID", get_MapID, set_MapID),
            new LuaField("RoadID", get_RoadID, set_RoadID),
            new LuaField("FortID_1", get_FortID_1, set_FortID_1),
            new LuaField("FortID_2", get_FortID_2, set_FortID_2),
            new LuaField("Distence", get_Distence, set_Distence),
        };

        // NDataElement is passed as the parent type of this library.
        LuaScriptMgr.RegisterLib(L, "NGuildRoadInfo", typeof(NGuildRoadInfo), regs, getset, typeof(NDataElement));
    }

    /// <summary>
    /// The attribute marks the static method as a native callback, which ahead-of-time compiled
    /// Mono builds need before a managed method can be handed to Lua as a C function.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateNGuildRoadInfo(IntPtr L)
    {
        // lua_gettop gives the number of arguments Lua passed, and only a bare
        // NGuildRoadInfo.New() is accepted, so New(5) takes the error branch.
        int count = LuaDLL.lua_gettop(L);

        if (count == 0)
        {
            NGuildRoadInfo obj = new NGuildRoadInfo();
            LuaScriptMgr.PushObject(L, obj);
            // Returning 1 tells Lua that one value, the wrapped new object, is the call's result.
            return 1;
        }
        else
        {
            // luaL_error raises a Lua error carrying this message, and the 0 that follows counts
            // no results.
            LuaDLL.luaL_error(L, "invalid arguments to method: NGuildRoadInfo.New");
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_MapID(IntPtr L)
    {
        // Slot 1 holds the object being indexed; when this yields null, the type of slot 1 picks
        // the message, so a Lua table gets "unknown member name" and anything else is reported as
        // indexing a nil value.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NGuildRoadInfo obj = (NGuildRoadInfo)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name MapID");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index MapID on a nil value");
            }
        }

        // The int property goes back to Lua as a number, one result.
        LuaScriptMgr.Push(L, obj.MapID);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_RoadID(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NGuildRoadInfo obj = (NGuildRoadInfo)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name RoadID");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index RoadID on a nil value");
            }
        }

        // Same pattern as get_MapID, reading RoadID.
        LuaScriptMgr.Push(L, obj.RoadID);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_FortID_1(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NGuildRoadInfo obj = (NGuildRoadInfo)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name FortID_1");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index FortID_1 on a nil value");
            }
        }

        // Same pattern, reading the first fort id; FortID_2 below mirrors it.
        LuaScriptMgr.Push(L, obj.FortID_1);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_FortID_2(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NGuildRoadInfo obj = (NGuildRoadInfo)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name FortID_2");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index FortID_2 on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.FortID_2);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Distence(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NGuildRoadInfo obj = (NGuildRoadInfo)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name Distence");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index Distence on a nil value");
            }
        }

        // Same pattern, reading Distence under the same spelling the field table registers.
        LuaScriptMgr.Push(L, obj.Distence);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_MapID(IntPtr L)
    {
        // Setters share the getters' null check on slot 1, so assigning a field on nil raises the
        // same error messages.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NGuildRoadInfo obj = (NGuildRoadInfo)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name MapID");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index MapID on a nil value");
            }
        }

        // Slot 3 holds the assigned value and slot 2 is left unread; the Lua number is cast to
        // int, which truncates toward zero, so road.MapID = 3.9 stores 3 and -2.5 stores -2.
        obj.MapID = (int)LuaScriptMgr.GetNumber(L, 3);
        // Nothing is pushed back, so the count of results is 0.
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_RoadID(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NGuildRoadInfo obj = (NGuildRoadInfo)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name RoadID");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index RoadID on a nil value");
            }
        }

        // Same truncating conversion as set_MapID, applied to RoadID.
        obj.RoadID = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_FortID_1(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NGuildRoadInfo obj = (NGuildRoadInfo)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name FortID_1");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index FortID_1 on a nil value");
            }
        }

        // Same conversion for the first fort id; set_FortID_2 below does the same for the second.
        obj.FortID_1 = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_FortID_2(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NGuildRoadInfo obj = (NGuildRoadInfo)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name FortID_2");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index FortID_2 on a nil value");
            }
        }

        obj.FortID_2 = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_Distence(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NGuildRoadInfo obj = (NGuildRoadInfo)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name Distence");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index Distence on a nil value");
            }
        }

        // Distence is stored as an int, so a fractional value such as 12.6 from Lua is stored as
        // 12.
        obj.Distence = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }
}
