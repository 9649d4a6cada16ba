/*
 * Gives Lua read access to four members of NSysGrowthFoundation, registered with NDataElement as
 * parent type. Each getter fetches the object from stack slot 1 and raises a Lua error when that
 * slot does not hold one. Otherwise it pushes the member's value as its single result. Every field
 * entry has a null setter, so no setter is registered for any of them.
 */
using UnityEngine;
using System;
using LuaInterface;

public class NSysGrowthFoundationWrap
{
    public NSysGrowthFoundationWrap() { }
    private static System.Type classType = typeof(NSysGrowthFoundation);

    public static void Register(System.IntPtr L)
    {
        LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod("New", _CreateNSysGrowthFoundation),
			new LuaMethod("GetClassType", GetClassType),
		};

        LuaField[] fields = new LuaField[]{
			new LuaField("Target", get_Target, null),
			new LuaField("SortLine", get_SortLine, null),
			new LuaField("Awards", get_Awards, null),
			new LuaField("Notice", get_Notice, null),
		};

        LuaScriptMgr.RegisterLib(L, "NSysGrowthFoundation", typeof(NSysGrowthFoundation), regs, fields, typeof(NDataElement));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateNSysGrowthFoundation(IntPtr L)
    {
        int count = LuaDLL.lua_gettop(L);

        if (count == 0)
        {
            NSysGrowthFoundation obj = new NSysGrowthFoundation();
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }

        LuaDLL.luaL_error(L, "invalid arguments to method: NSysGrowthFoundation.New");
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
        // GetLuaObject returns the C# object behind the value in slot 1; the cast leaves null when
        // that lookup gave none.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NSysGrowthFoundation obj = (NSysGrowthFoundation)o;

        if (obj == null)
        {
            // The Lua type of slot 1 picks the message. A plain table holds no C# object, so the
            // name is reported as an unknown member. Any other value, nil included, is reported as
            // indexing nil.
            LuaTypes t = LuaDLL.lua_type(L, 1);

            if (t == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name Target");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index Target on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.Target);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_SortLine(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NSysGrowthFoundation obj = (NSysGrowthFoundation)o;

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

        // SortLine is pushed as a value, like Target and Notice.
        LuaScriptMgr.Push(L, obj.SortLine);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Awards(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NSysGrowthFoundation obj = (NSysGrowthFoundation)o;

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

        // Awards is pushed with PushObject, so Lua gets a reference to the member's object instead
        // of a plain value.
        LuaScriptMgr.PushObject(L, obj.Awards);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Notice(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NSysGrowthFoundation obj = (NSysGrowthFoundation)o;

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

        // Notice goes back through Push, the same path the list wrapper uses for GetNoticeById.
        LuaScriptMgr.Push(L, obj.Notice);
        return 1;
    }
}
