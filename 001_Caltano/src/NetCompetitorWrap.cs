/*
 * Exposes protobuf Competitor message objects to Lua scripts as a library named "NetCompetitor".
 * Register builds one table of callable methods and one of named fields, each bound to a static
 * callback, and passes both to LuaScriptMgr.RegisterLib together with the Competitor type, so it
 * has to run on a Lua state before scripts use these names. Each field callback reads the
 * Competitor at stack slot 1, pushes one property value and returns 1 as its result count. The
 * method callbacks check the argument count first and then forward to the matching Competitor
 * method. None of the shown callbacks writes to a Competitor, and "New" only raises an error.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds only static callbacks and one static Type, so the empty public constructor leaves
/// instances with no state of their own.
/// </summary>
public class NetCompetitorWrap
{
	public NetCompetitorWrap() 
	{
	} 
	/// <summary>
	/// Pushed by GetClassType. It is assigned in its initializer and never reassigned in this
	/// class.
	/// </summary>
	private static Type classType = typeof(com.norbelio.common.proto.client.Competitor);

	/// <summary>
	/// Takes the raw Lua state pointer. Scripts see the string in each entry, not the C# method
	/// name, so renaming a callback leaves the script API unchanged, while changing a string breaks
	/// every script that uses the old name.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// "New" is bound to _CreateNetCompetitor, which always raises an error, so scripts cannot
		// create a Competitor through this library. The other six entries forward to Competitor or
		// return its Type.
		LuaMethod[] regs = new LuaMethod[] {
			new LuaMethod("GetCompetitorActors", GetCompetitorActors),
			new LuaMethod("GetTeam2CompetitorActors", GetTeam2CompetitorActors),
			new LuaMethod("GetTeam3CompetitorActors", GetTeam3CompetitorActors),
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetCompetitor),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Every entry passes null as the setter, so no assignment callback is registered for any
		// field. Each Has* entry reads a separate flag property, and the plain entry next to it is
		// read without checking that flag, so a script that must tell an unset value from a
		// default reads the Has* partner first.
		LuaField[] fields = new LuaField[] {
			new LuaField("HasUserId", get_HasUserId, null),
			new LuaField("UserId", get_UserId, null),
			new LuaField("HasUserLevel", get_HasUserLevel, null),
			new LuaField("UserLevel", get_UserLevel, null),
			new LuaField("HasUserName", get_HasUserName, null),
			new LuaField("UserName", get_UserName, null),
			new LuaField("HasVipLevel", get_HasVipLevel, null),
			new LuaField("VipLevel", get_VipLevel, null),
			new LuaField("HasBestCompetitionRanking", get_HasBestCompetitionRanking, null),
			new LuaField("BestCompetitionRanking", get_BestCompetitionRanking, null),
			new LuaField("HasRanking", get_HasRanking, null),
			new LuaField("Ranking", get_Ranking, null),
			new LuaField("HasMatchWinnerNum", get_HasMatchWinnerNum, null),
			new LuaField("MatchWinnerNum", get_MatchWinnerNum, null),
			new LuaField("HasFightingNum", get_HasFightingNum, null),
			new LuaField("FightingNum", get_FightingNum, null),
			new LuaField("HasStateId", get_HasStateId, null),
			new LuaField("StateId", get_StateId, null),
			new LuaField("HasStateName", get_HasStateName, null),
			new LuaField("StateName", get_StateName, null),
			new LuaField("CompetitorActorsList", get_CompetitorActorsList, null),
			new LuaField("CompetitorActorsCount", get_CompetitorActorsCount, null),
			new LuaField("Team2CompetitorActorsList", get_Team2CompetitorActorsList, null),
			new LuaField("Team2CompetitorActorsCount", get_Team2CompetitorActorsCount, null),
			new LuaField("Team3CompetitorActorsList", get_Team3CompetitorActorsList, null),
			new LuaField("Team3CompetitorActorsCount", get_Team3CompetitorActorsCount, null),
			new LuaField("HasIcon", get_HasIcon, null),
			new LuaField("Icon", get_Icon, null),
			new LuaField("HasIconKuang", get_HasIconKuang, null),
			new LuaField("IconKuang", get_IconKuang, null),
			new LuaField("HasTower", get_HasTower, null),
			new LuaField("Tower", get_Tower, null),
			new LuaField("HasAllFightingNum", get_HasAllFightingNum, null),
			new LuaField("AllFightingNum", get_AllFightingNum, null),
			new LuaField("HasApvpWinNum", get_HasApvpWinNum, null),
			new LuaField("ApvpWinNum", get_ApvpWinNum, null),
		};

		// Registers under the name "NetCompetitor", ties pushed Competitor objects to the two
		// tables, and passes GeneratedMessageLite<Competitor, Competitor.Builder> as the last type
		// argument.
		LuaScriptMgr.RegisterLib(L, "NetCompetitor", typeof(com.norbelio.common.proto.client.Competitor), regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.Competitor, com.norbelio.common.proto.client.Competitor.Builder>));
	}

	/// <summary>
	/// Bound to "New". It calls luaL_error unconditionally and reports 0 results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetCompetitor(IntPtr L)
	{
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.Competitor class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Takes no arguments and ignores anything already on the stack. It pushes the cached Type as
	/// the single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getter pattern shared by every field below. Slot 1 holds the object being indexed. A
	/// non-null value whose type is not Competitor makes the explicit cast throw
	/// InvalidCastException instead of going through the Lua error branch.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasUserId(IntPtr L)
	{
		// GetLuaObject maps the Lua value at slot 1 to a .NET object. A null result leads into the
		// error branch below.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Competitor obj = (com.norbelio.common.proto.client.Competitor)o;

		// The Lua type of slot 1 decides the message. A plain table means the script asked for a
		// member that table does not have, and any other type gets the "on a nil value" wording.
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasUserId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasUserId on a nil value");
			}
		}

		// The bool goes onto the Lua stack as the one value that the following return 1 reports.
		LuaScriptMgr.Push(L, obj.HasUserId);
		return 1;
	}

	/// <summary>
	/// Reads UserId using the same slot-1 lookup and error split as get_HasUserId, without checking
	/// HasUserId first.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Competitor obj = (com.norbelio.common.proto.client.Competitor)o;

		if(obj == null)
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
	/// Reports the presence flag for UserLevel. A script reads it to decide whether the UserLevel
	/// value was set.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasUserLevel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Competitor obj = (com.norbelio.common.proto.client.Competitor)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasUserLevel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasUserLevel on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasUserLevel);
		return 1;
	}

	/// <summary>
	/// Pushes UserLevel through the Push overload chosen by its compile-time type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserLevel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Competitor obj = (com.norbelio.common.proto.client.Competitor)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name UserLevel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index UserLevel on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.UserLevel);
		return 1;
	}

	/// <summary>
	/// Presence flag for UserName, kept apart from the value itself.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasUserName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Competitor obj = (com.norbelio.common.proto.client.Competitor)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasUserName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasUserName on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasUserName);
		return 1;
	}

	/// <summary>
	/// Pushes UserName directly. The null branch above is the only check made before the property
	/// read.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Competitor obj = (com.norbelio.common.proto.client.Competitor)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name UserName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index UserName on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.UserName);
		return 1;
	}

	/// <summary>
	/// Presence flag for VipLevel. It has the same error messages as the other getters, but with
	/// this field's name in the text.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasVipLevel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Competitor obj = (com.norbelio.common.proto.client.Competitor)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasVipLevel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasVipLevel on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasVipLevel);
		return 1;
	}

	/// <summary>
	/// Pushes VipLevel as one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_VipLevel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Competitor obj = (com.norbelio.common.proto.client.Competitor)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name VipLevel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index VipLevel on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.VipLevel);
		return 1;
	}

	/// <summary>
	/// Presence flag for BestCompetitionRanking.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasBestCompetitionRanking(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Competitor obj = (com.norbelio.common.proto.client.Competitor)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasBestCompetitionRanking");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasBestCompetitionRanking on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasBestCompetitionRanking);
		return 1;
	}

	/// <summary>
	/// Pushes BestCompetitionRanking without checking its Has* flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BestCompetitionRanking(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Competitor obj = (com.norbelio.common.proto.client.Competitor)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name BestCompetitionRanking");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index BestCompetitionRanking on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.BestCompetitionRanking);
		return 1;
	}

	/// <summary>
	/// Presence flag for Ranking.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasRanking(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Competitor obj = (com.norbelio.common.proto.client.Competitor)o;

		if(obj == null)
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

	/// <summary>
	/// Pushes Ranking. Because the error strings embed the Lua-facing name, a renamed field must
	/// change them here as well.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Ranking(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Competitor obj = (com.norbelio.common.proto.client.Competitor)o;

		if(obj == null)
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

	/// <summary>
	/// Presence flag for MatchWinnerNum.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasMatchWinnerNum(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Competitor obj = (com.norbelio.common.proto.client.Competitor)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasMatchWinnerNum");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasMatchWinnerNum on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasMatchWinnerNum);
		return 1;
	}

	/// <summary>
	/// Pushes MatchWinnerNum through the Push overloads, like the other plain scalar values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MatchWinnerNum(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Competitor obj = (com.norbelio.common.proto.client.Competitor)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MatchWinnerNum");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MatchWinnerNum on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.MatchWinnerNum);
		return 1;
	}

	/// <summary>
	/// Presence flag for FightingNum.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasFightingNum(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Competitor obj = (com.norbelio.common.proto.client.Competitor)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasFightingNum");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasFightingNum on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasFightingNum);
		return 1;
	}

	/// <summary>
	/// Pushes FightingNum. AllFightingNum further down is a separate property with its own getter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FightingNum(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Competitor obj = (com.norbelio.common.proto.client.Competitor)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name FightingNum");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index FightingNum on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.FightingNum);
		return 1;
	}

	/// <summary>
	/// Presence flag for StateId.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasStateId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Competitor obj = (com.norbelio.common.proto.client.Competitor)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasStateId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasStateId on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasStateId);
		return 1;
	}

	/// <summary>
	/// Pushes StateId as one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StateId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Competitor obj = (com.norbelio.common.proto.client.Competitor)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name StateId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index StateId on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.StateId);
		return 1;
	}

	/// <summary>
	/// Presence flag for StateName.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasStateName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Competitor obj = (com.norbelio.common.proto.client.Competitor)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasStateName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasStateName on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasStateName);
		return 1;
	}

	/// <summary>
	/// Pushes StateName as one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StateName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Competitor obj = (com.norbelio.common.proto.client.Competitor)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name StateName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index StateName on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.StateName);
		return 1;
	}

	/// <summary>
	/// Passes the whole CompetitorActorsList to PushObject as a single value, not element by
	/// element. Scripts then work with that collection object rather than a copy built here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CompetitorActorsList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Competitor obj = (com.norbelio.common.proto.client.Competitor)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CompetitorActorsList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CompetitorActorsList on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.CompetitorActorsList);
		return 1;
	}

	/// <summary>
	/// Pushes the actor count. Scripts can pair it with GetCompetitorActors to read actors one
	/// index at a time.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CompetitorActorsCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Competitor obj = (com.norbelio.common.proto.client.Competitor)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CompetitorActorsCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CompetitorActorsCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.CompetitorActorsCount);
		return 1;
	}

	/// <summary>
	/// Same as the CompetitorActorsList getter but for the Team2 list, also pushed with PushObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Team2CompetitorActorsList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Competitor obj = (com.norbelio.common.proto.client.Competitor)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Team2CompetitorActorsList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Team2CompetitorActorsList on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.Team2CompetitorActorsList);
		return 1;
	}

	/// <summary>
	/// Count for the Team2 list. It is read independently of the list getter, so the two calls each
	/// look up slot 1 again.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Team2CompetitorActorsCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Competitor obj = (com.norbelio.common.proto.client.Competitor)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Team2CompetitorActorsCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Team2CompetitorActorsCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Team2CompetitorActorsCount);
		return 1;
	}

	/// <summary>
	/// Team3 counterpart of the list getters above, pushed with PushObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Team3CompetitorActorsList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Competitor obj = (com.norbelio.common.proto.client.Competitor)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Team3CompetitorActorsList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Team3CompetitorActorsList on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.Team3CompetitorActorsList);
		return 1;
	}

	/// <summary>
	/// Count for the Team3 list.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Team3CompetitorActorsCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Competitor obj = (com.norbelio.common.proto.client.Competitor)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Team3CompetitorActorsCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Team3CompetitorActorsCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Team3CompetitorActorsCount);
		return 1;
	}

	/// <summary>
	/// Presence flag for Icon.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasIcon(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Competitor obj = (com.norbelio.common.proto.client.Competitor)o;

		if(obj == null)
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
	/// Pushes Icon through Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Icon(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Competitor obj = (com.norbelio.common.proto.client.Competitor)o;

		if(obj == null)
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
	/// Presence flag for IconKuang.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasIconKuang(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Competitor obj = (com.norbelio.common.proto.client.Competitor)o;

		if(obj == null)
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
	/// Pushes IconKuang through Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IconKuang(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Competitor obj = (com.norbelio.common.proto.client.Competitor)o;

		if(obj == null)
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
	/// Presence flag for Tower.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasTower(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Competitor obj = (com.norbelio.common.proto.client.Competitor)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasTower");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasTower on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasTower);
		return 1;
	}

	/// <summary>
	/// Tower is pushed with PushObject, like the list getters, so Lua receives it as one object
	/// reference.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Tower(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Competitor obj = (com.norbelio.common.proto.client.Competitor)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Tower");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Tower on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.Tower);
		return 1;
	}

	/// <summary>
	/// Presence flag for AllFightingNum.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasAllFightingNum(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Competitor obj = (com.norbelio.common.proto.client.Competitor)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasAllFightingNum");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasAllFightingNum on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasAllFightingNum);
		return 1;
	}

	/// <summary>
	/// Unlike the other *Num getters, this one sends AllFightingNum through PushObject rather than
	/// Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AllFightingNum(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Competitor obj = (com.norbelio.common.proto.client.Competitor)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AllFightingNum");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AllFightingNum on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.AllFightingNum);
		return 1;
	}

	/// <summary>
	/// Presence flag for ApvpWinNum.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasApvpWinNum(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Competitor obj = (com.norbelio.common.proto.client.Competitor)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasApvpWinNum");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasApvpWinNum on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasApvpWinNum);
		return 1;
	}

	/// <summary>
	/// Pushes ApvpWinNum through Push. It is the last field getter listed in Register.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ApvpWinNum(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Competitor obj = (com.norbelio.common.proto.client.Competitor)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ApvpWinNum");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ApvpWinNum on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ApvpWinNum);
		return 1;
	}

	/// <summary>
	/// Expects exactly two Lua arguments, the object and an index. CheckArgsCount checks this
	/// before any conversion happens.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCompetitorActors(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// GetNetObjectSelf checks slot 1 against the full Competitor type name, unlike the field
		// getters, which cast the result of GetLuaObject.
		com.norbelio.common.proto.client.Competitor obj = (com.norbelio.common.proto.client.Competitor)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.Competitor");
		// The int cast truncates toward zero, so 2.7 reaches GetCompetitorActors as 2 and -0.5 as
		// 0.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		com.norbelio.common.proto.client.CompetitorActor o = obj.GetCompetitorActors(arg0);
		// The CompetitorActor is returned as one object reference.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Same flow as GetCompetitorActors, but forwards to GetTeam2CompetitorActors with the
	/// truncated index.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTeam2CompetitorActors(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		com.norbelio.common.proto.client.Competitor obj = (com.norbelio.common.proto.client.Competitor)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.Competitor");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		com.norbelio.common.proto.client.CompetitorActor o = obj.GetTeam2CompetitorActors(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Same flow again, for the Team3 actors.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTeam3CompetitorActors(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		com.norbelio.common.proto.client.Competitor obj = (com.norbelio.common.proto.client.Competitor)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.Competitor");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		com.norbelio.common.proto.client.CompetitorActor o = obj.GetTeam3CompetitorActors(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Takes only the object and pushes the number returned by its own GetHashCode. With an IntPtr
	/// parameter, this static method is a separate overload, not an override of object.GetHashCode.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		com.norbelio.common.proto.client.Competitor obj = (com.norbelio.common.proto.client.Competitor)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.Competitor");
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Unlike the other method callbacks, slot 1 is read with GetVarObject and an as-cast. A value
	/// that is not a Competitor therefore becomes null instead of failing the type check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		com.norbelio.common.proto.client.Competitor obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.Competitor;
		System.Object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		// If the first argument is a Competitor, the result is that object's Equals(arg0).
		// Otherwise the result is true only when the second argument also maps to null, so two
		// nils compare equal.
		bool o = obj != null ? obj.Equals(arg0) : arg0 == null;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
