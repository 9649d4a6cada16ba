/*
 * Exposes a protobuf-generated competitor message to Lua scripts as a read-only library named
 * NetAPVPCompetitor. Register must run against a Lua state before scripts touch the type. It hands
 * LuaScriptMgr a table of callable methods and a table of fields, and each entry's getter is one
 * of the static callbacks below. Every callback receives only the native Lua state, reads its
 * arguments from stack slots starting at 1 (the instance), pushes one result and returns 1 as the
 * count of values left for Lua. Field getters turn a missing instance into a Lua error naming the
 * field, and no setter or working constructor is offered to scripts.
 */
using UnityEngine;
using LuaInterface;

public class NetAPVPCompetitorWrap
{
	/// <summary>
	/// Cached Type handed back by GetClassType, so every call pushes this same Type object.
	/// </summary>
	static System.Type classType = typeof(com.norbelio.common.proto.client.APVPCompetitor);

	/// <summary>
	/// L is the native pointer of the Lua state being set up; the library is registered into that
	/// state only, so each separate state needs its own call.
	/// </summary>
	public static void Register(System.IntPtr L)
	{
		// The strings are the names scripts call. "New" is bound to a callback that always raises
		// an error, so construction from Lua fails with a readable message instead of an
		// undefined-name failure.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("GetTeam1Actors", GetTeam1Actors),
			new LuaMethod("GetTeam2Actors", GetTeam2Actors),
			new LuaMethod("GetTeam3Actors", GetTeam3Actors),
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetAPVPCompetitor),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Every entry passes null as its setter, so these are read-only from Lua. Each Has* field
		// reports whether its value field was set on the message, which is how a script can tell
		// an absent field from one holding its default. Each team is exposed twice: as the list
		// object and as its count.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("HasUserId", get_HasUserId, null),
			new LuaField("UserId", get_UserId, null),
			new LuaField("HasUserLevel", get_HasUserLevel, null),
			new LuaField("UserLevel", get_UserLevel, null),
			new LuaField("HasUserName", get_HasUserName, null),
			new LuaField("UserName", get_UserName, null),
			new LuaField("HasVipLevel", get_HasVipLevel, null),
			new LuaField("VipLevel", get_VipLevel, null),
			new LuaField("HasIcon", get_HasIcon, null),
			new LuaField("Icon", get_Icon, null),
			new LuaField("HasIconKuang", get_HasIconKuang, null),
			new LuaField("IconKuang", get_IconKuang, null),
			new LuaField("HasBestRank", get_HasBestRank, null),
			new LuaField("BestRank", get_BestRank, null),
			new LuaField("HasCurrentRank", get_HasCurrentRank, null),
			new LuaField("CurrentRank", get_CurrentRank, null),
			new LuaField("HasGuildId", get_HasGuildId, null),
			new LuaField("GuildId", get_GuildId, null),
			new LuaField("HasGuildName", get_HasGuildName, null),
			new LuaField("GuildName", get_GuildName, null),
			new LuaField("HasWinNum", get_HasWinNum, null),
			new LuaField("WinNum", get_WinNum, null),
			new LuaField("Team1ActorsList", get_Team1ActorsList, null),
			new LuaField("Team1ActorsCount", get_Team1ActorsCount, null),
			new LuaField("Team2ActorsList", get_Team2ActorsList, null),
			new LuaField("Team2ActorsCount", get_Team2ActorsCount, null),
			new LuaField("Team3ActorsList", get_Team3ActorsList, null),
			new LuaField("Team3ActorsCount", get_Team3ActorsCount, null),
		};

		// Binds the name "NetAPVPCompetitor" to the wrapped message type and passes the
		// generated-message base type as the registered parent type, together with both tables.
		LuaScriptMgr.RegisterLib(L, "NetAPVPCompetitor", typeof(com.norbelio.common.proto.client.APVPCompetitor), methods, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.APVPCompetitor, com.norbelio.common.proto.client.APVPCompetitor.Builder>));
	}

	/// <summary>
	/// Target of "New" in the method table; scripts get an error naming the full message type
	/// instead of a new instance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetAPVPCompetitor(System.IntPtr L)
	{
		// luaL_error raises the error inside the Lua state; the return only satisfies the int
		// callback signature.
		return LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.APVPCompetitor class does not have a constructor function");
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		// Pushes the System.Type itself, not an instance, as the single result.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getter for HasUserId; its steps are the pattern every field getter in this class follows.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasUserId(System.IntPtr L)
	{
		// Slot 1 holds the value the script indexed; GetLuaObject maps it back to a C# object, and
		// the cast treats that object as the competitor message.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.APVPCompetitor obj = (com.norbelio.common.proto.client.APVPCompetitor)o;

		// No object behind slot 1 means the field cannot be read, so the error text depends on
		// what the script indexed: a plain Lua table gets "unknown member name", while nil or any
		// other value gets "attempt to index ... on a nil value". Example: reading x.HasUserId
		// with x set to nil yields the second message.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name HasUserId");
			else
				return LuaDLL.luaL_error(L, "attempt to index HasUserId on a nil value");
		}

		// Pushes a Lua boolean; one result is left on the stack, matching the returned 1.
		LuaScriptMgr.Push(L, obj.HasUserId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserId(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.APVPCompetitor obj = (com.norbelio.common.proto.client.APVPCompetitor)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name UserId");
			else
				return LuaDLL.luaL_error(L, "attempt to index UserId on a nil value");
		}

		// Pushes the stored id through Push, the same path as the other scalar fields; scripts
		// should check HasUserId first to tell an absent id from one set to its default.
		LuaScriptMgr.Push(L, obj.UserId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasUserLevel(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.APVPCompetitor obj = (com.norbelio.common.proto.client.APVPCompetitor)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name HasUserLevel");
			else
				return LuaDLL.luaL_error(L, "attempt to index HasUserLevel on a nil value");
		}

		LuaScriptMgr.Push(L, obj.HasUserLevel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserLevel(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.APVPCompetitor obj = (com.norbelio.common.proto.client.APVPCompetitor)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name UserLevel");
			else
				return LuaDLL.luaL_error(L, "attempt to index UserLevel on a nil value");
		}

		// Same null handling as above; pushes the level value.
		LuaScriptMgr.Push(L, obj.UserLevel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasUserName(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.APVPCompetitor obj = (com.norbelio.common.proto.client.APVPCompetitor)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name HasUserName");
			else
				return LuaDLL.luaL_error(L, "attempt to index HasUserName on a nil value");
		}

		LuaScriptMgr.Push(L, obj.HasUserName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserName(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.APVPCompetitor obj = (com.norbelio.common.proto.client.APVPCompetitor)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name UserName");
			else
				return LuaDLL.luaL_error(L, "attempt to index UserName on a nil value");
		}

		// Pushes the name as a Lua value; pair it with HasUserName to tell an absent name from an
		// empty one.
		LuaScriptMgr.Push(L, obj.UserName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasVipLevel(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.APVPCompetitor obj = (com.norbelio.common.proto.client.APVPCompetitor)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name HasVipLevel");
			else
				return LuaDLL.luaL_error(L, "attempt to index HasVipLevel on a nil value");
		}

		LuaScriptMgr.Push(L, obj.HasVipLevel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_VipLevel(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.APVPCompetitor obj = (com.norbelio.common.proto.client.APVPCompetitor)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name VipLevel");
			else
				return LuaDLL.luaL_error(L, "attempt to index VipLevel on a nil value");
		}

		// Pushes the VIP level read from the message.
		LuaScriptMgr.Push(L, obj.VipLevel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasIcon(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.APVPCompetitor obj = (com.norbelio.common.proto.client.APVPCompetitor)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name HasIcon");
			else
				return LuaDLL.luaL_error(L, "attempt to index HasIcon on a nil value");
		}

		LuaScriptMgr.Push(L, obj.HasIcon);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Icon(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.APVPCompetitor obj = (com.norbelio.common.proto.client.APVPCompetitor)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name Icon");
			else
				return LuaDLL.luaL_error(L, "attempt to index Icon on a nil value");
		}

		LuaScriptMgr.Push(L, obj.Icon);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasIconKuang(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.APVPCompetitor obj = (com.norbelio.common.proto.client.APVPCompetitor)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name HasIconKuang");
			else
				return LuaDLL.luaL_error(L, "attempt to index HasIconKuang on a nil value");
		}

		LuaScriptMgr.Push(L, obj.HasIconKuang);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IconKuang(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.APVPCompetitor obj = (com.norbelio.common.proto.client.APVPCompetitor)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name IconKuang");
			else
				return LuaDLL.luaL_error(L, "attempt to index IconKuang on a nil value");
		}

		// Pushes IconKuang unchanged; any meaning of the value is left to the scripts.
		LuaScriptMgr.Push(L, obj.IconKuang);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasBestRank(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.APVPCompetitor obj = (com.norbelio.common.proto.client.APVPCompetitor)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name HasBestRank");
			else
				return LuaDLL.luaL_error(L, "attempt to index HasBestRank on a nil value");
		}

		LuaScriptMgr.Push(L, obj.HasBestRank);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BestRank(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.APVPCompetitor obj = (com.norbelio.common.proto.client.APVPCompetitor)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name BestRank");
			else
				return LuaDLL.luaL_error(L, "attempt to index BestRank on a nil value");
		}

		// Best and current rank are separate message fields, each with its own Has* flag.
		LuaScriptMgr.Push(L, obj.BestRank);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasCurrentRank(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.APVPCompetitor obj = (com.norbelio.common.proto.client.APVPCompetitor)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name HasCurrentRank");
			else
				return LuaDLL.luaL_error(L, "attempt to index HasCurrentRank on a nil value");
		}

		LuaScriptMgr.Push(L, obj.HasCurrentRank);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurrentRank(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.APVPCompetitor obj = (com.norbelio.common.proto.client.APVPCompetitor)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name CurrentRank");
			else
				return LuaDLL.luaL_error(L, "attempt to index CurrentRank on a nil value");
		}

		LuaScriptMgr.Push(L, obj.CurrentRank);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasGuildId(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.APVPCompetitor obj = (com.norbelio.common.proto.client.APVPCompetitor)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name HasGuildId");
			else
				return LuaDLL.luaL_error(L, "attempt to index HasGuildId on a nil value");
		}

		LuaScriptMgr.Push(L, obj.HasGuildId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuildId(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.APVPCompetitor obj = (com.norbelio.common.proto.client.APVPCompetitor)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name GuildId");
			else
				return LuaDLL.luaL_error(L, "attempt to index GuildId on a nil value");
		}

		// Pushes the guild id; HasGuildId tells whether the competitor carries one at all.
		LuaScriptMgr.Push(L, obj.GuildId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasGuildName(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.APVPCompetitor obj = (com.norbelio.common.proto.client.APVPCompetitor)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name HasGuildName");
			else
				return LuaDLL.luaL_error(L, "attempt to index HasGuildName on a nil value");
		}

		LuaScriptMgr.Push(L, obj.HasGuildName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuildName(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.APVPCompetitor obj = (com.norbelio.common.proto.client.APVPCompetitor)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name GuildName");
			else
				return LuaDLL.luaL_error(L, "attempt to index GuildName on a nil value");
		}

		LuaScriptMgr.Push(L, obj.GuildName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasWinNum(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.APVPCompetitor obj = (com.norbelio.common.proto.client.APVPCompetitor)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name HasWinNum");
			else
				return LuaDLL.luaL_error(L, "attempt to index HasWinNum on a nil value");
		}

		LuaScriptMgr.Push(L, obj.HasWinNum);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WinNum(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.APVPCompetitor obj = (com.norbelio.common.proto.client.APVPCompetitor)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name WinNum");
			else
				return LuaDLL.luaL_error(L, "attempt to index WinNum on a nil value");
		}

		// Pushes the win count as stored on the message.
		LuaScriptMgr.Push(L, obj.WinNum);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Team1ActorsList(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.APVPCompetitor obj = (com.norbelio.common.proto.client.APVPCompetitor)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name Team1ActorsList");
			else
				return LuaDLL.luaL_error(L, "attempt to index Team1ActorsList on a nil value");
		}

		// Uses PushObject where the scalar getters use Push, so the list reaches Lua by the
		// object-pushing path rather than as a plain value.
		LuaScriptMgr.PushObject(L, obj.Team1ActorsList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Team1ActorsCount(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.APVPCompetitor obj = (com.norbelio.common.proto.client.APVPCompetitor)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name Team1ActorsCount");
			else
				return LuaDLL.luaL_error(L, "attempt to index Team1ActorsCount on a nil value");
		}

		// Pushes the number of team 1 entries; scripts can use it to bound the index passed to
		// GetTeam1Actors.
		LuaScriptMgr.Push(L, obj.Team1ActorsCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Team2ActorsList(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.APVPCompetitor obj = (com.norbelio.common.proto.client.APVPCompetitor)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name Team2ActorsList");
			else
				return LuaDLL.luaL_error(L, "attempt to index Team2ActorsList on a nil value");
		}

		// Team 2 list, pushed by the same object path as the team 1 list.
		LuaScriptMgr.PushObject(L, obj.Team2ActorsList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Team2ActorsCount(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.APVPCompetitor obj = (com.norbelio.common.proto.client.APVPCompetitor)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name Team2ActorsCount");
			else
				return LuaDLL.luaL_error(L, "attempt to index Team2ActorsCount on a nil value");
		}

		// Team 2 count, for bounding GetTeam2Actors indices.
		LuaScriptMgr.Push(L, obj.Team2ActorsCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Team3ActorsList(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.APVPCompetitor obj = (com.norbelio.common.proto.client.APVPCompetitor)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name Team3ActorsList");
			else
				return LuaDLL.luaL_error(L, "attempt to index Team3ActorsList on a nil value");
		}

		// Team 3 list, pushed the same way as the other two.
		LuaScriptMgr.PushObject(L, obj.Team3ActorsList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Team3ActorsCount(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.APVPCompetitor obj = (com.norbelio.common.proto.client.APVPCompetitor)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name Team3ActorsCount");
			else
				return LuaDLL.luaL_error(L, "attempt to index Team3ActorsCount on a nil value");
		}

		// Team 3 count, the last field getter; bounds GetTeam3Actors indices.
		LuaScriptMgr.Push(L, obj.Team3ActorsCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTeam1Actors(System.IntPtr L)
	{
		// Exactly two arguments are expected: the instance, which Lua's colon-call syntax supplies
		// in slot 1, and the index in slot 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// GetNetObjectSelf resolves slot 1 to the message; the type name string is passed along
		// for its error reporting.
		com.norbelio.common.proto.client.APVPCompetitor obj = (com.norbelio.common.proto.client.APVPCompetitor)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.APVPCompetitor");
		// The argument is read as a Lua number and the cast truncates it toward zero, so 2.7
		// becomes 2 and -0.5 becomes 0. No offset is applied, so the script must pass exactly the
		// index GetTeam1Actors expects.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// Any range check on the index is left to the message's own GetTeam1Actors.
		com.norbelio.common.proto.client.CompetitorActor o = obj.GetTeam1Actors(arg0);
		// The returned actor is pushed by the object path, like the team lists.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTeam2Actors(System.IntPtr L)
	{
		// Same two-argument contract as GetTeam1Actors: instance, then index.
		LuaScriptMgr.CheckArgsCount(L, 2);
		com.norbelio.common.proto.client.APVPCompetitor obj = (com.norbelio.common.proto.client.APVPCompetitor)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.APVPCompetitor");
		// Truncating cast again: an index of 1.5 reaches GetTeam2Actors as 1.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		com.norbelio.common.proto.client.CompetitorActor o = obj.GetTeam2Actors(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTeam3Actors(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Same instance lookup as the other two team lookups, here for team 3.
		com.norbelio.common.proto.client.APVPCompetitor obj = (com.norbelio.common.proto.client.APVPCompetitor)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.APVPCompetitor");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// Index passed as-is to the team 3 lookup.
		com.norbelio.common.proto.client.CompetitorActor o = obj.GetTeam3Actors(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(System.IntPtr L)
	{
		// Only the instance is expected, so a call with an extra argument fails the count check.
		LuaScriptMgr.CheckArgsCount(L, 1);
		com.norbelio.common.proto.client.APVPCompetitor obj = (com.norbelio.common.proto.client.APVPCompetitor)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.APVPCompetitor");
		// The hash comes from the message's own GetHashCode and is pushed as a number.
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Uses GetVarObject with "as" instead of GetNetObjectSelf and a cast, so a nil or
		// non-message first argument becomes null here rather than failing at this step.
		com.norbelio.common.proto.client.APVPCompetitor obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.APVPCompetitor;
		// The second argument may be any Lua value, including nil.
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		// With a null instance the result is true only when the other argument is also null:
		// Equals(nil, nil) gives true, Equals(nil, msg) gives false. Otherwise the message's own
		// Equals decides.
		bool o = obj != null ? obj.Equals(arg0) : arg0 == null;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
