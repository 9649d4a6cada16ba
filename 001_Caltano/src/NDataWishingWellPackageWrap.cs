/*
 * Exposes NDataWishingWellPackage to Lua scripts. Register builds a table of method callbacks and
 * one read-only field, then hands both to LuaScriptMgr.RegisterLib with NDataPackage as the parent
 * type. Each callback reads its arguments from the Lua stack, with the object itself at index 1.
 * It then calls the matching C# member and pushes any result. Its integer return value tells Lua
 * how many results were pushed. Register has to run on a state before scripts can reach these
 * names.
 */
using System;
using LuaInterface;

public class NDataWishingWellPackageWrap
{
    public NDataWishingWellPackageWrap()
    {

    }
    /// <summary>
    /// Cached Type handed back to scripts by GetClassType.
    /// </summary>
    static Type classType = typeof(NDataWishingWellPackage);

    public static void Register(IntPtr L)
    {
        LuaMethod[] regs = new LuaMethod[]
        {
            new LuaMethod("IsOpenWishingWell", IsOpenWishingWell),
            new LuaMethod("HasFreeCount", HasFreeCount),
            new LuaMethod("GetOneCurrencyTypeOpenLevel", GetOneCurrencyTypeOpenLevel),
            new LuaMethod("GetTodayExchangeCount", GetTodayExchangeCount),
            new LuaMethod("AddTodayExchangeCount", AddTodayExchangeCount),
            new LuaMethod("New", _CreateNDataWishingWellPackage),
            new LuaMethod("GetClassType", GetClassType),
        };
        LuaField[] fields = new LuaField[]
        {
            new LuaField("WishingWellOpenLevel", get_WishingWellOpenLevel, null),
        };

        LuaScriptMgr.RegisterLib(L, "NDataWishingWellPackage", typeof(NDataWishingWellPackage), regs, fields, typeof(NDataPackage));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateNDataWishingWellPackage(IntPtr L)
    {
        // Scripts can't create this type, because calling New only reports a Lua error.
        LuaDLL.luaL_error(L, "NDataWishingWellPackage class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_WishingWellOpenLevel(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NDataWishingWellPackage obj = (NDataWishingWellPackage)o;

        // GetLuaObject gave null, so index 1 didn't resolve to a package. A table there gets the
        // unknown-member message, and any other value gets the nil-index message.
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name WishingWellOpenLevel");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index WishingWellOpenLevel on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.WishingWellOpenLevel);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsOpenWishingWell(IntPtr L)
    {
        // Exactly one argument, the object itself, is accepted before GetNetObjectSelf fetches it
        // from index 1.
        LuaScriptMgr.CheckArgsCount(L, 1);
        NDataWishingWellPackage obj = (NDataWishingWellPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWishingWellPackage");
        bool o = obj.IsOpenWishingWell();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int HasFreeCount(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        NDataWishingWellPackage obj = (NDataWishingWellPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWishingWellPackage");
        bool o = obj.HasFreeCount();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetOneCurrencyTypeOpenLevel(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataWishingWellPackage obj = (NDataWishingWellPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWishingWellPackage");
        // Lua numbers arrive as double and the cast truncates toward zero, so 3.7 becomes 3 and
        // -1.5 becomes -1.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        int o = obj.GetOneCurrencyTypeOpenLevel(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetTodayExchangeCount(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataWishingWellPackage obj = (NDataWishingWellPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWishingWellPackage");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        int o = obj.GetTodayExchangeCount(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int AddTodayExchangeCount(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataWishingWellPackage obj = (NDataWishingWellPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataWishingWellPackage");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        obj.AddTodayExchangeCount(arg0);
        // Returns 0 because this call has no result to push back to Lua.
        return 0;
    }
}
