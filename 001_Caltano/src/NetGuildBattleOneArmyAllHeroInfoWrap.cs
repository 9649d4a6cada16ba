/*
 * Lets Lua read a GuildBattleOneArmyAllHeroInfo protocol-buffer message through a library named
 * "NetGuildBattleOneArmyAllHeroInfo". Register passes its method and field tables to
 * LuaScriptMgr.RegisterLib, and Lua later calls the static callbacks with the message in stack
 * slot 1. The hero entries are offered as a list, a count and an indexed lookup. Construction from
 * Lua raises an error.
 */
using UnityEngine;
using com.norbelio.common.proto.client;
using LuaInterface;
using System;
public class NetGuildBattleOneArmyAllHeroInfoWrap
{
	/// <summary>
	/// Type handed back to Lua by GetClassType.
	/// </summary>
	private static Type classType = typeof(GuildBattleOneArmyAllHeroInfo);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetHeroInfo", GetHeroInfo),
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetGuildBattleOneArmyAllHeroInfo),
			new LuaMethod("GetClassType", GetClassType),
		};
		// Setters are null, so both fields are read-only from Lua.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("HeroInfoList", get_HeroInfoList, null),
			new LuaField("HeroInfoCount", get_HeroInfoCount, null),
		};
		// The protobuf base type passed last pairs the message with its Builder.
		LuaScriptMgr.RegisterLib(L, "NetGuildBattleOneArmyAllHeroInfo", typeof(com.norbelio.common.proto.client.GuildBattleOneArmyAllHeroInfo), regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.GuildBattleOneArmyAllHeroInfo, com.norbelio.common.proto.client.GuildBattleOneArmyAllHeroInfo.Builder>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetGuildBattleOneArmyAllHeroInfo(IntPtr L)
	{
		// This Lua error is the only outcome of calling New.
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.GuildBattleOneArmyAllHeroInfo class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HeroInfoList(IntPtr L)
	{
		// The object at slot 1 is cast directly. A null object falls into the check below, and an
		// object of another type throws on the cast.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleOneArmyAllHeroInfo obj = (com.norbelio.common.proto.client.GuildBattleOneArmyAllHeroInfo)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// The error text tells a missing member on a table apart from indexing a nil value.
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HeroInfoList");
			else
				LuaDLL.luaL_error(L, "attempt to index HeroInfoList on a nil value");
		}

		// HeroInfoList is pushed whole as a single object.
		LuaScriptMgr.PushObject(L, obj.HeroInfoList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HeroInfoCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleOneArmyAllHeroInfo obj = (com.norbelio.common.proto.client.GuildBattleOneArmyAllHeroInfo)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HeroInfoCount");
			else
				LuaDLL.luaL_error(L, "attempt to index HeroInfoCount on a nil value");
		}

		// The number of hero entries is pushed as a plain number.
		LuaScriptMgr.Push(L, obj.HeroInfoCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHeroInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		com.norbelio.common.proto.client.GuildBattleOneArmyAllHeroInfo obj = (com.norbelio.common.proto.client.GuildBattleOneArmyAllHeroInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.GuildBattleOneArmyAllHeroInfo");
		// The cast truncates the Lua number, so 0.5 becomes 0. The index is forwarded unchanged to
		// GetHeroInfo with no shift for Lua's 1-based convention.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The lookup returns one GuildBattleOneArmyHeroInfo, which is pushed as an object.
		com.norbelio.common.proto.client.GuildBattleOneArmyHeroInfo o = obj.GetHeroInfo(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetNetObjectSelf resolves self by the full type name after the argument count is checked
		// to be one.
		com.norbelio.common.proto.client.GuildBattleOneArmyAllHeroInfo obj = (com.norbelio.common.proto.client.GuildBattleOneArmyAllHeroInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.GuildBattleOneArmyAllHeroInfo");
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		com.norbelio.common.proto.client.GuildBattleOneArmyAllHeroInfo obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.GuildBattleOneArmyAllHeroInfo;
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		// A null or foreign self compares equal only to a null argument. Otherwise the message's
		// own Equals decides.
		bool o = obj != null ? obj.Equals(arg0) : arg0 == null;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
