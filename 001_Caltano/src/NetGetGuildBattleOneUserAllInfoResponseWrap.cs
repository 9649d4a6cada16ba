/*
 * Exposes a GetGuildBattleOneUserAllInfoResponse protobuf message to Lua scripts under the library
 * name NetGetGuildBattleOneUserAllInfoResponse. Register must run against a Lua state before
 * scripts use that name; it binds four methods and four read-only fields to static callbacks. Each
 * callback reads its arguments from the Lua stack at L, turns the first into the C# message,
 * pushes one result, and returns how many values it pushed, as Lua's C function convention
 * requires. Scripts can read an existing message but cannot create one.
 */
using System;
using LuaInterface;

public class NetGetGuildBattleOneUserAllInfoResponseWrap
{
	public NetGetGuildBattleOneUserAllInfoResponseWrap()
	{
	}

	/// <summary>
	/// Cached once per type, so GetClassType pushes the same Type object on every call.
	/// </summary>
	private static Type classType = typeof(com.norbelio.common.proto.client.GetGuildBattleOneUserAllInfoResponse);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetGetGuildBattleOneUserAllInfoResponse),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Every setter is null, so scripts can read these fields but not assign them. The Has*
		// entries let a script tell an unset optional field from one that holds its default.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("HasUserInfo", get_HasUserInfo, null),
			new LuaField("UserInfo", get_UserInfo, null),
			new LuaField("HasAllArmyInfo", get_HasAllArmyInfo, null),
			new LuaField("AllArmyInfo", get_AllArmyInfo, null),
		};

		// Passes the message type together with the GeneratedMessageLite generic it is built on,
		// so the library is registered with both types.
		LuaScriptMgr.RegisterLib(L, "NetGetGuildBattleOneUserAllInfoResponse", typeof(com.norbelio.common.proto.client.GetGuildBattleOneUserAllInfoResponse), methods, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.GetGuildBattleOneUserAllInfoResponse, com.norbelio.common.proto.client.GetGuildBattleOneUserAllInfoResponse.Builder>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetGetGuildBattleOneUserAllInfoResponse(IntPtr L)
	{
		// Calling New from Lua always raises an error, so a message only reaches Lua when C# code
		// pushes an existing instance.
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.GetGuildBattleOneUserAllInfoResponse class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasUserInfo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// A direct cast, not as, is used here, so a non-null object of another type throws
		// InvalidCastException at this line. Only a missing object reaches the null branch.
		com.norbelio.common.proto.client.GetGuildBattleOneUserAllInfoResponse obj = (com.norbelio.common.proto.client.GetGuildBattleOneUserAllInfoResponse)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// A table at index 1 means a plain Lua table was indexed with this name; anything else
			// is reported as indexing nil. luaL_error raises a Lua error instead of returning
			// normally.
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasUserInfo");
			else
				LuaDLL.luaL_error(L, "attempt to index HasUserInfo on a nil value");
		}
		LuaScriptMgr.Push(L, obj.HasUserInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserInfo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GetGuildBattleOneUserAllInfoResponse obj = (com.norbelio.common.proto.client.GetGuildBattleOneUserAllInfoResponse)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name UserInfo");
			else
				LuaDLL.luaL_error(L, "attempt to index UserInfo on a nil value");
		}
		// Nested messages are pushed with PushObject, while the bool Has* flags use a Push
		// overload.
		LuaScriptMgr.PushObject(L, obj.UserInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasAllArmyInfo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GetGuildBattleOneUserAllInfoResponse obj = (com.norbelio.common.proto.client.GetGuildBattleOneUserAllInfoResponse)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasAllArmyInfo");
			else
				LuaDLL.luaL_error(L, "attempt to index HasAllArmyInfo on a nil value");
		}
		LuaScriptMgr.Push(L, obj.HasAllArmyInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AllArmyInfo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GetGuildBattleOneUserAllInfoResponse obj = (com.norbelio.common.proto.client.GetGuildBattleOneUserAllInfoResponse)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name AllArmyInfo");
			else
				LuaDLL.luaL_error(L, "attempt to index AllArmyInfo on a nil value");
		}
		LuaScriptMgr.PushObject(L, obj.AllArmyInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		// Exactly one argument is accepted: the message itself.
		LuaScriptMgr.CheckArgsCount(L, 1);
		com.norbelio.common.proto.client.GetGuildBattleOneUserAllInfoResponse obj = (com.norbelio.common.proto.client.GetGuildBattleOneUserAllInfoResponse)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.GetGuildBattleOneUserAllInfoResponse");
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		com.norbelio.common.proto.client.GetGuildBattleOneUserAllInfoResponse obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.GetGuildBattleOneUserAllInfoResponse;
		System.Object obj2 = LuaScriptMgr.GetVarObject(L, 2);
		// Argument 1 is read with as, so nil or an object of another type becomes null. In that
		// case the result is true only when argument 2 is nil. For example, Equals(nil, nil) gives
		// true, and Equals(msg, x) defers to msg.Equals(x).
		bool o = obj != null ? obj.Equals(obj2):obj2==null;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
