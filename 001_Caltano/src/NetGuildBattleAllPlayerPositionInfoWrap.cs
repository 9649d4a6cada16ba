/*
 * Lets Lua scripts read a GuildBattleAllPlayerPositionInfo message, a repeated list of
 * GuildBattlePlayerPosition entries, through the library "NetGuildBattleAllPlayerPositionInfo".
 * Register exposes the whole list and its count as read-only fields, and offers
 * GetOnePlayerPosition for fetching a single entry by index. Each callback reads the message from
 * Lua stack slot 1 and pushes one result. "New" only raises an error, so instances must come from
 * C#.
 */
using System;
using LuaInterface;

public class NetGuildBattleAllPlayerPositionInfoWrap
{
	public NetGuildBattleAllPlayerPositionInfoWrap() { }
	private static Type classType = typeof(com.norbelio.common.proto.client.GuildBattleAllPlayerPositionInfo);
	
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetOnePlayerPosition", GetOnePlayerPosition),
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetGuildBattleAllPlayerPositionInfo),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Both fields have null setters, so scripts can read the list and its count but cannot
		// assign them.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("OnePlayerPositionList", get_OnePlayerPositionList, null),
			new LuaField("OnePlayerPositionCount", get_OnePlayerPositionCount, null),
		};

		LuaScriptMgr.RegisterLib(L, "NetGuildBattleAllPlayerPositionInfo", typeof(com.norbelio.common.proto.client.GuildBattleAllPlayerPositionInfo), regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.GuildBattleAllPlayerPositionInfo, com.norbelio.common.proto.client.GuildBattleAllPlayerPositionInfo.Builder>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetGuildBattleAllPlayerPositionInfo(IntPtr L)
	{
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.GuildBattleAllPlayerPositionInfo class does not have a constructor function");
		
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnePlayerPositionList(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		// A nil slot gives null and leads to the Lua error below; a non-null object of another
		// type makes this direct cast throw InvalidCastException.
		com.norbelio.common.proto.client.GuildBattleAllPlayerPositionInfo o = (com.norbelio.common.proto.client.GuildBattleAllPlayerPositionInfo)obj;
		
		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name OnePlayerPositionList");
			else
				LuaDLL.luaL_error(L, "attempt to index OnePlayerPositionList on a nil value");
		}
		
		LuaScriptMgr.PushObject(L, o.OnePlayerPositionList);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnePlayerPositionCount(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.GuildBattleAllPlayerPositionInfo o = (com.norbelio.common.proto.client.GuildBattleAllPlayerPositionInfo)obj;
		
		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name OnePlayerPositionCount");
			else
				LuaDLL.luaL_error(L, "attempt to index OnePlayerPositionCount on a nil value");
		}
		
		// Pushes the number of entries in the repeated field as a plain value.
		LuaScriptMgr.Push(L, o.OnePlayerPositionCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOnePlayerPosition(IntPtr L)
	{
		// Expects the message plus one index, as in info:GetOnePlayerPosition(i).
		LuaScriptMgr.CheckArgsCount(L, 2);
		
		com.norbelio.common.proto.client.GuildBattleAllPlayerPositionInfo obj = (com.norbelio.common.proto.client.GuildBattleAllPlayerPositionInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.GuildBattleAllPlayerPositionInfo");
		
		// The Lua number is truncated toward zero, so 1.8 becomes 1. It is handed to the message
		// with no adjustment for Lua's 1-based counting.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The selected entry is a GuildBattlePlayerPosition message and is pushed as an object.
		com.norbelio.common.proto.client.GuildBattlePlayerPosition o = obj.GetOnePlayerPosition(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		
		com.norbelio.common.proto.client.GuildBattleAllPlayerPositionInfo obj = (com.norbelio.common.proto.client.GuildBattleAllPlayerPositionInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.GuildBattleAllPlayerPositionInfo");
		
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		
		// The as-cast gives null for nil or for any value of another type, rather than throwing.
		com.norbelio.common.proto.client.GuildBattleAllPlayerPositionInfo obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.GuildBattleAllPlayerPositionInfo;
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		// If there is no message in the first argument, the comparison falls back to checking
		// whether the second argument is nil.
		bool o = obj != null ?  obj.Equals(arg0) : arg0 == null;
		
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
