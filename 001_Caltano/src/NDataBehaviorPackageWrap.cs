/*
 * Binds NDataBehaviorPackage to Lua so scripts can create a package and work with activity item
 * info. Scripts can look it up by item id, add or update it, delete it, and pass behavior updates
 * carrying an NIntent. Register must run on the Lua state first. It lists six methods, no fields,
 * and names NDataPackage as the base type. Each instance callback takes the package at stack index
 * 1 and returns how many values it pushed.
 */
using System;
using LuaInterface;
using com.norbelio.common.proto.client;

public class NDataBehaviorPackageWrap
{
    /// <summary>
    /// Returned by GetClassType so scripts can obtain this class's runtime Type.
    /// </summary>
    private static Type classType = typeof(NDataBehaviorPackage);

    public static void Register(IntPtr L)
    {
        LuaMethod[] regs = new LuaMethod[]
	    {        
		    new LuaMethod("GetActivityItemInfoByItemId", GetActivityItemInfoByItemId),
		    new LuaMethod("AddOrUpdateActivityInfo", AddOrUpdateActivityInfo),
		    new LuaMethod("DeleteActivityInfo", DeleteActivityInfo),
		    new LuaMethod("UpdateBehavior", UpdateBehavior),
		    new LuaMethod("New", _CreateNDataBehaviorPackage),
		    new LuaMethod("GetClassType", GetClassType),
	    };

        // Empty because this wrapper exposes no fields or properties to Lua.
        LuaField[] fields = new LuaField[]
	    {        
	    };

        // Passing NDataPackage as the base type, rather than object, ties this registration to
        // that parent class.
        LuaScriptMgr.RegisterLib(L, "NDataBehaviorPackage", typeof(NDataBehaviorPackage), regs, fields, typeof(NDataPackage));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateNDataBehaviorPackage(IntPtr L)
    {
        // Only an argument-free NDataBehaviorPackage.New() succeeds, and any argument goes to the
        // error branch.
        int count = LuaDLL.lua_gettop(L);

        if (count == 0)
        {
            NDataBehaviorPackage obj = new NDataBehaviorPackage();
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }
        else
        {
            return LuaDLL.luaL_error(L, "invalid arguments to method: NDataBehaviorPackage.New");
        }        
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetActivityItemInfoByItemId(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataBehaviorPackage obj = (NDataBehaviorPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataBehaviorPackage");
        // The item id is truncated from the Lua number before the lookup, so 7.8 looks up 7.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        ActivityItemInfo o = obj.GetActivityItemInfoByItemId(arg0);
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int AddOrUpdateActivityInfo(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataBehaviorPackage obj = (NDataBehaviorPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataBehaviorPackage");
        // Index 2 is read as a C# ActivityItemInfo object, not a number.
        ActivityItemInfo arg0 = (ActivityItemInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(ActivityItemInfo));
        obj.AddOrUpdateActivityInfo(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DeleteActivityInfo(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataBehaviorPackage obj = (NDataBehaviorPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataBehaviorPackage");
        // DeleteActivityInfo returns nothing, so the callback pushes no results and returns 0.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        obj.DeleteActivityInfo(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int UpdateBehavior(IntPtr L)
    {
        // Three slots are required, as in pkg:UpdateBehavior(id, intent): the package, an integer
        // at index 2, and an NIntent object at index 3. The arguments are read in that fixed
        // order.
        LuaScriptMgr.CheckArgsCount(L, 3);
        NDataBehaviorPackage obj = (NDataBehaviorPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataBehaviorPackage");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        NIntent arg1 = (NIntent)LuaScriptMgr.GetNetObject(L, 3, typeof(NIntent));
        obj.UpdateBehavior(arg0, arg1);
        return 0;
    }
}
