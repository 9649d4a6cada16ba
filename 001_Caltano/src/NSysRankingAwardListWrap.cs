/*
 * Binds NSysRankingAwardList to Lua so scripts can query ranking, competition, tower and sign-in
 * awards held by a loaded list. Register builds the method table and hands it to
 * LuaScriptMgr.RegisterLib with NData<NSysRankingAward> as the base type. Each callback follows
 * the same sequence: check the argument count, take the list from slot 1, convert the remaining
 * slots to ints or objects, call the instance method and push one result. Integer results go
 * through Push, while collections and NSysRankingAward entries go through PushObject.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class NSysRankingAwardListWrap
{
	public NSysRankingAwardListWrap() {}

	/// <summary>
	/// Holds the Type that GetClassType returns to Lua scripts.
	/// </summary>
	private static Type classType = typeof(NSysRankingAwardList);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetRankAwardsByType", GetRankAwardsByType),
			new LuaMethod("GetAwardIdByRankType", GetAwardIdByRankType),
			new LuaMethod("BinarySearch", BinarySearch),
			new LuaMethod("GetCompetitionAwardsByRank", GetCompetitionAwardsByRank),
			new LuaMethod("GetDemonTowerAwardsByRank", GetDemonTowerAwardsByRank),
			new LuaMethod("GetAPVPAwardsByRank", GetAPVPAwardsByRank),
			new LuaMethod("GetAPVPCumulativeAwardsByRank", GetAPVPCumulativeAwardsByRank),
			new LuaMethod("GetSignInAwardByCount", GetSignInAwardByCount),
			new LuaMethod("GetSignInAwardById", GetSignInAwardById),
			new LuaMethod("AddSignInAwardByCount", AddSignInAwardByCount),
			new LuaMethod("GetCompetitionAwards", GetCompetitionAwards),
			new LuaMethod("New", _CreateNSysRankingAwardList),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// The library is registered under the same name as the C# class, with no fields of its
		// own.
		LuaScriptMgr.RegisterLib(L, "NSysRankingAwardList", typeof(NSysRankingAwardList), regs, fields, typeof(NData<NSysRankingAward>));
	}


	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNSysRankingAwardList(IntPtr L)
	{
		// The constructor takes no arguments. For example, NSysRankingAwardList.New() returns a
		// fresh list, while New(1) raises a Lua error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NSysRankingAwardList obj = new NSysRankingAwardList();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: NSysRankingAwardList.New");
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
	static int GetRankAwardsByType(IntPtr L)
	{
		// A count of 2 means the list in slot 1 plus one number. Methods with one numeric argument
		// below follow this same layout.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysRankingAwardList obj = (NSysRankingAwardList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysRankingAwardList");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Collections.ArrayList o = obj.GetRankAwardsByType(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAwardIdByRankType(IntPtr L)
	{
		// Three slots hold the list and two numbers, and both numbers are truncated to int before
		// GetAwardIdByRankType receives them.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NSysRankingAwardList obj = (NSysRankingAwardList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysRankingAwardList");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int o = obj.GetAwardIdByRankType(arg0,arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BinarySearch(IntPtr L)
	{
		// BinarySearch needs a C# List<NSysRankingAward> in slot 2 rather than a Lua table,
		// because GetNetObject converts the value to that exact type.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NSysRankingAwardList obj = (NSysRankingAwardList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysRankingAwardList");
		List<NSysRankingAward> arg0 = (List<NSysRankingAward>)LuaScriptMgr.GetNetObject(L, 2, typeof(List<NSysRankingAward>));
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		// The matched award, or whatever BinarySearch returns, is wrapped for Lua through
		// PushObject.
		NSysRankingAward o = obj.BinarySearch(arg0,arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCompetitionAwardsByRank(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysRankingAwardList obj = (NSysRankingAwardList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysRankingAwardList");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		NSysRankingAward o = obj.GetCompetitionAwardsByRank(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDemonTowerAwardsByRank(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysRankingAwardList obj = (NSysRankingAwardList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysRankingAwardList");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		NSysRankingAward o = obj.GetDemonTowerAwardsByRank(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAPVPAwardsByRank(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysRankingAwardList obj = (NSysRankingAwardList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysRankingAwardList");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		NSysRankingAward o = obj.GetAPVPAwardsByRank(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAPVPCumulativeAwardsByRank(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysRankingAwardList obj = (NSysRankingAwardList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysRankingAwardList");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		NSysRankingAward o = obj.GetAPVPCumulativeAwardsByRank(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSignInAwardByCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysRankingAwardList obj = (NSysRankingAwardList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysRankingAwardList");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		NSysRankingAward o = obj.GetSignInAwardByCount(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSignInAwardById(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysRankingAwardList obj = (NSysRankingAwardList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysRankingAwardList");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		NSysRankingAward o = obj.GetSignInAwardById(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddSignInAwardByCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysRankingAwardList obj = (NSysRankingAwardList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysRankingAwardList");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// AddSignInAwardByCount returns an int, so its result is pushed as a plain Lua number
		// rather than a wrapped object.
		int o = obj.AddSignInAwardByCount(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCompetitionAwards(IntPtr L)
	{
		// Slot 1 holds the list and slots 2 and 3 hold two integers, and the ArrayList result
		// reaches Lua as a wrapped C# object.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NSysRankingAwardList obj = (NSysRankingAwardList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysRankingAwardList");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		System.Collections.ArrayList o = obj.GetCompetitionAwards(arg0,arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
}
