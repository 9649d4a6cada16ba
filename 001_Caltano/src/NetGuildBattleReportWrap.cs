/*
 * Exposes the read-only data of a GuildBattleReport protobuf message to Lua scripts under the
 * library name NetGuildBattleReport. Register builds one table of callable methods and one table
 * of fields, then passes both to LuaScriptMgr.RegisterLib; after that, each Lua field read calls
 * the matching static getter. Every getter takes the receiver from Lua stack slot 1 and raises a
 * Lua error when slot 1 does not resolve to an object; otherwise it pushes one property value and
 * reports one result. No field has a setter and New only raises an error, so Lua can inspect
 * report instances but can neither create nor change them.
 */
using System;
using LuaInterface;

public class NetGuildBattleReportWrap
{
	/// <summary>
	/// Type of the wrapped message, computed once and pushed to Lua by GetClassType.
	/// </summary>
	private static System.Type classType = typeof(com.norbelio.common.proto.client.GuildBattleReport);

	/// <summary>
	/// Binds the wrapper to the given Lua state. The names in the two tables below are the keys Lua
	/// code uses, so renaming an entry changes the script-facing API while the C# callbacks stay
	/// the same.
	/// </summary>
	public static void Register(System.IntPtr L)
	{
		// Callable members. GetHashCode and Equals here are the static Lua callbacks defined at
		// the end of this class, not the object methods. New is mapped to a callback that always
		// raises an error.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetGuildBattleReport),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each entry pairs a Lua-visible name with its getter, and the null third argument leaves
		// it without a setter, so all 24 fields are read-only from Lua. The entries come in 12
		// pairs: a HasX flag followed by the value X, matching protobuf's presence check for each
		// optional field.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("HasZoneId", get_HasZoneId, null),
			new LuaField("ZoneId", get_ZoneId, null),
			new LuaField("HasGuildId", get_HasGuildId, null),
			new LuaField("GuildId", get_GuildId, null),
			new LuaField("HasGuildLevel", get_HasGuildLevel, null),
			new LuaField("GuildLevel", get_GuildLevel, null),
			new LuaField("HasGuildName", get_HasGuildName, null),
			new LuaField("GuildName", get_GuildName, null),
			new LuaField("HasRanking", get_HasRanking, null),
			new LuaField("Ranking", get_Ranking, null),
			new LuaField("HasGuildScore", get_HasGuildScore, null),
			new LuaField("GuildScore", get_GuildScore, null),
			new LuaField("HasIcon", get_HasIcon, null),
			new LuaField("Icon", get_Icon, null),
			new LuaField("HasIconBorder", get_HasIconBorder, null),
			new LuaField("IconBorder", get_IconBorder, null),
			new LuaField("HasGuildheroTotalFightNum", get_HasGuildheroTotalFightNum, null),
			new LuaField("GuildheroTotalFightNum", get_GuildheroTotalFightNum, null),
			new LuaField("HasOccupiedPointCount", get_HasOccupiedPointCount, null),
			new LuaField("OccupiedPointCount", get_OccupiedPointCount, null),
			new LuaField("HasKillCount", get_HasKillCount, null),
			new LuaField("KillCount", get_KillCount, null),
			new LuaField("HasIsWin", get_HasIsWin, null),
			new LuaField("IsWin", get_IsWin, null),
		};

		// The type argument ties the library to GuildBattleReport instances, and the last argument
		// names the message's generic GeneratedMessageLite base type. The string is the library
		// name that scripts use.
		LuaScriptMgr.RegisterLib(L, "NetGuildBattleReport", typeof(com.norbelio.common.proto.client.GuildBattleReport), regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.GuildBattleReport, com.norbelio.common.proto.client.GuildBattleReport.Builder>));
	}

	/// <summary>
	/// Target of New. luaL_error raises a Lua error and does not return normally, so construction
	/// from Lua is always refused and the return 0 only satisfies the C# compiler.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateNetGuildBattleReport(IntPtr L)
	{
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.GuildBattleReport class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Pushes the cached classType. The return value 1 tells Lua that one result sits on the stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Template for every getter below: slot 1 holds the receiver passed from Lua. The cast runs
	/// before the null check, which works for null because casting null to a class type yields
	/// null. A non-null object of another type makes the cast throw InvalidCastException instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasZoneId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleReport obj = (com.norbelio.common.proto.client.GuildBattleReport)o;

		// GetLuaObject gave no object. A table in slot 1 gets the unknown-member message and
		// anything else gets the nil-value message. Because luaL_error does not return, the
		// property read below is never reached with a null obj.
		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasZoneId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasZoneId on a nil value");
			}
		}

		// Pushes the presence flag as a Lua boolean and returns 1, the number of values left for
		// Lua.
		LuaScriptMgr.Push(L, obj.HasZoneId);
		return 1;
	}

	/// <summary>
	/// Value getter paired with HasZoneId. Under protobuf rules an unset field reads as its default
	/// value, so a script that must tell an absent field from one holding the default checks
	/// HasZoneId first.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ZoneId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleReport obj = (com.norbelio.common.proto.client.GuildBattleReport)o;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ZoneId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ZoneId on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ZoneId);
		return 1;
	}

	/// <summary>
	/// Presence flag for GuildId. It uses the same receiver handling and error messages as
	/// get_HasZoneId, differing only in the member name in the text.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasGuildId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleReport obj = (com.norbelio.common.proto.client.GuildBattleReport)o;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasGuildId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasGuildId on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasGuildId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuildId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleReport obj = (com.norbelio.common.proto.client.GuildBattleReport)o;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GuildId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GuildId on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.GuildId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasGuildLevel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleReport obj = (com.norbelio.common.proto.client.GuildBattleReport)o;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasGuildLevel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasGuildLevel on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasGuildLevel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuildLevel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleReport obj = (com.norbelio.common.proto.client.GuildBattleReport)o;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GuildLevel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GuildLevel on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.GuildLevel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasGuildName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleReport obj = (com.norbelio.common.proto.client.GuildBattleReport)o;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasGuildName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasGuildName on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasGuildName);
		return 1;
	}

	/// <summary>
	/// Pushes GuildName through the LuaScriptMgr.Push overload chosen at compile time by the
	/// property's C# type, so the Lua type of the result follows that declared type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuildName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleReport obj = (com.norbelio.common.proto.client.GuildBattleReport)o;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GuildName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GuildName on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.GuildName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasRanking(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleReport obj = (com.norbelio.common.proto.client.GuildBattleReport)o;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasRanking");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasRanking on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasRanking);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Ranking(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleReport obj = (com.norbelio.common.proto.client.GuildBattleReport)o;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Ranking");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Ranking on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Ranking);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasGuildScore(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleReport obj = (com.norbelio.common.proto.client.GuildBattleReport)o;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasGuildScore");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasGuildScore on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasGuildScore);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuildScore(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleReport obj = (com.norbelio.common.proto.client.GuildBattleReport)o;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GuildScore");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GuildScore on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.GuildScore);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasIcon(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleReport obj = (com.norbelio.common.proto.client.GuildBattleReport)o;

		if (o == null)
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

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Icon(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleReport obj = (com.norbelio.common.proto.client.GuildBattleReport)o;

		if (o == null)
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

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasIconBorder(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleReport obj = (com.norbelio.common.proto.client.GuildBattleReport)o;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasIconBorder");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasIconBorder on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasIconBorder);
		return 1;
	}

	/// <summary>
	/// IconBorder, like Icon, is read straight from the message; the wrapper does no conversion or
	/// range check on either value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IconBorder(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleReport obj = (com.norbelio.common.proto.client.GuildBattleReport)o;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IconBorder");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IconBorder on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IconBorder);
		return 1;
	}

	/// <summary>
	/// The error strings in each getter repeat the member name by hand. When renaming a field,
	/// update the LuaField entry, the method name and both messages together.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasGuildheroTotalFightNum(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleReport obj = (com.norbelio.common.proto.client.GuildBattleReport)o;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasGuildheroTotalFightNum");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasGuildheroTotalFightNum on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasGuildheroTotalFightNum);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuildheroTotalFightNum(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleReport obj = (com.norbelio.common.proto.client.GuildBattleReport)o;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GuildheroTotalFightNum");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GuildheroTotalFightNum on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.GuildheroTotalFightNum);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasOccupiedPointCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleReport obj = (com.norbelio.common.proto.client.GuildBattleReport)o;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasOccupiedPointCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasOccupiedPointCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasOccupiedPointCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OccupiedPointCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleReport obj = (com.norbelio.common.proto.client.GuildBattleReport)o;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OccupiedPointCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OccupiedPointCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.OccupiedPointCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasKillCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleReport obj = (com.norbelio.common.proto.client.GuildBattleReport)o;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasKillCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasKillCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasKillCount);
		return 1;
	}

	/// <summary>
	/// Like the other value getters, this one reads the property without consulting HasKillCount,
	/// so an unset count comes back as the field's default.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_KillCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleReport obj = (com.norbelio.common.proto.client.GuildBattleReport)o;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name KillCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index KillCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.KillCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasIsWin(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleReport obj = (com.norbelio.common.proto.client.GuildBattleReport)o;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasIsWin");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasIsWin on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasIsWin);
		return 1;
	}

	/// <summary>
	/// Last field pair. A false result alone does not show that the field was sent, since an unset
	/// boolean also reads as false; HasIsWin is the check for presence.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsWin(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleReport obj = (com.norbelio.common.proto.client.GuildBattleReport)o;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsWin");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsWin on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsWin);
		return 1;
	}

	/// <summary>
	/// Unlike the getters, this checks the argument count against 1 and resolves the receiver with
	/// GetNetObjectSelf, which also receives the full type name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		com.norbelio.common.proto.client.GuildBattleReport obj = (com.norbelio.common.proto.client.GuildBattleReport)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.GuildBattleReport");
		// Calls the message's own instance GetHashCode. This static GetHashCode(IntPtr) has a
		// different signature, so the two do not collide.
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Lua-side equality with two arguments: the receiver in slot 1 and the object to compare in
	/// slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast turns a slot-1 value of any other type into null instead of throwing, which
		// sends it down the null branch below.
		com.norbelio.common.proto.client.GuildBattleReport obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.GuildBattleReport;
		System.Object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		// With a null receiver the result is true only if the other argument is also null:
		// Equals(nil, nil) gives true and Equals(nil, report) gives false. Otherwise the message's
		// own Equals(object) decides.
		bool o = obj != null ? obj.Equals(arg0) : arg0 == null;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
