/*
 * Makes a GuildBattleGarrisonInfo protocol-buffer message readable from Lua under the name
 * "NetGuildBattleGarrisonInfo". Register lists the callable functions and the two read-only fields
 * and passes them to LuaScriptMgr.RegisterLib. Lua then invokes the static callbacks with the
 * message at stack slot 1. The repeated garrison entries can be reached as a whole list, as a
 * count, or one at a time by index.
 */
using UnityEngine;
using com.norbelio.common.proto.client;
using LuaInterface;
using System;
public class NetGuildBattleGarrisonInfoWrap
{
	/// <summary>
	/// Cached Type returned by GetClassType.
	/// </summary>
	private static Type classType = typeof(GuildBattleGarrisonInfo);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetGarrisonInfo", GetGarrisonInfo),
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetGuildBattleGarrisonInfo),
			new LuaMethod("GetClassType", GetClassType),
		};
		// Both fields have null setters, so Lua can read them but not assign them.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("GarrisonInfoList", get_GarrisonInfoList, null),
			new LuaField("GarrisonInfoCount", get_GarrisonInfoCount, null),
		};
		LuaScriptMgr.RegisterLib(L, "NetGuildBattleGarrisonInfo", typeof(com.norbelio.common.proto.client.GuildBattleGarrisonInfo), regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.GuildBattleGarrisonInfo, com.norbelio.common.proto.client.GuildBattleGarrisonInfo.Builder>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetGuildBattleGarrisonInfo(IntPtr L)
	{
		// New exists only to raise this error; Lua cannot construct the message.
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.GuildBattleGarrisonInfo class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GarrisonInfoList(IntPtr L)
	{
		// Each getter here repeats the self lookup inline instead of using a shared helper. The
		// member name is written into the error text.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleGarrisonInfo obj = (com.norbelio.common.proto.client.GuildBattleGarrisonInfo)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// A table at slot 1 means the member lookup missed, whereas anything else is reported
			// as indexing nil.
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name GarrisonInfoList");
			else
				LuaDLL.luaL_error(L, "attempt to index GarrisonInfoList on a nil value");
		}

		// The whole list is pushed as one object, so its elements are not copied into a Lua table
		// here.
		LuaScriptMgr.PushObject(L, obj.GarrisonInfoList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GarrisonInfoCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleGarrisonInfo obj = (com.norbelio.common.proto.client.GuildBattleGarrisonInfo)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name GarrisonInfoCount");
			else
				LuaDLL.luaL_error(L, "attempt to index GarrisonInfoCount on a nil value");
		}

		// The count is pushed as a plain number.
		LuaScriptMgr.Push(L, obj.GarrisonInfoCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGarrisonInfo(IntPtr L)
	{
		// Exactly two arguments are required: self and the index.
		LuaScriptMgr.CheckArgsCount(L, 2);
		com.norbelio.common.proto.client.GuildBattleGarrisonInfo obj = (com.norbelio.common.proto.client.GuildBattleGarrisonInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.GuildBattleGarrisonInfo");
		// The Lua number is truncated toward zero by the cast, so 2.9 becomes 2. No 1-based
		// adjustment is made, so Lua index 1 reaches GetGarrisonInfo as 1.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		com.norbelio.common.proto.client.GuildBattleOneGarrisonInfo o = obj.GetGarrisonInfo(arg0);
		// The single entry found is pushed as an object.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		com.norbelio.common.proto.client.GuildBattleGarrisonInfo obj = (com.norbelio.common.proto.client.GuildBattleGarrisonInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.GuildBattleGarrisonInfo");
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		com.norbelio.common.proto.client.GuildBattleGarrisonInfo obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.GuildBattleGarrisonInfo;
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		// When slot 1 is not this message type, the result is true only if the other argument is
		// null as well.
		bool o = obj != null ? obj.Equals(arg0) : arg0 == null;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
