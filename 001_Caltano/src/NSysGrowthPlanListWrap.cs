/*
 * Exposes NSysGrowthPlanList to Lua, registered with NData<NSysGrowthPlan> as parent type. It
 * offers a zero-argument New, GetClassType, Load from a string, lookups by index and by target,
 * and GetAllPlans. The instance methods take the list in stack slot 1 via colon syntax.
 */
using UnityEngine;
using System;
using System.Collections;
using LuaInterface;

public class NSysGrowthPlanListWrap
{
    public NSysGrowthPlanListWrap() { }
    private static System.Type classType = typeof(NSysGrowthPlanList);

    public static void Register(System.IntPtr L)
    {
        LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod("GetItemByIndex", GetItemByIndex),
			new LuaMethod("Load", Load),
			new LuaMethod("GetIndexByTarget", GetIndexByTarget),
			new LuaMethod("GetAllPlans", GetAllPlans),
			new LuaMethod("New", _CreateNSysGrowthPlanList),
			new LuaMethod("GetClassType", GetClassType),
		};

        LuaField[] fields = new LuaField[]{
		};

        LuaScriptMgr.RegisterLib(L, "NSysGrowthPlanList", typeof(NSysGrowthPlanList), regs, fields, typeof(NData<NSysGrowthPlan>));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateNSysGrowthPlanList(IntPtr L)
    {
        int count = LuaDLL.lua_gettop(L);

        if (count == 0)
        {
            NSysGrowthPlanList obj = new NSysGrowthPlanList();
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }

        LuaDLL.luaL_error(L, "invalid arguments to method: NSysGrowthPlanList.New");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }


    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetItemByIndex(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NSysGrowthPlanList obj = (NSysGrowthPlanList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysGrowthPlanList");
        // The index is truncated from a Lua double before GetItemByIndex sees it, so 2.5 becomes
        // 2. The plan found is pushed as an object.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        NSysGrowthPlan o = obj.GetItemByIndex(arg0);
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Load(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NSysGrowthPlanList obj = (NSysGrowthPlanList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysGrowthPlanList");
        // Load takes the string from slot 2 and pushes nothing, so Lua receives no return value.
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        obj.Load(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetIndexByTarget(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NSysGrowthPlanList obj = (NSysGrowthPlanList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysGrowthPlanList");
        // The target number is truncated the same way, and GetIndexByTarget's integer answer is
        // pushed as a Lua number.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        int o = obj.GetIndexByTarget(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetAllPlans(IntPtr L)
    {
        // Only the list itself is expected on the stack here, so the count checked is 1.
        LuaScriptMgr.CheckArgsCount(L, 1);
        NSysGrowthPlanList obj = (NSysGrowthPlanList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysGrowthPlanList");
        ArrayList o = obj.GetAllPlans();
        // The whole ArrayList is pushed as a single object.
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }
}
