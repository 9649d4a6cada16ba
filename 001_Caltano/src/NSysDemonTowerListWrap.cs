/*
 * Exposes NSysDemonTowerList to Lua under the name NSysDemonTowerList, registering a constructor,
 * the class-type query and six query methods through LuaScriptMgr.RegisterLib. Each query callback
 * reads the list instance from stack slot 1, converts any further slots from Lua numbers to int,
 * forwards them to the same-named method on the instance and pushes one result. ArrayList and
 * NSysDemonTower results go out through PushObject, plain int results through Push. Registration
 * passes NData<NSysDemonTower> as the final type, and the element type it names is the one
 * NSysDemonTowerWrap exposes.
 */
using System;
using LuaInterface;

public class NSysDemonTowerListWrap
{
    public NSysDemonTowerListWrap()
    {
    }

    /// <summary>
    /// The wrapped type, cached for GetClassType.
    /// </summary>
    private static Type classType = typeof(NSysDemonTowerList);

    public static void Register(IntPtr L)
    {
        LuaMethod[] regs_luaL_Reg = new LuaMethod[]
        {
            new LuaMethod("GetElementList", new LuaCSFunction(GetElementList)), 
            new LuaMethod("GetItemByIndex", new LuaCSFunction(GetItemByIndex)), 
            new LuaMethod("GetTypeByLayer", new LuaCSFunction(GetTypeByLayer)), 
            new LuaMethod("GetLevelIdByLayer", new LuaCSFunction(GetLevelIdByLayer)), 
            new LuaMethod("GetDemonTowerAwards", new LuaCSFunction(GetDemonTowerAwards)), 
            new LuaMethod("GetDemonTowerVipAwards", new LuaCSFunction(GetDemonTowerVipAwards)), 
            new LuaMethod("New", new LuaCSFunction(_CreateNSysDemonTowerList)), 
            new LuaMethod("GetClassType", new LuaCSFunction(GetClassType))
        };

        // No fields are exposed; list contents are reached only through the methods registered
        // above.
        LuaField[] fields_luaL_Reg = new LuaField[]
        {
        };

        LuaScriptMgr.RegisterLib(L, "NSysDemonTowerList", typeof(NSysDemonTowerList), regs_luaL_Reg, fields_luaL_Reg, typeof(NData<NSysDemonTower>));
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int _CreateNSysDemonTowerList(IntPtr L)
    {
        // Zero arguments is the only accepted form; any higher count raises a Lua error instead of
        // constructing.
        int count = LuaDLL.lua_gettop(L);

        if (count == 0)
        {
            NSysDemonTowerList obj = new NSysDemonTowerList();
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }
        else
        {
            // luaL_error does not return normally, so control does not reach the return 0 after
            // it.
            LuaDLL.luaL_error(L, "invalid arguments to method: NSysDemonTowerList.New");
        }

        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetElementList(IntPtr L)
    {
        // Only the instance is expected here because GetElementList takes no argument, so the
        // count is one rather than two.
        LuaScriptMgr.CheckArgsCount(L, 1);
        NSysDemonTowerList obj = (NSysDemonTowerList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysDemonTowerList");
        // The ArrayList is handed to Lua as a single object through PushObject, not converted with
        // PushArray as the config wrapper does for arrays.
        System.Collections.ArrayList o = obj.GetElementList();
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetItemByIndex(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NSysDemonTowerList obj = (NSysDemonTowerList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysDemonTowerList");
        // The explicit int cast drops any fractional part of the Lua number, so passing 2.9 asks
        // for index 2.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        NSysDemonTower o = obj.GetItemByIndex(arg0);
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetTypeByLayer(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NSysDemonTowerList obj = (NSysDemonTowerList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysDemonTowerList");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        // The layer arrives through the same int conversion as the index above; the int result is
        // pushed with Push.
        int o = obj.GetTypeByLayer(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetLevelIdByLayer(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NSysDemonTowerList obj = (NSysDemonTowerList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysDemonTowerList");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        int o = obj.GetLevelIdByLayer(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetDemonTowerAwards(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NSysDemonTowerList obj = (NSysDemonTowerList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysDemonTowerList");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        System.Collections.ArrayList o = obj.GetDemonTowerAwards(arg0);
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetDemonTowerVipAwards(IntPtr L)
    {
        // Three slots: the instance, then two int arguments in the order GetDemonTowerVipAwards
        // takes them.
        LuaScriptMgr.CheckArgsCount(L, 3);
        NSysDemonTowerList obj = (NSysDemonTowerList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysDemonTowerList");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        // arg1 comes from slot 3, so swapping the two reads here would swap the arguments the C#
        // method receives.
        int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
        System.Collections.ArrayList o = obj.GetDemonTowerVipAwards(arg0, arg1);
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }
}
