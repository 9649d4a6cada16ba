/*
 * Exposes NSysExtraPropertyInfoList to Lua. Register builds a table of named C# callbacks and
 * passes it, with no fields, to LuaScriptMgr.RegisterLib under the class name. Each callback reads
 * its arguments from the Lua stack, forwards them to the matching instance method and pushes the
 * result. Its return value tells Lua how many values it left. Lua calls the instance methods with
 * colon syntax, so the list object sits in stack slot 1 and the single argument in slot 2.
 */
using UnityEngine;
using System;
using LuaInterface;

public class NSysExtraPropertyInfoListWrap
{
    public NSysExtraPropertyInfoListWrap() { }
    /// <summary>
    /// Cached Type object that GetClassType pushes back to Lua.
    /// </summary>
    private static System.Type classType = typeof(NSysExtraPropertyInfoList);

    public static void Register(System.IntPtr L)
    {
        LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod("Load", Load),
			new LuaMethod("GetRankLimitById", GetRankLimitById),
			new LuaMethod("GetDisPlayNameKeyById", GetDisPlayNameKeyById),
			new LuaMethod("GetDescpritionKeyById", GetDescpritionKeyById),
			new LuaMethod("GetExtraPropertyIconById", GetExtraPropertyIconById),
			new LuaMethod("New", _CreateNSysExtraPropertyInfoList),
			new LuaMethod("GetClassType", GetClassType),
		};

        LuaField[] fields = new LuaField[]{
		};

        // The last argument names NData<NSysExtraPropertyInfo> as the parent type of this library.
        // The empty fields array means no properties are exposed to Lua.
        LuaScriptMgr.RegisterLib(L, "NSysExtraPropertyInfoList", typeof(NSysExtraPropertyInfoList), regs, fields, typeof(NData<NSysExtraPropertyInfo>));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateNSysExtraPropertyInfoList(IntPtr L)
    {
        // lua_gettop gives the number of arguments Lua passed, and New accepts only a call with
        // none. For example, NSysExtraPropertyInfoList.New() builds a list, while New(1) reaches
        // the error below.
        int count = LuaDLL.lua_gettop(L);

        if (count == 0)
        {
            NSysExtraPropertyInfoList obj = new NSysExtraPropertyInfoList();
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }

        LuaDLL.luaL_error(L, "invalid arguments to method: NSysExtraPropertyInfoList.New");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }


    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Load(IntPtr L)
    {
        // Exactly two stack values are required: the instance and the string argument. Nothing is
        // pushed, so the callback returns 0.
        LuaScriptMgr.CheckArgsCount(L, 2);
        NSysExtraPropertyInfoList obj = (NSysExtraPropertyInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysExtraPropertyInfoList");
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        obj.Load(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetRankLimitById(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NSysExtraPropertyInfoList obj = (NSysExtraPropertyInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysExtraPropertyInfoList");
        // The Lua number is a double and the cast truncates toward zero, so an id of 3.9 is looked
        // up as 3. The same holds for the three other id lookups below.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        int o = obj.GetRankLimitById(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetDisPlayNameKeyById(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NSysExtraPropertyInfoList obj = (NSysExtraPropertyInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysExtraPropertyInfoList");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        string o = obj.GetDisPlayNameKeyById(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetDescpritionKeyById(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NSysExtraPropertyInfoList obj = (NSysExtraPropertyInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysExtraPropertyInfoList");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        string o = obj.GetDescpritionKeyById(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetExtraPropertyIconById(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NSysExtraPropertyInfoList obj = (NSysExtraPropertyInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysExtraPropertyInfoList");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        string o = obj.GetExtraPropertyIconById(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
