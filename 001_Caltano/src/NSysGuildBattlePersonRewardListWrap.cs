/*
 * Exposes NSysGuildBattlePersonRewardList to Lua scripts. Register binds a Lua library of that
 * name to static callbacks. Each callback reads self and its arguments off the Lua stack, calls
 * the matching instance method and pushes the result back. It then returns how many values it
 * pushed, which Lua takes as the result count. Register must run on a state before scripts can
 * call New or any method. The cached Type is the only state kept here.
 */
using System;
using System.Collections;
using LuaInterface;

public class NSysGuildBattlePersonRewardListWrap
{
	/// <summary>
	/// Pushed as it is by GetClassType, so Lua always receives the same Type object.
	/// </summary>
	private static Type classType = typeof(NSysGuildBattlePersonRewardList);

	public static void Register(IntPtr L)
	{
		// Each entry maps a name visible to Lua onto a callback. New and GetClassType sit in the
		// same table as the instance methods, so scripts reach all of them through the library.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetListByScore", GetListByScore),
			new LuaMethod("GetRewardsByIsWin", GetRewardsByIsWin),
			new LuaMethod("GetCurrentScoreByStep", GetCurrentScoreByStep),
			new LuaMethod("GetMinScoreByStep", GetMinScoreByStep),
			new LuaMethod("GetMaxScoreByStep", GetMaxScoreByStep),
			new LuaMethod("GetMaxStep", GetMaxStep),
			new LuaMethod("New", _CreateNSysGuildBattlePersonRewardList),
			new LuaMethod("GetClassType", GetClassType),
		};

		// No fields are exposed, so this array stays empty.
		LuaField[] fields = new LuaField[]
		{
		};

		// The NData<NSysGuildBattlePersonReward> type is passed as the base type of the registered
		// library.
		LuaScriptMgr.RegisterLib(L, "NSysGuildBattlePersonRewardList", typeof(NSysGuildBattlePersonRewardList), regs, fields, typeof(NData<NSysGuildBattlePersonReward>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNSysGuildBattlePersonRewardList(IntPtr L)
	{
		// lua_gettop gives the number of arguments Lua passed in, and New accepts only zero.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NSysGuildBattlePersonRewardList obj = new NSysGuildBattlePersonRewardList();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// Any argument at all, for example New(5), is rejected with a Lua error rather than
			// ignored.
			LuaDLL.luaL_error(L, "invalid arguments to method: NSysGuildBattlePersonRewardList.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetListByScore(IntPtr L)
	{
		// Two stack slots are expected: slot 1 is the object itself, as with colon call syntax,
		// and slot 2 is the score.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysGuildBattlePersonRewardList obj = (NSysGuildBattlePersonRewardList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysGuildBattlePersonRewardList");
		// The Lua number is cast to int, so a fractional score is truncated toward zero; for
		// example 12.8 becomes 12.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		NSysGuildBattlePersonReward o = obj.GetListByScore(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRewardsByIsWin(IntPtr L)
	{
		// Three slots are expected: self, then a boolean flag, then a number that is cast to int
		// like the score above.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NSysGuildBattlePersonRewardList obj = (NSysGuildBattlePersonRewardList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysGuildBattlePersonRewardList");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		ArrayList o = obj.GetRewardsByIsWin(arg0,arg1);
		// The ArrayList is pushed through PushObject as one object.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurrentScoreByStep(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysGuildBattlePersonRewardList obj = (NSysGuildBattlePersonRewardList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysGuildBattlePersonRewardList");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetCurrentScoreByStep(arg0);
		// The int result goes through Push rather than PushObject, so Lua receives it as a number.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMinScoreByStep(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysGuildBattlePersonRewardList obj = (NSysGuildBattlePersonRewardList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysGuildBattlePersonRewardList");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetMinScoreByStep(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMaxScoreByStep(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysGuildBattlePersonRewardList obj = (NSysGuildBattlePersonRewardList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysGuildBattlePersonRewardList");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetMaxScoreByStep(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMaxStep(IntPtr L)
	{
		// Only self is expected here, because GetMaxStep takes no arguments.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NSysGuildBattlePersonRewardList obj = (NSysGuildBattlePersonRewardList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysGuildBattlePersonRewardList");
		int o = obj.GetMaxStep();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
