/*
 * Exposes NSysGrowthFoundationList to Lua through a zero-argument New, GetClassType and two id
 * lookups, registered with NData<NSysGrowthFoundation> as parent type. Each lookup reads the list
 * from slot 1 and a truncated integer id from slot 2, calls the list and pushes one result.
 */
using UnityEngine;
using System;
using LuaInterface;

public class NSysGrowthFoundationListWrap
{
    public NSysGrowthFoundationListWrap() { }
    private static System.Type classType = typeof(NSysGrowthFoundationList);

    public static void Register(System.IntPtr L)
    {
        LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod("GetItemById", GetItemById),
			new LuaMethod("GetNoticeById", GetNoticeById),
			new LuaMethod("New", _CreateNSysGrowthFoundationList),
			new LuaMethod("GetClassType", GetClassType),
		};

        LuaField[] fields = new LuaField[]{
		};

        LuaScriptMgr.RegisterLib(L, "NSysGrowthFoundationList", typeof(NSysGrowthFoundationList), regs, fields, typeof(NData<NSysGrowthFoundation>));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateNSysGrowthFoundationList(IntPtr L)
    {
        // Only a call with no arguments builds a list; any argument count above zero raises the
        // invalid-arguments error.
        int count = LuaDLL.lua_gettop(L);

        if (count == 0)
        {
            NSysGrowthFoundationList obj = new NSysGrowthFoundationList();
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }

        LuaDLL.luaL_error(L, "invalid arguments to method: NSysGrowthFoundationList.New");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }


    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetItemById(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NSysGrowthFoundationList obj = (NSysGrowthFoundationList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysGrowthFoundationList");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        NSysGrowthFoundation o = obj.GetItemById(arg0);
        // The found NSysGrowthFoundation is pushed as an object reference rather than a plain
        // value, and its Target, SortLine, Awards and Notice getters are registered by
        // NSysGrowthFoundationWrap.
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetNoticeById(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NSysGrowthFoundationList obj = (NSysGrowthFoundationList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysGrowthFoundationList");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        string o = obj.GetNoticeById(arg0);
        // The notice string goes back to Lua with Push, as a value.
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
