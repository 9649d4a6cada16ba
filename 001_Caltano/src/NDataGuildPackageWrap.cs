/*
 * Exposes NDataGuildPackage to Lua scripts. Register gives the Lua state two tables: named C#
 * callbacks for the methods, and getter/setter pairs for the fields. Both go under the library
 * name NDataGuildPackage, with NDataPackage as the base type. Each callback reads its arguments
 * from the Lua stack, with the target object in slot 1, calls or reads the matching member, pushes
 * any result and returns how many values it pushed. The field getters and setters share one guard:
 * when slot 1 holds no package object they raise a Lua error naming the field, worded one way for
 * a table and another way for any other value. The only shared state is the cached Type in
 * classType, so once Register has run the callbacks can be invoked in any order.
 */
using System;
using LuaInterface;

/// <summary>
/// Static bridge with no instance state of its own. The public constructor does nothing, and every
/// callback is a static method that works only on the Lua state it is handed.
/// </summary>
public class NDataGuildPackageWrap
{
	public NDataGuildPackageWrap()
	{
	}
	/// <summary>
	/// Cached once, when the class is first used, so that GetClassType can push the same Type
	/// object on every call without evaluating typeof again.
	/// </summary>
	private static Type classType = typeof(NDataGuildPackage);

	/// <summary>
	/// Must run against a Lua state before any script touches NDataGuildPackage. Until then the
	/// callbacks below are unreachable from Lua, because this method is the only place their
	/// delegates are handed to LuaScriptMgr.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Method table: each entry pairs the name Lua scripts call with the static callback that
		// serves it. Renaming a string changes the script-facing API without any C# error, so the
		// strings and the member names they wrap have to be kept in step by hand.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetGradesStringByScore", GetGradesStringByScore),
			new LuaMethod("GetGradesStringByGrade", GetGradesStringByGrade),
			new LuaMethod("GuildMemberCount", GuildMemberCount),
			new LuaMethod("GetMyGuildMember", GetMyGuildMember),
			new LuaMethod("DonatedUserCount", DonatedUserCount),
			new LuaMethod("AddDonateUserId", AddDonateUserId),
			new LuaMethod("GetGainRedBagAwardsInfoById", GetGainRedBagAwardsInfoById),
			new LuaMethod("IsBestLuckMember", IsBestLuckMember),
			new LuaMethod("IsMyselfGetAward", IsMyselfGetAward),
			new LuaMethod("IsCanGetRedPacket", IsCanGetRedPacket),
			new LuaMethod("GetThreeMemberByEnlivensRanking", GetThreeMemberByEnlivensRanking),
			new LuaMethod("GetLearderByGuildMember", GetLearderByGuildMember),
			new LuaMethod("GuildMemberByUserId", GuildMemberByUserId),
			new LuaMethod("GuildMemberSelf", GuildMemberSelf),
			new LuaMethod("RemoveGuildMember", RemoveGuildMember),
			new LuaMethod("AddGuildMember", AddGuildMember),
			new LuaMethod("ModifyGuildMemberGuildRole", ModifyGuildMemberGuildRole),
			new LuaMethod("RemoveApplyList", RemoveApplyList),
			new LuaMethod("MyMercenaryCount", MyMercenaryCount),
			new LuaMethod("AllMercenaryHasCache", AllMercenaryHasCache),
			new LuaMethod("GetRankAwardsByRanking", GetRankAwardsByRanking),
			new LuaMethod("GetDonateExpLogs", GetDonateExpLogs),
			new LuaMethod("GetLastDonateExpLog", GetLastDonateExpLog),
			new LuaMethod("GetBuffLvByGuildRank", GetBuffLvByGuildRank),
			new LuaMethod("IsCanWelfareAwards", IsCanWelfareAwards),
			new LuaMethod("GetStateByStep", GetStateByStep),
			new LuaMethod("IsOpenByFunctionId", IsOpenByFunctionId),
			new LuaMethod("New", _CreateNDataGuildPackage),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Field table: each entry names a property and its getter and setter callbacks.
		// GuildBufferPackage, GuildLevelPackage and GuildWarPackage pass null as the setter, so
		// Lua can read those three sub-packages but has no callback here through which to assign
		// them. Every other field gets both directions.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("GuildInfoList", get_GuildInfoList, set_GuildInfoList),
			new LuaField("MyGuildInfo", get_MyGuildInfo, set_MyGuildInfo),
			new LuaField("GuildBattleScore", get_GuildBattleScore, set_GuildBattleScore),
			new LuaField("MyGuildRole", get_MyGuildRole, set_MyGuildRole),
			new LuaField("DonatedUserIdList", get_DonatedUserIdList, set_DonatedUserIdList),
			new LuaField("SearchGuildInfoList", get_SearchGuildInfoList, set_SearchGuildInfoList),
			new LuaField("GuildLogList", get_GuildLogList, set_GuildLogList),
			new LuaField("GuildMemberList", get_GuildMemberList, set_GuildMemberList),
			new LuaField("CanGetRedBagAwardList", get_CanGetRedBagAwardList, set_CanGetRedBagAwardList),
			new LuaField("GainMaxRedBagCount", get_GainMaxRedBagCount, set_GainMaxRedBagCount),
			new LuaField("GainRedBagAwardList", get_GainRedBagAwardList, set_GainRedBagAwardList),
			new LuaField("GainRedBagRankingList", get_GainRedBagRankingList, set_GainRedBagRankingList),
			new LuaField("MyActiveData", get_MyActiveData, set_MyActiveData),
			new LuaField("ApplyMemberList", get_ApplyMemberList, set_ApplyMemberList),
			new LuaField("MyMercenary", get_MyMercenary, set_MyMercenary),
			new LuaField("TodayMercenaryCount", get_TodayMercenaryCount, set_TodayMercenaryCount),
			new LuaField("AllMercenary", get_AllMercenary, set_AllMercenary),
			new LuaField("IsApply", get_IsApply, set_IsApply),
			new LuaField("GuildBufferPackage", get_GuildBufferPackage, null),
			new LuaField("GuildLevelPackage", get_GuildLevelPackage, null),
			new LuaField("GuildWarPackage", get_GuildWarPackage, null),
			new LuaField("OutputInfoList", get_OutputInfoList, set_OutputInfoList),
			new LuaField("ClearancePlus", get_ClearancePlus, set_ClearancePlus),
			new LuaField("ClearanceTime", get_ClearanceTime, set_ClearanceTime),
			new LuaField("PerformancePlus", get_PerformancePlus, set_PerformancePlus),
			new LuaField("TodayHasDonateExpCount", get_TodayHasDonateExpCount, set_TodayHasDonateExpCount),
		};

		// Publishes both tables under one library name, with NDataPackage named as the base type.
		// The same string, NDataGuildPackage, also appears in the GetNetObjectSelf calls and in
		// the error texts below.
		LuaScriptMgr.RegisterLib(L, "NDataGuildPackage", typeof(NDataGuildPackage), regs, fields, typeof(NDataPackage));
	}

	/// <summary>
	/// The attribute marks the method as a native-callable Lua C function, so an ahead-of-time
	/// build can hand its address to the Lua runtime. Every callback in this class carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNDataGuildPackage(IntPtr L)
	{
		// lua_gettop returns the number of values currently on this call's stack, which equals the
		// number of arguments the script passed.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NDataGuildPackage obj = new NDataGuildPackage();
			// PushObject wraps the new C# instance as a Lua userdata, and returning 1 tells Lua
			// that exactly one result sits on top of the stack.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// luaL_error raises a Lua error carrying this message and does not return normally
			// into this method, so the script sees a failed call instead of a nil result.
			LuaDLL.luaL_error(L, "invalid arguments to method: NDataGuildPackage.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuildInfoList(IntPtr L)
	{
		// GetLuaObject looks up the C# object behind slot 1. The cast that follows accepts null,
		// so a missing object reaches the null check instead of throwing here.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)o;

		// A null obj means slot 1 did not resolve to a package. The branch picks the wording: a
		// plain Lua table becomes "unknown member name", while nil or any other non-table value
		// becomes "attempt to index ... on a nil value".
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GuildInfoList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GuildInfoList on a nil value");
			}
		}

		// Runs only when obj is non-null, because both error branches above raise a Lua error and
		// leave this method.
		LuaScriptMgr.PushObject(L, obj.GuildInfoList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MyGuildInfo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MyGuildInfo");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MyGuildInfo on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.MyGuildInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuildBattleScore(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GuildBattleScore");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GuildBattleScore on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.GuildBattleScore);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MyGuildRole(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MyGuildRole");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MyGuildRole on a nil value");
			}
		}

		// The enum is cast to int before it is pushed, so Lua sees a plain number. For example, a
		// role whose underlying value is 2 reaches the script as 2, and set_MyGuildRole turns that
		// number back into the enum.
		LuaScriptMgr.Push(L, (int)obj.MyGuildRole);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DonatedUserIdList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name DonatedUserIdList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index DonatedUserIdList on a nil value");
			}
		}

		// The ArrayList reference itself is pushed, so AddDonateUserId and DonatedUserCount work
		// on the same list a script holds after reading this field.
		LuaScriptMgr.PushObject(L, obj.DonatedUserIdList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SearchGuildInfoList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SearchGuildInfoList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SearchGuildInfoList on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.SearchGuildInfoList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuildLogList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GuildLogList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GuildLogList on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.GuildLogList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuildMemberList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GuildMemberList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GuildMemberList on a nil value");
			}
		}

		// Pushes the live member list, the same one that AddGuildMember, RemoveGuildMember and
		// ModifyGuildMemberGuildRole work with through their own callbacks.
		LuaScriptMgr.PushObject(L, obj.GuildMemberList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CanGetRedBagAwardList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CanGetRedBagAwardList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CanGetRedBagAwardList on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.CanGetRedBagAwardList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GainMaxRedBagCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GainMaxRedBagCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GainMaxRedBagCount on a nil value");
			}
		}

		// Pushed as a number. The value comes straight from the package, and the getter applies no
		// range check or default.
		LuaScriptMgr.Push(L, obj.GainMaxRedBagCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GainRedBagAwardList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GainRedBagAwardList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GainRedBagAwardList on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.GainRedBagAwardList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GainRedBagRankingList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GainRedBagRankingList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GainRedBagRankingList on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.GainRedBagRankingList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MyActiveData(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MyActiveData");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MyActiveData on a nil value");
			}
		}

		// MyActiveData has its own message type and is pushed as a wrapped object, so scripts read
		// its fields through whatever wrapper is registered for that type.
		LuaScriptMgr.PushObject(L, obj.MyActiveData);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ApplyMemberList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ApplyMemberList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ApplyMemberList on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.ApplyMemberList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MyMercenary(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MyMercenary");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MyMercenary on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.MyMercenary);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TodayMercenaryCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TodayMercenaryCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TodayMercenaryCount on a nil value");
			}
		}

		// Plain int push, the same as GuildBattleScore. set_TodayMercenaryCount below writes the
		// value back with truncation.
		LuaScriptMgr.Push(L, obj.TodayMercenaryCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AllMercenary(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AllMercenary");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AllMercenary on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.AllMercenary);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsApply(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsApply");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsApply on a nil value");
			}
		}

		// A bool property, so Push hands Lua a boolean, which scripts test directly as true or
		// false.
		LuaScriptMgr.Push(L, obj.IsApply);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuildBufferPackage(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GuildBufferPackage");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GuildBufferPackage on a nil value");
			}
		}

		// Pushes the sub-package object itself. A script can call its members through the wrapper
		// registered for its own type, but cannot replace it through this wrapper.
		LuaScriptMgr.PushObject(L, obj.GuildBufferPackage);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuildLevelPackage(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GuildLevelPackage");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GuildLevelPackage on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.GuildLevelPackage);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuildWarPackage(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GuildWarPackage");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GuildWarPackage on a nil value");
			}
		}

		// The last of the three read-only sub-package getters. Its guard and push follow
		// GuildBufferPackage exactly.
		LuaScriptMgr.PushObject(L, obj.GuildWarPackage);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OutputInfoList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OutputInfoList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OutputInfoList on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.OutputInfoList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ClearancePlus(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ClearancePlus");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ClearancePlus on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ClearancePlus);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ClearanceTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ClearanceTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ClearanceTime on a nil value");
			}
		}

		// ClearanceTime reaches Lua as a plain number. Whatever unit the package stores is passed
		// through unchanged.
		LuaScriptMgr.Push(L, obj.ClearanceTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PerformancePlus(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name PerformancePlus");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index PerformancePlus on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.PerformancePlus);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TodayHasDonateExpCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TodayHasDonateExpCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TodayHasDonateExpCount on a nil value");
			}
		}

		// The last getter. Like every other getter in this class it returns 1 even though
		// luaL_error is the only other exit.
		LuaScriptMgr.Push(L, obj.TodayHasDonateExpCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GuildInfoList(IntPtr L)
	{
		// The target is resolved from slot 1 exactly as in the getters, so a bad receiver produces
		// the same two error texts for writes as for reads.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GuildInfoList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GuildInfoList on a nil value");
			}
		}

		// GetNetObject reads slot 3 as an ArrayList, and the cast stores that reference in the
		// package. Later reads of GuildInfoList therefore return the very list passed in, not a
		// copy.
		obj.GuildInfoList = (System.Collections.ArrayList)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.ArrayList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MyGuildInfo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MyGuildInfo");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MyGuildInfo on a nil value");
			}
		}

		// The assigned value has to be a wrapped GuildInfo object, because slot 3 is requested
		// with that type before the cast.
		obj.MyGuildInfo = (com.norbelio.common.proto.client.GuildInfo)LuaScriptMgr.GetNetObject(L, 3, typeof(com.norbelio.common.proto.client.GuildInfo));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GuildBattleScore(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GuildBattleScore");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GuildBattleScore on a nil value");
			}
		}

		// GetNumber returns a Lua number as a double, and the cast truncates toward zero: 12.9
		// stores 12 and -3.7 stores -3. A double outside the int range gives an unspecified int in
		// unchecked C#.
		obj.GuildBattleScore = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MyGuildRole(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MyGuildRole");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MyGuildRole on a nil value");
			}
		}

		// The number is first truncated to int and then cast to GuildRole, so 2.6 becomes 2 and
		// then the role with underlying value 2. The enum cast does not check that the number
		// names a defined member.
		obj.MyGuildRole = (com.norbelio.common.proto.client.GuildRole)(int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DonatedUserIdList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name DonatedUserIdList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index DonatedUserIdList on a nil value");
			}
		}

		// Replaces the whole donated-user list reference. AddDonateUserId appends to whichever
		// list is stored at the time of its call.
		obj.DonatedUserIdList = (System.Collections.ArrayList)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.ArrayList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SearchGuildInfoList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SearchGuildInfoList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SearchGuildInfoList on a nil value");
			}
		}

		obj.SearchGuildInfoList = (System.Collections.ArrayList)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.ArrayList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GuildLogList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GuildLogList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GuildLogList on a nil value");
			}
		}

		obj.GuildLogList = (System.Collections.ArrayList)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.ArrayList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GuildMemberList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GuildMemberList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GuildMemberList on a nil value");
			}
		}

		// Replacing GuildMemberList swaps the collection that GuildMemberCount,
		// GuildMemberByUserId and the add, remove and modify callbacks go on to work with.
		obj.GuildMemberList = (System.Collections.ArrayList)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.ArrayList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CanGetRedBagAwardList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CanGetRedBagAwardList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CanGetRedBagAwardList on a nil value");
			}
		}

		obj.CanGetRedBagAwardList = (System.Collections.ArrayList)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.ArrayList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GainMaxRedBagCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GainMaxRedBagCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GainMaxRedBagCount on a nil value");
			}
		}

		// Truncated like the other int setters: a script that assigns 5.5 stores 5.
		obj.GainMaxRedBagCount = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GainRedBagAwardList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GainRedBagAwardList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GainRedBagAwardList on a nil value");
			}
		}

		obj.GainRedBagAwardList = (System.Collections.ArrayList)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.ArrayList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GainRedBagRankingList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GainRedBagRankingList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GainRedBagRankingList on a nil value");
			}
		}

		obj.GainRedBagRankingList = (System.Collections.ArrayList)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.ArrayList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MyActiveData(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MyActiveData");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MyActiveData on a nil value");
			}
		}

		// Slot 3 must hold a wrapped MyActive object. It is stored by reference, so the getter
		// later returns that same instance.
		obj.MyActiveData = (com.norbelio.common.proto.client.MyActive)LuaScriptMgr.GetNetObject(L, 3, typeof(com.norbelio.common.proto.client.MyActive));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ApplyMemberList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ApplyMemberList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ApplyMemberList on a nil value");
			}
		}

		obj.ApplyMemberList = (System.Collections.ArrayList)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.ArrayList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MyMercenary(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MyMercenary");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MyMercenary on a nil value");
			}
		}

		// MyMercenary is an ArrayList here, while MyMercenaryCount is a separate method, so
		// replacing the list affects whatever that method reads from it.
		obj.MyMercenary = (System.Collections.ArrayList)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.ArrayList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TodayMercenaryCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TodayMercenaryCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TodayMercenaryCount on a nil value");
			}
		}

		// Counts such as this are stored exactly as truncated. Negative numbers are not rejected
		// here, so -1 is stored as -1.
		obj.TodayMercenaryCount = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AllMercenary(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AllMercenary");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AllMercenary on a nil value");
			}
		}

		obj.AllMercenary = (System.Collections.ArrayList)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.ArrayList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsApply(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsApply");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsApply on a nil value");
			}
		}

		// GetBoolean reads slot 3 as a Lua boolean and stores it in IsApply, the same flag
		// get_IsApply pushes.
		obj.IsApply = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OutputInfoList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OutputInfoList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OutputInfoList on a nil value");
			}
		}

		// Same reference store as the other list setters. OutputInfoList has both a getter and a
		// setter, unlike the three sub-package fields.
		obj.OutputInfoList = (System.Collections.ArrayList)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.ArrayList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ClearancePlus(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ClearancePlus");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ClearancePlus on a nil value");
			}
		}

		obj.ClearancePlus = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ClearanceTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ClearanceTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ClearanceTime on a nil value");
			}
		}

		// The int cast drops any fractional part of the assigned time value, so 90.75 is stored as
		// 90.
		obj.ClearanceTime = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PerformancePlus(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name PerformancePlus");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index PerformancePlus on a nil value");
			}
		}

		obj.PerformancePlus = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TodayHasDonateExpCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TodayHasDonateExpCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TodayHasDonateExpCount on a nil value");
			}
		}

		// The last setter. Its guard, slot-3 read and truncating cast match the other int setters.
		obj.TodayHasDonateExpCount = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGradesStringByScore(IntPtr L)
	{
		// The expected count includes the receiver in slot 1. A call made with a dot instead of a
		// colon shifts every argument down by one slot.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// GetNetObjectSelf resolves slot 1 to the package instance. The type-name string
		// identifies which class was expected.
		NDataGuildPackage obj = (NDataGuildPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildPackage");
		// Truncated to int the same way as in the setters, so a score of 87.9 is looked up as 87.
		int num = (int)LuaScriptMgr.GetNumber(L, 2);
		var ret = obj.GetGradesStringByScore(num);
		// The result goes out through the Push overload chosen for its static type, and returning
		// 1 gives the script exactly that one value.
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGradesStringByGrade(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataGuildPackage obj = (NDataGuildPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildPackage");
		int num = (int)LuaScriptMgr.GetNumber(L, 2);
		var ret = obj.GetGradesStringByGrade(num);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GuildMemberCount(IntPtr L)
	{
		// Only the receiver is expected, so pkg:GuildMemberCount() passes 1 value and any extra
		// argument changes the count.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildPackage");
		var ret = obj.GuildMemberCount();
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMyGuildMember(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildPackage");
		var ret = obj.GetMyGuildMember();
		// PushObject is used here because the result is an object, the player's member record,
		// rather than a number or string.
		LuaScriptMgr.PushObject(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DonatedUserCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildPackage");
		var ret = obj.DonatedUserCount();
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddDonateUserId(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataGuildPackage obj = (NDataGuildPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildPackage");
		int num = (int)LuaScriptMgr.GetNumber(L, 2);
		// Called for its side effect only. It returns 0, so the Lua call produces no value.
		obj.AddDonateUserId(num);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGainRedBagAwardsInfoById(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataGuildPackage obj = (NDataGuildPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildPackage");
		int num = (int)LuaScriptMgr.GetNumber(L, 2);
		// The id is truncated to int before the lookup. The awards info that comes back is pushed
		// as an object.
		var ret = obj.GetGainRedBagAwardsInfoById(num);
		LuaScriptMgr.PushObject(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsBestLuckMember(IntPtr L)
	{
		// Expects three values: the receiver, an int in slot 2 and a long in slot 3.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataGuildPackage obj = (NDataGuildPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildPackage");
		int num = (int)LuaScriptMgr.GetNumber(L, 2);
		// The id arrives as a Lua number, which is a double, so only integers up to 2^53
		// (9007199254740992) convert to long exactly. Past that, neighbouring ids can round to the
		// same value before the cast.
		long num2 = (long)LuaScriptMgr.GetNumber(L, 3);
		var ret = obj.IsBestLuckMember(num, num2);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsMyselfGetAward(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataGuildPackage obj = (NDataGuildPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildPackage");
		int num = (int)LuaScriptMgr.GetNumber(L, 2);
		var ret = obj.IsMyselfGetAward(num);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsCanGetRedPacket(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildPackage");
		// Takes no arguments beyond the receiver and pushes the package's own answer as one value.
		var ret = obj.IsCanGetRedPacket();
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetThreeMemberByEnlivensRanking(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildPackage");
		// Returned as an ArrayList and pushed by reference. How many members it holds is decided
		// by the package method, not by this wrapper.
		System.Collections.ArrayList ret = obj.GetThreeMemberByEnlivensRanking();
		LuaScriptMgr.PushObject(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLearderByGuildMember(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildPackage");
		// The method name is registered with Lua exactly as spelled here, GetLearderByGuildMember,
		// so scripts must use that same spelling.
		var ret = obj.GetLearderByGuildMember();
		LuaScriptMgr.PushObject(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GuildMemberByUserId(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataGuildPackage obj = (NDataGuildPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildPackage");
		int num = (int)LuaScriptMgr.GetNumber(L, 2);
		// The user id is truncated to int. The member object found by the package is pushed as an
		// object.
		var ret = obj.GuildMemberByUserId(num);
		LuaScriptMgr.PushObject(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GuildMemberSelf(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildPackage");
		var ret = obj.GuildMemberSelf();
		LuaScriptMgr.PushObject(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveGuildMember(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataGuildPackage obj = (NDataGuildPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildPackage");
		int num = (int)LuaScriptMgr.GetNumber(L, 2);
		// Removes by int id, truncated from the Lua number, and pushes the package's return value
		// back to the script.
		var ret = obj.RemoveGuildMember(num);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddGuildMember(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataGuildPackage obj = (NDataGuildPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildPackage");
		// The new member has to be passed as a wrapped GuildMember object in slot 2. It is handed
		// to the package, which adds it to its member list.
		com.norbelio.common.proto.client.GuildMember guildMember = (com.norbelio.common.proto.client.GuildMember)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.GuildMember));
		obj.AddGuildMember(guildMember);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ModifyGuildMemberGuildRole(IntPtr L)
	{
		// Expects three values: the receiver, the member id and the new role.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataGuildPackage obj = (NDataGuildPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildPackage");
		int num = (int)LuaScriptMgr.GetNumber(L, 2);
		// The role number is truncated to int and then cast to GuildRole with no check that it is
		// defined, which matches the conversion in set_MyGuildRole.
		com.norbelio.common.proto.client.GuildRole guildRole = (com.norbelio.common.proto.client.GuildRole)(int)LuaScriptMgr.GetNumber(L, 3);
		obj.ModifyGuildMemberGuildRole(num, guildRole);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveApplyList(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataGuildPackage obj = (NDataGuildPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildPackage");
		int num = (int)LuaScriptMgr.GetNumber(L, 2);
		// Pushes nothing, so the script gets no confirmation back. It can read ApplyMemberList
		// afterwards to see the change.
		obj.RemoveApplyList(num);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MyMercenaryCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildPackage");
		var ret = obj.MyMercenaryCount();
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AllMercenaryHasCache(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildPackage");
		// Pushes the package's answer as one value. The cache that is checked lives in the
		// package, not in this wrapper.
		var ret = obj.AllMercenaryHasCache();
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRankAwardsByRanking(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataGuildPackage obj = (NDataGuildPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildPackage");
		int num = (int)LuaScriptMgr.GetNumber(L, 2);
		// The ranking is truncated to int before the lookup, so a ranking of 3.0 and one of 3.9
		// both ask for ranking 3.
		var ret = obj.GetRankAwardsByRanking(num);
		LuaScriptMgr.PushObject(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDonateExpLogs(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildPackage");
		// Pushes the log collection as one object.
		var ret = obj.GetDonateExpLogs();
		LuaScriptMgr.PushObject(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLastDonateExpLog(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildPackage");
		// Pushes one object. The package decides which log entry counts as the last one.
		var ret = obj.GetLastDonateExpLog();
		LuaScriptMgr.PushObject(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBuffLvByGuildRank(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataGuildPackage obj = (NDataGuildPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildPackage");
		int num = (int)LuaScriptMgr.GetNumber(L, 2);
		var ret = obj.GetBuffLvByGuildRank(num);
		// The result is pushed with PushObject, the object path, not the number path used for int
		// results elsewhere.
		LuaScriptMgr.PushObject(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsCanWelfareAwards(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataGuildPackage obj = (NDataGuildPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildPackage");
		var ret = obj.IsCanWelfareAwards();
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStateByStep(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataGuildPackage obj = (NDataGuildPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildPackage");
		int num = (int)LuaScriptMgr.GetNumber(L, 2);
		// The step is truncated to int, and the package's state for that step is pushed with the
		// plain Push overload.
		var ret = obj.GetStateByStep(num);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsOpenByFunctionId(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataGuildPackage obj = (NDataGuildPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildPackage");
		int num = (int)LuaScriptMgr.GetNumber(L, 2);
		// The function id is truncated to int, and the package's answer is pushed as the single
		// result of the call.
		var ret = obj.IsOpenByFunctionId(num);
		LuaScriptMgr.Push(L, ret);
		return 1;
	}
}
