/*
 * Gives Lua read access to the Target, SortLine, Awards and Notice members of NSysGrowthPlan,
 * registered with NDataElement as parent type. New builds an instance only when called with no
 * arguments. Each getter takes the object Lua indexed from slot 1, raises a Lua error naming the
 * member when that slot maps to no object, and otherwise pushes one value.
 */
using UnityEngine;
using System;
using LuaInterface;

public class NSysGrowthPlanWrap
{
    public NSysGrowthPlanWrap() { }
    private static System.Type classType = typeof(NSysGrowthPlan);

    public static void Register(System.IntPtr L)
    {
        LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod("New", _CreateNSysGrowthPlan),
			new LuaMethod("GetClassType", GetClassType),
		};

        // Pairs each Lua-visible name with its getter; the null third argument leaves each one
        // without a setter.
        LuaField[] fields = new LuaField[]{
			new LuaField("Target", get_Target, null),
			new LuaField("SortLine", get_SortLine, null),
			new LuaField("Awards", get_Awards, null),
			new LuaField("Notice", get_Notice, null),
		};

        LuaScriptMgr.RegisterLib(L, "NSysGrowthPlan", typeof(NSysGrowthPlan), regs, fields, typeof(NDataElement));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateNSysGrowthPlan(IntPtr L)
    {
        int count = LuaDLL.lua_gettop(L);

        if (count == 0)
        {
            NSysGrowthPlan obj = new NSysGrowthPlan();
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }

        LuaDLL.luaL_error(L, "invalid arguments to method: NSysGrowthPlan.New");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Target(IntPtr L)
    {
        // Slot 1 is the value Lua indexed; GetLuaObject maps it back to its C# object.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NSysGrowthPlan obj = (NSysGrowthPlan)o;

        if (obj == null)
        {
            LuaTypes t = LuaDLL.lua_type(L, 1);

            // A table in slot 1 is not a wrapped NSysGrowthPlan, so the message says the member is
            // unknown. A nil or other value gets the nil-index message instead.
            if (t == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name Target");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index Target on a nil value");
            }
        }

        // One value is pushed, so the getter returns 1.
        LuaScriptMgr.Push(L, obj.Target);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_SortLine(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NSysGrowthPlan obj = (NSysGrowthPlan)o;

        if (obj == null)
        {
            LuaTypes t = LuaDLL.lua_type(L, 1);

            if (t == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name SortLine");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index SortLine on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.SortLine);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Awards(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NSysGrowthPlan obj = (NSysGrowthPlan)o;

        if (obj == null)
        {
            LuaTypes t = LuaDLL.lua_type(L, 1);

            if (t == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name Awards");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index Awards on a nil value");
            }
        }

        // Awards is the only member here pushed with PushObject, passing Lua a reference to the
        // object.
        LuaScriptMgr.PushObject(L, obj.Awards);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Notice(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NSysGrowthPlan obj = (NSysGrowthPlan)o;

        if (obj == null)
        {
            LuaTypes t = LuaDLL.lua_type(L, 1);

            if (t == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name Notice");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index Notice on a nil value");
            }
        }

        // Notice is pushed as a plain value, matching Target and SortLine.
        LuaScriptMgr.Push(L, obj.Notice);
        return 1;
    }
}
