/*
 * Exposes the message type APvpHistory to Lua scripts as a library named "NetAPvpHistory", with
 * read-only properties and a few methods. Register is called with a Lua state to build a method
 * table and a field table of static callbacks. It hands both to LuaScriptMgr.RegisterLib together
 * with the message type and its GeneratedMessageLite base type. Each callback follows the Lua
 * C-function convention: it reads arguments from the stack of L, pushes its results and returns
 * how many it pushed. Property getters take the instance at stack index 1 and turn a missing
 * instance into a Lua error before reading any member. The only shared state is the cached Type in
 * classType, which never changes after type initialization.
 */
using System;
using LuaInterface;

public class NetAPvpHistoryWrap
{
    public NetAPvpHistoryWrap()
    {
    }

    /// <summary>
    /// Computed once when the class is initialized and handed back unchanged by GetClassType, so
    /// Lua code gets the same Type object on every call.
    /// </summary>
    private static Type classType = typeof(com.norbelio.common.proto.client.APvpHistory);

    /// <summary>
    /// Must run against a given Lua state before scripts can use "NetAPvpHistory" there; the
    /// callbacks below are reachable from Lua only through the tables built here.
    /// </summary>
    public static void Register(IntPtr L)
    {
        // Names in these entries are the ones Lua code calls; "New" is listed but maps to a
        // callback that always raises an error.
        LuaMethod[] regs = new LuaMethod[]
        {
            new LuaMethod("GetHashCode", GetHashCode), 
            new LuaMethod("Equals", Equals), 
            new LuaMethod("New", _CreateNetAPvpHistory), 
            new LuaMethod("GetClassType", GetClassType), 
        };

        // Every field is given a getter and a null setter, so each property can be read from Lua
        // but no setter callback is registered for it. Each value has a matching Has entry,
        // letting Lua code check for presence before reading the value.
        LuaField[] fields = new LuaField[]
        {
            new LuaField("HasUserCompetitor", get_HasUserCompetitor, null), 
            new LuaField("UserCompetitor", get_UserCompetitor, null), 
            new LuaField("HasCompetitor", get_HasCompetitor, null), 
            new LuaField("Competitor", get_Competitor, null), 
            new LuaField("HasResult", get_HasResult, null), 
            new LuaField("Result", get_Result, null), 
            new LuaField("HasVideo", get_HasVideo, null), 
            new LuaField("Video", get_Video, null), 
            new LuaField("HasRankingUpOrDown", get_HasRankingUpOrDown, null), 
            new LuaField("RankingUpOrDown", get_RankingUpOrDown, null), 
            new LuaField("HasCompetitionedTime", get_HasCompetitionedTime, null), 
            new LuaField("CompetitionedTime", get_CompetitionedTime, null), 
            new LuaField("HasIsDisplay", get_HasIsDisplay, null), 
            new LuaField("IsDisplay", get_IsDisplay, null), 
            new LuaField("HasNeedDonate", get_HasNeedDonate, null), 
            new LuaField("NeedDonate", get_NeedDonate, null), 
        };

        // The last argument passes the generated base type, whose registration is separate from
        // this one; the library name "NetAPvpHistory" is the global name scripts use.
        LuaScriptMgr.RegisterLib(L, "NetAPvpHistory", typeof(com.norbelio.common.proto.client.APvpHistory), regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.APvpHistory, com.norbelio.common.proto.client.APvpHistory.Builder>));
    }

    /// <summary>
    /// Bound to "New" so scripts that try to construct the type get a clear error instead of an
    /// object; instances must come from C# code. luaL_error raises a Lua error and does not return
    /// normally, so the return of 0 is not reached.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateNetAPvpHistory(IntPtr L)
    {
        LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.APvpHistory class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        // Pushes the cached Type, and the return value 1 tells Lua that one result is on the
        // stack.
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasUserCompetitor(IntPtr L)
    {
        // Argument 1 is the object being indexed, as in obj.HasUserCompetitor from Lua. The cast
        // lets a null object through, so the null check below covers both a nil argument and a
        // value that yields no object.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.APvpHistory obj = (com.norbelio.common.proto.client.APvpHistory)o;
        if (obj == null)
        {
            // The Lua type of argument 1 selects the message. A table is reported as an unknown
            // member, and anything else, such as nil, as indexing a nil value. luaL_error does not
            // return normally, so the Push below runs only when obj is not null.
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name HasUserCompetitor");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index HasUserCompetitor on a nil value");
            }
        }

        // Pushes the presence flag for this field as one Lua value and reports one result. The
        // same pattern repeats in each getter below, with only the member name and message text
        // changed.
        LuaScriptMgr.Push(L, obj.HasUserCompetitor);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_UserCompetitor(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.APvpHistory obj = (com.norbelio.common.proto.client.APvpHistory)o;
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name UserCompetitor");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index UserCompetitor on a nil value");
            }
        }

        // UserCompetitor is pushed with PushObject, not Push, as are Competitor and Video below.
        // Each is handed to Lua as an object value, while the flags and the other properties go
        // through the Push overload chosen by their C# type.
        LuaScriptMgr.PushObject(L, obj.UserCompetitor);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasCompetitor(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.APvpHistory obj = (com.norbelio.common.proto.client.APvpHistory)o;
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name HasCompetitor");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index HasCompetitor on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.HasCompetitor);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Competitor(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.APvpHistory obj = (com.norbelio.common.proto.client.APvpHistory)o;
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name Competitor");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index Competitor on a nil value");
            }
        }

        // Same null handling as the getters above; when HasCompetitor is false this still pushes
        // whatever Competitor returns.
        LuaScriptMgr.PushObject(L, obj.Competitor);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasResult(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.APvpHistory obj = (com.norbelio.common.proto.client.APvpHistory)o;
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name HasResult");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index HasResult on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.HasResult);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Result(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.APvpHistory obj = (com.norbelio.common.proto.client.APvpHistory)o;
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name Result");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index Result on a nil value");
            }
        }

        // Result uses the plain Push overload, so Lua receives the value in the form that overload
        // produces for its C# type.
        LuaScriptMgr.Push(L, obj.Result);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasVideo(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.APvpHistory obj = (com.norbelio.common.proto.client.APvpHistory)o;
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name HasVideo");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index HasVideo on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.HasVideo);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Video(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.APvpHistory obj = (com.norbelio.common.proto.client.APvpHistory)o;
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name Video");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index Video on a nil value");
            }
        }

        // Video goes through PushObject, like the two competitor properties.
        LuaScriptMgr.PushObject(L, obj.Video);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasRankingUpOrDown(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.APvpHistory obj = (com.norbelio.common.proto.client.APvpHistory)o;
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name HasRankingUpOrDown");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index HasRankingUpOrDown on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.HasRankingUpOrDown);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_RankingUpOrDown(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.APvpHistory obj = (com.norbelio.common.proto.client.APvpHistory)o;
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name RankingUpOrDown");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index RankingUpOrDown on a nil value");
            }
        }

        // RankingUpOrDown is read and pushed with Push; Lua code that cares whether it was set
        // should read HasRankingUpOrDown first.
        LuaScriptMgr.Push(L, obj.RankingUpOrDown);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasCompetitionedTime(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.APvpHistory obj = (com.norbelio.common.proto.client.APvpHistory)o;
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name HasCompetitionedTime");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index HasCompetitionedTime on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.HasCompetitionedTime);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_CompetitionedTime(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.APvpHistory obj = (com.norbelio.common.proto.client.APvpHistory)o;
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name CompetitionedTime");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index CompetitionedTime on a nil value");
            }
        }

        // CompetitionedTime is pushed unchanged, with no conversion to any Lua date or time form.
        LuaScriptMgr.Push(L, obj.CompetitionedTime);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasIsDisplay(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.APvpHistory obj = (com.norbelio.common.proto.client.APvpHistory)o;
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name HasIsDisplay");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index HasIsDisplay on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.HasIsDisplay);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_IsDisplay(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.APvpHistory obj = (com.norbelio.common.proto.client.APvpHistory)o;
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name IsDisplay");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index IsDisplay on a nil value");
            }
        }

        // IsDisplay and its flag HasIsDisplay are both read with the same instance check at index
        // 1.
        LuaScriptMgr.Push(L, obj.IsDisplay);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasNeedDonate(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.APvpHistory obj = (com.norbelio.common.proto.client.APvpHistory)o;
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name HasNeedDonate");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index HasNeedDonate on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.HasNeedDonate);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_NeedDonate(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.APvpHistory obj = (com.norbelio.common.proto.client.APvpHistory)o;
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name NeedDonate");
            }
            else
            {
               LuaDLL.luaL_error(L, "attempt to index NeedDonate on a nil value");
            }
        }

        // NeedDonate is the last registered property; its getter returns 1 like every other
        // getter.
        LuaScriptMgr.Push(L, obj.NeedDonate);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetHashCode(IntPtr L)
    {
        // Exactly one argument is required, the instance. GetNetObjectSelf is given the full type
        // name for the check on argument 1, unlike the getters, which fetch it with GetLuaObject.
        LuaScriptMgr.CheckArgsCount(L, 1);
        com.norbelio.common.proto.client.APvpHistory obj = (com.norbelio.common.proto.client.APvpHistory)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.APvpHistory");
        // The hash comes from the message's own GetHashCode and is pushed as a single integer
        // result.
        int o = obj.GetHashCode();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Equals(IntPtr L)
    {
        // Takes two arguments, the instance and the value to compare with.
        LuaScriptMgr.CheckArgsCount(L, 2);
        // The as cast yields null when argument 1 is nil or is not an APvpHistory, so no cast
        // exception is thrown here.
        com.norbelio.common.proto.client.APvpHistory obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.APvpHistory;
        object arg0 = LuaScriptMgr.GetVarObject(L, 2);
        // With no instance, equality falls back to both sides being null. Equals(nil, nil) gives
        // true, Equals(nil, msg) gives false, and a non-APvpHistory first argument compared with
        // nil also gives true, because obj is null and arg0 is null.
        bool o = obj != null ? obj.Equals(arg0) : arg0 == null;
        // One boolean is pushed, so the method reports one result.
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
