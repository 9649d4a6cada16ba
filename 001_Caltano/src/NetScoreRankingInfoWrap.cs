/*
 * Gives Lua scripts read-only access to ScoreRankingInfo protocol-buffer messages through
 * LuaInterface callbacks. Register builds a table of four methods and twenty-four getter fields,
 * then passes them to LuaScriptMgr.RegisterLib under the Lua name NetScoreRankingInfo, along with
 * the message's generic base type. Each getter takes the message from Lua stack slot 1 and raises
 * a Lua error when that slot yields no message; otherwise it pushes one property value back. The
 * getters come in pairs, a HasX presence flag beside its X value, so scripts can check whether a
 * field was set before reading it. Register has to run on a Lua state before scripts on that state
 * can reach NetScoreRankingInfo.
 */
using System;
using LuaInterface;

public class NetScoreRankingInfoWrap 
{
    /// <summary>
    /// Cached Type object that GetClassType pushes to Lua. It names the same message type that
    /// Register passes to RegisterLib.
    /// </summary>
    static Type classType = typeof(com.norbelio.common.proto.client.ScoreRankingInfo);

	/// <summary>
	/// Called with the native Lua state pointer. It builds the method and field tables and
	/// registers them in a single RegisterLib call. To expose another property to Lua, add both a
	/// LuaField entry here and a matching get_ callback below.
	/// </summary>
	public static void Register(IntPtr L) 
	{
		// The strings on the left are the keys Lua sees. New maps to _CreateNetScoreRankingInfo,
		// which only raises an error, so scripts cannot construct this message from Lua.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetScoreRankingInfo),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Every entry passes null as its third argument, so none of these twenty-four fields gets
		// a setter and the message stays read-only from Lua. Entries are grouped as presence flag
		// then value, in the same order as the callbacks further down.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("HasGuildId", get_HasGuildId, null),
			new LuaField("GuildId", get_GuildId, null),
			new LuaField("HasGuildLevel", get_HasGuildLevel, null),
			new LuaField("GuildLevel", get_GuildLevel, null),
			new LuaField("HasLeaderName", get_HasLeaderName, null),
			new LuaField("LeaderName", get_LeaderName, null),
			new LuaField("HasRanking", get_HasRanking, null),
			new LuaField("Ranking", get_Ranking, null),
			new LuaField("HasScore", get_HasScore, null),
			new LuaField("Score", get_Score, null),
			new LuaField("HasIcon", get_HasIcon, null),
			new LuaField("Icon", get_Icon, null),
			new LuaField("HasIconBorder", get_HasIconBorder, null),
			new LuaField("IconBorder", get_IconBorder, null),
			new LuaField("HasGuildMemberCount", get_HasGuildMemberCount, null),
			new LuaField("GuildMemberCount", get_GuildMemberCount, null),
			new LuaField("HasGameCount", get_HasGameCount, null),
			new LuaField("GameCount", get_GameCount, null),
			new LuaField("HasZoneId", get_HasZoneId, null),
			new LuaField("ZoneId", get_ZoneId, null),
			new LuaField("HasGuildNotice", get_HasGuildNotice, null),
			new LuaField("GuildNotice", get_GuildNotice, null),
			new LuaField("HasGuildName", get_HasGuildName, null),
			new LuaField("GuildName", get_GuildName, null),
		};

		// The final argument names GeneratedMessageLite, closed over ScoreRankingInfo and its
		// Builder, as the base type. It sits beside the library name, the concrete type and both
		// tables.
		LuaScriptMgr.RegisterLib(L, "NetScoreRankingInfo", typeof(com.norbelio.common.proto.client.ScoreRankingInfo), methods, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.ScoreRankingInfo, com.norbelio.common.proto.client.ScoreRankingInfo.Builder>));
	}

	/// <summary>
	/// Bound to New. It reports that the message type has no constructor by raising a Lua error
	/// instead of creating an instance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetScoreRankingInfo(IntPtr L)
	{
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.ScoreRankingInfo class does not have a constructor function");
		// The return value is the number of results pushed, following the Lua C function
		// convention, and nothing was pushed here.
		return 0;
	}

	/// <summary>
	/// Pushes the cached classType so Lua code can obtain the System.Type of the wrapped message.
	/// It returns 1 for that single pushed value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Pattern shared by all twenty-four get_ callbacks. Argument 1 is the instance the field is
	/// read from. The callback pushes exactly one value and returns 1 to report it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasGuildId(IntPtr L)
	{
		// Fetches the object at stack index 1, which is the value the field access was made on.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// This is a direct cast, not as. A null passes through to the check below, but a non-null
		// object of another type throws InvalidCastException here.
		com.norbelio.common.proto.client.ScoreRankingInfo obj = (com.norbelio.common.proto.client.ScoreRankingInfo)o;
		if(obj == null)
		{
			// The Lua type of slot 1 chooses the error text. A table is reported as an unknown
			// member name, and anything else is reported as indexing a nil value.
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasGuildId");
			else
				LuaDLL.luaL_error(L, "attempt to index HasGuildId on a nil value");
		}
		// Pushes the presence flag for GuildId.
		LuaScriptMgr.Push(L, obj.HasGuildId);
		return 1;
	}

	/// <summary>
	/// Pushes GuildId. Pair it with HasGuildId in Lua, because an unset protobuf field still
	/// returns the message's default value rather than nil.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuildId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ScoreRankingInfo obj = (com.norbelio.common.proto.client.ScoreRankingInfo)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name GuildId");
			else
				LuaDLL.luaL_error(L, "attempt to index GuildId on a nil value");
		}
		LuaScriptMgr.Push(L, obj.GuildId);
		return 1;
	}

	/// <summary>
	/// HasGuildLevel and GuildLevel repeat the same slot-1 lookup and two-branch error. They differ
	/// only in the property read and the member name inside the messages.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasGuildLevel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ScoreRankingInfo obj = (com.norbelio.common.proto.client.ScoreRankingInfo)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasGuildLevel");
			else
				LuaDLL.luaL_error(L, "attempt to index HasGuildLevel on a nil value");
		}
		LuaScriptMgr.Push(L, obj.HasGuildLevel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuildLevel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ScoreRankingInfo obj = (com.norbelio.common.proto.client.ScoreRankingInfo)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name GuildLevel");
			else
				LuaDLL.luaL_error(L, "attempt to index GuildLevel on a nil value");
		}
		LuaScriptMgr.Push(L, obj.GuildLevel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasLeaderName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ScoreRankingInfo obj = (com.norbelio.common.proto.client.ScoreRankingInfo)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasLeaderName");
			else
				LuaDLL.luaL_error(L, "attempt to index HasLeaderName on a nil value");
		}
		LuaScriptMgr.Push(L, obj.HasLeaderName);
		return 1;
	}

	/// <summary>
	/// LeaderName is pushed as the message returns it. When HasLeaderName is false, the value
	/// pushed is the field's protobuf default, not nil.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LeaderName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ScoreRankingInfo obj = (com.norbelio.common.proto.client.ScoreRankingInfo)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name LeaderName");
			else
				LuaDLL.luaL_error(L, "attempt to index LeaderName on a nil value");
		}
		LuaScriptMgr.Push(L, obj.LeaderName);
		return 1;
	}

	/// <summary>
	/// Ranking pair. It follows the same template, and the error strings name Ranking so a script
	/// failure points at the member that was read.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasRanking(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ScoreRankingInfo obj = (com.norbelio.common.proto.client.ScoreRankingInfo)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasRanking");
			else
				LuaDLL.luaL_error(L, "attempt to index HasRanking on a nil value");
		}
		LuaScriptMgr.Push(L, obj.HasRanking);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Ranking(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ScoreRankingInfo obj = (com.norbelio.common.proto.client.ScoreRankingInfo)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Ranking");
			else
				LuaDLL.luaL_error(L, "attempt to index Ranking on a nil value");
		}
		LuaScriptMgr.Push(L, obj.Ranking);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasScore(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ScoreRankingInfo obj = (com.norbelio.common.proto.client.ScoreRankingInfo)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasScore");
			else
				LuaDLL.luaL_error(L, "attempt to index HasScore on a nil value");
		}
		LuaScriptMgr.Push(L, obj.HasScore);
		return 1;
	}

	/// <summary>
	/// Score getter. Only the property read and the member name in the error strings differ from
	/// the template above.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Score(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ScoreRankingInfo obj = (com.norbelio.common.proto.client.ScoreRankingInfo)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Score");
			else
				LuaDLL.luaL_error(L, "attempt to index Score on a nil value");
		}
		LuaScriptMgr.Push(L, obj.Score);
		return 1;
	}

	/// <summary>
	/// Icon and IconBorder below form two flag/value pairs, matching their adjacent LuaField
	/// entries in Register.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasIcon(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ScoreRankingInfo obj = (com.norbelio.common.proto.client.ScoreRankingInfo)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasIcon");
			else
				LuaDLL.luaL_error(L, "attempt to index HasIcon on a nil value");
		}
		LuaScriptMgr.Push(L, obj.HasIcon);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Icon(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ScoreRankingInfo obj = (com.norbelio.common.proto.client.ScoreRankingInfo)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Icon");
			else
				LuaDLL.luaL_error(L, "attempt to index Icon on a nil value");
		}
		LuaScriptMgr.Push(L, obj.Icon);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasIconBorder(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ScoreRankingInfo obj = (com.norbelio.common.proto.client.ScoreRankingInfo)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasIconBorder");
			else
				LuaDLL.luaL_error(L, "attempt to index HasIconBorder on a nil value");
		}
		LuaScriptMgr.Push(L, obj.HasIconBorder);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IconBorder(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ScoreRankingInfo obj = (com.norbelio.common.proto.client.ScoreRankingInfo)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name IconBorder");
			else
				LuaDLL.luaL_error(L, "attempt to index IconBorder on a nil value");
		}
		LuaScriptMgr.Push(L, obj.IconBorder);
		return 1;
	}

	/// <summary>
	/// GuildMemberCount pair. The presence flag tells a script whether the count was actually sent
	/// or is only the default.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasGuildMemberCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ScoreRankingInfo obj = (com.norbelio.common.proto.client.ScoreRankingInfo)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasGuildMemberCount");
			else
				LuaDLL.luaL_error(L, "attempt to index HasGuildMemberCount on a nil value");
		}
		LuaScriptMgr.Push(L, obj.HasGuildMemberCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuildMemberCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ScoreRankingInfo obj = (com.norbelio.common.proto.client.ScoreRankingInfo)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name GuildMemberCount");
			else
				LuaDLL.luaL_error(L, "attempt to index GuildMemberCount on a nil value");
		}
		LuaScriptMgr.Push(L, obj.GuildMemberCount);
		return 1;
	}

	/// <summary>
	/// GameCount pair. It uses the same null check on slot 1 as every other getter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasGameCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ScoreRankingInfo obj = (com.norbelio.common.proto.client.ScoreRankingInfo)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasGameCount");
			else
				LuaDLL.luaL_error(L, "attempt to index HasGameCount on a nil value");
		}
		LuaScriptMgr.Push(L, obj.HasGameCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GameCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ScoreRankingInfo obj = (com.norbelio.common.proto.client.ScoreRankingInfo)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name GameCount");
			else
				LuaDLL.luaL_error(L, "attempt to index GameCount on a nil value");
		}
		LuaScriptMgr.Push(L, obj.GameCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasZoneId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ScoreRankingInfo obj = (com.norbelio.common.proto.client.ScoreRankingInfo)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasZoneId");
			else
				LuaDLL.luaL_error(L, "attempt to index HasZoneId on a nil value");
		}
		LuaScriptMgr.Push(L, obj.HasZoneId);
		return 1;
	}

	/// <summary>
	/// ZoneId getter. It follows the same lookup-check-push-return sequence as every other getter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ZoneId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ScoreRankingInfo obj = (com.norbelio.common.proto.client.ScoreRankingInfo)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ZoneId");
			else
				LuaDLL.luaL_error(L, "attempt to index ZoneId on a nil value");
		}
		LuaScriptMgr.Push(L, obj.ZoneId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasGuildNotice(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ScoreRankingInfo obj = (com.norbelio.common.proto.client.ScoreRankingInfo)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasGuildNotice");
			else
				LuaDLL.luaL_error(L, "attempt to index HasGuildNotice on a nil value");
		}
		LuaScriptMgr.Push(L, obj.HasGuildNotice);
		return 1;
	}

	/// <summary>
	/// GuildNotice getter. Check HasGuildNotice first to tell an absent notice from a default one.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuildNotice(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ScoreRankingInfo obj = (com.norbelio.common.proto.client.ScoreRankingInfo)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name GuildNotice");
			else
				LuaDLL.luaL_error(L, "attempt to index GuildNotice on a nil value");
		}
		LuaScriptMgr.Push(L, obj.GuildNotice);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasGuildName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ScoreRankingInfo obj = (com.norbelio.common.proto.client.ScoreRankingInfo)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasGuildName");
			else
				LuaDLL.luaL_error(L, "attempt to index HasGuildName on a nil value");
		}
		LuaScriptMgr.Push(L, obj.HasGuildName);
		return 1;
	}

	/// <summary>
	/// Last getter, mirroring the final LuaField entry. Any new field added to Register needs a
	/// callback of this same shape.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuildName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ScoreRankingInfo obj = (com.norbelio.common.proto.client.ScoreRankingInfo)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if(types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name GuildName");
			else
				LuaDLL.luaL_error(L, "attempt to index GuildName on a nil value");
		}
		LuaScriptMgr.Push(L, obj.GuildName);
		return 1;
	}

	/// <summary>
	/// Bound to GetHashCode. It forwards to the message's own GetHashCode and pushes the int result
	/// as one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		// Checks the argument count against 1 before anything is read from the stack.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The full type name string is passed along with slot 1. The result is cast directly, so
		// an object of another type throws InvalidCastException.
		com.norbelio.common.proto.client.ScoreRankingInfo obj = (com.norbelio.common.proto.client.ScoreRankingInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.ScoreRankingInfo");
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Bound to Equals. It takes two arguments and pushes one boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// as yields null when slot 1 holds anything other than a ScoreRankingInfo. A wrong first
		// argument therefore lands in the null branch below instead of throwing.
		com.norbelio.common.proto.client.ScoreRankingInfo obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.ScoreRankingInfo;
		object obj2 = LuaScriptMgr.GetVarObject(L, 2);
		// With a message in slot 1, that message's Equals decides the result. Otherwise the result
		// is true only when slot 2 is also null. For example, two null values give true, while a
		// null first value and a message second value give false.
		bool o = obj != null ? obj.Equals(obj2) : obj2 == null;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
