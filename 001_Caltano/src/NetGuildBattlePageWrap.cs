/*
 * Exposes a guild battle page message to Lua scripts as a read-only library named
 * NetGuildBattlePage. Register takes a Lua state and hands a method table and a property table to
 * LuaScriptMgr.RegisterLib, which binds the static callbacks below to Lua. Each getter reads the
 * wrapped message from stack slot 1, raises a Lua error when that slot holds no such message, and
 * otherwise pushes one value. Properties come in pairs, a HasX flag beside the value X. No setters
 * are registered and New only raises an error, so Lua can read a message but cannot change or
 * create one.
 */
using System;
using LuaInterface;

public class NetGuildBattlePageWrap
{
	/// <summary>
	/// Call this once per Lua state before scripts use NetGuildBattlePage; each entry binds a
	/// Lua-visible name to one of the callbacks in this class.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Callable members of the library; "New" points at a callback that always fails, so
		// scripts obtain messages only from C# code that pushes them.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetGuildBattlePage),
			new LuaMethod("GetClassType", GetClassType),
		};

		// The second argument of each LuaField is the getter and the third is the setter; every
		// setter here is null, so assigning any of these 16 names from Lua has no bound handler.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("HasGuildBattleState", get_HasGuildBattleState, null),
			new LuaField("GuildBattleState", get_GuildBattleState, null),
			new LuaField("HasGuildTotalActive", get_HasGuildTotalActive, null),
			new LuaField("GuildTotalActive", get_GuildTotalActive, null),
			new LuaField("HasSeasonTotalNum", get_HasSeasonTotalNum, null),
			new LuaField("SeasonTotalNum", get_SeasonTotalNum, null),
			new LuaField("HasGameId", get_HasGameId, null),
			new LuaField("GameId", get_GameId, null),
			new LuaField("HasNextActiveTime", get_HasNextActiveTime, null),
			new LuaField("NextActiveTime", get_NextActiveTime, null),
			new LuaField("HasLastScore", get_HasLastScore, null),
			new LuaField("LastScore", get_LastScore, null),
			new LuaField("HasGuildScore", get_HasGuildScore, null),
			new LuaField("GuildScore", get_GuildScore, null),
			new LuaField("HasMapId", get_HasMapId, null),
			new LuaField("MapId", get_MapId, null),
		};

		// The last type argument is the message's base class, passed so the registration can
		// relate this library to the wrapper of that base type; the class type in the third
		// argument ties pushed objects of this type to this library.
		LuaScriptMgr.RegisterLib(L, "NetGuildBattlePage", typeof(com.norbelio.common.proto.client.GuildBattlePage), regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.GuildBattlePage,com.norbelio.common.proto.client.GuildBattlePage.Builder>));
	}

	/// <summary>
	/// Cached once, so GetClassType pushes the same Type object on every call.
	/// </summary>
	static Type classType = typeof(com.norbelio.common.proto.client.GuildBattlePage);

	/// <summary>
	/// Bound to "New"; it takes no arguments and always fails.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetGuildBattlePage(IntPtr L)
	{
		// luaL_error raises a Lua error and does not return normally, so the return below only
		// satisfies the int signature.
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.GuildBattlePage class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Lets scripts obtain the wrapped Type, for example to compare it with types of other objects.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Returning 1 tells Lua that one value, the Type, was left on the stack.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Slot 1 holds the receiver of a property read such as page.HasGuildBattleState. Lua can check
	/// this flag before reading GuildBattleState to tell an unset field from one that holds a
	/// value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasGuildBattleState(IntPtr L)
	{
		// Any non-null object that is not this message type makes the cast below throw rather than
		// yield null.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattlePage obj = (com.norbelio.common.proto.client.GuildBattlePage)o;

		// A null receiver is reported in two ways: a plain Lua table in slot 1 means the name was
		// looked up on something that is not a wrapped message, and any other value is treated as
		// nil.
		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasGuildBattleState");
			else
				LuaDLL.luaL_error(L, "attempt to index HasGuildBattleState on a nil value");
		}

		// Reached only with a non-null message, because luaL_error above does not return.
		LuaScriptMgr.Push(L, obj.HasGuildBattleState);
		// One return value: the pushed flag.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuildBattleState(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattlePage obj = (com.norbelio.common.proto.client.GuildBattlePage)o;

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name GuildBattleState");
			else
				LuaDLL.luaL_error(L, "attempt to index GuildBattleState on a nil value");
		}

		LuaScriptMgr.Push(L, obj.GuildBattleState);
		return 1;
	}

	/// <summary>
	/// Same receiver check and single push as the getters above; read HasGuildTotalActive before
	/// GuildTotalActive to know whether the value was set.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasGuildTotalActive(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattlePage obj = (com.norbelio.common.proto.client.GuildBattlePage)o;

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasGuildTotalActive");
			else
				LuaDLL.luaL_error(L, "attempt to index HasGuildTotalActive on a nil value");
		}

		LuaScriptMgr.Push(L, obj.HasGuildTotalActive);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuildTotalActive(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattlePage obj = (com.norbelio.common.proto.client.GuildBattlePage)o;

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name GuildTotalActive");
			else
				LuaDLL.luaL_error(L, "attempt to index GuildTotalActive on a nil value");
		}

		LuaScriptMgr.Push(L, obj.GuildTotalActive);
		return 1;
	}

	/// <summary>
	/// Each Has getter here follows the same pattern and pairs with the value getter after it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasSeasonTotalNum(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattlePage obj = (com.norbelio.common.proto.client.GuildBattlePage)o;

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasSeasonTotalNum");
			else
				LuaDLL.luaL_error(L, "attempt to index HasSeasonTotalNum on a nil value");
		}

		LuaScriptMgr.Push(L, obj.HasSeasonTotalNum);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SeasonTotalNum(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattlePage obj = (com.norbelio.common.proto.client.GuildBattlePage)o;

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name SeasonTotalNum");
			else
				LuaDLL.luaL_error(L, "attempt to index SeasonTotalNum on a nil value");
		}

		LuaScriptMgr.Push(L, obj.SeasonTotalNum);
		return 1;
	}

	/// <summary>
	/// The GameId pair follows the same pattern: check, then push one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasGameId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattlePage obj = (com.norbelio.common.proto.client.GuildBattlePage)o;

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasGameId");
			else
				LuaDLL.luaL_error(L, "attempt to index HasGameId on a nil value");
		}

		LuaScriptMgr.Push(L, obj.HasGameId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GameId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattlePage obj = (com.norbelio.common.proto.client.GuildBattlePage)o;

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name GameId");
			else
				LuaDLL.luaL_error(L, "attempt to index GameId on a nil value");
		}

		LuaScriptMgr.Push(L, obj.GameId);
		return 1;
	}

	/// <summary>
	/// NextActiveTime is pushed as the message holds it, with no conversion here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasNextActiveTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattlePage obj = (com.norbelio.common.proto.client.GuildBattlePage)o;

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasNextActiveTime");
			else
				LuaDLL.luaL_error(L, "attempt to index HasNextActiveTime on a nil value");
		}

		LuaScriptMgr.Push(L, obj.HasNextActiveTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NextActiveTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattlePage obj = (com.norbelio.common.proto.client.GuildBattlePage)o;

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name NextActiveTime");
			else
				LuaDLL.luaL_error(L, "attempt to index NextActiveTime on a nil value");
		}

		LuaScriptMgr.Push(L, obj.NextActiveTime);
		return 1;
	}

	/// <summary>
	/// LastScore and GuildScore below are separate fields, each with its own presence flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasLastScore(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattlePage obj = (com.norbelio.common.proto.client.GuildBattlePage)o;

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasLastScore");
			else
				LuaDLL.luaL_error(L, "attempt to index HasLastScore on a nil value");
		}

		LuaScriptMgr.Push(L, obj.HasLastScore);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LastScore(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattlePage obj = (com.norbelio.common.proto.client.GuildBattlePage)o;

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name LastScore");
			else
				LuaDLL.luaL_error(L, "attempt to index LastScore on a nil value");
		}

		LuaScriptMgr.Push(L, obj.LastScore);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasGuildScore(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattlePage obj = (com.norbelio.common.proto.client.GuildBattlePage)o;

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasGuildScore");
			else
				LuaDLL.luaL_error(L, "attempt to index HasGuildScore on a nil value");
		}

		LuaScriptMgr.Push(L, obj.HasGuildScore);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuildScore(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattlePage obj = (com.norbelio.common.proto.client.GuildBattlePage)o;

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name GuildScore");
			else
				LuaDLL.luaL_error(L, "attempt to index GuildScore on a nil value");
		}

		LuaScriptMgr.Push(L, obj.GuildScore);
		return 1;
	}

	/// <summary>
	/// Last pair in the field table; its error messages name MapId, so a failure points at this
	/// member.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasMapId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattlePage obj = (com.norbelio.common.proto.client.GuildBattlePage)o;

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasMapId");
			else
				LuaDLL.luaL_error(L, "attempt to index HasMapId on a nil value");
		}

		LuaScriptMgr.Push(L, obj.HasMapId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MapId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattlePage obj = (com.norbelio.common.proto.client.GuildBattlePage)o;

		if (obj == null)
		{
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name MapId");
			else
				LuaDLL.luaL_error(L, "attempt to index MapId on a nil value");
		}

		LuaScriptMgr.Push(L, obj.MapId);
		return 1;
	}

	/// <summary>
	/// Bound to "GetHashCode"; Lua calls it with the message as the only argument.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		// A call with any other argument count fails here, before the receiver is read.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Unlike the property getters, this fetch takes the expected type name, which goes into
		// the error message when slot 1 does not hold this message.
		com.norbelio.common.proto.client.GuildBattlePage obj = (com.norbelio.common.proto.client.GuildBattlePage)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.GuildBattlePage");
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Bound to "Equals"; compares the message in slot 1 with any value in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The "as" cast makes a value of another type count as null instead of throwing.
		com.norbelio.common.proto.client.GuildBattlePage obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.GuildBattlePage;
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		// When slot 1 holds no message, the result is true only if slot 2 is also empty:
		// Equals(nil, nil) gives true, while Equals(nil, page) gives false. Otherwise the
		// message's own Equals decides.
		bool o = obj != null ? obj.Equals(arg0) : arg0 == null;
		// Pushes the boolean; the return of 1 reports that single result to Lua.
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
