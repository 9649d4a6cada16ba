/*
 * Exposes the FreeLottoInfo protobuf message to Lua as NetFreeLottoInfo, with six read-only
 * values, each paired with a presence flag. Register has to run against a Lua state first; it
 * binds the callbacks and field getters and passes the generated message base type to
 * LuaScriptMgr.RegisterLib. Every getter takes the message from slot 1 of the Lua stack, raises a
 * Lua error when that slot does not hold one, and otherwise pushes a single value. The enum field
 * is pushed as an integer and the rest pass to Push as they are. Hash and equality callbacks
 * follow the same stack rules, and New always fails.
 */
using System;
using LuaInterface;

public class NetFreeLottoInfoWrap
{
    /// <summary>
    /// Cached Type of the message, pushed by GetClassType.
    /// </summary>
    private static Type classType = typeof(com.norbelio.common.proto.client.FreeLottoInfo);

    /// <summary>
    /// As in the other wrappers, the GetHashCode and Equals entries bind to the static IntPtr
    /// callbacks below.
    /// </summary>
    public static void Register(IntPtr L)
    {
        LuaMethod[] regs = new LuaMethod[]
		{
		new LuaMethod("GetHashCode", GetHashCode),
		new LuaMethod("Equals", Equals),
		new LuaMethod("New", _CreateNetFreeLottoInfo),
		new LuaMethod("GetClassType", GetClassType),
		};

        // Each value comes with a Has flag and a null setter. If a Has flag is false, the value
        // getter still returns the protobuf default, so scripts must read the flag to tell an
        // unset field from one set to zero.
        LuaField[] fields = new LuaField[]
		{
		new LuaField("HasType", get_HasType, null),
		new LuaField("Type", get_Type, null),
		new LuaField("HasLastFreeLottoDate", get_HasLastFreeLottoDate, null),
		new LuaField("LastFreeLottoDate", get_LastFreeLottoDate, null),
		new LuaField("HasFreeTimespan", get_HasFreeTimespan, null),
		new LuaField("FreeTimespan", get_FreeTimespan, null),
		new LuaField("HasDailyFreeCount", get_HasDailyFreeCount, null),
		new LuaField("DailyFreeCount", get_DailyFreeCount, null),
		new LuaField("HasTodayUseFreeCount", get_HasTodayUseFreeCount, null),
		new LuaField("TodayUseFreeCount", get_TodayUseFreeCount, null),
		new LuaField("HasCountDownToNextFree", get_HasCountDownToNextFree, null),
		new LuaField("CountDownToNextFree", get_CountDownToNextFree, null),
		};

        // The generic GeneratedMessageLite type over the message and its Builder is registered as
        // the parent of NetFreeLottoInfo.
        LuaScriptMgr.RegisterLib(L, "NetFreeLottoInfo", typeof(com.norbelio.common.proto.client.FreeLottoInfo), regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.FreeLottoInfo, com.norbelio.common.proto.client.FreeLottoInfo.Builder>));
    }

    /// <summary>
    /// New raises this Lua error rather than building a message; the 0 is the count of values
    /// pushed.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateNetFreeLottoInfo(IntPtr L)
    {
        LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.FreeLottoInfo class does not have a constructor function");
        return 0;
    }

    /// <summary>
    /// Arguments are ignored; pushes one value, the cached Type.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    /// <summary>
    /// Slot 1 is the indexed object. When it is null, a table in that slot yields an unknown member
    /// error and anything else an index-on-nil error. luaL_error does not return, so the push runs
    /// only with a message.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasType(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        // The explicit cast passes null through but throws InvalidCastException for another
        // non-null .NET type.
        com.norbelio.common.proto.client.FreeLottoInfo netFreeLottoInfo = (com.norbelio.common.proto.client.FreeLottoInfo)obj;
        if (netFreeLottoInfo == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name HasType");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index HasType on a nil value");
            }
        }
        LuaScriptMgr.Push(L, netFreeLottoInfo.HasType);
        return 1;
    }

    /// <summary>
    /// Same null handling as HasType, but the value below is an enum.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Type(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.FreeLottoInfo netFreeLottoInfo = (com.norbelio.common.proto.client.FreeLottoInfo)obj;
        if (netFreeLottoInfo == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name Type");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index Type on a nil value");
            }
        }
        // The enum is cast to int before pushing, so Lua receives its numeric value: a member
        // defined as 2 arrives as 2.
        LuaScriptMgr.Push(L, (int)netFreeLottoInfo.Type);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasLastFreeLottoDate(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.FreeLottoInfo netFreeLottoInfo = (com.norbelio.common.proto.client.FreeLottoInfo)obj;
        if (netFreeLottoInfo == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name HasLastFreeLottoDate");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index HasLastFreeLottoDate on a nil value");
            }
        }
        LuaScriptMgr.Push(L, netFreeLottoInfo.HasLastFreeLottoDate);
        return 1;
    }

    /// <summary>
    /// Pushes LastFreeLottoDate as stored on the message. Before relying on it, read
    /// HasLastFreeLottoDate to see whether the server set it.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_LastFreeLottoDate(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.FreeLottoInfo netFreeLottoInfo = (com.norbelio.common.proto.client.FreeLottoInfo)obj;
        if (netFreeLottoInfo == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name LastFreeLottoDate");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index LastFreeLottoDate on a nil value");
            }
        }
        LuaScriptMgr.Push(L, netFreeLottoInfo.LastFreeLottoDate);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasFreeTimespan(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.FreeLottoInfo netFreeLottoInfo = (com.norbelio.common.proto.client.FreeLottoInfo)obj;
        if (netFreeLottoInfo == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name HasFreeTimespan");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index HasFreeTimespan on a nil value");
            }
        }
        LuaScriptMgr.Push(L, netFreeLottoInfo.HasFreeTimespan);
        return 1;
    }

    /// <summary>
    /// Read together with HasFreeTimespan; an unset timespan still yields the default value here.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_FreeTimespan(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.FreeLottoInfo netFreeLottoInfo = (com.norbelio.common.proto.client.FreeLottoInfo)obj;
        if (netFreeLottoInfo == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name FreeTimespan");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index FreeTimespan on a nil value");
            }
        }
        LuaScriptMgr.Push(L, netFreeLottoInfo.FreeTimespan);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasDailyFreeCount(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.FreeLottoInfo netFreeLottoInfo = (com.norbelio.common.proto.client.FreeLottoInfo)obj;
        if (netFreeLottoInfo == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name HasDailyFreeCount");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index HasDailyFreeCount on a nil value");
            }
        }
        LuaScriptMgr.Push(L, netFreeLottoInfo.HasDailyFreeCount);
        return 1;
    }

    /// <summary>
    /// DailyFreeCount may be zero either because it was sent as zero or because it is unset.
    /// HasDailyFreeCount tells the two apart.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_DailyFreeCount(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.FreeLottoInfo netFreeLottoInfo = (com.norbelio.common.proto.client.FreeLottoInfo)obj;
        if (netFreeLottoInfo == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name DailyFreeCount");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index DailyFreeCount on a nil value");
            }
        }
        LuaScriptMgr.Push(L, netFreeLottoInfo.DailyFreeCount);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasTodayUseFreeCount(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.FreeLottoInfo netFreeLottoInfo = (com.norbelio.common.proto.client.FreeLottoInfo)obj;
        if (netFreeLottoInfo == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name HasTodayUseFreeCount");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index HasTodayUseFreeCount on a nil value");
            }
        }
        LuaScriptMgr.Push(L, netFreeLottoInfo.HasTodayUseFreeCount);
        return 1;
    }

    /// <summary>
    /// TodayUseFreeCount is pushed as it stands. This getter does no arithmetic with
    /// DailyFreeCount; any comparison between them is left to the caller.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_TodayUseFreeCount(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.FreeLottoInfo netFreeLottoInfo = (com.norbelio.common.proto.client.FreeLottoInfo)obj;
        if (netFreeLottoInfo == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name TodayUseFreeCount");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index TodayUseFreeCount on a nil value");
            }
        }
        LuaScriptMgr.Push(L, netFreeLottoInfo.TodayUseFreeCount);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasCountDownToNextFree(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.FreeLottoInfo netFreeLottoInfo = (com.norbelio.common.proto.client.FreeLottoInfo)obj;
        if (netFreeLottoInfo == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name HasCountDownToNextFree");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index HasCountDownToNextFree on a nil value");
            }
        }
        LuaScriptMgr.Push(L, netFreeLottoInfo.HasCountDownToNextFree);
        return 1;
    }

    /// <summary>
    /// Last getter; same null check and single pushed value as the others. The companion flag is
    /// HasCountDownToNextFree.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_CountDownToNextFree(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.FreeLottoInfo netFreeLottoInfo = (com.norbelio.common.proto.client.FreeLottoInfo)obj;
        if (netFreeLottoInfo == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name CountDownToNextFree");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index CountDownToNextFree on a nil value");
            }
        }
        LuaScriptMgr.Push(L, netFreeLottoInfo.CountDownToNextFree);
        return 1;
    }

    /// <summary>
    /// CheckArgsCount demands exactly one argument. GetNetObjectSelf then checks slot 1 against the
    /// message's full type name before the hash code is pushed.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetHashCode(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        com.norbelio.common.proto.client.FreeLottoInfo netFreeLottoInfo = (com.norbelio.common.proto.client.FreeLottoInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.FreeLottoInfo");
        int o = netFreeLottoInfo.GetHashCode();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    /// <summary>
    /// Two arguments are required. Slot 1 goes through an as cast, so nil or another type there
    /// becomes null. The result is then otherObj == null: Equals(nil, nil) is true and Equals(nil,
    /// info) is false. Otherwise the message's own Equals compares it with slot 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Equals(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        com.norbelio.common.proto.client.FreeLottoInfo netFreeLottoInfo = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.FreeLottoInfo;
        System.Object otherObj = LuaScriptMgr.GetVarObject(L, 2);
        bool o = netFreeLottoInfo != null ? netFreeLottoInfo.Equals(otherObj) : otherObj == null;
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
