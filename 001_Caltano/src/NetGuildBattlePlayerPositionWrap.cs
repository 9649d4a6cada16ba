/*
 * Exposes a protocol message type to Lua scripts as a library named NetGuildBattlePlayerPosition.
 * Register builds a method table and a field table of static callbacks and passes both to
 * LuaScriptMgr.RegisterLib, with the generated message base class as the parent type. Each field
 * getter reads the wrapped message from stack slot 1, raises a Lua error when that slot holds no
 * message, and otherwise pushes one property value as its single result. Every field has a null
 * setter, and New only raises an error.
 */
using System;
using LuaInterface;

public class NetGuildBattlePlayerPositionWrap
{
	public NetGuildBattlePlayerPositionWrap()
	{
	}

	/// <summary>
	/// Cached once per class so GetClassType can push the same Type object on every call.
	/// </summary>
	private static Type classType = typeof(com.norbelio.common.proto.client.GuildBattlePlayerPosition);

	/// <summary>
	/// Must run against a live Lua state before scripts can index NetGuildBattlePlayerPosition.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Callable members of the library; New is mapped to a callback that only reports an error.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetGuildBattlePlayerPosition),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each entry pairs a Lua field name with a getter and a null setter, so these fields are
		// read-only from Lua; each Has flag is paired with the value field it reports on.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("HasUserInfo", get_HasUserInfo, null),
			new LuaField("UserInfo", get_UserInfo, null),
			new LuaField("HasState", get_HasState, null),
			new LuaField("State", get_State, null),
			new LuaField("HasPointId", get_HasPointId, null),
			new LuaField("PointId", get_PointId, null),
			new LuaField("HasMoveInfo", get_HasMoveInfo, null),
			new LuaField("MoveInfo", get_MoveInfo, null),
		};

		// The base-class type is given last so the registered library is tied to the generated
		// lite message class.
		LuaScriptMgr.RegisterLib(L, "NetGuildBattlePlayerPosition", typeof(com.norbelio.common.proto.client.GuildBattlePlayerPosition), regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.GuildBattlePlayerPosition, com.norbelio.common.proto.client.GuildBattlePlayerPosition.Builder>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetGuildBattlePlayerPosition(IntPtr L)
	{
		// The error tells the script that no constructor is exposed for this message type.
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.GuildBattlePlayerPosition class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		// The return value is the count of results left on the Lua stack.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasUserInfo(IntPtr L)
	{
		// Slot 1 is the object being indexed, as in pos.HasUserInfo from Lua; the direct cast
		// throws InvalidCastException if slot 1 holds some other .NET type.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattlePlayerPosition netobj = (com.norbelio.common.proto.client.GuildBattlePlayerPosition)obj;

		if (netobj == null)
		{
			// The Lua type of slot 1 picks the message: a plain table means the key is not a
			// member, while anything else is reported as indexing nil.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasUserInfo");
			else
				LuaDLL.luaL_error(L, "attempt to index HasUserInfo on a nil value");
		}

		// Exactly one value is pushed, so the getter returns 1.
		LuaScriptMgr.Push(L, netobj.HasUserInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserInfo(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattlePlayerPosition netobj = (com.norbelio.common.proto.client.GuildBattlePlayerPosition)obj;

		if (netobj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name UserInfo");
			else
				LuaDLL.luaL_error(L, "attempt to index UserInfo on a nil value");
		}

		// Uses PushObject rather than Push for the UserInfo property value.
		LuaScriptMgr.PushObject(L, netobj.UserInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasState(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattlePlayerPosition netobj = (com.norbelio.common.proto.client.GuildBattlePlayerPosition)obj;

		if (netobj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasState");
			else
				LuaDLL.luaL_error(L, "attempt to index HasState on a nil value");
		}

		LuaScriptMgr.Push(L, netobj.HasState);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_State(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattlePlayerPosition netobj = (com.norbelio.common.proto.client.GuildBattlePlayerPosition)obj;

		if (netobj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name State");
			else
				LuaDLL.luaL_error(L, "attempt to index State on a nil value");
		}

		// The Push overload is chosen by the static type of State.
		LuaScriptMgr.Push(L, netobj.State);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasPointId(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattlePlayerPosition netobj = (com.norbelio.common.proto.client.GuildBattlePlayerPosition)obj;

		if (netobj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasPointId");
			else
				LuaDLL.luaL_error(L, "attempt to index HasPointId on a nil value");
		}

		LuaScriptMgr.Push(L, netobj.HasPointId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PointId(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattlePlayerPosition netobj = (com.norbelio.common.proto.client.GuildBattlePlayerPosition)obj;

		if (netobj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name PointId");
			else
				LuaDLL.luaL_error(L, "attempt to index PointId on a nil value");
		}

		LuaScriptMgr.Push(L, netobj.PointId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasMoveInfo(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattlePlayerPosition netobj = (com.norbelio.common.proto.client.GuildBattlePlayerPosition)obj;

		if (netobj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasMoveInfo");
			else
				LuaDLL.luaL_error(L, "attempt to index HasMoveInfo on a nil value");
		}

		// Lets a script check HasMoveInfo before reading MoveInfo.
		LuaScriptMgr.Push(L, netobj.HasMoveInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MoveInfo(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattlePlayerPosition netobj = (com.norbelio.common.proto.client.GuildBattlePlayerPosition)obj;

		if (netobj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name MoveInfo");
			else
				LuaDLL.luaL_error(L, "attempt to index MoveInfo on a nil value");
		}

		// Uses PushObject rather than Push for the MoveInfo property value.
		LuaScriptMgr.PushObject(L, netobj.MoveInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		// Exactly one argument, the instance itself, is required; any other count is rejected
		// before slot 1 is read.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The full type name is passed so a wrong self argument can be reported by name.
		com.norbelio.common.proto.client.GuildBattlePlayerPosition o = (com.norbelio.common.proto.client.GuildBattlePlayerPosition)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.GuildBattlePlayerPosition");
		int ret = o.GetHashCode();
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast yields null instead of throwing when slot 1 is not this message type.
		com.norbelio.common.proto.client.GuildBattlePlayerPosition obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.GuildBattlePlayerPosition;
		System.Object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		// Null-aware comparison: if slot 1 is nil and slot 2 is nil the result is true; if slot 1
		// is nil and slot 2 is a message it is false; otherwise the message's own Equals decides.
		bool o = obj != null ? obj.Equals(arg0) : arg0 == null;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
