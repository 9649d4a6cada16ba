/*
 * Exposes the game-side NDataAPVPPackage object to Lua scripts by binding its methods and fields
 * to static callbacks that the Lua runtime invokes through LuaScriptMgr. Register has to run
 * against a Lua state before scripts can see the "NDataAPVPPackage" library. It hands the runtime
 * two tables, one pairing each script-visible method name with a callback and one pairing each
 * field name with a getter and a setter. Every callback finds the package instance at stack slot 1
 * and reads any further arguments from slot 2 upward, converting each to the .NET type the target
 * member expects. It then forwards the call to the instance, pushes any result back onto the Lua
 * stack, and returns how many values it pushed. The only state kept here is the cached Type in
 * classType; all data lives in the NDataAPVPPackage instances that Lua holds.
 */
using System;
using System.Collections.Generic;
using com.norbelio.common.proto.client;
using LuaInterface;

/// <summary>
/// Holds nothing per instance: every member is static and takes the raw Lua state pointer L, so one
/// set of callbacks serves every NDataAPVPPackage object a script touches.
/// </summary>
public class NDataAPVPPackageWrap
{
    /// <summary>
    /// Cached once per process so that GetClassType can push the Type object without running typeof
    /// on each call.
    /// </summary>
    private static Type classType = typeof (NDataAPVPPackage);

    /// <summary>
    /// Builds the method and field tables and registers them under the global name
    /// "NDataAPVPPackage". A method or field left out of these arrays is unreachable from Lua even
    /// if its callback exists below.
    /// </summary>
    public static void Register(IntPtr L)
    {
        // The string on each entry is the name Lua code calls, and it must match what scripts use
        // exactly. "New" is routed to _CreateNDataAPVPPackage, which is the only way a script can
        // construct an instance.
        var methods = new[]
        {
            new LuaMethod("InitData", InitData),
            new LuaMethod("APVPIsStart", APVPIsStart),
            new LuaMethod("LeftTimer", LeftTimer),
            new LuaMethod("WaitTimerIsOver", WaitTimerIsOver),
            new LuaMethod("GetNextHourTime", GetNextHourTime),
            new LuaMethod("SubLeftTime", SubLeftTime),
            new LuaMethod("IntiAPvpCompetitor", IntiAPvpCompetitor),
            new LuaMethod("InitSyncRankingAwards", InitSyncRankingAwards),
            new LuaMethod("InitRewardsList", InitRewardsList),
            new LuaMethod("ClearRewardsList", ClearRewardsList),
            new LuaMethod("GetCompetitorTeam", GetCompetitorTeam),
            new LuaMethod("GetAPVPCompetitors", GetAPVPCompetitors),
            new LuaMethod("GetAPVPCompetitorRank", GetAPVPCompetitorRank),
            new LuaMethod("GetCumulativeRewardList", GetCumulativeRewardList),
            new LuaMethod("GetPlayerTeam", GetPlayerTeam),
            new LuaMethod("UpdatePlayerTeam", UpdatePlayerTeam),
            new LuaMethod("GetPlayerStance", GetPlayerStance),
            new LuaMethod("ExchangePlayerStance", ExchangePlayerStance),
            new LuaMethod("UpdatePlayerStance", UpdatePlayerStance),
            new LuaMethod("GetDefendPlayerTeam", GetDefendPlayerTeam),
            new LuaMethod("GetDefendPlayerTeamIds", GetDefendPlayerTeamIds),
            new LuaMethod("UpdateDefendPlayerTeam", UpdateDefendPlayerTeam),
            new LuaMethod("GetAttackPlayerTeam", GetAttackPlayerTeam),
            new LuaMethod("UpdateAttackPlayerTeam", UpdateAttackPlayerTeam),
            new LuaMethod("GetAttackPlayerTeamIds", GetAttackPlayerTeamIds),
            new LuaMethod("GetCompetitorActorTeamByUserId", GetCompetitorActorTeamByUserId),
            new LuaMethod("GetAPvpHistoryList", GetAPvpHistoryList),
            new LuaMethod("ClearData", ClearData),
            new LuaMethod("GetAPvpAwardStateById", GetAPvpAwardStateById),
            new LuaMethod("SetAllMoney", SetAllMoney),
            new LuaMethod("GetAPvpAwardBtnPoint", GetAPvpAwardBtnPoint),
            new LuaMethod("New", _CreateNDataAPVPPackage),
            new LuaMethod("GetClassType", GetClassType)
        };
        // There are 14 entries, and each one supplies both a getter and a setter, so every listed
        // field is readable and writable from Lua. A field with no entry here cannot be accessed
        // from scripts at all.
        var fields = new[]
        {
            new LuaField("SyncAPvpAwardsId", get_SyncAPvpAwardsId, set_SyncAPvpAwardsId),
            new LuaField("APvpHistoryList", get_APvpHistoryList, set_APvpHistoryList),
            new LuaField("CurRank", get_CurRank, set_CurRank),
            new LuaField("APVPMaxRank", get_APVPMaxRank, set_APVPMaxRank),
            new LuaField("IsAttackedAPVP", get_IsAttackedAPVP, set_IsAttackedAPVP),
            new LuaField("SyncTimer", get_SyncTimer, set_SyncTimer),
            new LuaField("SelectUserId", get_SelectUserId, set_SelectUserId),
            new LuaField("TodayBuyCount", get_TodayBuyCount, set_TodayBuyCount),
            new LuaField("TodayCompetitionedNum", get_TodayCompetitionedNum, set_TodayCompetitionedNum),
            new LuaField("FreshCount", get_FreshCount, set_FreshCount),
            new LuaField("AddGlod", get_AddGlod, set_AddGlod),
            new LuaField("AddRmb", get_AddRmb, set_AddRmb),
            new LuaField("AddCurrency", get_AddCurrency, set_AddCurrency),
            new LuaField("ViewIndex", get_ViewIndex, set_ViewIndex)
        };
        // The final argument, typeof(object), is handed to the runtime as the registered base type
        // of the library.
        LuaScriptMgr.RegisterLib(L, "NDataAPVPPackage", typeof (NDataAPVPPackage), methods, fields, typeof (object));
    }

    /// <summary>
    /// The attribute marks the static method as a LuaCSFunction that native Lua code can call back
    /// into, which ahead-of-time compiled platforms require for reverse callbacks.
    /// </summary>
    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int _CreateNDataAPVPPackage(IntPtr L)
    {
        // lua_gettop gives the number of values on the stack, which for a freshly called function
        // equals the number of arguments passed.
        int count = LuaDLL.lua_gettop(L);

        // Only the argument-free form constructs an object. For example, NDataAPVPPackage.New()
        // gives a count of 0 and succeeds, while New(5) gives a count of 1 and falls through to
        // the error.
        if (count == 0)
        {
            var obj = new NDataAPVPPackage();
            // Returning 1 tells Lua that exactly one value, the new object just pushed, is the
            // call's result.
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }

        // Raises a Lua error naming the method, so the script sees a failure rather than a nil
        // result.
        LuaDLL.luaL_error(L, "invalid arguments to method: NDataAPVPPackage.New");
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int GetClassType(IntPtr L)
    {
        // Lets Lua code obtain the System.Type of the wrapped class, for example to pass to other
        // bridged APIs that expect a type.
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int get_SyncAPvpAwardsId(IntPtr L)
    {
        // Slot 1 holds whatever the field access was made on. If it is a non-null object of some
        // other .NET type, the cast below throws InvalidCastException rather than taking the null
        // branch.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        var obj = (NDataAPVPPackage) o;

        // A null here means slot 1 did not resolve to a package instance. The branch only picks
        // which Lua error message to raise.
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            // When slot 1 is a plain Lua table, the script indexed a table that lacks this member,
            // so the message names an unknown member. Any other type, such as nil, gets the
            // nil-index message.
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name SyncAPvpAwardsId");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index SyncAPvpAwardsId on a nil value");
            }
        }
        // The dictionary is a reference type, so it goes through PushObject, which hands Lua an
        // object handle rather than a primitive value.
        LuaScriptMgr.PushObject(L, obj.SyncAPvpAwardsId);
        return 1;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int get_APvpHistoryList(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        var obj = (NDataAPVPPackage) o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name APvpHistoryList");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index APvpHistoryList on a nil value");
            }
        }
        // Pushed with PushObject for the same reason as the dictionary: it is an object, not a Lua
        // primitive.
        LuaScriptMgr.PushObject(L, obj.APvpHistoryList);
        return 1;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int get_CurRank(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        var obj = (NDataAPVPPackage) o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name CurRank");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index CurRank on a nil value");
            }
        }
        // Value-typed fields go through the Push overloads, so scripts receive a plain Lua number
        // rather than a wrapped object.
        LuaScriptMgr.Push(L, obj.CurRank);
        return 1;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int get_APVPMaxRank(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        var obj = (NDataAPVPPackage) o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name APVPMaxRank");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index APVPMaxRank on a nil value");
            }
        }
        LuaScriptMgr.Push(L, obj.APVPMaxRank);
        return 1;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int get_IsAttackedAPVP(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        var obj = (NDataAPVPPackage) o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name IsAttackedAPVP");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index IsAttackedAPVP on a nil value");
            }
        }
        // This bool field arrives in Lua as a native boolean, usable directly in Lua conditionals.
        LuaScriptMgr.Push(L, obj.IsAttackedAPVP);
        return 1;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int get_SyncTimer(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        var obj = (NDataAPVPPackage) o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name SyncTimer");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index SyncTimer on a nil value");
            }
        }
        LuaScriptMgr.Push(L, obj.SyncTimer);
        return 1;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int get_SelectUserId(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        var obj = (NDataAPVPPackage) o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name SelectUserId");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index SelectUserId on a nil value");
            }
        }
        // SelectUserId is a long, so Push chooses the long overload here, unlike the int overloads
        // used for the neighbouring fields.
        LuaScriptMgr.Push(L, obj.SelectUserId);
        return 1;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int get_TodayBuyCount(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        var obj = (NDataAPVPPackage) o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name TodayBuyCount");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index TodayBuyCount on a nil value");
            }
        }
        LuaScriptMgr.Push(L, obj.TodayBuyCount);
        return 1;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int get_TodayCompetitionedNum(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        var obj = (NDataAPVPPackage) o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name TodayCompetitionedNum");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index TodayCompetitionedNum on a nil value");
            }
        }
        LuaScriptMgr.Push(L, obj.TodayCompetitionedNum);
        return 1;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int get_FreshCount(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        var obj = (NDataAPVPPackage) o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name FreshCount");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index FreshCount on a nil value");
            }
        }
        LuaScriptMgr.Push(L, obj.FreshCount);
        return 1;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int get_AddGlod(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        var obj = (NDataAPVPPackage) o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name AddGlod");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index AddGlod on a nil value");
            }
        }
        // The field name AddGlod is used as it stands. The script-side name registered in Register
        // is identical, so the two must be renamed together.
        LuaScriptMgr.Push(L, obj.AddGlod);
        return 1;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int get_AddRmb(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        var obj = (NDataAPVPPackage) o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name AddRmb");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index AddRmb on a nil value");
            }
        }
        LuaScriptMgr.Push(L, obj.AddRmb);
        return 1;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int get_AddCurrency(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        var obj = (NDataAPVPPackage) o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name AddCurrency");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index AddCurrency on a nil value");
            }
        }
        LuaScriptMgr.Push(L, obj.AddCurrency);
        return 1;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int get_ViewIndex(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        var obj = (NDataAPVPPackage) o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name ViewIndex");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index ViewIndex on a nil value");
            }
        }
        // This is the last getter. Like the others, it pushes exactly one value and returns 1.
        LuaScriptMgr.Push(L, obj.ViewIndex);
        return 1;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int set_SyncAPvpAwardsId(IntPtr L)
    {
        // Setters resolve the target exactly as the getters do: the instance comes from slot 1,
        // and the same two error messages apply when it is missing.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        var obj = (NDataAPVPPackage) o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name SyncAPvpAwardsId");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index SyncAPvpAwardsId on a nil value");
            }
        }
        // The new value is read from slot 3, and slot 2 is left unread. GetNetObject is asked for
        // a Dictionary<int, int>, so a script must assign a value of that .NET type for the cast
        // to succeed.
        obj.SyncAPvpAwardsId = (Dictionary<int, int>) LuaScriptMgr.GetNetObject(L, 3, typeof (Dictionary<int, int>));
        // A setter returns 0 because it leaves no result on the Lua stack.
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int set_APvpHistoryList(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        var obj = (NDataAPVPPackage) o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name APvpHistoryList");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index APvpHistoryList on a nil value");
            }
        }
        // As with the dictionary setter, the value must be a List<APvpHistory> object supplied
        // from the .NET side. A plain Lua table is not converted into one here.
        obj.APvpHistoryList = (List<APvpHistory>) LuaScriptMgr.GetNetObject(L, 3, typeof (List<APvpHistory>));
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int set_CurRank(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        var obj = (NDataAPVPPackage) o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name CurRank");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index CurRank on a nil value");
            }
        }
        // Lua numbers are cast to int, so any fractional part is dropped toward zero. For example,
        // 12.9 stores 12 and -3.5 stores -3.
        obj.CurRank = (int) LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int set_APVPMaxRank(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        var obj = (NDataAPVPPackage) o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name APVPMaxRank");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index APVPMaxRank on a nil value");
            }
        }
        obj.APVPMaxRank = (int) LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int set_IsAttackedAPVP(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        var obj = (NDataAPVPPackage) o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name IsAttackedAPVP");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index IsAttackedAPVP on a nil value");
            }
        }
        // GetBoolean reads slot 3 as a Lua boolean for this bool field, instead of going through
        // the numeric path.
        obj.IsAttackedAPVP = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int set_SyncTimer(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        var obj = (NDataAPVPPackage) o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name SyncTimer");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index SyncTimer on a nil value");
            }
        }
        // Same truncating int cast as CurRank, so a script writing 59.99 leaves 59 in SyncTimer.
        obj.SyncTimer = (int) LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int set_SelectUserId(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        var obj = (NDataAPVPPackage) o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name SelectUserId");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index SelectUserId on a nil value");
            }
        }
        // The value is cast to long rather than int, matching the field's type. It still passes
        // through a Lua number first, so its precision is bounded by that number representation.
        obj.SelectUserId = (long) LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int set_TodayBuyCount(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        var obj = (NDataAPVPPackage) o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name TodayBuyCount");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index TodayBuyCount on a nil value");
            }
        }
        // Each remaining counter and index setter follows the CurRank pattern: it reads slot 3,
        // truncates the value to int, and stores it on the instance.
        obj.TodayBuyCount = (int) LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int set_TodayCompetitionedNum(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        var obj = (NDataAPVPPackage) o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name TodayCompetitionedNum");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index TodayCompetitionedNum on a nil value");
            }
        }
        obj.TodayCompetitionedNum = (int) LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int set_FreshCount(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        var obj = (NDataAPVPPackage) o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name FreshCount");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index FreshCount on a nil value");
            }
        }
        obj.FreshCount = (int) LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int set_AddGlod(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        var obj = (NDataAPVPPackage) o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name AddGlod");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index AddGlod on a nil value");
            }
        }
        // Writes the AddGlod field named in Register. The truncation to int applies here as well.
        obj.AddGlod = (int) LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int set_AddRmb(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        var obj = (NDataAPVPPackage) o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name AddRmb");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index AddRmb on a nil value");
            }
        }
        obj.AddRmb = (int) LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int set_AddCurrency(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        var obj = (NDataAPVPPackage) o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name AddCurrency");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index AddCurrency on a nil value");
            }
        }
        obj.AddCurrency = (int) LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int set_ViewIndex(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        var obj = (NDataAPVPPackage) o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name ViewIndex");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index ViewIndex on a nil value");
            }
        }
        // This is the last setter. ViewIndex receives the same int truncation as the other numeric
        // fields.
        obj.ViewIndex = (int) LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int InitData(IntPtr L)
    {
        // The expected count includes the instance itself. A script calling pkg:InitData(resp)
        // with colon syntax puts pkg at slot 1 and resp at slot 2, giving the required 2.
        LuaScriptMgr.CheckArgsCount(L, 2);
        // GetNetObjectSelf fetches the receiver from slot 1. The class name string is passed so
        // that errors can refer to NDataAPVPPackage.
        var obj = (NDataAPVPPackage) LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataAPVPPackage");
        // The response object must already be an OpenAPVPPageResponse created on the .NET side,
        // since the cast expects exactly that type.
        var arg0 = (OpenAPVPPageResponse) LuaScriptMgr.GetNetObject(L, 2, typeof (OpenAPVPPageResponse));
        // The call returns nothing, so the callback pushes nothing and returns 0.
        obj.InitData(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int APVPIsStart(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        var obj = (NDataAPVPPackage) LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataAPVPPackage");
        // The result is pushed as a Lua boolean, and the callback returns 1 so the script receives
        // it.
        bool o = obj.APVPIsStart();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int LeftTimer(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        var obj = (NDataAPVPPackage) LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataAPVPPackage");
        // A count of 1 means only the receiver may be passed, so pkg:LeftTimer() is valid but
        // pkg:LeftTimer(0) fails the argument check.
        int o = obj.LeftTimer();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int WaitTimerIsOver(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        var obj = (NDataAPVPPackage) LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataAPVPPackage");
        bool o = obj.WaitTimerIsOver();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int GetNextHourTime(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        var obj = (NDataAPVPPackage) LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataAPVPPackage");
        // Like LeftTimer, this takes no arguments beyond the receiver and returns one int, which
        // arrives in Lua as a number.
        int o = obj.GetNextHourTime();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int SubLeftTime(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        var obj = (NDataAPVPPackage) LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataAPVPPackage");
        // SubLeftTime also returns an int, which is pushed back to Lua. Whatever it changes on the
        // instance happens inside NDataAPVPPackage itself.
        int o = obj.SubLeftTime();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int IntiAPvpCompetitor(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        var obj = (NDataAPVPPackage) LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataAPVPPackage");
        // The list is cast to IList<APVPCompetitor>, so the caller must pass a .NET collection of
        // that element type. The method name is used here exactly as the instance method spells
        // it.
        var arg0 = (IList<APVPCompetitor>) LuaScriptMgr.GetNetObject(L, 2, typeof (IList<APVPCompetitor>));
        obj.IntiAPvpCompetitor(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int InitSyncRankingAwards(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        var obj = (NDataAPVPPackage) LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataAPVPPackage");
        // The value is expected as an IList<int> object and is passed to the instance unchanged.
        var arg0 = (IList<int>) LuaScriptMgr.GetNetObject(L, 2, typeof (IList<int>));
        obj.InitSyncRankingAwards(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int InitRewardsList(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        var obj = (NDataAPVPPackage) LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataAPVPPackage");
        // This takes an IList<CommonItem>. Any list implementing that interface satisfies the
        // cast.
        var arg0 = (IList<CommonItem>) LuaScriptMgr.GetNetObject(L, 2, typeof (IList<CommonItem>));
        obj.InitRewardsList(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int ClearRewardsList(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        var obj = (NDataAPVPPackage) LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataAPVPPackage");
        // A clear operation that takes only the receiver and returns no values to Lua.
        obj.ClearRewardsList();
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int GetCompetitorTeam(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        var obj = (NDataAPVPPackage) LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataAPVPPackage");
        // The first argument is read as a long and the second as an int, so the order in which the
        // script passes them matters. For example, pkg:GetCompetitorTeam(id, 2) uses slot 2 as the
        // long and slot 3 as the int.
        var arg0 = (long) LuaScriptMgr.GetNumber(L, 2);
        var arg1 = (int) LuaScriptMgr.GetNumber(L, 3);
        // The ArrayList result is pushed with PushObject, so Lua gets a .NET collection object
        // rather than a Lua table.
        System.Collections.ArrayList o = obj.GetCompetitorTeam(arg0, arg1);
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int GetAPVPCompetitors(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        var obj = (NDataAPVPPackage) LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataAPVPPackage");
        // Takes only the receiver. The returned ArrayList reaches Lua as a .NET object.
        System.Collections.ArrayList o = obj.GetAPVPCompetitors();
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int GetAPVPCompetitorRank(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        var obj = (NDataAPVPPackage) LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataAPVPPackage");
        var arg0 = (long) LuaScriptMgr.GetNumber(L, 2);
        // Returns the competitor's rank as an int number for the long id passed in slot 2.
        int o = obj.GetAPVPCompetitorRank(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int GetCumulativeRewardList(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        var obj = (NDataAPVPPackage) LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataAPVPPackage");
        // Takes no arguments beyond the receiver, and the returned ArrayList is pushed as an
        // object.
        System.Collections.ArrayList o = obj.GetCumulativeRewardList();
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int GetPlayerTeam(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        var obj = (NDataAPVPPackage) LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataAPVPPackage");
        var arg0 = (int) LuaScriptMgr.GetNumber(L, 2);
        var arg1 = (int) LuaScriptMgr.GetNumber(L, 3);
        // Both inputs are truncated to int before the call. The string result is pushed as a Lua
        // string.
        string o = obj.GetPlayerTeam(arg0, arg1);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int UpdatePlayerTeam(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 4);
        var obj = (NDataAPVPPackage) LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataAPVPPackage");
        var arg0 = (int) LuaScriptMgr.GetNumber(L, 2);
        var arg1 = (int) LuaScriptMgr.GetNumber(L, 3);
        // The third argument is read from slot 4 as a Lua string, after the two ints in slots 2
        // and 3, which accounts for the count of 4.
        string arg2 = LuaScriptMgr.GetLuaString(L, 4);
        obj.UpdatePlayerTeam(arg0, arg1, arg2);
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int GetPlayerStance(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        var obj = (NDataAPVPPackage) LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataAPVPPackage");
        var arg0 = (int) LuaScriptMgr.GetNumber(L, 2);
        var arg1 = (int) LuaScriptMgr.GetNumber(L, 3);
        string o = obj.GetPlayerStance(arg0, arg1);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int ExchangePlayerStance(IntPtr L)
    {
        // The method takes three int arguments, so a call like pkg:ExchangePlayerStance(a, b, c)
        // fills slots 2 to 4. Any fractional values are truncated before the call.
        LuaScriptMgr.CheckArgsCount(L, 4);
        var obj = (NDataAPVPPackage) LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataAPVPPackage");
        var arg0 = (int) LuaScriptMgr.GetNumber(L, 2);
        var arg1 = (int) LuaScriptMgr.GetNumber(L, 3);
        var arg2 = (int) LuaScriptMgr.GetNumber(L, 4);
        obj.ExchangePlayerStance(arg0, arg1, arg2);
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int UpdatePlayerStance(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 4);
        var obj = (NDataAPVPPackage) LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataAPVPPackage");
        var arg0 = (int) LuaScriptMgr.GetNumber(L, 2);
        var arg1 = (int) LuaScriptMgr.GetNumber(L, 3);
        // As in UpdatePlayerTeam, the string value sits in slot 4, behind two int arguments.
        string arg2 = LuaScriptMgr.GetLuaString(L, 4);
        obj.UpdatePlayerStance(arg0, arg1, arg2);
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int GetDefendPlayerTeam(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        var obj = (NDataAPVPPackage) LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataAPVPPackage");
        var arg0 = (int) LuaScriptMgr.GetNumber(L, 2);
        // Takes a single int, truncated from the Lua number, and pushes the returned string.
        string o = obj.GetDefendPlayerTeam(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int GetDefendPlayerTeamIds(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        var obj = (NDataAPVPPackage) LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataAPVPPackage");
        var arg0 = (int) LuaScriptMgr.GetNumber(L, 2);
        // This is the id-list counterpart of GetDefendPlayerTeam: the same single int input, but
        // the result is an ArrayList pushed as an object.
        System.Collections.ArrayList o = obj.GetDefendPlayerTeamIds(arg0);
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int UpdateDefendPlayerTeam(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        var obj = (NDataAPVPPackage) LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataAPVPPackage");
        var arg0 = (int) LuaScriptMgr.GetNumber(L, 2);
        // The string comes from slot 3, directly after the single int in slot 2.
        string arg1 = LuaScriptMgr.GetLuaString(L, 3);
        obj.UpdateDefendPlayerTeam(arg0, arg1);
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int GetAttackPlayerTeam(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        var obj = (NDataAPVPPackage) LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataAPVPPackage");
        var arg0 = (int) LuaScriptMgr.GetNumber(L, 2);
        // This mirrors GetDefendPlayerTeam for the attack side: one int in, one string out.
        string o = obj.GetAttackPlayerTeam(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int UpdateAttackPlayerTeam(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        var obj = (NDataAPVPPackage) LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataAPVPPackage");
        var arg0 = (int) LuaScriptMgr.GetNumber(L, 2);
        // This mirrors UpdateDefendPlayerTeam: an int in slot 2 and a string in slot 3, with
        // nothing returned.
        string arg1 = LuaScriptMgr.GetLuaString(L, 3);
        obj.UpdateAttackPlayerTeam(arg0, arg1);
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int GetAttackPlayerTeamIds(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        var obj = (NDataAPVPPackage) LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataAPVPPackage");
        var arg0 = (int) LuaScriptMgr.GetNumber(L, 2);
        // This mirrors GetDefendPlayerTeamIds: one int in, and an ArrayList pushed as an object.
        System.Collections.ArrayList o = obj.GetAttackPlayerTeamIds(arg0);
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int GetCompetitorActorTeamByUserId(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        var obj = (NDataAPVPPackage) LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataAPVPPackage");
        // The user id is read as a long from slot 2, and slot 3 is truncated to an int, the same
        // layout that GetCompetitorTeam uses.
        var arg0 = (long) LuaScriptMgr.GetNumber(L, 2);
        var arg1 = (int) LuaScriptMgr.GetNumber(L, 3);
        System.Collections.ArrayList o = obj.GetCompetitorActorTeamByUserId(arg0, arg1);
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int GetAPvpHistoryList(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        var obj = (NDataAPVPPackage) LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataAPVPPackage");
        // Takes only the receiver and returns the history as an ArrayList object, unlike the
        // APvpHistoryList field getter, which pushes the List<APvpHistory> itself.
        System.Collections.ArrayList o = obj.GetAPvpHistoryList();
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int ClearData(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        var obj = (NDataAPVPPackage) LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataAPVPPackage");
        // A reset call that takes no arguments and returns no values to Lua.
        obj.ClearData();
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int GetAPvpAwardStateById(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        var obj = (NDataAPVPPackage) LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataAPVPPackage");
        var arg0 = (int) LuaScriptMgr.GetNumber(L, 2);
        var arg1 = (int) LuaScriptMgr.GetNumber(L, 3);
        // Two ints are truncated from slots 2 and 3, and the int state that comes back is pushed
        // as a number.
        int o = obj.GetAPvpAwardStateById(arg0, arg1);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int SetAllMoney(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        var obj = (NDataAPVPPackage) LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataAPVPPackage");
        var arg0 = (int) LuaScriptMgr.GetNumber(L, 2);
        // A single int from slot 2 is passed in, and nothing is pushed back.
        obj.SetAllMoney(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof (LuaCSFunction))]
    private static int GetAPvpAwardBtnPoint(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        var obj = (NDataAPVPPackage) LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataAPVPPackage");
        // The bool result is pushed as a native Lua boolean, and the callback returns 1.
        bool o = obj.GetAPvpAwardBtnPoint();
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
