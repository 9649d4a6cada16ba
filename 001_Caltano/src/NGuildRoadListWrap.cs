/*
 * Exposes NGuildRoadList to Lua as a table of methods with no fields, registered with
 * NData<NGuildRoadInfo> as its parent type. Each instance-method callback checks the exact
 * argument count, takes slot 1 as the NGuildRoadList receiver, converts the remaining Lua numbers
 * or strings, calls the C# method and pushes its result. The wrapper enforces no call order
 * between Load and the road queries; it forwards each call as it arrives.
 */
using System;
using LuaInterface;
public class NGuildRoadListWrap
{
    private static Type classType = typeof(NGuildRoadList);

    public static void Register(IntPtr L)
    {
        LuaMethod[] regs = new LuaMethod[]
        {
            new LuaMethod("GetFileName", GetFileName),
            new LuaMethod("GetElementTagName", GetElementTagName),
            new LuaMethod("Load", Load),
            new LuaMethod("GetRoadByFortId", GetRoadByFortId),
            new LuaMethod("IsOnTheSameRoad", IsOnTheSameRoad),
            new LuaMethod("GetRoadNormalMarchTime", GetRoadNormalMarchTime),
            new LuaMethod("New", _CreateNGuildRoadList),
            new LuaMethod("GetClassType", GetClassType),
        };

        // Empty, so only the methods above are reachable from Lua.
        LuaField[] getset = new LuaField[]
        {
        };

        LuaScriptMgr.RegisterLib(L, "NGuildRoadList", typeof(NGuildRoadList), regs, getset, typeof(NData<NGuildRoadInfo>));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateNGuildRoadList(IntPtr L)
    {
        int count = LuaDLL.lua_gettop(L);

        // Only a zero-argument New() builds a list; any argument raises a Lua error.
        if (count == 0)
        {
            NGuildRoadList obj = new NGuildRoadList();
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }
        else
        {
            LuaDLL.luaL_error(L, "invalid arguments to method: NGuildRoadList.New");
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetFileName(IntPtr L)
    {
        // A count of 1 means the method has to be called with colon syntax, list:GetFileName(),
        // which supplies the receiver as the single argument; list.GetFileName() passes none and
        // fails the check.
        LuaScriptMgr.CheckArgsCount(L, 1);
        NGuildRoadList obj = (NGuildRoadList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NGuildRoadList");
        string o = obj.GetFileName();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetElementTagName(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        NGuildRoadList obj = (NGuildRoadList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NGuildRoadList");
        string o = obj.GetElementTagName();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Load(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NGuildRoadList obj = (NGuildRoadList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NGuildRoadList");
        // The file argument is read as a string from slot 2, and since Load pushes nothing back
        // the callback returns 0.
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        obj.Load(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetRoadByFortId(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        NGuildRoadList obj = (NGuildRoadList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NGuildRoadList");
        // Both fort ids are truncated to int before the lookup, so 12.0 and 12.7 from Lua both
        // become 12.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
        NGuildRoadInfo o = obj.GetRoadByFortId(arg0, arg1);
        // The road is pushed as a wrapped object, so Lua can read it through the NGuildRoadInfo
        // fields.
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsOnTheSameRoad(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        NGuildRoadList obj = (NGuildRoadList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NGuildRoadList");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
        // The bool result reaches Lua as a boolean.
        bool o = obj.IsOnTheSameRoad(arg0, arg1);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetRoadNormalMarchTime(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        NGuildRoadList obj = (NGuildRoadList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NGuildRoadList");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
        // Same three-argument shape as GetRoadByFortId; the int march time is pushed as a Lua
        // number.
        int o = obj.GetRoadNormalMarchTime(arg0, arg1);
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
