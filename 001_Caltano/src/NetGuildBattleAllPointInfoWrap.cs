/*
 * Makes the GuildBattleAllPointInfo protobuf message readable from Lua: its point list, its count,
 * and one point by index. Register must run on a Lua state before scripts use the library; it maps
 * Lua names to the static callbacks below. Each callback reads its arguments from the Lua stack at
 * L, calls the message and pushes one result back. Fields get no setters, and New always raises an
 * error, so Lua can only read messages created on the C# side.
 */
using System;
using LuaInterface;

public class NetGuildBattleAllPointInfoWrap
{
	public NetGuildBattleAllPointInfoWrap()
	{
	}

    /// <summary>
    /// Held in a static field so GetClassType pushes the same Type on each call.
    /// </summary>
    static Type classType = typeof(com.norbelio.common.proto.client.GuildBattleAllPointInfo);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetOnePointInfo", GetOnePointInfo),
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetGuildBattleAllPointInfo),
			new LuaMethod("GetClassType", GetClassType),
		};

		// A null setter leaves each field read-only from Lua.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("OnePointInfoList", get_OnePointInfoList, null),
			new LuaField("OnePointInfoCount", get_OnePointInfoCount, null),
		};

		// The last argument passes GeneratedMessageLite<T, Builder> as the base type the library
		// is registered with.
		LuaScriptMgr.RegisterLib(L, "NetGuildBattleAllPointInfo", typeof(com.norbelio.common.proto.client.GuildBattleAllPointInfo), regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.GuildBattleAllPointInfo, com.norbelio.common.proto.client.GuildBattleAllPointInfo.Builder>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateNetGuildBattleAllPointInfo(IntPtr L)
	{
		// luaL_error raises a Lua error and does not return normally, so the return below only
		// satisfies the compiler.
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.GuildBattleAllPointInfo class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnePointInfoList(IntPtr L)
	{
		// Slot 1 holds self. The direct cast throws if the slot holds an object of another type,
		// so only a null result reaches the check below.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleAllPointInfo obj = (com.norbelio.common.proto.client.GuildBattleAllPointInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// A table in slot 1 means the name was looked up on a plain Lua table, so the error
			// names an unknown member; any other value is reported as indexing nil.
			if (types == LuaTypes.LUA_TTABLE)
			{
			   LuaDLL.luaL_error(L, "unknown member name OnePointInfoList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OnePointInfoList on a nil value");
			}
		}

		// PushObject is used because the list is an object, not a number or bool.
		LuaScriptMgr.PushObject(L, obj.OnePointInfoList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OnePointInfoCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleAllPointInfo obj = (com.norbelio.common.proto.client.GuildBattleAllPointInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
			   LuaDLL.luaL_error(L, "unknown member name OnePointInfoCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OnePointInfoCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.OnePointInfoCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOnePointInfo(IntPtr L)
	{
		// Two arguments are required: self and the index.
		LuaScriptMgr.CheckArgsCount(L, 2);
		com.norbelio.common.proto.client.GuildBattleAllPointInfo obj = (com.norbelio.common.proto.client.GuildBattleAllPointInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.GuildBattleAllPointInfo");
		// The int cast truncates toward zero, so a Lua value of 2.9 selects index 2. The message
		// decides which indexes are valid.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		com.norbelio.common.proto.client.GuildBattleOnePointInfo o = obj.GetOnePointInfo(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		com.norbelio.common.proto.client.GuildBattleAllPointInfo obj = (com.norbelio.common.proto.client.GuildBattleAllPointInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.GuildBattleAllPointInfo");
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		com.norbelio.common.proto.client.GuildBattleAllPointInfo obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.GuildBattleAllPointInfo;
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		// `as` turns a nil or foreign self into null instead of throwing. A null self is equal
		// only to a null argument: Equals(nil, nil) gives true, Equals(nil, msg) gives false.
		bool o = obj != null ? obj.Equals(arg0) : arg0 == null;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
