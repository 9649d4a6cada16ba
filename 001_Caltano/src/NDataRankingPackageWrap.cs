/*
 * Exposes NDataRankingPackage to Lua scripts by registering one static callback per method and
 * property. Register builds the method and field tables and hands them to
 * LuaScriptMgr.RegisterLib, which links the Lua type to the NDataPackage base type. Each method
 * callback checks the argument count, reads self from stack slot 1 and its arguments from slot 2
 * upward, calls the instance member, pushes any result and returns the number of values pushed.
 * Property getters and setters find self through GetSelf, and setters read the new value from slot
 * 3.
 */
using System;
using LuaInterface;

public class NDataRankingPackageWrap
{
    /// <summary>
    /// Cached once per process so GetClassType can push the same Type object on every call without
    /// calling typeof again.
    /// </summary>
    private static Type classType = typeof(NDataRankingPackage);

    public static void Register(IntPtr L)
    {
        // The first string of each entry is the name Lua code uses, so "New" is how scripts
        // construct an instance through _CreateNDataRankingPackage.
        LuaMethod[] regs = new LuaMethod[]{
                new LuaMethod("GetMyRankData", new LuaCSFunction(GetMyRankData)),
                new LuaMethod("GetCompetitorActorsTeamsByUserId", new LuaCSFunction(GetCompetitorActorsTeamsByUserId)),
                new LuaMethod("GetRankDataByType", new LuaCSFunction(GetRankDataByType)),
                new LuaMethod("ClearRankData", new LuaCSFunction(ClearRankData)),
                new LuaMethod("SetRankDataByType", new LuaCSFunction(SetRankDataByType)),
                new LuaMethod("GetGuildRankingData", new LuaCSFunction(GetGuildRankingData)),
                new LuaMethod("GetGuildWarRankingData", new LuaCSFunction(GetGuildWarRankingData)),
                new LuaMethod("SetAPVPCompetitors", new LuaCSFunction(SetAPVPCompetitors)),
                new LuaMethod("IsCached", new LuaCSFunction(IsCached)),
                new LuaMethod("FormatNumber", new LuaCSFunction(FormatNumber)),
                new LuaMethod("New", new LuaCSFunction(_CreateNDataRankingPackage)),
                new LuaMethod("GetClassType", new LuaCSFunction(GetClassType)),
            };

        // Each field pairs a getter callback with a setter callback, so all three properties can
        // be both read and assigned from Lua.
        LuaField[] fields = new LuaField[]{
                new LuaField("MyRankingGuildInfo", new LuaCSFunction(get_MyRankingGuildInfo), new LuaCSFunction(set_MyRankingGuildInfo)),
                new LuaField("MyRankingGuildWarInfo", new LuaCSFunction(get_MyRankingGuildWarInfo), new LuaCSFunction(set_MyRankingGuildWarInfo)),
                new LuaField("CurRankType", new LuaCSFunction(get_CurRankType), new LuaCSFunction(set_CurRankType)),
            };

        // The last argument links the Lua-side type to NDataPackage as its base type.
        LuaScriptMgr.RegisterLib(L, "NDataRankingPackage", typeof(NDataRankingPackage), regs, fields, typeof(NDataPackage));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int _CreateNDataRankingPackage(IntPtr L)
    {
        // lua_gettop gives the number of values on the stack, which here equals the number of
        // arguments passed to New.
        int paramCount = LuaDLL.lua_gettop(L);

        // Only the no-argument form is accepted. A call such as New(5) gives a count of 1 and
        // falls through to the error.
        if (paramCount == 0)
        {
            NDataRankingPackage result = new NDataRankingPackage();
            LuaScriptMgr.PushObject(L, result);
            return 1;
        }

        // In the Lua C API luaL_error raises an error and does not return normally. The return 0
        // only satisfies the C# compiler.
        LuaDLL.luaL_error(L, "invalid arguments to method: NDataRankingPackage.New");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    /// <summary>
    /// Shared by all property getters and setters to read the instance from stack slot 1.
    /// memberName is used only to build the error message.
    /// </summary>
    private static NDataRankingPackage GetSelf(IntPtr L, string memberName)
    {
        object target = LuaScriptMgr.GetLuaObject(L, 1);
        // A value of another non-null type makes this cast throw InvalidCastException before the
        // null check is reached.
        NDataRankingPackage self = (NDataRankingPackage)target;

        // A null self produces two different messages. A table in slot 1 is reported as an unknown
        // member, and anything else is reported as indexing a nil value.
        if (self == null)
        {
            LuaTypes type = LuaDLL.lua_type(L, 1);

            if (type == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name " + memberName);
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index " + memberName + " on a nil value");
            }
        }

        return self;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_MyRankingGuildInfo(IntPtr L)
    {
        NDataRankingPackage self = GetSelf(L, "MyRankingGuildInfo");
        // PushObject is used for reference values, while the int property below goes through Push.
        LuaScriptMgr.PushObject(L, self.MyRankingGuildInfo);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_MyRankingGuildWarInfo(IntPtr L)
    {
        NDataRankingPackage self = GetSelf(L, "MyRankingGuildWarInfo");
        LuaScriptMgr.PushObject(L, self.MyRankingGuildWarInfo);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_CurRankType(IntPtr L)
    {
        NDataRankingPackage self = GetSelf(L, "CurRankType");
        LuaScriptMgr.Push(L, self.CurRankType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_MyRankingGuildInfo(IntPtr L)
    {
        NDataRankingPackage self = GetSelf(L, "MyRankingGuildInfo");
        // Slot 3 holds the assigned value and slot 2 is never read. GetNetObject is told the exact
        // type expected before the cast.
        self.MyRankingGuildInfo = (com.norbelio.common.proto.client.RankingGuildInfo)LuaScriptMgr.GetNetObject(L, 3, typeof(com.norbelio.common.proto.client.RankingGuildInfo));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_MyRankingGuildWarInfo(IntPtr L)
    {
        NDataRankingPackage self = GetSelf(L, "MyRankingGuildWarInfo");
        self.MyRankingGuildWarInfo = (com.norbelio.common.proto.client.ScoreRankingInfo)LuaScriptMgr.GetNetObject(L, 3, typeof(com.norbelio.common.proto.client.ScoreRankingInfo));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_CurRankType(IntPtr L)
    {
        NDataRankingPackage self = GetSelf(L, "CurRankType");
        // The cast to int truncates a fractional Lua number, so 2.9 is stored as 2.
        self.CurRankType = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetMyRankData(IntPtr L)
    {
        // The count includes self, so Lua must call it as obj:GetMyRankData(type) with the colon
        // form, for two values in total.
        LuaScriptMgr.CheckArgsCount(L, 2);
        // Unlike GetSelf, this path passes the class name so that a wrong or missing self can be
        // reported against NDataRankingPackage.
        NDataRankingPackage self = (NDataRankingPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataRankingPackage");
        int type = (int)LuaScriptMgr.GetNumber(L, 2);
        com.norbelio.common.proto.client.Competitor result = self.GetMyRankData(type);
        LuaScriptMgr.PushObject(L, result);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetCompetitorActorsTeamsByUserId(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        NDataRankingPackage self = (NDataRankingPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataRankingPackage");
        // The id arrives as a Lua number and is cast to long, so ids too large for exact
        // floating-point representation can lose precision.
        long userId = (long)LuaScriptMgr.GetNumber(L, 2);
        int type = (int)LuaScriptMgr.GetNumber(L, 3);
        System.Collections.ArrayList result = self.GetCompetitorActorsTeamsByUserId(userId, type);
        LuaScriptMgr.PushObject(L, result);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetRankDataByType(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataRankingPackage self = (NDataRankingPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataRankingPackage");
        int type = (int)LuaScriptMgr.GetNumber(L, 2);
        System.Collections.ArrayList result = self.GetRankDataByType(type);
        LuaScriptMgr.PushObject(L, result);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int ClearRankData(IntPtr L)
    {
        // Nothing is pushed, so 0 results are returned to Lua.
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataRankingPackage self = (NDataRankingPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataRankingPackage");
        int type = (int)LuaScriptMgr.GetNumber(L, 2);
        self.ClearRankData(type);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int SetRankDataByType(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        NDataRankingPackage self = (NDataRankingPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataRankingPackage");
        int type = (int)LuaScriptMgr.GetNumber(L, 2);
        // The response must be an object of the expected type passed from Lua. The type argument
        // lets GetNetObject check it before the cast.
        com.norbelio.common.proto.client.RankingResponse response = (com.norbelio.common.proto.client.RankingResponse)LuaScriptMgr.GetNetObject(L, 3, typeof(com.norbelio.common.proto.client.RankingResponse));
        self.SetRankDataByType(type, response);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetGuildRankingData(IntPtr L)
    {
        // Only self is expected, so any extra argument fails the count check.
        LuaScriptMgr.CheckArgsCount(L, 1);
        NDataRankingPackage self = (NDataRankingPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataRankingPackage");
        System.Collections.ArrayList result = self.GetGuildRankingData();
        LuaScriptMgr.PushObject(L, result);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetGuildWarRankingData(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        NDataRankingPackage self = (NDataRankingPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataRankingPackage");
        System.Collections.ArrayList result = self.GetGuildWarRankingData();
        LuaScriptMgr.PushObject(L, result);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int SetAPVPCompetitors(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataRankingPackage self = (NDataRankingPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataRankingPackage");
        // The Lua-side value must be an object that implements the generic Competitor list
        // interface. It is handed straight to the instance without further checks here.
        System.Collections.Generic.IList<com.norbelio.common.proto.client.Competitor> list = (System.Collections.Generic.IList<com.norbelio.common.proto.client.Competitor>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Collections.Generic.IList<com.norbelio.common.proto.client.Competitor>));
        self.SetAPVPCompetitors(list);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int IsCached(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataRankingPackage self = (NDataRankingPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataRankingPackage");
        int type = (int)LuaScriptMgr.GetNumber(L, 2);
        bool result = self.IsCached(type);
        // The bool goes through Push, so Lua receives a plain true or false value.
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int FormatNumber(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataRankingPackage self = (NDataRankingPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataRankingPackage");
        // The number to format is taken as a string from slot 2, and the formatted string is
        // pushed back as the single result.
        string num = LuaScriptMgr.GetLuaString(L, 2);
        string result = self.FormatNumber(num);
        LuaScriptMgr.Push(L, result);
        return 1;
    }
}
