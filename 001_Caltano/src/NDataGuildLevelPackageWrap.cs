/*
 * Exposes an NDataGuildLevelPackage instance to Lua scripts through static callbacks that
 * LuaScriptMgr registers under the library name "NDataGuildLevelPackage". Register builds one
 * table of method callbacks and one of property accessors, then hands both to RegisterLib together
 * with the base type NDataPackage. Each method callback follows the same pattern: it checks the
 * Lua argument count, reads the C# object from stack slot 1 and any arguments from the slots after
 * it, and calls the matching instance method. It then pushes any result and returns how many
 * values it pushed. The wrapper keeps no state of its own apart from the cached Type used by
 * GetClassType.
 */
using System;
using System.Collections;
using LuaInterface;

/// <summary>
/// Every callback below is static and works only from the Lua state pointer it receives, so an
/// instance of this class carries nothing.
/// </summary>
public class NDataGuildLevelPackageWrap
{
    public NDataGuildLevelPackageWrap() { }

    /// <summary>
    /// Computed once when the type initializes; GetClassType pushes this same Type object on every
    /// call rather than evaluating typeof again.
    /// </summary>
    static Type classType = typeof(NDataGuildLevelPackage);

    public static void Register(IntPtr L)
    {
        // Each entry pairs the name Lua code will call with its static callback; apart from "New"
        // and "GetClassType", the Lua names match the C# method names on NDataGuildLevelPackage,
        // so renaming a C# method does not change the Lua name unless this table is edited too.
        LuaMethod[] regs = new LuaMethod[]
        {
            new LuaMethod("GetLevelKillBossScore", GetLevelKillBossScore),
            new LuaMethod("GetLevelData", GetLevelData),
            new LuaMethod("UpdateLevelData", UpdateLevelData),
            new LuaMethod("IsPassLevel", IsPassLevel),
            new LuaMethod("GetTotalChapterCount", GetTotalChapterCount),
            new LuaMethod("OpenChapterCount", OpenChapterCount),
            new LuaMethod("GetChapterIsAllClear", GetChapterIsAllClear),
            new LuaMethod("GetChapterMeetLevelLimit", GetChapterMeetLevelLimit),
            new LuaMethod("GetLimitGuildLevelByChapter", GetLimitGuildLevelByChapter),
            new LuaMethod("GetChapterBossID", GetChapterBossID),
            new LuaMethod("GetChapterBossName", GetChapterBossName),
            new LuaMethod("GetChapterBossInfo", GetChapterBossInfo),
            new LuaMethod("GetChapterMaps", GetChapterMaps),
            new LuaMethod("GetLevelType", GetLevelType),
            new LuaMethod("GetLevelStatus", GetLevelStatus),
            new LuaMethod("GetNewLevelIdInNewChapter", GetNewLevelIdInNewChapter),
            new LuaMethod("IsLevelRemainCount", IsLevelRemainCount),
            new LuaMethod("GetLevelLeftCount", GetLevelLeftCount),
            new LuaMethod("GetLevelMaxCount", GetLevelMaxCount),
            new LuaMethod("GetRecommendFightNumber", GetRecommendFightNumber),
            new LuaMethod("GetLevelCompletePercent", GetLevelCompletePercent),
            new LuaMethod("SetBossBloodPercent", SetBossBloodPercent),
            new LuaMethod("IsBossDeath", IsBossDeath),
            new LuaMethod("IsShowPoint", IsShowPoint),
            new LuaMethod("GetGuildRankAwards", GetGuildRankAwards),
            new LuaMethod("BuyLevelRMB", BuyLevelRMB),
            new LuaMethod("BuyLevelIsMax", BuyLevelIsMax),
            new LuaMethod("IsPublishedToday", IsPublishedToday),
            new LuaMethod("RequestGuildLevel", RequestGuildLevel),
            new LuaMethod("RequestPublish", RequestPublish),
            new LuaMethod("RequestBuyLevelCount", RequestBuyLevelCount),
			new LuaMethod("New", _CreateNDataGuildLevelPackage),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each field supplies a getter and a setter callback; GuildRankingRewardMailId is given
		// null for its setter, so only reading it is wired up here.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("PublishLevel", get_PublishLevel, set_PublishLevel),
            new LuaField("GuildRankingRewardMailId", get_GuildRankingRewardMailId, null),
		};

		// The last argument names NDataPackage, the C# base type of the exposed class, next to the
		// type being registered.
		LuaScriptMgr.RegisterLib(L, "NDataGuildLevelPackage", typeof(NDataGuildLevelPackage), regs, fields, typeof(NDataPackage));
	}

	/// <summary>
	/// The attribute marks the static method as a callback that native Lua code invokes, which
	/// Mono's ahead-of-time builds need in order to call back into managed code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNDataGuildLevelPackage(IntPtr L)
	{
		// Counts the values on the Lua stack, which for New are exactly the arguments passed:
		// NDataGuildLevelPackage.New() gives 0 and builds an object, while New(5) gives 1 and
		// takes the error branch.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NDataGuildLevelPackage obj = new NDataGuildLevelPackage();
			LuaScriptMgr.PushObject(L, obj);
			// Returning 1 tells Lua that one value, the new object, was left on the stack as the
			// result.
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: NDataGuildLevelPackage.New");
		}

		// Reached only from the error branch, reporting no results.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Reading PublishLevel from Lua puts the owning object in slot 1; GetLuaObject returns null
	/// when that slot does not hold a C# object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PublishLevel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildLevelPackage obj = (NDataGuildLevelPackage)o;

		if (obj == null)
		{
			// When no object was found, the Lua type of slot 1 picks the message: a plain table
			// gets "unknown member name", and anything else, such as nil, gets the "on a nil
			// value" message.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name PublishLevel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index PublishLevel on a nil value");
			}
		}

		// The int property is pushed as a Lua number, and the 1 returned is the count of results.
		LuaScriptMgr.Push(L, obj.PublishLevel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuildRankingRewardMailId(IntPtr L)
	{
		// Same lookup and error handling as the PublishLevel getter, applied to the read-only mail
		// id.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildLevelPackage obj = (NDataGuildLevelPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GuildRankingRewardMailId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GuildRankingRewardMailId on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.GuildRankingRewardMailId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PublishLevel(IntPtr L)
	{
		// Assignment from Lua also puts the object in slot 1, so the null check and messages
		// mirror the getters.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildLevelPackage obj = (NDataGuildLevelPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name PublishLevel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index PublishLevel on a nil value");
			}
		}

		// The new value is read from slot 3, with slot 2 left unread; the cast truncates toward
		// zero, so assigning 4.8 stores 4 and -4.8 stores -4.
		obj.PublishLevel = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetLevelKillBossScore(IntPtr L)
    {
        // The count includes the object itself, so 2 means obj:GetLevelKillBossScore(levelId) with
        // exactly one argument; any other count fails before the object is read.
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataGuildLevelPackage obj = (NDataGuildLevelPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildLevelPackage");
        // Lua numbers arrive as floating values, and the cast drops the fraction, so an id of 3.7
        // is looked up as 3.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        int o = obj.GetLevelKillBossScore(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetLevelData(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataGuildLevelPackage obj = (NDataGuildLevelPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildLevelPackage");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        com.norbelio.common.proto.client.LevelData o = obj.GetLevelData(arg0);
        // The proto result is a reference type, so it is pushed with PushObject rather than the
        // Push overloads used for ints, bools and strings.
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int UpdateLevelData(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataGuildLevelPackage obj = (NDataGuildLevelPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildLevelPackage");
        // The second argument must be a LevelData object; GetNetObject is given the expected type
        // so the slot is read as that class before the update runs.
        com.norbelio.common.proto.client.LevelData arg0 = (com.norbelio.common.proto.client.LevelData)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.LevelData));
        obj.UpdateLevelData(arg0);
        // The update returns nothing, so no values are pushed and the count is 0.
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsPassLevel(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataGuildLevelPackage obj = (NDataGuildLevelPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildLevelPackage");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        bool o = obj.IsPassLevel(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetTotalChapterCount(IntPtr L)
    {
        // Only the object itself is expected here, so a call with any extra argument fails the
        // count check.
        LuaScriptMgr.CheckArgsCount(L, 1);
        NDataGuildLevelPackage obj = (NDataGuildLevelPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildLevelPackage");
        int o = obj.GetTotalChapterCount();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int OpenChapterCount(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        NDataGuildLevelPackage obj = (NDataGuildLevelPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildLevelPackage");
        // Same zero-argument pattern as GetTotalChapterCount, returning an int count.
        int o = obj.OpenChapterCount();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetChapterIsAllClear(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataGuildLevelPackage obj = (NDataGuildLevelPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildLevelPackage");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        // The chapter number is truncated to an int before the lookup, and the bool answer is
        // pushed as a Lua boolean.
        bool o = obj.GetChapterIsAllClear(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetChapterMeetLevelLimit(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataGuildLevelPackage obj = (NDataGuildLevelPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildLevelPackage");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        bool o = obj.GetChapterMeetLevelLimit(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetLimitGuildLevelByChapter(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataGuildLevelPackage obj = (NDataGuildLevelPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildLevelPackage");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        // Returns the guild level limit tied to the chapter as a plain int.
        int o = obj.GetLimitGuildLevelByChapter(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetChapterBossID(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataGuildLevelPackage obj = (NDataGuildLevelPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildLevelPackage");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        int o = obj.GetChapterBossID(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetChapterBossName(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataGuildLevelPackage obj = (NDataGuildLevelPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildLevelPackage");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        // A string result is pushed through the Push overload for strings.
        string o = obj.GetChapterBossName(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetChapterBossInfo(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataGuildLevelPackage obj = (NDataGuildLevelPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildLevelPackage");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        // The monster info is a reference object and is pushed whole with PushObject.
        NSysMonster o = obj.GetChapterBossInfo(arg0);
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetChapterMaps(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataGuildLevelPackage obj = (NDataGuildLevelPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildLevelPackage");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        // The ArrayList is pushed as a single object with PushObject, in the same way as the other
        // reference results.
        ArrayList o = obj.GetChapterMaps(arg0);
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetLevelType(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataGuildLevelPackage obj = (NDataGuildLevelPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildLevelPackage");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        // The enum value is pushed through Push, the same call used for ints and bools.
        NDataGuildLevelPackage.EGuildLevelType o = obj.GetLevelType(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetLevelStatus(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataGuildLevelPackage obj = (NDataGuildLevelPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildLevelPackage");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        // Same handling as GetLevelType, for the status enum.
        NDataGuildLevelPackage.EGuildLevelStatus o = obj.GetLevelStatus(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetNewLevelIdInNewChapter(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        NDataGuildLevelPackage obj = (NDataGuildLevelPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildLevelPackage");
        // Takes no argument besides the object and returns an int id.
        int o = obj.GetNewLevelIdInNewChapter();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsLevelRemainCount(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataGuildLevelPackage obj = (NDataGuildLevelPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildLevelPackage");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        // Takes a level id and pushes the bool result.
        bool o = obj.IsLevelRemainCount(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetLevelLeftCount(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataGuildLevelPackage obj = (NDataGuildLevelPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildLevelPackage");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        // The count of attempts left is returned as a plain int for the given level.
        int o = obj.GetLevelLeftCount(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetLevelMaxCount(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataGuildLevelPackage obj = (NDataGuildLevelPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildLevelPackage");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        // Mirrors GetLevelLeftCount but returns the level's maximum count.
        int o = obj.GetLevelMaxCount(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetRecommendFightNumber(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataGuildLevelPackage obj = (NDataGuildLevelPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildLevelPackage");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        int o = obj.GetRecommendFightNumber(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetLevelCompletePercent(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataGuildLevelPackage obj = (NDataGuildLevelPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildLevelPackage");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        // The percentage comes back as an int, so Lua sees a whole number.
        int o = obj.GetLevelCompletePercent(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetBossBloodPercent(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataGuildLevelPackage obj = (NDataGuildLevelPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildLevelPackage");
        // The percent argument is truncated like every other numeric argument, so 50.9 is passed
        // as 50.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        obj.SetBossBloodPercent(arg0);
        // A setter with no return value, so nothing is pushed.
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsBossDeath(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataGuildLevelPackage obj = (NDataGuildLevelPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildLevelPackage");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        bool o = obj.IsBossDeath(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsShowPoint(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        NDataGuildLevelPackage obj = (NDataGuildLevelPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildLevelPackage");
        // A zero-argument query that pushes a bool.
        bool o = obj.IsShowPoint();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetGuildRankAwards(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataGuildLevelPackage obj = (NDataGuildLevelPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildLevelPackage");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        // The awards list is pushed as one ArrayList object with PushObject.
        ArrayList o = obj.GetGuildRankAwards(arg0);
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int BuyLevelRMB(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        NDataGuildLevelPackage obj = (NDataGuildLevelPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildLevelPackage");
        // Takes no arguments and pushes an int result.
        int o = obj.BuyLevelRMB();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int BuyLevelIsMax(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        NDataGuildLevelPackage obj = (NDataGuildLevelPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildLevelPackage");
        bool o = obj.BuyLevelIsMax();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsPublishedToday(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        NDataGuildLevelPackage obj = (NDataGuildLevelPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildLevelPackage");
        // A zero-argument query that pushes a bool.
        bool o = obj.IsPublishedToday();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int RequestGuildLevel(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataGuildLevelPackage obj = (NDataGuildLevelPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildLevelPackage");
        // The Lua function in slot 2 is handed to the package method; the wrapper itself pushes
        // nothing and returns at once, so any result reaches Lua only through what the package
        // does with that function.
        LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 2);
        obj.RequestGuildLevel(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int RequestPublish(IntPtr L)
    {
        // Three slots are required in a fixed order: the object, a number, then a function, as in
        // obj:RequestPublish(level, fn); swapping the last two makes the reads of slots 2 and 3
        // get the wrong kinds of value.
        LuaScriptMgr.CheckArgsCount(L, 3);
        NDataGuildLevelPackage obj = (NDataGuildLevelPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildLevelPackage");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 3);
        obj.RequestPublish(arg0, arg1);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int RequestBuyLevelCount(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataGuildLevelPackage obj = (NDataGuildLevelPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildLevelPackage");
        // Same shape as RequestGuildLevel: the only argument is the Lua function passed on to the
        // package, and no values are returned.
        LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 2);
        obj.RequestBuyLevelCount(arg0);
        return 0;
    }
}
