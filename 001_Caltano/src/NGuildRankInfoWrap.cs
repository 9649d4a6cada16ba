/*
 * Exposes NGuildRankInfo to Lua as a set of lookup methods with no fields. Register installs nine
 * query callbacks plus New and GetClassType. Each query callback checks the exact argument count,
 * takes the instance from stack slot 1, converts the remaining arguments to Int32, calls the
 * method of the same name and pushes its single result. Rank entries come back as
 * NGuildRankInfoList objects and award lists as ArrayList; the other results are Int32 or String
 * values.
 */
using System;
using LuaInterface;
using System.Collections;

public class NGuildRankInfoWrap
{
	/// <summary>
	/// Cached Type object that GetClassType pushes.
	/// </summary>
	private static Type classType = typeof(NGuildRankInfo);

	public static void Register(IntPtr L)
	{
		LuaMethod[] funcs = new LuaMethod[]
		{
			new LuaMethod("GetItemByIndex", GetItemByIndex),
			new LuaMethod("GetGuildRankInfoByRank", GetGuildRankInfoByRank),
			new LuaMethod("GetRankLimitByGuildLevel", GetRankLimitByGuildLevel),
			new LuaMethod("GetWeafare3AwardsByRank", GetWeafare3AwardsByRank),
			new LuaMethod("GetWeafareAwardsByRankAndStep", GetWeafareAwardsByRankAndStep),
			new LuaMethod("GetWeafareScoreByRankAndStep", GetWeafareScoreByRankAndStep),
			new LuaMethod("GetGuildExpByRank", GetGuildExpByRank),
			new LuaMethod("GetGuildLevelOpenByRank", GetGuildLevelOpenByRank),
			new LuaMethod("GetRankByFunctionType", GetRankByFunctionType),
			new LuaMethod("New", _CreateNGuildRankInfo),
			new LuaMethod("GetClassType", GetClassType),
		};

		// No fields are registered, so scripts reach this data only through the methods above.
		LuaField[] fields = new LuaField[]
		{
		};

		// Uses the Lua name NGuildRankInfo and passes NData<NGuildRankInfoList> as the base type
		// argument.
		LuaScriptMgr.RegisterLib(L, "NGuildRankInfo", typeof(NGuildRankInfo), funcs, fields, typeof(NData<NGuildRankInfoList>));
	}

	/// <summary>
	/// Constructor for Lua calls. Only a call with no arguments succeeds; any argument raises an
	/// error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNGuildRankInfo(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NGuildRankInfo obj = new NGuildRankInfo();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			return LuaDLL.luaL_error(L, "invalid arguments to method: NGuildRankInfo.New");
		}
	}

	/// <summary>
	/// Pushes the cached Type of NGuildRankInfo.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// The argument count includes the instance. For example, info:GetItemByIndex(3) puts self in
	/// slot 1 and 3 in slot 2, so the count is 2 and arg0 is 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetItemByIndex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// GetNetObjectSelf reads slot 1 as the NGuildRankInfo instance the method is called on.
		NGuildRankInfo obj = (NGuildRankInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "NGuildRankInfo");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The returned NGuildRankInfoList is pushed with PushObject, as in GetGuildRankInfoByRank.
		NGuildRankInfoList o = obj.GetItemByIndex(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGuildRankInfoByRank(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NGuildRankInfo obj = (NGuildRankInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "NGuildRankInfo");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		NGuildRankInfoList o = obj.GetGuildRankInfoByRank(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRankLimitByGuildLevel(IntPtr L)
	{
		// The result is an Int32 and goes back to Lua through Push.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NGuildRankInfo obj = (NGuildRankInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "NGuildRankInfo");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 o = obj.GetRankLimitByGuildLevel(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWeafare3AwardsByRank(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NGuildRankInfo obj = (NGuildRankInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "NGuildRankInfo");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// Award lists come back as an ArrayList and are pushed with PushObject.
		System.Collections.ArrayList o = obj.GetWeafare3AwardsByRank(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWeafareAwardsByRankAndStep(IntPtr L)
	{
		// Takes three stack values: self, rank in slot 2 and step in slot 3.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NGuildRankInfo obj = (NGuildRankInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "NGuildRankInfo");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		System.Collections.ArrayList o = obj.GetWeafareAwardsByRankAndStep(arg0, arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWeafareScoreByRankAndStep(IntPtr L)
	{
		// Same layout as GetWeafareAwardsByRankAndStep, but the result is an Int32 score.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NGuildRankInfo obj = (NGuildRankInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "NGuildRankInfo");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		System.Int32 o = obj.GetWeafareScoreByRankAndStep(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGuildExpByRank(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NGuildRankInfo obj = (NGuildRankInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "NGuildRankInfo");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 o = obj.GetGuildExpByRank(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGuildLevelOpenByRank(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NGuildRankInfo obj = (NGuildRankInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "NGuildRankInfo");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The opening level comes back as a String, matching the string field level_Open.
		System.String o = obj.GetGuildLevelOpenByRank(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRankByFunctionType(IntPtr L)
	{
		// Maps a numeric function type in slot 2 to a rank, which is pushed as an Int32.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NGuildRankInfo obj = (NGuildRankInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "NGuildRankInfo");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 o = obj.GetRankByFunctionType(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
