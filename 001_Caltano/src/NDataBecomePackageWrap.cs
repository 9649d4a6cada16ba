/*
 * Exposes NDataBecomePackage to Lua by binding each Lua-visible name to a static callback. Each
 * callback reads its arguments off the Lua stack, calls the matching instance method and pushes
 * any result back. Register must run against a Lua state before scripts use the NDataBecomePackage
 * table, since it installs the method list and the two read-only fields. Every instance callback
 * expects the package itself at stack index 1, so scripts call them with colon syntax. Each
 * callback returns how many values it left on the stack for the script.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using com.norbelio.common.proto.client;

public class NDataBecomePackageWrap
{
    /// <summary>
    /// Handed out by GetClassType so scripts can obtain the runtime Type of the package class.
    /// </summary>
    private static Type classType = typeof(NDataBecomePackage);

    public static void Register(IntPtr L)
    {
        // Each entry pairs the name a script calls with the callback that runs, so renaming a
        // string here changes the Lua API. New maps to the constructor wrapper rather than to a
        // method of the same name.
        LuaMethod[] regs = new LuaMethod[]
	    {        
		    new LuaMethod("InitData", InitData),
		    new LuaMethod("IsTodaySpecialBecome", IsTodaySpecialBecome),
		    new LuaMethod("GetBecomeDailyPlayedCount", GetBecomeDailyPlayedCount),
		    new LuaMethod("UpdateBecomeDailyCount", UpdateBecomeDailyCount),
		    new LuaMethod("GetBecomeDailyCount", GetBecomeDailyCount),
		    new LuaMethod("GetBecomeData", GetBecomeData),
		    new LuaMethod("GetBecomeConfig", GetBecomeConfig),
		    new LuaMethod("IsOpening", IsOpening),
		    new LuaMethod("GetEmegentNextBecomeId", GetEmegentNextBecomeId),
		    new LuaMethod("IsFirstAdvance", IsFirstAdvance),
		    new LuaMethod("IsEmegentAllOver", IsEmegentAllOver),
		    new LuaMethod("GetBecomeLeftCountById", GetBecomeLeftCountById),
		    new LuaMethod("GetBecomeTotalCountById", GetBecomeTotalCountById),
		    new LuaMethod("GetBecomeDataBySubType", GetBecomeDataBySubType),
		    new LuaMethod("GetAllBecomeIds", GetAllBecomeIds),
		    new LuaMethod("GetBecomeIdsBySubType", GetBecomeIdsBySubType),
		    new LuaMethod("GetTomorrowBecomeIdsBySubType", GetTomorrowBecomeIdsBySubType),
		    new LuaMethod("New", _CreateNDataBecomePackage),
		    new LuaMethod("GetClassType", GetClassType),
	    };

        // Both fields pass null as the setter, so only a getter is registered and these values are
        // read-only from Lua.
        LuaField[] fields = new LuaField[]
	    {        
		    new LuaField("YMBecomeId", get_YMBecomeId, null),
		    new LuaField("YMBossId", get_YMBossId, null),
	    };

        // Scripts must use the name NDataBecomePackage exactly. Object is passed as the base type,
        // unlike the behavior wrapper, which names NDataPackage.
        LuaScriptMgr.RegisterLib(L, "NDataBecomePackage", typeof(NDataBecomePackage), regs, fields, typeof(object));
    }

    /// <summary>
    /// The attribute lets this static method be handed to native Lua as a callback when code is
    /// compiled ahead of time. Every callback in these wrappers carries it.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateNDataBecomePackage(IntPtr L)
    {
        // New is called with dot syntax, so no self sits on the stack and the count is just the
        // script's arguments. NDataBecomePackage.New() gives 0 and builds an instance, while
        // New(1) gives 1 and raises an error.
        int count = LuaDLL.lua_gettop(L);

        if (count == 0)
        {
            NDataBecomePackage obj = new NDataBecomePackage();
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }
        else
        {
            // luaL_error raises a Lua error and does not return normally. The int return only
            // satisfies the callback signature.
            return LuaDLL.luaL_error(L, "invalid arguments to method: NDataBecomePackage.New");
        }        
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_YMBecomeId(IntPtr L)
    {
        // The getter is reached through field access, so index 1 holds the value being indexed.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NDataBecomePackage obj = (NDataBecomePackage)o;

        // A null here is reported in one of two ways. A Lua table at index 1 means a plain table
        // was indexed with this name, and anything else is reported as indexing nil.
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                return LuaDLL.luaL_error(L, "unknown member name YMBecomeId");
            }
            else
            {
                return LuaDLL.luaL_error(L, "attempt to index YMBecomeId on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.YMBecomeId);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_YMBossId(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NDataBecomePackage obj = (NDataBecomePackage)o;

        // Same two-way error split as get_YMBecomeId, with this field's name in the message.
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                return LuaDLL.luaL_error(L, "unknown member name YMBossId");
            }
            else
            {
                return LuaDLL.luaL_error(L, "attempt to index YMBossId on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.YMBossId);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int InitData(IntPtr L)
    {
        // Two slots are required: the package at index 1 and the list at index 2, as in
        // pkg:InitData(list). Any other count is rejected before the package is touched.
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataBecomePackage obj = (NDataBecomePackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataBecomePackage");
        IList<BecomeDailyCount> a1 = (IList<BecomeDailyCount>)LuaScriptMgr.GetNetObject(L, 2, typeof(IList<BecomeDailyCount>));
        obj.InitData(a1);
        // Zero results, since InitData gives nothing back to the script.
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsTodaySpecialBecome(IntPtr L)
    {
        // Only the package itself is expected, so a call like pkg:IsTodaySpecialBecome() passes
        // exactly one slot.
        LuaScriptMgr.CheckArgsCount(L, 1);
        NDataBecomePackage obj = (NDataBecomePackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataBecomePackage");
        bool o = obj.IsTodaySpecialBecome();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetBecomeDailyPlayedCount(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataBecomePackage obj = (NDataBecomePackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataBecomePackage");
        // Lua numbers are doubles, and the cast truncates toward zero. An id of 12.9 reaches
        // GetBecomeDailyPlayedCount as 12, and -1.5 arrives as -1.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        int o = obj.GetBecomeDailyPlayedCount(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int UpdateBecomeDailyCount(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataBecomePackage obj = (NDataBecomePackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataBecomePackage");
        // Index 2 is read as a C# BecomeDailyCount object rather than a number. That is why this
        // callback uses GetNetObject with the type instead of GetNumber.
        BecomeDailyCount arg0 = (BecomeDailyCount)LuaScriptMgr.GetNetObject(L, 2, typeof(BecomeDailyCount));
        obj.UpdateBecomeDailyCount(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetBecomeDailyCount(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataBecomePackage obj = (NDataBecomePackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataBecomePackage");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        BecomeDailyCount o = obj.GetBecomeDailyCount(arg0);
        // Reference results use PushObject, while ints and bools go through Push.
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetBecomeData(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataBecomePackage obj = (NDataBecomePackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataBecomePackage");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        Become o = obj.GetBecomeData(arg0);
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetBecomeConfig(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataBecomePackage obj = (NDataBecomePackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataBecomePackage");
        // The config id follows the same truncating conversion as the other integer arguments.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        NSysBecomeConfig o = obj.GetBecomeConfig(arg0);
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsOpening(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataBecomePackage obj = (NDataBecomePackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataBecomePackage");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        bool o = obj.IsOpening(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetEmegentNextBecomeId(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        NDataBecomePackage obj = (NDataBecomePackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataBecomePackage");
        // No argument is read, so the result depends only on the package's own state.
        int o = obj.GetEmegentNextBecomeId();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsFirstAdvance(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataBecomePackage obj = (NDataBecomePackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataBecomePackage");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        bool o = obj.IsFirstAdvance(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsEmegentAllOver(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        NDataBecomePackage obj = (NDataBecomePackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataBecomePackage");
        bool o = obj.IsEmegentAllOver();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetBecomeLeftCountById(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataBecomePackage obj = (NDataBecomePackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataBecomePackage");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        int o = obj.GetBecomeLeftCountById(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetBecomeTotalCountById(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataBecomePackage obj = (NDataBecomePackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataBecomePackage");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        int o = obj.GetBecomeTotalCountById(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetBecomeDataBySubType(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataBecomePackage obj = (NDataBecomePackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataBecomePackage");
        // The number is truncated to int and then cast to BecomeSubType. C# enum casts do not
        // check the value, so an integer with no named member still reaches the package unchanged.
        BecomeSubType arg0 = (BecomeSubType)(int)LuaScriptMgr.GetNumber(L, 2);
        System.Collections.ArrayList o = obj.GetBecomeDataBySubType(arg0);
        // The ArrayList goes back as one object rather than being unpacked into several Lua return
        // values, hence return 1.
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetAllBecomeIds(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        NDataBecomePackage obj = (NDataBecomePackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataBecomePackage");
        // Takes no argument besides the package and returns its ids as a single ArrayList object.
        System.Collections.ArrayList o = obj.GetAllBecomeIds();
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetBecomeIdsBySubType(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataBecomePackage obj = (NDataBecomePackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataBecomePackage");
        BecomeSubType arg0 = (BecomeSubType)(int)LuaScriptMgr.GetNumber(L, 2);
        System.Collections.ArrayList o = obj.GetBecomeIdsBySubType(arg0);
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetTomorrowBecomeIdsBySubType(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataBecomePackage obj = (NDataBecomePackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataBecomePackage");
        BecomeSubType arg0 = (BecomeSubType)(int)LuaScriptMgr.GetNumber(L, 2);
        // Uses the same subtype conversion as GetBecomeIdsBySubType; only the package method
        // called differs.
        System.Collections.ArrayList o = obj.GetTomorrowBecomeIdsBySubType(arg0);
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }
}
