/// <summary>
/// Exposes the PlayerInfo protocol-buffer message to Lua as a read-only library named
/// "NetPlayerInfo". Register is the entry point: it builds a method table and a field table of C#
/// callbacks and passes both to LuaScriptMgr.RegisterLib together with the message's base type. Lua
/// then reaches the static callbacks below through those tables. Each field getter reads the
/// wrapped object from Lua stack slot 1, raises a Lua error if it is missing, and pushes one
/// property value back. Every field is registered without a setter, and New raises an error instead
/// of building an object, so Lua can only read instances that C# code has pushed.
/// </summary>
public class NetPlayerInfoWrap
{
	/// <summary>
	/// An empty instance constructor; every member Lua reaches is static, so no instance of the
	/// wrapper holds any state.
	/// </summary>
	public NetPlayerInfoWrap()
	{
	}

	/// <summary>
	/// Cached once per type so that GetClassType can push the same Type object on every call
	/// without evaluating typeof again.
	/// </summary>
	private static System.Type classType = typeof(com.norbelio.common.proto.client.PlayerInfo);

	/// <summary>
	/// Must run against a live Lua state before Lua code uses "NetPlayerInfo"; until then the
	/// callbacks below are reachable from nowhere. L is the raw pointer to that state and is only
	/// passed through.
	/// </summary>
	public static void Register(System.IntPtr L)
	{
		// Methods callable on the library: hashing and equality forward to the C# object, New is
		// wired to a callback that only raises an error, and GetClassType hands back the cached
		// System.Type.
		LuaMethod[] reg = new LuaMethod[]
		{
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetPlayerInfo),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Properties readable from Lua, each paired as a HasX flag with its value X. The third
		// argument of every entry, the setter, is null, so none of these names gets a write
		// callback from this wrapper. Entry names must match the names used by the getters' error
		// messages to keep Lua diagnostics consistent.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("HasUserId", get_HasUserId, null),
			new LuaField("UserId", get_UserId, null),
			new LuaField("HasNickName", get_HasNickName, null),
			new LuaField("NickName", get_NickName, null),
			new LuaField("HasNickNameCount", get_HasNickNameCount, null),
			new LuaField("NickNameCount", get_NickNameCount, null),
			new LuaField("HasIcon", get_HasIcon, null),
			new LuaField("Icon", get_Icon, null),
			new LuaField("HasIconkuang", get_HasIconkuang, null),
			new LuaField("Iconkuang", get_Iconkuang, null),
			new LuaField("HasLevel", get_HasLevel, null),
			new LuaField("Level", get_Level, null),
			new LuaField("HasExp", get_HasExp, null),
			new LuaField("Exp", get_Exp, null),
			new LuaField("HasRmb", get_HasRmb, null),
			new LuaField("Rmb", get_Rmb, null),
			new LuaField("HasGold", get_HasGold, null),
			new LuaField("Gold", get_Gold, null),
			new LuaField("HasPvpPoint", get_HasPvpPoint, null),
			new LuaField("PvpPoint", get_PvpPoint, null),
			new LuaField("HasCompetitionGold", get_HasCompetitionGold, null),
			new LuaField("CompetitionGold", get_CompetitionGold, null),
			new LuaField("HasCompetitionMaxRanking", get_HasCompetitionMaxRanking, null),
			new LuaField("CompetitionMaxRanking", get_CompetitionMaxRanking, null),
			new LuaField("HasBecomeGold", get_HasBecomeGold, null),
			new LuaField("BecomeGold", get_BecomeGold, null),
			new LuaField("HasGodGold", get_HasGodGold, null),
			new LuaField("GodGold", get_GodGold, null),
			new LuaField("HasDemonTowerGold", get_HasDemonTowerGold, null),
			new LuaField("DemonTowerGold", get_DemonTowerGold, null),
			new LuaField("HasApvpGold", get_HasApvpGold, null),
			new LuaField("ApvpGold", get_ApvpGold, null),
			new LuaField("HasGuildGold", get_HasGuildGold, null),
			new LuaField("GuildGold", get_GuildGold, null),
			new LuaField("HasGhostGold", get_HasGhostGold, null),
			new LuaField("GhostGold", get_GhostGold, null),
			new LuaField("HasGuildId", get_HasGuildId, null),
			new LuaField("GuildId", get_GuildId, null),
			new LuaField("HasGuildName", get_HasGuildName, null),
			new LuaField("GuildName", get_GuildName, null),
			new LuaField("HasHistoryMaxTowerPoint", get_HasHistoryMaxTowerPoint, null),
			new LuaField("HistoryMaxTowerPoint", get_HistoryMaxTowerPoint, null),
			new LuaField("HasHistoryMaxTowerLayer", get_HasHistoryMaxTowerLayer, null),
			new LuaField("HistoryMaxTowerLayer", get_HistoryMaxTowerLayer, null),
			new LuaField("HasDayConsumeRmb", get_HasDayConsumeRmb, null),
			new LuaField("DayConsumeRmb", get_DayConsumeRmb, null),
			new LuaField("HasAPVPMaxRank", get_HasAPVPMaxRank, null),
			new LuaField("APVPMaxRank", get_APVPMaxRank, null),
			new LuaField("HasDemonTowerMaxRank", get_HasDemonTowerMaxRank, null),
			new LuaField("DemonTowerMaxRank", get_DemonTowerMaxRank, null),
			new LuaField("HasAllFightingNumMaxRank", get_HasAllFightingNumMaxRank, null),
			new LuaField("AllFightingNumMaxRank", get_AllFightingNumMaxRank, null),
		};

		// Publishes both tables under the global name "NetPlayerInfo" for the PlayerInfo type; the
		// last argument names GeneratedMessageLite<PlayerInfo, Builder> as the base type, which is
		// the protobuf-lite base class PlayerInfo derives from.
		LuaScriptMgr.RegisterLib(L, "NetPlayerInfo", typeof(com.norbelio.common.proto.client.PlayerInfo), reg, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.PlayerInfo, com.norbelio.common.proto.client.PlayerInfo.Builder>));
	}

	/// <summary>
	/// Bound to "New". The message has no public constructor reachable here, so any Lua call to
	/// NetPlayerInfo.New ends in a Lua error carrying the message below instead of yielding an
	/// object.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateNetPlayerInfo(System.IntPtr L)
	{
		// luaL_error raises a Lua error with this text; the Lua caller sees it as a failed call.
		LuaInterface.LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.PlayerInfo class does not have a constructor function");
		// Zero results are declared, matching the fact that nothing was pushed onto the stack.
		return 0;
	}

	/// <summary>
	/// Bound to "GetClassType"; takes no arguments from the stack and returns the System.Type held
	/// in classType.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		// Pushes the Type object so Lua code can pass it back to C# APIs that expect a
		// System.Type.
		LuaScriptMgr.Push(L, classType);
		// Returning 1 tells Lua that exactly one value, the pushed Type, is the call's result.
		return 1;
	}

	/// <summary>
	/// Getter for HasUserId. In the protobuf-lite model each optional field has a Has flag telling
	/// whether the field was set on the message; Lua can test this before reading UserId, whose
	/// value otherwise comes back as the field default. The null checks below share one pattern
	/// across every getter in this wrapper.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_HasUserId(System.IntPtr L)
	{
		// Stack slot 1 holds the value being indexed; GetLuaObject maps it back to the C# object
		// it wraps, or yields null when there is none.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// A direct cast, not "as": a wrapped object of some other type throws InvalidCastException
		// here, while null passes through to the check below.
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		// Null means slot 1 did not resolve to a PlayerInfo, so a Lua error is raised naming the
		// member that was asked for.
		if (obj == null)
		{
			// The Lua type of slot 1 selects the message so the script author gets a hint about
			// what went wrong.
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			// A plain Lua table at slot 1 means the name was looked up on something that is not a
			// wrapped object, so it is reported as an unknown member.
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasUserId");
			}
			else
			{
				// Any other kind of value, most often nil, gets the wording Lua itself uses for
				// indexing a nil value.
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasUserId on a nil value");
			}
		}

		// Only reached with a non-null obj; Push picks its overload from the property's static
		// type.
		LuaScriptMgr.Push(L, obj.HasUserId);
		// One value was pushed, so one result is returned to Lua.
		return 1;
	}

	/// <summary>
	/// Getter for UserId. Reads the property as stored on the message; whether it was actually set
	/// is answered by HasUserId, not by this value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_UserId(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name UserId");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index UserId on a nil value");
			}
		}

		// Pushes the value held in the UserId property of the message.
		LuaScriptMgr.Push(L, obj.UserId);
		return 1;
	}

	/// <summary>
	/// Getter for HasNickName; same lookup, cast and error handling as HasUserId, with the member
	/// name changed in both messages.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_HasNickName(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasNickName");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasNickName on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasNickName);
		return 1;
	}

	/// <summary>
	/// Getter for NickName. A message with HasNickName false still returns a value here, namely the
	/// field default, so Lua code that must tell "unset" from "empty" should check the flag first.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_NickName(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name NickName");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index NickName on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.NickName);
		return 1;
	}

	/// <summary>
	/// Getter for HasNickNameCount. The flag and its value NickNameCount are separate members in
	/// both the field table and this class, so each needs its own callback.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_HasNickNameCount(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasNickNameCount");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasNickNameCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasNickNameCount);
		return 1;
	}

	/// <summary>
	/// Getter for NickNameCount, reading the property of the same name on the message.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_NickNameCount(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name NickNameCount");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index NickNameCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.NickNameCount);
		return 1;
	}

	/// <summary>
	/// Getter for HasIcon, reporting whether the Icon field was set on this message.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_HasIcon(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasIcon");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasIcon on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasIcon);
		return 1;
	}

	/// <summary>
	/// Getter for Icon. Like every other getter here it takes no arguments beyond the indexed
	/// object in slot 1 and returns exactly one value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Icon(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name Icon");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Icon on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Icon);
		return 1;
	}

	/// <summary>
	/// Getter for HasIconkuang; the member name is used unchanged in the field table, the property
	/// access and both error strings.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_HasIconkuang(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasIconkuang");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasIconkuang on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasIconkuang);
		return 1;
	}

	/// <summary>
	/// Getter for Iconkuang, pushing the property of the same name.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Iconkuang(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name Iconkuang");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Iconkuang on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Iconkuang);
		return 1;
	}

	/// <summary>
	/// Getter for HasLevel, the set-flag for Level.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_HasLevel(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasLevel");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasLevel on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasLevel);
		return 1;
	}

	/// <summary>
	/// Getter for Level. If slot 1 holds nil, for example after a Lua variable was cleared, the
	/// call ends in the "attempt to index Level on a nil value" error rather than pushing anything.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Level(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name Level");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Level on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Level);
		return 1;
	}

	/// <summary>
	/// Getter for HasExp, the set-flag for Exp.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_HasExp(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasExp");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasExp on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasExp);
		return 1;
	}

	/// <summary>
	/// Getter for Exp, pushing the message's Exp property.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Exp(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name Exp");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Exp on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Exp);
		return 1;
	}

	/// <summary>
	/// Getter for HasRmb, the set-flag for Rmb.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_HasRmb(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasRmb");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasRmb on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasRmb);
		return 1;
	}

	/// <summary>
	/// Getter for Rmb. Because no setter is registered, Lua code can read this value but this
	/// wrapper offers no callback that changes it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Rmb(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name Rmb");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Rmb on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Rmb);
		return 1;
	}

	/// <summary>
	/// Getter for HasGold, the set-flag for Gold.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_HasGold(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasGold");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasGold on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasGold);
		return 1;
	}

	/// <summary>
	/// Getter for Gold, pushing the property of the same name.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Gold(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name Gold");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Gold on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Gold);
		return 1;
	}

	/// <summary>
	/// Getter for HasPvpPoint, the set-flag for PvpPoint.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_HasPvpPoint(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasPvpPoint");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasPvpPoint on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasPvpPoint);
		return 1;
	}

	/// <summary>
	/// Getter for PvpPoint, pushing the property of the same name.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_PvpPoint(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name PvpPoint");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index PvpPoint on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.PvpPoint);
		return 1;
	}

	/// <summary>
	/// Getter for HasCompetitionGold, the set-flag for CompetitionGold.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_HasCompetitionGold(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasCompetitionGold");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasCompetitionGold on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasCompetitionGold);
		return 1;
	}

	/// <summary>
	/// Getter for CompetitionGold. The error strings in this getter must stay in step with the name
	/// registered in the field table so Lua messages point at the member the script used.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_CompetitionGold(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name CompetitionGold");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index CompetitionGold on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.CompetitionGold);
		return 1;
	}

	/// <summary>
	/// Getter for HasCompetitionMaxRanking, the set-flag for CompetitionMaxRanking.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_HasCompetitionMaxRanking(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasCompetitionMaxRanking");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasCompetitionMaxRanking on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasCompetitionMaxRanking);
		return 1;
	}

	/// <summary>
	/// Getter for CompetitionMaxRanking, pushing the property of the same name.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_CompetitionMaxRanking(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name CompetitionMaxRanking");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index CompetitionMaxRanking on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.CompetitionMaxRanking);
		return 1;
	}

	/// <summary>
	/// Getter for HasBecomeGold, the set-flag for BecomeGold.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_HasBecomeGold(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasBecomeGold");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasBecomeGold on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasBecomeGold);
		return 1;
	}

	/// <summary>
	/// Getter for BecomeGold, pushing the property of the same name.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_BecomeGold(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name BecomeGold");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index BecomeGold on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.BecomeGold);
		return 1;
	}

	/// <summary>
	/// Getter for HasGodGold, the set-flag for GodGold.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_HasGodGold(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasGodGold");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasGodGold on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasGodGold);
		return 1;
	}

	/// <summary>
	/// Getter for GodGold, pushing the property of the same name.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_GodGold(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name GodGold");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index GodGold on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.GodGold);
		return 1;
	}

	/// <summary>
	/// Getter for HasDemonTowerGold, the set-flag for DemonTowerGold.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_HasDemonTowerGold(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasDemonTowerGold");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasDemonTowerGold on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasDemonTowerGold);
		return 1;
	}

	/// <summary>
	/// Getter for DemonTowerGold, pushing the property of the same name.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_DemonTowerGold(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name DemonTowerGold");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index DemonTowerGold on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.DemonTowerGold);
		return 1;
	}

	/// <summary>
	/// Getter for HasApvpGold. Note the casing differs from HasAPVPMaxRank further down; each name
	/// is used exactly as the message property spells it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_HasApvpGold(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasApvpGold");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasApvpGold on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasApvpGold);
		return 1;
	}

	/// <summary>
	/// Getter for ApvpGold, pushing the property of the same name.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ApvpGold(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name ApvpGold");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index ApvpGold on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ApvpGold);
		return 1;
	}

	/// <summary>
	/// Getter for HasGuildGold, the set-flag for GuildGold.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_HasGuildGold(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasGuildGold");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasGuildGold on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasGuildGold);
		return 1;
	}

	/// <summary>
	/// Getter for GuildGold, pushing the property of the same name.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_GuildGold(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name GuildGold");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index GuildGold on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.GuildGold);
		return 1;
	}

	/// <summary>
	/// Getter for HasGhostGold, the set-flag for GhostGold.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_HasGhostGold(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasGhostGold");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasGhostGold on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasGhostGold);
		return 1;
	}

	/// <summary>
	/// Getter for GhostGold, pushing the property of the same name.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_GhostGold(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name GhostGold");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index GhostGold on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.GhostGold);
		return 1;
	}

	/// <summary>
	/// Getter for HasGuildId. Lua code can use this flag to distinguish a message that carries no
	/// GuildId from one whose GuildId equals the default value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_HasGuildId(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasGuildId");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasGuildId on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasGuildId);
		return 1;
	}

	/// <summary>
	/// Getter for GuildId, pushing the property of the same name.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_GuildId(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name GuildId");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index GuildId on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.GuildId);
		return 1;
	}

	/// <summary>
	/// Getter for HasGuildName, the set-flag for GuildName.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_HasGuildName(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasGuildName");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasGuildName on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasGuildName);
		return 1;
	}

	/// <summary>
	/// Getter for GuildName, pushing the property of the same name.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_GuildName(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name GuildName");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index GuildName on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.GuildName);
		return 1;
	}

	/// <summary>
	/// Getter for HasHistoryMaxTowerPoint, the set-flag for HistoryMaxTowerPoint.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_HasHistoryMaxTowerPoint(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasHistoryMaxTowerPoint");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasHistoryMaxTowerPoint on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasHistoryMaxTowerPoint);
		return 1;
	}

	/// <summary>
	/// Getter for HistoryMaxTowerPoint, pushing the property of the same name.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_HistoryMaxTowerPoint(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name HistoryMaxTowerPoint");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index HistoryMaxTowerPoint on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HistoryMaxTowerPoint);
		return 1;
	}

	/// <summary>
	/// Getter for HasHistoryMaxTowerLayer, the set-flag for HistoryMaxTowerLayer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_HasHistoryMaxTowerLayer(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasHistoryMaxTowerLayer");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasHistoryMaxTowerLayer on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasHistoryMaxTowerLayer);
		return 1;
	}

	/// <summary>
	/// Getter for HistoryMaxTowerLayer, pushing the property of the same name.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_HistoryMaxTowerLayer(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name HistoryMaxTowerLayer");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index HistoryMaxTowerLayer on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HistoryMaxTowerLayer);
		return 1;
	}

	/// <summary>
	/// Getter for HasDayConsumeRmb, the set-flag for DayConsumeRmb.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_HasDayConsumeRmb(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasDayConsumeRmb");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasDayConsumeRmb on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasDayConsumeRmb);
		return 1;
	}

	/// <summary>
	/// Getter for DayConsumeRmb, pushing the property of the same name.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_DayConsumeRmb(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name DayConsumeRmb");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index DayConsumeRmb on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.DayConsumeRmb);
		return 1;
	}

	/// <summary>
	/// Getter for HasAPVPMaxRank, the set-flag for APVPMaxRank.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_HasAPVPMaxRank(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasAPVPMaxRank");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasAPVPMaxRank on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasAPVPMaxRank);
		return 1;
	}

	/// <summary>
	/// Getter for APVPMaxRank, pushing the property of the same name.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_APVPMaxRank(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name APVPMaxRank");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index APVPMaxRank on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.APVPMaxRank);
		return 1;
	}

	/// <summary>
	/// Getter for HasDemonTowerMaxRank, the set-flag for DemonTowerMaxRank.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_HasDemonTowerMaxRank(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasDemonTowerMaxRank");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasDemonTowerMaxRank on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasDemonTowerMaxRank);
		return 1;
	}

	/// <summary>
	/// Getter for DemonTowerMaxRank, pushing the property of the same name.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_DemonTowerMaxRank(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name DemonTowerMaxRank");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index DemonTowerMaxRank on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.DemonTowerMaxRank);
		return 1;
	}

	/// <summary>
	/// Getter for HasAllFightingNumMaxRank, the set-flag for AllFightingNumMaxRank.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_HasAllFightingNumMaxRank(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasAllFightingNumMaxRank");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasAllFightingNumMaxRank on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasAllFightingNumMaxRank);
		return 1;
	}

	/// <summary>
	/// Getter for AllFightingNumMaxRank, the last entry in the field table; it follows the same
	/// slot-1 lookup, null check and single push as the getters above.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_AllFightingNumMaxRank(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name AllFightingNumMaxRank");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index AllFightingNumMaxRank on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.AllFightingNumMaxRank);
		return 1;
	}

	/// <summary>
	/// Bound to "GetHashCode". Lua calls it with the object as its only argument, and the result is
	/// the hash computed by the C# message's own GetHashCode.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetHashCode(System.IntPtr L)
	{
		// Exactly one argument is required, the object itself; other counts are rejected before
		// any object is read.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetNetObjectSelf receives the full type name, unlike the field getters, which use
		// GetLuaObject and build their own error messages.
		com.norbelio.common.proto.client.PlayerInfo obj = (com.norbelio.common.proto.client.PlayerInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.PlayerInfo");
		// The hash comes from the message's own override, so two messages considered equal by
		// Equals should produce the same number here.
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Bound to "Equals". Takes two stack arguments, the object and the value to compare, and
	/// pushes whether they are equal according to the C# message's Equals.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Equals(System.IntPtr L)
	{
		// Exactly two arguments are required: the receiver and the value it is compared with.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// "as" is used instead of a cast, so a first argument that is nil or not a PlayerInfo
		// yields null rather than throwing.
		com.norbelio.common.proto.client.PlayerInfo obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.PlayerInfo;
		// The second argument is read untyped, so any Lua value can be compared and the message's
		// Equals decides how to treat it.
		object arg1 = LuaScriptMgr.GetVarObject(L, 2);
		// With a null receiver the answer is whether the other side is also null: Equals(nil, nil)
		// pushes true, and Equals(nil, someInfo) pushes false. Otherwise the message's Equals
		// handles arg1, including a null arg1.
		bool o = obj != null ? obj.Equals(arg1) : arg1 == null;
		// The bool result is pushed as the single return value.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

}
