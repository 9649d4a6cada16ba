/*
 * Exposes the read-only fields of a GuildBattleEventMove protocol-buffer message to Lua as the
 * library "NetGuildBattleEventMove". Register builds a method table and a field table and hands
 * both to LuaScriptMgr.RegisterLib. Lua then calls back into these static functions, each
 * receiving the Lua state L with the message as stack slot 1. Every field getter goes through
 * GetSelf, which fetches and checks that object and then pushes one property. Creating a new
 * message from Lua is rejected.
 */
using UnityEngine;
using com.norbelio.common.proto.client;
using LuaInterface;
using System;
public class NetGuildBattleEventMoveWrap
{
	/// <summary>
	/// Cached Type object that GetClassType returns to Lua.
	/// </summary>
	private static Type classType = typeof(GuildBattleEventMove);

	public static void Register(IntPtr L)
	{
		// Callable entries, including Equals and GetHashCode.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetGuildBattleEventMove),
			new LuaMethod("GetClassType", GetClassType),
		};
		// Each field passes null as its setter, so these members can be read from Lua but not
		// assigned. The Has/value pairs mirror the message's optional fields.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("HasUserInfo", get_HasUserInfo, null),
			new LuaField("UserInfo", get_UserInfo, null),
			new LuaField("HasFromPointId", get_HasFromPointId, null),
			new LuaField("FromPointId", get_FromPointId, null),
			new LuaField("HasEndPointId", get_HasEndPointId, null),
			new LuaField("EndPointId", get_EndPointId, null),
			new LuaField("HasStartTimeStamp", get_HasStartTimeStamp, null),
			new LuaField("StartTimeStamp", get_StartTimeStamp, null),
			new LuaField("HasEndTimeStamp", get_HasEndTimeStamp, null),
			new LuaField("EndTimeStamp", get_EndTimeStamp, null),
		};
		// The base type passed last is the protobuf GeneratedMessageLite specialisation for this
		// message and its Builder.
		LuaScriptMgr.RegisterLib(L, "NetGuildBattleEventMove", typeof(com.norbelio.common.proto.client.GuildBattleEventMove), regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.GuildBattleEventMove, com.norbelio.common.proto.client.GuildBattleEventMove.Builder>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetGuildBattleEventMove(IntPtr L)
	{
		// Any Lua call to New ends in this Lua error; instances can reach Lua only as objects
		// pushed from C#.
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.GuildBattleEventMove class does not have a constructor function");
		// Zero results are reported to Lua because nothing is pushed.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Shared lookup for every getter below. The name argument is used only in the error text, so a
	/// failed read of "EndPointId" reports that exact member.
	/// </summary>
	static com.norbelio.common.proto.client.GuildBattleEventMove GetSelf(IntPtr L, string name)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// A null slot casts to null and reaches the check below, while a non-null object of
		// another type makes the cast throw instead.
		com.norbelio.common.proto.client.GuildBattleEventMove obj = (com.norbelio.common.proto.client.GuildBattleEventMove)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// A Lua table at slot 1 is reported as an unknown member, and any other value, such as
			// nil, as indexing a nil value.
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name " + name);
			else
				LuaDLL.luaL_error(L, "attempt to index " + name + " on a nil value");
		}

		return obj;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasUserInfo(IntPtr L)
	{
		com.norbelio.common.proto.client.GuildBattleEventMove obj = GetSelf(L, "HasUserInfo");
		// Scalars go through Push, and the single pushed value is reported by returning 1.
		LuaScriptMgr.Push(L, obj.HasUserInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserInfo(IntPtr L)
	{
		com.norbelio.common.proto.client.GuildBattleEventMove obj = GetSelf(L, "UserInfo");
		// UserInfo is an object rather than a scalar, so it goes through PushObject.
		LuaScriptMgr.PushObject(L, obj.UserInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasFromPointId(IntPtr L)
	{
		com.norbelio.common.proto.client.GuildBattleEventMove obj = GetSelf(L, "HasFromPointId");
		LuaScriptMgr.Push(L, obj.HasFromPointId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FromPointId(IntPtr L)
	{
		com.norbelio.common.proto.client.GuildBattleEventMove obj = GetSelf(L, "FromPointId");
		// The value is pushed without consulting HasFromPointId, so Lua must read the Has field
		// itself to tell an unset field from a set one.
		LuaScriptMgr.Push(L, obj.FromPointId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasEndPointId(IntPtr L)
	{
		com.norbelio.common.proto.client.GuildBattleEventMove obj = GetSelf(L, "HasEndPointId");
		LuaScriptMgr.Push(L, obj.HasEndPointId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EndPointId(IntPtr L)
	{
		com.norbelio.common.proto.client.GuildBattleEventMove obj = GetSelf(L, "EndPointId");
		LuaScriptMgr.Push(L, obj.EndPointId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasStartTimeStamp(IntPtr L)
	{
		com.norbelio.common.proto.client.GuildBattleEventMove obj = GetSelf(L, "HasStartTimeStamp");
		LuaScriptMgr.Push(L, obj.HasStartTimeStamp);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StartTimeStamp(IntPtr L)
	{
		com.norbelio.common.proto.client.GuildBattleEventMove obj = GetSelf(L, "StartTimeStamp");
		LuaScriptMgr.Push(L, obj.StartTimeStamp);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasEndTimeStamp(IntPtr L)
	{
		com.norbelio.common.proto.client.GuildBattleEventMove obj = GetSelf(L, "HasEndTimeStamp");
		LuaScriptMgr.Push(L, obj.HasEndTimeStamp);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EndTimeStamp(IntPtr L)
	{
		com.norbelio.common.proto.client.GuildBattleEventMove obj = GetSelf(L, "EndTimeStamp");
		LuaScriptMgr.Push(L, obj.EndTimeStamp);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetHashCode checks for exactly one argument and resolves self with GetNetObjectSelf,
		// passing the full type name.
		com.norbelio.common.proto.client.GuildBattleEventMove obj = (com.norbelio.common.proto.client.GuildBattleEventMove)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.GuildBattleEventMove");
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as-cast yields null, rather than throwing, when slot 1 is not this message type.
		com.norbelio.common.proto.client.GuildBattleEventMove obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.GuildBattleEventMove;
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		// With no valid self, the result is true only when the other argument is also null. For
		// example, Equals(nil, nil) gives true and Equals(nil, msg) gives false.
		bool o = obj != null ? obj.Equals(arg0) : arg0 == null;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
