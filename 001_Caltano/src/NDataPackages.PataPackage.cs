/*
 * Exposes NDataPataPackage to Lua through the LuaInterface binding layer. Register builds tables
 * of method and field callbacks and hands them to LuaScriptMgr.RegisterLib under the Lua name
 * "NDataPataPackage". Each callback reads its inputs from the Lua stack L, calls or reads the
 * matching member on the C# object, pushes any result and returns the number of values it pushed.
 * Field getters and setters share GetTarget to resolve the object in stack slot 1, while the
 * method wrappers check the argument count and use GetNetObjectSelf. None of these callbacks is
 * reachable from scripts until Register has run on that Lua state.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class NDataPataPackageWrap
{
    public NDataPataPackageWrap() { }

    /// <summary>
    /// Cached once per type and handed back unchanged by GetClassType, so scripts can get the Type
    /// without reflection on each call.
    /// </summary>
    private static Type classType = typeof(NDataPataPackage);

    /// <summary>
    /// Must be called with the Lua state the scripts run in. The names given here are the keys Lua
    /// code uses, so renaming one breaks any script that calls it.
    /// </summary>
    public static void Register(IntPtr L)
    {
        // "New" is bound to the constructor wrapper rather than to a member of NDataPataPackage.
        // The other entries map one to one onto instance methods.
        LuaMethod[] methods = new LuaMethod[]
        {
            new LuaMethod("GetBossBlood", new LuaCSFunction(GetBossBlood)),
            new LuaMethod("GetPataAwardStateById", new LuaCSFunction(GetPataAwardStateById)),
            new LuaMethod("GetAwardBtnDot", new LuaCSFunction(GetAwardBtnDot)),
            new LuaMethod("SetPataAllMoney", new LuaCSFunction(SetPataAllMoney)),
            new LuaMethod("New", new LuaCSFunction(_CreateNDataPataPackage)),
            new LuaMethod("GetClassType", new LuaCSFunction(GetClassType)),
        };

        // Every field here is registered with both a getter and a setter, so all thirteen are
        // writable from Lua as well as readable.
        LuaField[] fields = new LuaField[]
        {
            new LuaField("SyncPataAwardsId", new LuaCSFunction(get_SyncPataAwardsId), new LuaCSFunction(set_SyncPataAwardsId)),
            new LuaField("IsSkip", new LuaCSFunction(get_IsSkip), new LuaCSFunction(set_IsSkip)),
            new LuaField("curLayer", new LuaCSFunction(get_curLayer), new LuaCSFunction(set_curLayer)),
            new LuaField("SLayer", new LuaCSFunction(get_SLayer), new LuaCSFunction(set_SLayer)),
            new LuaField("LastDemonTowerLayer", new LuaCSFunction(get_LastDemonTowerLayer), new LuaCSFunction(set_LastDemonTowerLayer)),
            new LuaField("demonPoint", new LuaCSFunction(get_demonPoint), new LuaCSFunction(set_demonPoint)),
            new LuaField("isMoveing", new LuaCSFunction(get_isMoveing), new LuaCSFunction(set_isMoveing)),
            new LuaField("ViewIndex", new LuaCSFunction(get_ViewIndex), new LuaCSFunction(set_ViewIndex)),
            new LuaField("MaxScore", new LuaCSFunction(get_MaxScore), new LuaCSFunction(set_MaxScore)),
            new LuaField("DemonTowerDot", new LuaCSFunction(get_DemonTowerDot), new LuaCSFunction(set_DemonTowerDot)),
            new LuaField("AddGlod", new LuaCSFunction(get_AddGlod), new LuaCSFunction(set_AddGlod)),
            new LuaField("AddRmb", new LuaCSFunction(get_AddRmb), new LuaCSFunction(set_AddRmb)),
            new LuaField("AddPataCurrency", new LuaCSFunction(get_AddPataCurrency), new LuaCSFunction(set_AddPataCurrency)),
        };

        LuaScriptMgr.RegisterLib(L, "NDataPataPackage", typeof(NDataPataPackage), methods, fields, typeof(NDataPackage));
    }

    /// <summary>
    /// 取出栈上第1个参数对应的对象，为空时报告错误
    /// </summary>
    private static NDataPataPackage GetTarget(IntPtr L, string memberName)
    {
        // Returns null when slot 1 does not hold a wrapped C# object. This covers a nil receiver
        // and a plain Lua table.
        NDataPataPackage target = (NDataPataPackage)LuaScriptMgr.GetLuaObject(L, 1);
        if (target == null)
        {
            // The error text depends on what slot 1 holds. A table suggests the member name is not
            // known to the binding, and anything else is treated as indexing nil.
            if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name " + memberName);
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index " + memberName + " on a nil value");
            }
        }
        // Callers dereference the result without their own null check. They depend on luaL_error
        // raising a Lua error instead of returning when the target is null.
        return target;
    }

    /// <summary>
    /// Marks the static method as a native callback so it can be passed to Lua under ahead-of-time
    /// compilation, where plain delegates to managed code cannot be marshalled.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int _CreateNDataPataPackage(IntPtr L)
    {
        // The count of values on the stack is the number of arguments Lua passed to New.
        int argCount = LuaDLL.lua_gettop(L);
        // Only a call with no arguments is accepted. For example, NDataPataPackage.New() creates
        // an object, while New(5) falls through to the error below.
        if (argCount == 0)
        {
            NDataPataPackage package = new NDataPataPackage();
            LuaScriptMgr.PushObject(L, package);
            return 1;
        }
        LuaDLL.luaL_error(L, "invalid arguments to method: NDataPataPackage.New");
        // Only reached in form. luaL_error does not return normally, but the method still needs a
        // value to compile.
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_SyncPataAwardsId(IntPtr L)
    {
        NDataPataPackage target = GetTarget(L, "SyncPataAwardsId");
        // PushObject is used here because the value is a Dictionary, a reference object. The
        // scalar getters below use Push.
        LuaScriptMgr.PushObject(L, target.SyncPataAwardsId);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_IsSkip(IntPtr L)
    {
        NDataPataPackage target = GetTarget(L, "IsSkip");
        LuaScriptMgr.Push(L, target.IsSkip);
        // Pushes the current value of the bool. Lua gets a copy, so changing it there does not
        // update the object without going through set_IsSkip.
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_curLayer(IntPtr L)
    {
        NDataPataPackage target = GetTarget(L, "curLayer");
        LuaScriptMgr.Push(L, target.curLayer);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_SLayer(IntPtr L)
    {
        NDataPataPackage target = GetTarget(L, "SLayer");
        LuaScriptMgr.Push(L, target.SLayer);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_LastDemonTowerLayer(IntPtr L)
    {
        NDataPataPackage target = GetTarget(L, "LastDemonTowerLayer");
        LuaScriptMgr.Push(L, target.LastDemonTowerLayer);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_demonPoint(IntPtr L)
    {
        NDataPataPackage target = GetTarget(L, "demonPoint");
        LuaScriptMgr.Push(L, target.demonPoint);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_isMoveing(IntPtr L)
    {
        NDataPataPackage target = GetTarget(L, "isMoveing");
        LuaScriptMgr.Push(L, target.isMoveing);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_ViewIndex(IntPtr L)
    {
        NDataPataPackage target = GetTarget(L, "ViewIndex");
        LuaScriptMgr.Push(L, target.ViewIndex);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_MaxScore(IntPtr L)
    {
        NDataPataPackage target = GetTarget(L, "MaxScore");
        LuaScriptMgr.Push(L, target.MaxScore);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_DemonTowerDot(IntPtr L)
    {
        NDataPataPackage target = GetTarget(L, "DemonTowerDot");
        LuaScriptMgr.Push(L, target.DemonTowerDot);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_AddGlod(IntPtr L)
    {
        NDataPataPackage target = GetTarget(L, "AddGlod");
        LuaScriptMgr.Push(L, target.AddGlod);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_AddRmb(IntPtr L)
    {
        NDataPataPackage target = GetTarget(L, "AddRmb");
        LuaScriptMgr.Push(L, target.AddRmb);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_AddPataCurrency(IntPtr L)
    {
        NDataPataPackage target = GetTarget(L, "AddPataCurrency");
        LuaScriptMgr.Push(L, target.AddPataCurrency);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_SyncPataAwardsId(IntPtr L)
    {
        NDataPataPackage target = GetTarget(L, "SyncPataAwardsId");
        // The slot-3 value must be a wrapped Dictionary<int, int>. The dictionary object obtained
        // from Lua is assigned as is, with no copy made here.
        target.SyncPataAwardsId = (Dictionary<int, int>)LuaScriptMgr.GetNetObject(L, 3, typeof(Dictionary<int, int>));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_IsSkip(IntPtr L)
    {
        NDataPataPackage target = GetTarget(L, "IsSkip");
        // Setters read the new value from stack slot 3, after the object in slot 1, and do not use
        // slot 2.
        target.IsSkip = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_curLayer(IntPtr L)
    {
        NDataPataPackage target = GetTarget(L, "curLayer");
        // GetNumber yields a double, and the cast truncates toward zero. For example, 3.7 is
        // stored as 3 and -2.5 as -2. The same applies to every int setter below.
        target.curLayer = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_SLayer(IntPtr L)
    {
        NDataPataPackage target = GetTarget(L, "SLayer");
        target.SLayer = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_LastDemonTowerLayer(IntPtr L)
    {
        NDataPataPackage target = GetTarget(L, "LastDemonTowerLayer");
        target.LastDemonTowerLayer = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_demonPoint(IntPtr L)
    {
        NDataPataPackage target = GetTarget(L, "demonPoint");
        // No range check is made here, so any whole number from Lua, including a negative one, is
        // stored as given.
        target.demonPoint = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_isMoveing(IntPtr L)
    {
        NDataPataPackage target = GetTarget(L, "isMoveing");
        target.isMoveing = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_ViewIndex(IntPtr L)
    {
        NDataPataPackage target = GetTarget(L, "ViewIndex");
        target.ViewIndex = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_MaxScore(IntPtr L)
    {
        NDataPataPackage target = GetTarget(L, "MaxScore");
        target.MaxScore = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_DemonTowerDot(IntPtr L)
    {
        NDataPataPackage target = GetTarget(L, "DemonTowerDot");
        // Reads slot 3 as a Lua boolean and writes it into the flag unchanged.
        target.DemonTowerDot = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_AddGlod(IntPtr L)
    {
        NDataPataPackage target = GetTarget(L, "AddGlod");
        target.AddGlod = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_AddRmb(IntPtr L)
    {
        NDataPataPackage target = GetTarget(L, "AddRmb");
        target.AddRmb = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_AddPataCurrency(IntPtr L)
    {
        NDataPataPackage target = GetTarget(L, "AddPataCurrency");
        // Truncated to int like the other numeric setters. The C# setter receives whatever value
        // Lua passed.
        target.AddPataCurrency = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetBossBlood(IntPtr L)
    {
        // Exactly one argument, the object itself, is expected, as supplied by a Lua colon call
        // such as pkg:GetBossBlood().
        LuaScriptMgr.CheckArgsCount(L, 1);
        // Resolves the receiver from slot 1. The type name is passed so that a wrong or missing
        // receiver can be reported by name.
        NDataPataPackage self = (NDataPataPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataPataPackage");
        // The float result reaches Lua as an ordinary number.
        float blood = self.GetBossBlood();
        LuaScriptMgr.Push(L, blood);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetPataAwardStateById(IntPtr L)
    {
        // Three stack values are required: the receiver, then index, then activeId. For example,
        // pkg:GetPataAwardStateById(2, 1001) passes index 2 and activeId 1001.
        LuaScriptMgr.CheckArgsCount(L, 3);
        NDataPataPackage self = (NDataPataPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataPataPackage");
        int index = (int)LuaScriptMgr.GetNumber(L, 2);
        int activeId = (int)LuaScriptMgr.GetNumber(L, 3);
        // The int state comes straight from the C# method, and this wrapper does not interpret it.
        int state = self.GetPataAwardStateById(index, activeId);
        LuaScriptMgr.Push(L, state);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetAwardBtnDot(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        NDataPataPackage self = (NDataPataPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataPataPackage");
        // The bool is pushed as a Lua boolean, ready for scripts to test directly.
        bool dot = self.GetAwardBtnDot();
        LuaScriptMgr.Push(L, dot);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int SetPataAllMoney(IntPtr L)
    {
        // Two values are expected: the receiver and the amount. The method returns 0 because
        // nothing is pushed back to Lua.
        LuaScriptMgr.CheckArgsCount(L, 2);
        NDataPataPackage self = (NDataPataPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataPataPackage");
        // A fractional amount is truncated before the call, so 10.9 reaches SetPataAllMoney as 10.
        int point = (int)LuaScriptMgr.GetNumber(L, 2);
        self.SetPataAllMoney(point);
        return 0;
    }
}
