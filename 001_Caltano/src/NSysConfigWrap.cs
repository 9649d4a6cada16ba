/*
 * Exposes NSysConfig to Lua under the name NSysConfig: Register builds a table of Lua-callable C#
 * functions and hands it to LuaScriptMgr.RegisterLib, after which scripts can create instances
 * with New and call typed lookups on them. Each lookup callback follows one pattern: read the
 * NSysConfig instance from stack slot 1 and a key string from slot 2, call the same-named
 * NSysConfig method, push its result, and return 1 to tell Lua that one value was pushed. Scalar
 * results go through Push and array results through PushArray. The class keeps no state beyond the
 * cached Type.
 */
using System;
using LuaInterface;

public class NSysConfigWrap
{
    public NSysConfigWrap()
    {
    }

    /// <summary>
    /// Holds the wrapped type, computed once when the class is initialised, so GetClassType pushes
    /// the same Type object on every call.
    /// </summary>
    private static Type classType = typeof(NSysConfig);

    public static void Register(IntPtr L)
    {
        // The string in each entry is the name Lua code uses, and the delegate is the static
        // callback below that runs for it; GetIntConfigValue keeps the C# method's name rather
        // than following the GetXValue pattern of the other scalar lookups.
        LuaMethod[] regs_luaL_Reg = new LuaMethod[]
        {
            new LuaMethod("GetStringValue", new LuaCSFunction(GetStringValue)), 
            new LuaMethod("GetBoolValue", new LuaCSFunction(GetBoolValue)), 
            new LuaMethod("GetIntConfigValue", new LuaCSFunction(GetIntConfigValue)), 
            new LuaMethod("GetFloatValue", new LuaCSFunction(GetFloatValue)), 
            new LuaMethod("GetStringArrayValue", new LuaCSFunction(GetStringArrayValue)), 
            new LuaMethod("GetIntArrayValue", new LuaCSFunction(GetIntArrayValue)), 
            new LuaMethod("GetFloatArrayValue", new LuaCSFunction(GetFloatArrayValue)), 
            new LuaMethod("GetBoolArrayValue", new LuaCSFunction(GetBoolArrayValue)), 
            new LuaMethod("New", new LuaCSFunction(_CreateNSysConfig)), 
            new LuaMethod("GetClassType", new LuaCSFunction(GetClassType))
        };

        // Empty because NSysConfig exposes no fields or properties to Lua, only the methods
        // registered above.
        LuaField[] fields_luaL_Reg = new LuaField[]
        {
        };

        // typeof(object) is passed as the final type argument here, whereas the two tower wrappers
        // pass NData<NSysDemonTower> and NDataElement in the same position.
        LuaScriptMgr.RegisterLib(L, "NSysConfig", typeof(NSysConfig), regs_luaL_Reg, fields_luaL_Reg, typeof(object));
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int _CreateNSysConfig(IntPtr L)
    {
        // lua_gettop gives the number of values on the stack, which is the number of arguments Lua
        // passed; NSysConfig.New() gives 0 and constructs, while NSysConfig.New(1) gives 1 and
        // takes the error branch.
        int count = LuaDLL.lua_gettop(L);

        if (count == 0)
        {
            NSysConfig obj = new NSysConfig();
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }
        else
        {
            // luaL_error raises a Lua error and does not return normally, so the return 0 below is
            // not reached on this path; it only gives the method a value on every code path.
            LuaDLL.luaL_error(L, "invalid arguments to method: NSysConfig.New");
        }

        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetClassType(IntPtr L)
    {
        // Returns 1 because exactly one value, the cached Type, has been pushed.
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetStringValue(IntPtr L)
    {
        // Two slots are needed because the receiver sits in slot 1, as in Lua's
        // cfg:GetStringValue(key) call form, and the key in slot 2.
        LuaScriptMgr.CheckArgsCount(L, 2);
        // The cast assumes the object in slot 1 is an NSysConfig; the type name string goes along
        // with the slot index.
        NSysConfig obj = (NSysConfig)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysConfig");
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        string o = obj.GetStringValue(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetBoolValue(IntPtr L)
    {
        // Same two-slot layout as GetStringValue; only the C# return type and the Push overload it
        // selects differ.
        LuaScriptMgr.CheckArgsCount(L, 2);
        NSysConfig obj = (NSysConfig)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysConfig");
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        bool o = obj.GetBoolValue(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetIntConfigValue(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NSysConfig obj = (NSysConfig)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysConfig");
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        int o = obj.GetIntConfigValue(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetFloatValue(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NSysConfig obj = (NSysConfig)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysConfig");
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        float o = obj.GetFloatValue(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetStringArrayValue(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NSysConfig obj = (NSysConfig)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysConfig");
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        // Arrays go out through PushArray rather than Push; the four array lookups differ from the
        // scalar ones only in this call and the element type.
        string[] o = obj.GetStringArrayValue(arg0);
        LuaScriptMgr.PushArray(L, o);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetIntArrayValue(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NSysConfig obj = (NSysConfig)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysConfig");
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        int[] o = obj.GetIntArrayValue(arg0);
        LuaScriptMgr.PushArray(L, o);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetFloatArrayValue(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NSysConfig obj = (NSysConfig)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysConfig");
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        float[] o = obj.GetFloatArrayValue(arg0);
        LuaScriptMgr.PushArray(L, o);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetBoolArrayValue(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NSysConfig obj = (NSysConfig)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysConfig");
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        bool[] o = obj.GetBoolArrayValue(arg0);
        LuaScriptMgr.PushArray(L, o);
        return 1;
    }
}
