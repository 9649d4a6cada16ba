/*
 * Exposes a protocol-buffer message object to Lua scripts as a read-only library named
 * NetSyncEventItem0. Register builds a table of callable methods and a table of properties, each
 * entry pairing a Lua-visible name with a static callback, and hands both to
 * LuaScriptMgr.RegisterLib along with the message type and its generated base type. The property
 * getters and most methods read the target object from Lua stack slot 1 and any further arguments
 * from later slots, then push one result and return 1 as the count of values left for Lua. The
 * getters share one null-guard pattern, while the method callbacks check the argument count before
 * touching the object.
 */
using System;
using LuaInterface;
public class NetSyncEventItem0Wrap
{
    public NetSyncEventItem0Wrap() { }
    /// <summary>
    /// Cached Type of the wrapped message, pushed as-is by GetClassType; it is the same type given
    /// to RegisterLib below.
    /// </summary>
    static System.Type classType = typeof(com.norbelio.common.proto.client.SyncEventItem0);
    /// <summary>
    /// Builds the method and property tables and registers them under the name NetSyncEventItem0 in
    /// the given Lua state; scripts reach these callbacks only after this has run for that state.
    /// </summary>
    public static void Register(IntPtr L)
    {
        // Each LuaMethod binds a Lua-visible name to a callback. "New" maps to a callback that
        // only raises an error, so the name exists but builds nothing.
        LuaMethod[] regs = new LuaMethod[]
        {
            new LuaMethod("GetGetReward", GetGetReward),
            new LuaMethod("GetCostReward", GetCostReward),
            new LuaMethod("GetOriginalReward", GetOriginalReward),
            new LuaMethod("GetHashCode", GetHashCode),
            new LuaMethod("Equals", Equals),
            new LuaMethod("New", _CreateNetSyncEventItem0),
            new LuaMethod("GetClassType", GetClassType),
        };
        // Every field has a getter and a null setter, so Lua can read these properties but the
        // wrapper offers no way to assign them. Entries with a Has companion follow
        // protocol-buffer optional-field rules: when HasX is false, X reads as the field's
        // default, so scripts should test HasX first.
        LuaField[] fields = new LuaField[]
        {
            new LuaField("HasId", get_HasId, null),
            new LuaField("Id", get_Id, null),
            new LuaField("GetRewardList", get_GetRewardList, null),
            new LuaField("GetRewardCount", get_GetRewardCount, null),
            new LuaField("CostRewardList", get_CostRewardList, null),
            new LuaField("CostRewardCount", get_CostRewardCount, null),
            new LuaField("OriginalRewardList", get_OriginalRewardList, null),
            new LuaField("OriginalRewardCount", get_OriginalRewardCount, null),
            new LuaField("HasVipLimit", get_HasVipLimit, null),
            new LuaField("VipLimit", get_VipLimit, null),
            new LuaField("HasBuyTime", get_HasBuyTime, null),
            new LuaField("BuyTime", get_BuyTime, null),
            new LuaField("HasUserBuyTime", get_HasUserBuyTime, null),
            new LuaField("UserBuyTime", get_UserBuyTime, null),
            new LuaField("HasIsBuy", get_HasIsBuy, null),
            new LuaField("IsBuy", get_IsBuy, null),
        };

        // Registration passes the generated message base type, closed over this message and its
        // Builder, as the parent type alongside the wrapped type and both tables.
        LuaScriptMgr.RegisterLib(L, "NetSyncEventItem0", typeof(com.norbelio.common.proto.client.SyncEventItem0), regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.SyncEventItem0, com.norbelio.common.proto.client.SyncEventItem0.Builder>));
    }

    /// <summary>
    /// Bound to the Lua name New. It raises a Lua error on every call, so scripts cannot create
    /// this message through the wrapper and have to work with instances passed to them from C#.
    /// Returning 0 means no values are left on the stack.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateNetSyncEventItem0(IntPtr L)
    {
        LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.SyncEventItem0 class does not have a constructor function");
        return 0;
    }

    /// <summary>
    /// Needs no arguments and does not read the stack; it pushes the cached classType and returns
    /// 1.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    /// <summary>
    /// Pattern shared by every get_ callback below: slot 1 holds the object being indexed. If it
    /// resolves to null, the error text depends on what slot 1 is, a table being reported as an
    /// unknown member name and any other value as indexing nil. Otherwise the property value is
    /// pushed and 1 is returned.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasId(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        // A direct cast rather than as: a null stays null and reaches the guard below, but an
        // object of another type fails the cast instead of becoming null.
        com.norbelio.common.proto.client.SyncEventItem0 self = (com.norbelio.common.proto.client.SyncEventItem0)obj;
        if (self == null)
        {
            // lua_type reads the raw Lua type of slot 1 only to choose between the two error
            // messages; it is consulted only after the object lookup came back null.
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

        // HasId is the generated presence flag for the Id field, so Lua receives a boolean saying
        // whether Id was set.
        LuaScriptMgr.Push(L, self.HasId);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Id(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncEventItem0 self = (com.norbelio.common.proto.client.SyncEventItem0)obj;
        if (self == null)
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

        // When HasId is false this reads the field's default instead of failing, so callers that
        // must tell an unset Id from a real default value should read HasId first.
        LuaScriptMgr.Push(L, self.Id);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_GetRewardList(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncEventItem0 self = (com.norbelio.common.proto.client.SyncEventItem0)obj;
        if (self == null)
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

        // The repeated field goes through PushObject rather than a typed Push, so Lua receives the
        // list as a C# object; each List getter in this file does the same, while each Count
        // getter pushes a plain number.
        LuaScriptMgr.PushObject(L, self.GetRewardList);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_GetRewardCount(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncEventItem0 self = (com.norbelio.common.proto.client.SyncEventItem0)obj;
        if (self == null)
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

        // Valid indexes for GetGetReward run from 0 to this count minus 1; for example, a count of
        // 3 allows 0, 1 and 2.
        LuaScriptMgr.Push(L, self.GetRewardCount);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_CostRewardList(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncEventItem0 self = (com.norbelio.common.proto.client.SyncEventItem0)obj;
        if (self == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name CostRewardList");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index CostRewardList on a nil value");
            }
        }

        // Same handling as GetRewardList, pushed through PushObject.
        LuaScriptMgr.PushObject(L, self.CostRewardList);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_CostRewardCount(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncEventItem0 self = (com.norbelio.common.proto.client.SyncEventItem0)obj;
        if (self == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name CostRewardCount");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index CostRewardCount on a nil value");
            }
        }

        // Bounds the index passed to GetCostReward, with the same 0-based range as GetRewardCount.
        LuaScriptMgr.Push(L, self.CostRewardCount);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_OriginalRewardList(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncEventItem0 self = (com.norbelio.common.proto.client.SyncEventItem0)obj;
        if (self == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name OriginalRewardList");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index OriginalRewardList on a nil value");
            }
        }

        // Pushed through PushObject like the other lists; OriginalRewardCount below bounds indexes
        // for GetOriginalReward.
        LuaScriptMgr.PushObject(L, self.OriginalRewardList);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_OriginalRewardCount(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncEventItem0 self = (com.norbelio.common.proto.client.SyncEventItem0)obj;
        if (self == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name OriginalRewardCount");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index OriginalRewardCount on a nil value");
            }
        }

        LuaScriptMgr.Push(L, self.OriginalRewardCount);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasVipLimit(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncEventItem0 self = (com.norbelio.common.proto.client.SyncEventItem0)obj;
        if (self == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name HasVipLimit");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index HasVipLimit on a nil value");
            }
        }

        // Presence flag for VipLimit; false means the value below is only the field's default.
        LuaScriptMgr.Push(L, self.HasVipLimit);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_VipLimit(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncEventItem0 self = (com.norbelio.common.proto.client.SyncEventItem0)obj;
        if (self == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name VipLimit");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index VipLimit on a nil value");
            }
        }

        // Read HasVipLimit before treating this number as a real limit.
        LuaScriptMgr.Push(L, self.VipLimit);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasBuyTime(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncEventItem0 self = (com.norbelio.common.proto.client.SyncEventItem0)obj;
        if (self == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name HasBuyTime");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index HasBuyTime on a nil value");
            }
        }

        // Presence flag for BuyTime, with the same meaning as the other Has getters.
        LuaScriptMgr.Push(L, self.HasBuyTime);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_BuyTime(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncEventItem0 self = (com.norbelio.common.proto.client.SyncEventItem0)obj;
        if (self == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name BuyTime");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index BuyTime on a nil value");
            }
        }

        // An unset BuyTime still pushes a value, the default, so HasBuyTime is the only sign that
        // it was never sent.
        LuaScriptMgr.Push(L, self.BuyTime);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasUserBuyTime(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncEventItem0 self = (com.norbelio.common.proto.client.SyncEventItem0)obj;
        if (self == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name HasUserBuyTime");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index HasUserBuyTime on a nil value");
            }
        }

        // Presence flag for UserBuyTime.
        LuaScriptMgr.Push(L, self.HasUserBuyTime);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_UserBuyTime(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncEventItem0 self = (com.norbelio.common.proto.client.SyncEventItem0)obj;
        if (self == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name UserBuyTime");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index UserBuyTime on a nil value");
            }
        }

        // Pair this with HasUserBuyTime just as BuyTime pairs with HasBuyTime.
        LuaScriptMgr.Push(L, self.UserBuyTime);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasIsBuy(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncEventItem0 self = (com.norbelio.common.proto.client.SyncEventItem0)obj;
        if (self == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name HasIsBuy");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index HasIsBuy on a nil value");
            }
        }

        // Presence flag for IsBuy, which is itself a boolean.
        LuaScriptMgr.Push(L, self.HasIsBuy);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_IsBuy(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncEventItem0 self = (com.norbelio.common.proto.client.SyncEventItem0)obj;
        if (self == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name IsBuy");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index IsBuy on a nil value");
            }
        }

        // IsBuy false with HasIsBuy false means the field was never set, not that it was
        // explicitly false; only HasIsBuy true makes a false here meaningful.
        LuaScriptMgr.Push(L, self.IsBuy);
        return 1;
    }

    /// <summary>
    /// Called from Lua as item:GetGetReward(i): slot 1 is the object and slot 2 the index, so
    /// CheckArgsCount demands exactly 2 values. GetNetObjectSelf fetches slot 1 using the full type
    /// name.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetGetReward(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        com.norbelio.common.proto.client.SyncEventItem0 self = (com.norbelio.common.proto.client.SyncEventItem0)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.SyncEventItem0");
        // GetNumber yields a Lua number and the (int) cast truncates toward zero, so 1.9 becomes 1
        // and -0.5 becomes 0. The index reaches GetGetReward unchanged, with no shift from Lua's
        // usual 1-based convention, so the first entry is index 0.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        com.norbelio.common.proto.client.CommonItem o = self.GetGetReward(arg0);
        // The CommonItem result goes through PushObject as the single return value.
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    /// <summary>
    /// Same shape as GetGetReward, applied to the cost reward collection and bounded by
    /// CostRewardCount.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetCostReward(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        com.norbelio.common.proto.client.SyncEventItem0 self = (com.norbelio.common.proto.client.SyncEventItem0)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.SyncEventItem0");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        com.norbelio.common.proto.client.CommonItem o = self.GetCostReward(arg0);
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    /// <summary>
    /// Same shape again for the original reward collection; the three methods differ only in which
    /// accessor they call.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetOriginalReward(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        com.norbelio.common.proto.client.SyncEventItem0 self = (com.norbelio.common.proto.client.SyncEventItem0)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.SyncEventItem0");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        com.norbelio.common.proto.client.CommonItem o = self.GetOriginalReward(arg0);
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    /// <summary>
    /// Takes only the object, so CheckArgsCount requires exactly 1 value, then pushes the message's
    /// own GetHashCode result as a number.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetHashCode(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        com.norbelio.common.proto.client.SyncEventItem0 self = (com.norbelio.common.proto.client.SyncEventItem0)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.SyncEventItem0");
        int o = self.GetHashCode();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    /// <summary>
    /// Unlike the other methods, both slots are read with GetVarObject, and slot 1 is converted
    /// with as, so a value of the wrong type becomes null instead of failing.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Equals(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        com.norbelio.common.proto.client.SyncEventItem0 obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.SyncEventItem0;
        object arg0 = LuaScriptMgr.GetVarObject(L, 2);
        // When slot 1 is not a SyncEventItem0, the result is whether slot 2 is null: nil compared
        // with nil gives true, and nil compared with an item gives false. Otherwise the message's
        // own Equals compares it with the object from slot 2.
        bool o = obj != null ? obj.Equals(arg0) : (bool)(arg0 == null);
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
