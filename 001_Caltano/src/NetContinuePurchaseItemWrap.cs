/*
 * Exposes the ContinuePurchaseItem protobuf message to Lua under the name NetContinuePurchaseItem,
 * with read-only fields. Register must run against a Lua state before scripts use that name. It
 * binds the method callbacks and eight getter-only fields, then hands both tables to
 * LuaScriptMgr.RegisterLib together with the generated message base type. Each callback reads its
 * arguments from the Lua stack of L, where slot 1 holds the message, and returns the count of
 * values it pushed back. New raises an error instead of building an instance, and no field has a
 * setter.
 */
using System;
using LuaInterface;

public class NetContinuePurchaseItemWrap
{
    /// <summary>
    /// Cached Type of the wrapped message, so every GetClassType call pushes the same Type object.
    /// </summary>
    private static Type classType = typeof(com.norbelio.common.proto.client.ContinuePurchaseItem);

    /// <summary>
    /// The Lua names map to the static callbacks below. Because the delegate type takes an IntPtr,
    /// the entries named GetHashCode and Equals bind to this class's static overloads, not to
    /// object's instance members.
    /// </summary>
    public static void Register(IntPtr L)
    {
        LuaMethod[] regs = new LuaMethod[]
		{
		new LuaMethod("GetGetReward", GetGetReward),
		new LuaMethod("GetHashCode", GetHashCode),
		new LuaMethod("Equals", Equals),
		new LuaMethod("New", _CreateNetContinuePurchaseItem),
		new LuaMethod("GetClassType", GetClassType),
		};

        // Every field gets a getter and a null setter, so the message's values can be read from
        // Lua but not assigned. GetRewardList and GetRewardCount are properties of the message,
        // despite names that read like methods.
        LuaField[] fields = new LuaField[]
		{
		new LuaField("HasId", get_HasId, null),
		new LuaField("Id", get_Id, null),
		new LuaField("GetRewardList", get_GetRewardList, null),
		new LuaField("GetRewardCount", get_GetRewardCount, null),
		new LuaField("HasIsGet", get_HasIsGet, null),
		new LuaField("IsGet", get_IsGet, null),
		new LuaField("HasValue", get_HasValue, null),
		new LuaField("Value", get_Value, null),
		};

        // The last argument is the generic protobuf base type, built from the message and its
        // Builder, passed as the parent of this library.
        LuaScriptMgr.RegisterLib(L, "NetContinuePurchaseItem", typeof(com.norbelio.common.proto.client.ContinuePurchaseItem), regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.ContinuePurchaseItem, com.norbelio.common.proto.client.ContinuePurchaseItem.Builder>));
    }

    /// <summary>
    /// Bound to New. The message has no constructor that can be called here, so this raises a Lua
    /// error with the text below. The 0 means no values were pushed.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateNetContinuePurchaseItem(IntPtr L)
    {
        LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.ContinuePurchaseItem class does not have a constructor function");
        return 0;
    }

    /// <summary>
    /// Ignores its arguments, pushes the cached classType, and returns 1 for that single value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    /// <summary>
    /// Pattern shared by every getter below. Slot 1 holds the object being indexed. If it is null,
    /// a Lua table in slot 1 is reported as an unknown member and anything else as indexing nil.
    /// luaL_error raises a Lua error and does not return normally, so the push is reached only with
    /// a non-null message.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasId(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        // The explicit cast lets null through, but it throws InvalidCastException if slot 1 holds
        // some other .NET type.
        com.norbelio.common.proto.client.ContinuePurchaseItem netContinuePurchaseItem = (com.norbelio.common.proto.client.ContinuePurchaseItem)obj;
        if (netContinuePurchaseItem == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name HasId");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index HasId on a nil value");
            }
        }
        LuaScriptMgr.Push(L, netContinuePurchaseItem.HasId);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Id(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.ContinuePurchaseItem netContinuePurchaseItem = (com.norbelio.common.proto.client.ContinuePurchaseItem)obj;
        if (netContinuePurchaseItem == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name Id");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index Id on a nil value");
            }
        }
        LuaScriptMgr.Push(L, netContinuePurchaseItem.Id);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_GetRewardList(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.ContinuePurchaseItem netContinuePurchaseItem = (com.norbelio.common.proto.client.ContinuePurchaseItem)obj;
        if (netContinuePurchaseItem == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name GetRewardList");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index GetRewardList on a nil value");
            }
        }
        // PushObject hands the list to Lua as a .NET object, unlike the scalar fields, which go
        // through Push.
        LuaScriptMgr.PushObject(L, netContinuePurchaseItem.GetRewardList);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_GetRewardCount(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.ContinuePurchaseItem netContinuePurchaseItem = (com.norbelio.common.proto.client.ContinuePurchaseItem)obj;
        if (netContinuePurchaseItem == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name GetRewardCount");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index GetRewardCount on a nil value");
            }
        }
        LuaScriptMgr.Push(L, netContinuePurchaseItem.GetRewardCount);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasIsGet(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.ContinuePurchaseItem netContinuePurchaseItem = (com.norbelio.common.proto.client.ContinuePurchaseItem)obj;
        if (netContinuePurchaseItem == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name HasIsGet");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index HasIsGet on a nil value");
            }
        }
        LuaScriptMgr.Push(L, netContinuePurchaseItem.HasIsGet);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_IsGet(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.ContinuePurchaseItem netContinuePurchaseItem = (com.norbelio.common.proto.client.ContinuePurchaseItem)obj;
        if (netContinuePurchaseItem == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name IsGet");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index IsGet on a nil value");
            }
        }
        LuaScriptMgr.Push(L, netContinuePurchaseItem.IsGet);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasValue(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.ContinuePurchaseItem netContinuePurchaseItem = (com.norbelio.common.proto.client.ContinuePurchaseItem)obj;
        if (netContinuePurchaseItem == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name HasValue");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index HasValue on a nil value");
            }
        }
        LuaScriptMgr.Push(L, netContinuePurchaseItem.HasValue);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Value(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.ContinuePurchaseItem netContinuePurchaseItem = (com.norbelio.common.proto.client.ContinuePurchaseItem)obj;
        if (netContinuePurchaseItem == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name Value");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index Value on a nil value");
            }
        }
        LuaScriptMgr.Push(L, netContinuePurchaseItem.Value);
        return 1;
    }

    /// <summary>
    /// Lua calls this as (self, index). CheckArgsCount requires exactly two arguments, and
    /// GetNetObjectSelf fetches slot 1, checked against the message's full type name.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetGetReward(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        com.norbelio.common.proto.client.ContinuePurchaseItem netContinuePurchaseItem = (com.norbelio.common.proto.client.ContinuePurchaseItem)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.ContinuePurchaseItem");
        // The int cast truncates toward zero, so 2.9 becomes 2. The index goes to GetGetReward
        // unchanged, with no shift from Lua's 1-based convention. Callers must therefore pass the
        // index the message's list expects, and an out-of-range value is left to that method.
        int _index = (int)LuaScriptMgr.GetNumber(L, 2);
        com.norbelio.common.proto.client.CommonItem o = netContinuePurchaseItem.GetGetReward(_index);
        // The CommonItem reward is pushed as an object, the same way as the reward list.
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    /// <summary>
    /// Takes only self and pushes the message's own hash code as a Lua number.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetHashCode(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        com.norbelio.common.proto.client.ContinuePurchaseItem netContinuePurchaseItem = (com.norbelio.common.proto.client.ContinuePurchaseItem)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.ContinuePurchaseItem");
        int o = netContinuePurchaseItem.GetHashCode();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    /// <summary>
    /// Reads both slots with GetVarObject. The as cast turns nil, or an object of another type, in
    /// slot 1 into null. In that case the result is true only when slot 2 is also null: Equals(nil,
    /// nil) gives true and Equals(nil, msg) gives false. Otherwise the message's own Equals
    /// decides.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Equals(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        com.norbelio.common.proto.client.ContinuePurchaseItem netContinuePurchaseItem = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.ContinuePurchaseItem;
        System.Object otherObj = LuaScriptMgr.GetVarObject(L, 2);
        bool o = netContinuePurchaseItem != null ? netContinuePurchaseItem.Equals(otherObj) : otherObj == null;
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
