/*
 * Exposes NDataGuildFightPackage to Lua scripts by registering two tables with LuaScriptMgr: one
 * of method callbacks and one of property accessors. Register must run against a Lua state before
 * any script can call New or read the fields, and it passes NDataPackage as the base type. Field
 * getters and setters find the instance at stack slot 1 through GetInstance. Method wrappers first
 * check the argument count and then pull self with GetNetObjectSelf. Each callback returns how
 * many values it pushed onto the Lua stack: one for getters, queries and New, zero for setters and
 * void calls.
 */
using System;
using LuaInterface;

public class NDataGuildFightPackageWrap
{
    /// <summary>
    /// Cached once per type load and handed back unchanged by GetClassType.
    /// </summary>
    private static Type classType = typeof(NDataGuildFightPackage);

    public static void Register(IntPtr L)
    {
        // The strings are the names Lua code calls, so renaming one breaks scripts without any
        // compile error; "New" maps to the constructor wrapper rather than to a member of the
        // package.
        LuaMethod[] methods = new LuaMethod[]
        {
            new LuaMethod("OnGuildScoreChange", new LuaCSFunction(OnGuildScoreChange)),
            new LuaMethod("OnGuildScoreAdd", new LuaCSFunction(OnGuildScoreAdd)),
            new LuaMethod("OnReEnterApplication", new LuaCSFunction(OnReEnterApplication)),
            new LuaMethod("SetData", new LuaCSFunction(SetData)),
            new LuaMethod("isFirstEnterGuildBattle", new LuaCSFunction(isFirstEnterGuildBattle)),
            new LuaMethod("GetGuildName", new LuaCSFunction(GetGuildName)),
            new LuaMethod("RequestGuildBattleEnd", new LuaCSFunction(RequestGuildBattleEnd)),
            new LuaMethod("New", new LuaCSFunction(_CreateNDataGuildFightPackage)),
            new LuaMethod("GetClassType", new LuaCSFunction(GetClassType)),
        };

        // A null second callback means no setter is registered, so Lua cannot assign that field
        // through this wrapper. Only the eight name, icon, border and level-string fields, for
        // both self and enemy, are writable.
        LuaField[] fields = new LuaField[]
        {
            new LuaField("SelfZoneId", new LuaCSFunction(get_SelfZoneId), null),
            new LuaField("SelfGuildId", new LuaCSFunction(get_SelfGuildId), null),
            new LuaField("SelfGuildName", new LuaCSFunction(get_SelfGuildName), new LuaCSFunction(set_SelfGuildName)),
            new LuaField("SelfGuildIcon", new LuaCSFunction(get_SelfGuildIcon), new LuaCSFunction(set_SelfGuildIcon)),
            new LuaField("SelfGuildBorder", new LuaCSFunction(get_SelfGuildBorder), new LuaCSFunction(set_SelfGuildBorder)),
            new LuaField("SelfGuildLvString", new LuaCSFunction(get_SelfGuildLvString), new LuaCSFunction(set_SelfGuildLvString)),
            new LuaField("SelfScore", new LuaCSFunction(get_SelfScore), null),
            new LuaField("SelfGradesPoints", new LuaCSFunction(get_SelfGradesPoints), null),
            new LuaField("EnemyZoneId", new LuaCSFunction(get_EnemyZoneId), null),
            new LuaField("LastEventIdWhenEnter", new LuaCSFunction(get_LastEventIdWhenEnter), null),
            new LuaField("EnemyGuildId", new LuaCSFunction(get_EnemyGuildId), null),
            new LuaField("EnemyGuildName", new LuaCSFunction(get_EnemyGuildName), new LuaCSFunction(set_EnemyGuildName)),
            new LuaField("EnemyGuildIcon", new LuaCSFunction(get_EnemyGuildIcon), new LuaCSFunction(set_EnemyGuildIcon)),
            new LuaField("EnemyGuildBorder", new LuaCSFunction(get_EnemyGuildBorder), new LuaCSFunction(set_EnemyGuildBorder)),
            new LuaField("EnemyGuildLvString", new LuaCSFunction(get_EnemyGuildLvString), new LuaCSFunction(set_EnemyGuildLvString)),
            new LuaField("EndTimeStemp", new LuaCSFunction(get_EndTimeStemp), null),
            new LuaField("EnemyGradesPoints", new LuaCSFunction(get_EnemyGradesPoints), null),
            new LuaField("EnemyGuildScore", new LuaCSFunction(get_EnemyGuildScore), null),
            new LuaField("MapId", new LuaCSFunction(get_MapId), null),
            new LuaField("WinScore", new LuaCSFunction(get_WinScore), null),
        };

        // Publishes everything under the global name NDataGuildFightPackage, with NDataPackage
        // given as the base type.
        LuaScriptMgr.RegisterLib(L, "NDataGuildFightPackage", typeof(NDataGuildFightPackage), methods, fields, typeof(NDataPackage));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int _CreateNDataGuildFightPackage(IntPtr L)
    {
        // lua_gettop counts the values on the stack, which here are exactly the arguments passed
        // to New.
        int argCount = LuaDLL.lua_gettop(L);

        // Only the argument-free form is accepted; New(x) or any longer call falls through to the
        // error below.
        if (argCount == 0)
        {
            NDataGuildFightPackage package = new NDataGuildFightPackage();
            LuaScriptMgr.PushObject(L, package);
            return 1;
        }

        // luaL_error raises a Lua error in the calling script. The return 0 after it exists
        // because C# requires a return value on this path.
        LuaDLL.luaL_error(L, "invalid arguments to method: NDataGuildFightPackage.New");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetClassType(IntPtr L)
    {
        // Pushes the System.Type itself, so Lua can hand it to APIs that expect a CLR type.
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    // Fetches the instance at stack slot 1 and raises a Lua error when it is missing
    private static NDataGuildFightPackage GetInstance(IntPtr L, string memberName)
    {
        // Accessor calls put the target object in slot 1. If that slot holds some other CLR
        // object, the explicit cast throws InvalidCastException before the null check is reached.
        object target = LuaScriptMgr.GetLuaObject(L, 1);
        NDataGuildFightPackage package = (NDataGuildFightPackage)target;

        if (package == null)
        {
            // The Lua type of slot 1 picks the wording of the error message.
            LuaTypes luaType = LuaDLL.lua_type(L, 1);

            // A table in slot 1 means the member was looked up on a plain Lua table rather than on
            // a wrapped instance. Anything else, such as nil, gets the nil-index message; for
            // example, reading p.MapId while p is nil reports "attempt to index MapId on a nil
            // value".
            if (luaType == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name " + memberName);
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index " + memberName + " on a nil value");
            }
        }

        // Callers dereference this result without a check of their own, so the luaL_error above is
        // what stops a null from reaching them.
        return package;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_SelfZoneId(IntPtr L)
    {
        // Every getter follows this pattern: resolve the instance, push one value with the Push
        // overload chosen by the property's static type, and return 1.
        NDataGuildFightPackage package = GetInstance(L, "SelfZoneId");
        // Read-only from Lua; only the C# side can change it.
        LuaScriptMgr.Push(L, package.SelfZoneId);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_SelfGuildId(IntPtr L)
    {
        NDataGuildFightPackage package = GetInstance(L, "SelfGuildId");
        LuaScriptMgr.Push(L, package.SelfGuildId);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_SelfGuildName(IntPtr L)
    {
        NDataGuildFightPackage package = GetInstance(L, "SelfGuildName");
        LuaScriptMgr.Push(L, package.SelfGuildName);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_SelfGuildIcon(IntPtr L)
    {
        NDataGuildFightPackage package = GetInstance(L, "SelfGuildIcon");
        LuaScriptMgr.Push(L, package.SelfGuildIcon);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_SelfGuildBorder(IntPtr L)
    {
        NDataGuildFightPackage package = GetInstance(L, "SelfGuildBorder");
        LuaScriptMgr.Push(L, package.SelfGuildBorder);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_SelfGuildLvString(IntPtr L)
    {
        NDataGuildFightPackage package = GetInstance(L, "SelfGuildLvString");
        LuaScriptMgr.Push(L, package.SelfGuildLvString);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_SelfScore(IntPtr L)
    {
        NDataGuildFightPackage package = GetInstance(L, "SelfScore");
        // Like the other score fields, this value is only read here; Lua changes scores through
        // the OnGuildScoreChange and OnGuildScoreAdd wrappers.
        LuaScriptMgr.Push(L, package.SelfScore);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_SelfGradesPoints(IntPtr L)
    {
        NDataGuildFightPackage package = GetInstance(L, "SelfGradesPoints");
        LuaScriptMgr.Push(L, package.SelfGradesPoints);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_EnemyZoneId(IntPtr L)
    {
        NDataGuildFightPackage package = GetInstance(L, "EnemyZoneId");
        LuaScriptMgr.Push(L, package.EnemyZoneId);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_LastEventIdWhenEnter(IntPtr L)
    {
        NDataGuildFightPackage package = GetInstance(L, "LastEventIdWhenEnter");
        LuaScriptMgr.Push(L, package.LastEventIdWhenEnter);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_EnemyGuildId(IntPtr L)
    {
        NDataGuildFightPackage package = GetInstance(L, "EnemyGuildId");
        LuaScriptMgr.Push(L, package.EnemyGuildId);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_EnemyGuildName(IntPtr L)
    {
        NDataGuildFightPackage package = GetInstance(L, "EnemyGuildName");
        LuaScriptMgr.Push(L, package.EnemyGuildName);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_EnemyGuildIcon(IntPtr L)
    {
        NDataGuildFightPackage package = GetInstance(L, "EnemyGuildIcon");
        LuaScriptMgr.Push(L, package.EnemyGuildIcon);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_EnemyGuildBorder(IntPtr L)
    {
        NDataGuildFightPackage package = GetInstance(L, "EnemyGuildBorder");
        LuaScriptMgr.Push(L, package.EnemyGuildBorder);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_EnemyGuildLvString(IntPtr L)
    {
        NDataGuildFightPackage package = GetInstance(L, "EnemyGuildLvString");
        LuaScriptMgr.Push(L, package.EnemyGuildLvString);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_EndTimeStemp(IntPtr L)
    {
        NDataGuildFightPackage package = GetInstance(L, "EndTimeStemp");
        // Pushed as whatever numeric type the property has; there is no conversion in the wrapper.
        LuaScriptMgr.Push(L, package.EndTimeStemp);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_EnemyGradesPoints(IntPtr L)
    {
        NDataGuildFightPackage package = GetInstance(L, "EnemyGradesPoints");
        LuaScriptMgr.Push(L, package.EnemyGradesPoints);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_EnemyGuildScore(IntPtr L)
    {
        NDataGuildFightPackage package = GetInstance(L, "EnemyGuildScore");
        LuaScriptMgr.Push(L, package.EnemyGuildScore);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_MapId(IntPtr L)
    {
        NDataGuildFightPackage package = GetInstance(L, "MapId");
        LuaScriptMgr.Push(L, package.MapId);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_WinScore(IntPtr L)
    {
        NDataGuildFightPackage package = GetInstance(L, "WinScore");
        LuaScriptMgr.Push(L, package.WinScore);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_SelfGuildName(IntPtr L)
    {
        // In a field assignment the object sits in slot 1, the key in slot 2 and the new value in
        // slot 3, so each setter reads slot 3 with GetString.
        NDataGuildFightPackage package = GetInstance(L, "SelfGuildName");
        package.SelfGuildName = LuaScriptMgr.GetString(L, 3);
        // Setters push nothing, so they return 0.
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_SelfGuildIcon(IntPtr L)
    {
        // Same slot 3 rule as SelfGuildName; the member name passed in is used only for the error
        // text.
        NDataGuildFightPackage package = GetInstance(L, "SelfGuildIcon");
        package.SelfGuildIcon = LuaScriptMgr.GetString(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_SelfGuildBorder(IntPtr L)
    {
        NDataGuildFightPackage package = GetInstance(L, "SelfGuildBorder");
        package.SelfGuildBorder = LuaScriptMgr.GetString(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_SelfGuildLvString(IntPtr L)
    {
        NDataGuildFightPackage package = GetInstance(L, "SelfGuildLvString");
        package.SelfGuildLvString = LuaScriptMgr.GetString(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_EnemyGuildName(IntPtr L)
    {
        // Enemy-side setters mirror the self-side ones exactly.
        NDataGuildFightPackage package = GetInstance(L, "EnemyGuildName");
        package.EnemyGuildName = LuaScriptMgr.GetString(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_EnemyGuildIcon(IntPtr L)
    {
        NDataGuildFightPackage package = GetInstance(L, "EnemyGuildIcon");
        package.EnemyGuildIcon = LuaScriptMgr.GetString(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_EnemyGuildBorder(IntPtr L)
    {
        NDataGuildFightPackage package = GetInstance(L, "EnemyGuildBorder");
        package.EnemyGuildBorder = LuaScriptMgr.GetString(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_EnemyGuildLvString(IntPtr L)
    {
        NDataGuildFightPackage package = GetInstance(L, "EnemyGuildLvString");
        package.EnemyGuildLvString = LuaScriptMgr.GetString(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int OnGuildScoreChange(IntPtr L)
    {
        // Colon-call syntax, as in p:OnGuildScoreChange(s), puts self in slot 1, so two arguments
        // means self plus the score message.
        LuaScriptMgr.CheckArgsCount(L, 2);
        // GetNetObjectSelf takes the type name so that a wrong or missing self can be reported by
        // name.
        NDataGuildFightPackage package = (NDataGuildFightPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildFightPackage");
        // GetNetObject is given the expected CLR type, so slot 2 is checked against
        // GuildBattleCurrentScore before the call.
        com.norbelio.common.proto.client.GuildBattleCurrentScore score = (com.norbelio.common.proto.client.GuildBattleCurrentScore)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.GuildBattleCurrentScore));
        package.OnGuildScoreChange(score);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int OnGuildScoreAdd(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataGuildFightPackage package = (NDataGuildFightPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildFightPackage");
        // Lua numbers come back as double, and the cast truncates toward zero: 2.9 becomes 2 and
        // -2.9 becomes -2.
        int addScore = (int)LuaScriptMgr.GetNumber(L, 2);
        package.OnGuildScoreAdd(addScore);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int OnReEnterApplication(IntPtr L)
    {
        // Takes no arguments besides self, so the count must be exactly 1.
        LuaScriptMgr.CheckArgsCount(L, 1);
        NDataGuildFightPackage package = (NDataGuildFightPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildFightPackage");
        package.OnReEnterApplication();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int SetData(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataGuildFightPackage package = (NDataGuildFightPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildFightPackage");
        // GetVarObject accepts any Lua value and converts it to a CLR object; interpreting that
        // object is left to SetData.
        object data = LuaScriptMgr.GetVarObject(L, 2);
        package.SetData(data);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int isFirstEnterGuildBattle(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        NDataGuildFightPackage package = (NDataGuildFightPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildFightPackage");
        // The C# bool comes back to Lua as a boolean, not as a number.
        bool isFirst = package.isFirstEnterGuildBattle();
        LuaScriptMgr.Push(L, isFirst);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetGuildName(IntPtr L)
    {
        // Expects self, zone id and guild id, in that order.
        LuaScriptMgr.CheckArgsCount(L, 3);
        NDataGuildFightPackage package = (NDataGuildFightPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildFightPackage");
        // Both ids go through the same truncating double-to-int cast, so 7.8 is looked up as 7.
        int zoneId = (int)LuaScriptMgr.GetNumber(L, 2);
        int guildId = (int)LuaScriptMgr.GetNumber(L, 3);
        string guildName = package.GetGuildName(zoneId, guildId);
        // The returned string is pushed as is; how a name the package cannot find comes back is
        // decided inside GetGuildName.
        LuaScriptMgr.Push(L, guildName);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int RequestGuildBattleEnd(IntPtr L)
    {
        // Takes self alone; the wrapper returns nothing to Lua, so any result of the request must
        // reach scripts by some other route.
        LuaScriptMgr.CheckArgsCount(L, 1);
        NDataGuildFightPackage package = (NDataGuildFightPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildFightPackage");
        package.RequestGuildBattleEnd();
        return 0;
    }
}
