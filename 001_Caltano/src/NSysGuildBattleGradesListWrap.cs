/*
 * Exposes NSysGuildBattleGradesList to Lua, registered with NData<NSysGuildBattleGrades> as parent
 * type. It offers a zero-argument New, GetClassType and four queries over grades, steps and
 * scores. Each query takes the list in slot 1. Three of them also take an integer read from slot 2
 * with truncation, and GetMaxStep takes none.
 */
using UnityEngine;
using System;
using System.Collections;
using LuaInterface;

public class NSysGuildBattleGradesListWrap
{
    public NSysGuildBattleGradesListWrap() { }
    private static System.Type classType = typeof(NSysGuildBattleGradesList);

    public static void Register(System.IntPtr L)
    {
        LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod("GetRewardsByGrade", GetRewardsByGrade),
			new LuaMethod("GetNeedScoreByStep", GetNeedScoreByStep),
			new LuaMethod("GetStepByScore", GetStepByScore),
			new LuaMethod("GetMaxStep", GetMaxStep),
			new LuaMethod("New", _CreateNSysGuildBattleGradesList),
			new LuaMethod("GetClassType", GetClassType),
		};

        LuaField[] fields = new LuaField[]{
		};

        LuaScriptMgr.RegisterLib(L, "NSysGuildBattleGradesList", typeof(NSysGuildBattleGradesList), regs, fields, typeof(NData<NSysGuildBattleGrades>));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateNSysGuildBattleGradesList(IntPtr L)
    {
        // Any arguments to New raise the invalid-arguments error; only New() pushes a fresh list.
        int count = LuaDLL.lua_gettop(L);

        if (count == 0)
        {
            NSysGuildBattleGradesList obj = new NSysGuildBattleGradesList();
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }

        LuaDLL.luaL_error(L, "invalid arguments to method: NSysGuildBattleGradesList.New");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }


    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetRewardsByGrade(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NSysGuildBattleGradesList obj = (NSysGuildBattleGradesList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysGuildBattleGradesList");
        // The grade is cast from the Lua double, so 4.8 is looked up as grade 4.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        ArrayList o = obj.GetRewardsByGrade(arg0);
        // The rewards ArrayList is pushed as one object reference.
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetNeedScoreByStep(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NSysGuildBattleGradesList obj = (NSysGuildBattleGradesList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysGuildBattleGradesList");
        // The step number is truncated the same way, and the integer result is pushed as a Lua
        // number.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        int o = obj.GetNeedScoreByStep(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetStepByScore(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NSysGuildBattleGradesList obj = (NSysGuildBattleGradesList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysGuildBattleGradesList");
        // A fractional score such as 120.9 is passed on as 120 before GetStepByScore receives it.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        int o = obj.GetStepByScore(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetMaxStep(IntPtr L)
    {
        // With no argument beyond the list, the stack must hold exactly one value.
        LuaScriptMgr.CheckArgsCount(L, 1);
        NSysGuildBattleGradesList obj = (NSysGuildBattleGradesList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysGuildBattleGradesList");
        int o = obj.GetMaxStep();
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
