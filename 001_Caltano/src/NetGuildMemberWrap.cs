/*
 * Exposes the protobuf message GuildMember to Lua scripts as a read-only library named
 * NetGuildMember. Register builds one table of callable methods and one table of property getters,
 * then hands both to LuaScriptMgr.RegisterLib together with the message type and its generated
 * base type. Each getter reads the target object from Lua stack slot 1, raises a Lua error when no
 * GuildMember is found there, and otherwise pushes one property value. The Has* getters report the
 * protobuf presence flag and sit beside the getter for the value itself. Lua cannot create
 * instances, because the constructor entry always raises an error.
 */
using System;
using LuaInterface;

/// <summary>
/// Static bridge class with no instance state of its own. All Lua-facing entry points are static
/// LuaCSFunction callbacks that take the raw Lua state pointer L and return how many values they
/// left on the Lua stack.
/// </summary>
public class NetGuildMemberWrap
{
	public NetGuildMemberWrap()
	{
	}

	/// <summary>
	/// Cached Type object for the wrapped message. GetClassType hands exactly this value to Lua, so
	/// a change here changes what Lua scripts receive as the class type.
	/// </summary>
	private static Type classType = typeof(com.norbelio.common.proto.client.GuildMember);

	/// <summary>
	/// Must run once against a Lua state before any script uses NetGuildMember. Scripts can reach
	/// only the names listed in the two arrays below, so a property left out of the fields array
	/// cannot be read from Lua even though a getter method exists for it.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// The Lua-visible names come from the string in each entry, not from the C# method name.
		// For example, the Lua name "New" maps to _CreateNetGuildMember.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetGuildMember),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Every entry passes null as the setter, so each of these properties can be read from Lua
		// but has no assignment path through this wrapper. The entries come in pairs: HasX gives
		// the protobuf presence flag and X gives the field value. A Lua script can check HasX
		// before trusting X, because an unset protobuf field still returns its default value.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("HasUserId", get_HasUserId, null),
			new LuaField("UserId", get_UserId, null),
			new LuaField("HasName", get_HasName, null),
			new LuaField("Name", get_Name, null),
			new LuaField("HasRank", get_HasRank, null),
			new LuaField("Rank", get_Rank, null),
			new LuaField("HasIcon", get_HasIcon, null),
			new LuaField("Icon", get_Icon, null),
			new LuaField("HasIconKuang", get_HasIconKuang, null),
			new LuaField("IconKuang", get_IconKuang, null),
			new LuaField("HasLastLoginTime", get_HasLastLoginTime, null),
			new LuaField("LastLoginTime", get_LastLoginTime, null),
			new LuaField("HasGuildRole", get_HasGuildRole, null),
			new LuaField("GuildRole", get_GuildRole, null),
			new LuaField("HasEnlivensScore", get_HasEnlivensScore, null),
			new LuaField("EnlivensScore", get_EnlivensScore, null),
			new LuaField("HasDonatedCount", get_HasDonatedCount, null),
			new LuaField("DonatedCount", get_DonatedCount, null),
			new LuaField("HasDonatedGoldCount", get_HasDonatedGoldCount, null),
			new LuaField("DonatedGoldCount", get_DonatedGoldCount, null),
			new LuaField("HasDonatedRmbCount", get_HasDonatedRmbCount, null),
			new LuaField("DonatedRmbCount", get_DonatedRmbCount, null),
			new LuaField("HasVipLv", get_HasVipLv, null),
			new LuaField("VipLv", get_VipLv, null),
			new LuaField("HasYesterdayRanking", get_HasYesterdayRanking, null),
			new LuaField("YesterdayRanking", get_YesterdayRanking, null),
			new LuaField("HasYesterdayEnliven", get_HasYesterdayEnliven, null),
			new LuaField("YesterdayEnliven", get_YesterdayEnliven, null),
			new LuaField("HasGetGuildPveScore", get_HasGetGuildPveScore, null),
			new LuaField("GetGuildPveScore", get_GetGuildPveScore, null),
			new LuaField("HasGetGuildDonationScore", get_HasGetGuildDonationScore, null),
			new LuaField("GetGuildDonationScore", get_GetGuildDonationScore, null),
			new LuaField("HasGetGuildWelfareScore", get_HasGetGuildWelfareScore, null),
			new LuaField("GetGuildWelfareScore", get_GetGuildWelfareScore, null),
			new LuaField("HasGetGuildBuffScore", get_HasGetGuildBuffScore, null),
			new LuaField("GetGuildBuffScore", get_GetGuildBuffScore, null),
			new LuaField("HasJoinGuildTime", get_HasJoinGuildTime, null),
			new LuaField("JoinGuildTime", get_JoinGuildTime, null),
		};

		// Passes the GeneratedMessageLite base type along with the concrete type, so the
		// registration knows the message's generated parent type as well as its own.
		LuaScriptMgr.RegisterLib(L, "NetGuildMember", typeof(com.norbelio.common.proto.client.GuildMember), methods, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.GuildMember, com.norbelio.common.proto.client.GuildMember.Builder>));
	}

	/// <summary>
	/// Bound to the Lua name "New". It makes object construction from Lua fail on purpose, so any
	/// GuildMember a script sees must have been created on the C# side and pushed to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetGuildMember(IntPtr L)
	{
		// In the standard Lua C API, luaL_error raises an error and does not return normally. The
		// return 0 below therefore only satisfies the C# signature.
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.GuildMember class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Takes no arguments from the stack and leaves one value on it: the cached classType.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Returning 1 tells Lua that one result, the Type object, is on the stack.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// This is the first getter, and every getter below uses the same four steps. It fetches slot
	/// 1, casts it to GuildMember, raises a Lua error whose wording depends on the Lua type of slot
	/// 1 when the result is null, and otherwise pushes one value and returns 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasUserId(IntPtr L)
	{
		// Slot 1 holds the object being indexed, the self of a Lua expression such as
		// member.HasUserId.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// A direct cast lets through only null or a real GuildMember. Any other non-null object
		// makes the cast throw InvalidCastException before the null check runs.
		com.norbelio.common.proto.client.GuildMember obj = (com.norbelio.common.proto.client.GuildMember)o;

		// A null object here has two possible causes, and the branch below picks the error message
		// from the raw Lua type of slot 1.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// Slot 1 is a Lua table that is not backed by a GuildMember. The error therefore
			// reports the name as an unknown member rather than a nil access.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasUserId");
			}
			else
			{
				// This covers nil and every other non-table value in slot 1. The message matches
				// Lua's own wording for indexing a nil value.
				LuaDLL.luaL_error(L, "attempt to index HasUserId on a nil value");
			}
		}

		// Pushes the protobuf presence flag as a Lua boolean. False means the field was not set in
		// the received message.
		LuaScriptMgr.Push(L, obj.HasUserId);
		// One return value; Lua takes the pushed boolean as the result of the field access.
		return 1;
	}

	/// <summary>
	/// Pairs with HasUserId. When that flag is false, this still pushes the message's default value
	/// rather than nil.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildMember obj = (com.norbelio.common.proto.client.GuildMember)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name UserId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index UserId on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.UserId);
		return 1;
	}

	/// <summary>
	/// Presence flag for Name. When it is false, the Name getter below still returns a default
	/// rather than nil.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildMember obj = (com.norbelio.common.proto.client.GuildMember)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasName on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasName);
		return 1;
	}

	/// <summary>
	/// Same pattern as the first getter. The pushed value is whatever the Name property returns, so
	/// Lua sees an empty or default value when HasName is false.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Name(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildMember obj = (com.norbelio.common.proto.client.GuildMember)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Name");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Name on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Name);
		return 1;
	}

	/// <summary>
	/// Presence flag for Rank. It is registered right before Rank, but the two getters are
	/// independent and each one fetches slot 1 again.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasRank(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildMember obj = (com.norbelio.common.proto.client.GuildMember)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasRank");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasRank on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasRank);
		return 1;
	}

	/// <summary>
	/// Pushes Rank unchanged through LuaScriptMgr.Push. Any conversion depends on the C# type of
	/// the property.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Rank(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildMember obj = (com.norbelio.common.proto.client.GuildMember)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Rank");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Rank on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Rank);
		return 1;
	}

	/// <summary>
	/// Presence flag for Icon. The error strings in each getter name the field they read, so a
	/// failed lookup in Lua reports the right name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasIcon(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildMember obj = (com.norbelio.common.proto.client.GuildMember)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasIcon");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasIcon on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasIcon);
		return 1;
	}

	/// <summary>
	/// Pushes the Icon value for the member in slot 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Icon(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildMember obj = (com.norbelio.common.proto.client.GuildMember)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Icon");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Icon on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Icon);
		return 1;
	}

	/// <summary>
	/// Presence flag for IconKuang. The field name is used exactly as the message defines it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasIconKuang(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildMember obj = (com.norbelio.common.proto.client.GuildMember)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasIconKuang");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasIconKuang on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasIconKuang);
		return 1;
	}

	/// <summary>
	/// Pushes IconKuang as stored in the message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IconKuang(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildMember obj = (com.norbelio.common.proto.client.GuildMember)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IconKuang");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IconKuang on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IconKuang);
		return 1;
	}

	/// <summary>
	/// Presence flag for LastLoginTime.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasLastLoginTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildMember obj = (com.norbelio.common.proto.client.GuildMember)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasLastLoginTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasLastLoginTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasLastLoginTime);
		return 1;
	}

	/// <summary>
	/// Pushes LastLoginTime as the message stores it. No time conversion happens here, so Lua
	/// receives the raw property value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LastLoginTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildMember obj = (com.norbelio.common.proto.client.GuildMember)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name LastLoginTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index LastLoginTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.LastLoginTime);
		return 1;
	}

	/// <summary>
	/// Presence flag for GuildRole, the only field in this wrapper whose value getter below casts
	/// before pushing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasGuildRole(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildMember obj = (com.norbelio.common.proto.client.GuildMember)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasGuildRole");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasGuildRole on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasGuildRole);
		return 1;
	}

	/// <summary>
	/// Unlike the other value getters, this one hands Lua a plain integer instead of the C# enum.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuildRole(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildMember obj = (com.norbelio.common.proto.client.GuildMember)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GuildRole");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GuildRole on a nil value");
			}
		}

		// The cast to int turns the enum into its underlying number. For example, an enum member
		// whose value is 2 reaches Lua as the number 2, so Lua code has to compare against
		// numbers, not names.
		LuaScriptMgr.Push(L, (int)obj.GuildRole);
		return 1;
	}

	/// <summary>
	/// Presence flag for EnlivensScore.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasEnlivensScore(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildMember obj = (com.norbelio.common.proto.client.GuildMember)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasEnlivensScore");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasEnlivensScore on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasEnlivensScore);
		return 1;
	}

	/// <summary>
	/// Pushes EnlivensScore unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EnlivensScore(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildMember obj = (com.norbelio.common.proto.client.GuildMember)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name EnlivensScore");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index EnlivensScore on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.EnlivensScore);
		return 1;
	}

	/// <summary>
	/// Presence flag for DonatedCount. The three donation counters below each have their own flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasDonatedCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildMember obj = (com.norbelio.common.proto.client.GuildMember)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasDonatedCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasDonatedCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasDonatedCount);
		return 1;
	}

	/// <summary>
	/// Pushes DonatedCount unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DonatedCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildMember obj = (com.norbelio.common.proto.client.GuildMember)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name DonatedCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index DonatedCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.DonatedCount);
		return 1;
	}

	/// <summary>
	/// Presence flag for DonatedGoldCount.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasDonatedGoldCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildMember obj = (com.norbelio.common.proto.client.GuildMember)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasDonatedGoldCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasDonatedGoldCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasDonatedGoldCount);
		return 1;
	}

	/// <summary>
	/// Pushes DonatedGoldCount unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DonatedGoldCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildMember obj = (com.norbelio.common.proto.client.GuildMember)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name DonatedGoldCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index DonatedGoldCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.DonatedGoldCount);
		return 1;
	}

	/// <summary>
	/// Presence flag for DonatedRmbCount.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasDonatedRmbCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildMember obj = (com.norbelio.common.proto.client.GuildMember)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasDonatedRmbCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasDonatedRmbCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasDonatedRmbCount);
		return 1;
	}

	/// <summary>
	/// Pushes DonatedRmbCount unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DonatedRmbCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildMember obj = (com.norbelio.common.proto.client.GuildMember)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name DonatedRmbCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index DonatedRmbCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.DonatedRmbCount);
		return 1;
	}

	/// <summary>
	/// Presence flag for VipLv.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasVipLv(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildMember obj = (com.norbelio.common.proto.client.GuildMember)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasVipLv");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasVipLv on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasVipLv);
		return 1;
	}

	/// <summary>
	/// Pushes VipLv unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_VipLv(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildMember obj = (com.norbelio.common.proto.client.GuildMember)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name VipLv");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index VipLv on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.VipLv);
		return 1;
	}

	/// <summary>
	/// Presence flag for YesterdayRanking.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasYesterdayRanking(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildMember obj = (com.norbelio.common.proto.client.GuildMember)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasYesterdayRanking");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasYesterdayRanking on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasYesterdayRanking);
		return 1;
	}

	/// <summary>
	/// Pushes YesterdayRanking unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_YesterdayRanking(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildMember obj = (com.norbelio.common.proto.client.GuildMember)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name YesterdayRanking");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index YesterdayRanking on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.YesterdayRanking);
		return 1;
	}

	/// <summary>
	/// Presence flag for YesterdayEnliven.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasYesterdayEnliven(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildMember obj = (com.norbelio.common.proto.client.GuildMember)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasYesterdayEnliven");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasYesterdayEnliven on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasYesterdayEnliven);
		return 1;
	}

	/// <summary>
	/// Pushes YesterdayEnliven unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_YesterdayEnliven(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildMember obj = (com.norbelio.common.proto.client.GuildMember)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name YesterdayEnliven");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index YesterdayEnliven on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.YesterdayEnliven);
		return 1;
	}

	/// <summary>
	/// Presence flag for the field named GetGuildPveScore. The Get prefix belongs to the field name
	/// itself, so Lua reads it as a property, not as a method call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasGetGuildPveScore(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildMember obj = (com.norbelio.common.proto.client.GuildMember)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasGetGuildPveScore");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasGetGuildPveScore on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasGetGuildPveScore);
		return 1;
	}

	/// <summary>
	/// Pushes GetGuildPveScore. It is registered as a field, so Lua accesses it without calling it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GetGuildPveScore(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildMember obj = (com.norbelio.common.proto.client.GuildMember)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GetGuildPveScore");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GetGuildPveScore on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.GetGuildPveScore);
		return 1;
	}

	/// <summary>
	/// Presence flag for GetGuildDonationScore.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasGetGuildDonationScore(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildMember obj = (com.norbelio.common.proto.client.GuildMember)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasGetGuildDonationScore");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasGetGuildDonationScore on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasGetGuildDonationScore);
		return 1;
	}

	/// <summary>
	/// Pushes GetGuildDonationScore as a field value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GetGuildDonationScore(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildMember obj = (com.norbelio.common.proto.client.GuildMember)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GetGuildDonationScore");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GetGuildDonationScore on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.GetGuildDonationScore);
		return 1;
	}

	/// <summary>
	/// Presence flag for GetGuildWelfareScore.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasGetGuildWelfareScore(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildMember obj = (com.norbelio.common.proto.client.GuildMember)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasGetGuildWelfareScore");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasGetGuildWelfareScore on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasGetGuildWelfareScore);
		return 1;
	}

	/// <summary>
	/// Pushes GetGuildWelfareScore as a field value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GetGuildWelfareScore(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildMember obj = (com.norbelio.common.proto.client.GuildMember)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GetGuildWelfareScore");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GetGuildWelfareScore on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.GetGuildWelfareScore);
		return 1;
	}

	/// <summary>
	/// Presence flag for GetGuildBuffScore.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasGetGuildBuffScore(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildMember obj = (com.norbelio.common.proto.client.GuildMember)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasGetGuildBuffScore");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasGetGuildBuffScore on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasGetGuildBuffScore);
		return 1;
	}

	/// <summary>
	/// Pushes GetGuildBuffScore as a field value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GetGuildBuffScore(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildMember obj = (com.norbelio.common.proto.client.GuildMember)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GetGuildBuffScore");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GetGuildBuffScore on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.GetGuildBuffScore);
		return 1;
	}

	/// <summary>
	/// Presence flag for JoinGuildTime, the last pair in the fields array.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasJoinGuildTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildMember obj = (com.norbelio.common.proto.client.GuildMember)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasJoinGuildTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasJoinGuildTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasJoinGuildTime);
		return 1;
	}

	/// <summary>
	/// Pushes JoinGuildTime as stored, with no time conversion. This is the last getter listed in
	/// Register.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_JoinGuildTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildMember obj = (com.norbelio.common.proto.client.GuildMember)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name JoinGuildTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index JoinGuildTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.JoinGuildTime);
		return 1;
	}

	/// <summary>
	/// Registered under the Lua name GetHashCode. It returns the C# hash of the message in slot 1,
	/// so Lua code gets the same number that C# code would see for that object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		// Checks the argument count against 1 before slot 1 is read. The only expected argument is
		// the object itself.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Unlike the property getters, this reads slot 1 through GetNetObjectSelf and passes the
		// full type name as a string, which identifies the expected type.
		com.norbelio.common.proto.client.GuildMember obj = (com.norbelio.common.proto.client.GuildMember)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.GuildMember");
		// The hash comes from the message's own GetHashCode override, so two messages that hold
		// equal data are expected to give the same number.
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Registered under the Lua name Equals. It takes two values from the stack and pushes one
	/// boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		// Requires two stack values: the receiver in slot 1 and the value to compare in slot 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast turns any value in slot 1 that is not a GuildMember into null, so a
		// non-GuildMember receiver ends up in the same branch as nil.
		com.norbelio.common.proto.client.GuildMember obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.GuildMember;
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		// With a real receiver, the result comes from the message's Equals. Otherwise the result
		// is true only when slot 2 is also null. For example, Equals(nil, nil) gives true, and
		// Equals(nil, member) gives false.
		bool o = obj != null ? obj.Equals(arg0) : arg0 == null;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
