/*
 * Exposes the protobuf-lite message SyncEventContinueDay0 to Lua as a read-only library named
 * NetSyncEventContinueDay0. Register lists Lua-callable methods and field getters and hands both
 * to LuaScriptMgr.RegisterLib, with the message's GeneratedMessageLite base type. Every callback
 * takes the Lua state, finds the receiver in stack slot 1, pushes one result and returns 1, the
 * number of values Lua gets back. No field has a setter and New raises a Lua error, so Lua scripts
 * can read these messages but cannot build them. The only shared state is the static classType,
 * which GetClassType pushes.
 */
using System;
using LuaInterface;

/// <summary>
/// All members Lua uses are static callbacks; the empty public constructor is not registered, and
/// Lua's New maps to _CreateNetSyncEventContinueDay0 instead.
/// </summary>
public class NetSyncEventContinueDay0Wrap {
    public NetSyncEventContinueDay0Wrap() {
    }
    /// <summary>
    /// The message's System.Type, computed once and pushed unchanged by every GetClassType call.
    /// </summary>
    static Type classType = typeof(com.norbelio.common.proto.client.SyncEventContinueDay0);

    /// <summary>
    /// Must run against a live Lua state before any script touches NetSyncEventContinueDay0; the
    /// strings in both arrays are the names Lua code uses, and each is bound to the callback beside
    /// it.
    /// </summary>
    public static void Register(IntPtr L) {
        // GetHashCode and Equals here bind to the static IntPtr overloads declared below, not to
        // object's members of the same name, because only those overloads match the callback
        // signature.
        LuaMethod[] methods = new LuaMethod[] {
            new LuaMethod("GetGetReward", GetGetReward),
            new LuaMethod("GetCostReward", GetCostReward),
            new LuaMethod("GetOriginalReward", GetOriginalReward),
            new LuaMethod("GetHashCode", GetHashCode),
            new LuaMethod("Equals", Equals),
            new LuaMethod("New", _CreateNetSyncEventContinueDay0),
            new LuaMethod("GetClassType", GetClassType),
        };
        // Each entry pairs a Lua field name with a getter and a null setter slot, so nothing here
        // lets Lua write a field. Following protobuf convention, each HasX getter reports whether
        // optional field X was set, the list entries expose repeated fields, and the Count entries
        // give their lengths.
        LuaField[] fields = new LuaField[] {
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
            new LuaField("HasDayIndex", get_HasDayIndex, null),
            new LuaField("DayIndex", get_DayIndex, null),
            new LuaField("HasMaxBuyCount", get_HasMaxBuyCount, null),
            new LuaField("MaxBuyCount", get_MaxBuyCount, null),
            new LuaField("HasCurrBuyCount", get_HasCurrBuyCount, null),
            new LuaField("CurrBuyCount", get_CurrBuyCount, null),
            new LuaField("HasIsBuy", get_HasIsBuy, null),
            new LuaField("IsBuy", get_IsBuy, null),
            new LuaField("HasTodayPurchaseValue", get_HasTodayPurchaseValue, null),
            new LuaField("TodayPurchaseValue", get_TodayPurchaseValue, null),
        };

        // The type given here must be the same message type as classType. The last argument names
        // its base class, GeneratedMessageLite of the message and its Builder, as the parent of
        // this library.
        LuaScriptMgr.RegisterLib(L, "NetSyncEventContinueDay0", typeof(com.norbelio.common.proto.client.SyncEventContinueDay0), methods, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.SyncEventContinueDay0, com.norbelio.common.proto.client.SyncEventContinueDay0.Builder>));
    }

    /// <summary>
    /// Unity needs this attribute on every static method that native Lua calls back into, so it can
    /// be invoked from unmanaged code under AOT builds.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateNetSyncEventContinueDay0(IntPtr L) {
        // Calling New from Lua always ends in this Lua error, so messages reach Lua only after
        // they have been created on the C# side.
        LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.SyncEventContinueDay0 class does not have a constructor function");
        // In standard Lua, luaL_error does not return, so this return mainly satisfies the int
        // return type.
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L) {
        // Lua receives the System.Type object itself, so scripts can compare or pass on the
        // message's type.
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasId(IntPtr L) {
        // For a field read such as msg.HasId, Lua passes msg in slot 1, and GetLuaObject turns it
        // back into the C# object.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncEventContinueDay0 obj = (com.norbelio.common.proto.client.SyncEventContinueDay0)o;

        // A null receiver leads to a Lua error whose text depends on what slot 1 held.
        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            // A Lua table in slot 1 means the name was looked up on something other than a
            // message, so the error reports an unknown member; anything else, including nil, gets
            // the nil-index message.
            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name HasId");
            } else {
                LuaDLL.luaL_error(L, "attempt to index HasId on a nil value");
            }
        }

        // Push converts the C# bool into a Lua boolean.
        LuaScriptMgr.Push(L, obj.HasId);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Id(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncEventContinueDay0 obj = (com.norbelio.common.proto.client.SyncEventContinueDay0)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name Id");
            } else {
                LuaDLL.luaL_error(L, "attempt to index Id on a nil value");
            }
        }

        // Id, like the other scalar getters, pushes the property's value even when HasId is false;
        // in protobuf-generated code that value is the field's default.
        LuaScriptMgr.Push(L, obj.Id);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_GetRewardList(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncEventContinueDay0 obj = (com.norbelio.common.proto.client.SyncEventContinueDay0)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name GetRewardList");
            } else {
                LuaDLL.luaL_error(L, "attempt to index GetRewardList on a nil value");
            }
        }

        // PushObject is used here rather than Push because the value is a collection object, not a
        // primitive, so Lua gets a handle to the C# list.
        LuaScriptMgr.PushObject(L, obj.GetRewardList);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_GetRewardCount(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncEventContinueDay0 obj = (com.norbelio.common.proto.client.SyncEventContinueDay0)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name GetRewardCount");
            } else {
                LuaDLL.luaL_error(L, "attempt to index GetRewardCount on a nil value");
            }
        }

        // The count gives the valid index range for GetGetReward: with a count of 3, the indices
        // are 0, 1 and 2.
        LuaScriptMgr.Push(L, obj.GetRewardCount);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_CostRewardList(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncEventContinueDay0 obj = (com.norbelio.common.proto.client.SyncEventContinueDay0)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name CostRewardList");
            } else {
                LuaDLL.luaL_error(L, "attempt to index CostRewardList on a nil value");
            }
        }

        // This pushes the cost list the same way as the other repeated fields; CostRewardCount
        // gives its length.
        LuaScriptMgr.PushObject(L, obj.CostRewardList);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_CostRewardCount(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncEventContinueDay0 obj = (com.norbelio.common.proto.client.SyncEventContinueDay0)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name CostRewardCount");
            } else {
                LuaDLL.luaL_error(L, "attempt to index CostRewardCount on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.CostRewardCount);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_OriginalRewardList(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncEventContinueDay0 obj = (com.norbelio.common.proto.client.SyncEventContinueDay0)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name OriginalRewardList");
            } else {
                LuaDLL.luaL_error(L, "attempt to index OriginalRewardList on a nil value");
            }
        }

        // This pushes the original-reward list, whose elements can also be read one at a time
        // through GetOriginalReward.
        LuaScriptMgr.PushObject(L, obj.OriginalRewardList);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_OriginalRewardCount(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncEventContinueDay0 obj = (com.norbelio.common.proto.client.SyncEventContinueDay0)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name OriginalRewardCount");
            } else {
                LuaDLL.luaL_error(L, "attempt to index OriginalRewardCount on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.OriginalRewardCount);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasVipLimit(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncEventContinueDay0 obj = (com.norbelio.common.proto.client.SyncEventContinueDay0)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name HasVipLimit");
            } else {
                LuaDLL.luaL_error(L, "attempt to index HasVipLimit on a nil value");
            }
        }

        // Scripts should check HasVipLimit before they trust VipLimit, because an unset field
        // still reads as its default.
        LuaScriptMgr.Push(L, obj.HasVipLimit);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_VipLimit(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncEventContinueDay0 obj = (com.norbelio.common.proto.client.SyncEventContinueDay0)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name VipLimit");
            } else {
                LuaDLL.luaL_error(L, "attempt to index VipLimit on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.VipLimit);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasDayIndex(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncEventContinueDay0 obj = (com.norbelio.common.proto.client.SyncEventContinueDay0)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name HasDayIndex");
            } else {
                LuaDLL.luaL_error(L, "attempt to index HasDayIndex on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.HasDayIndex);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_DayIndex(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncEventContinueDay0 obj = (com.norbelio.common.proto.client.SyncEventContinueDay0)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name DayIndex");
            } else {
                LuaDLL.luaL_error(L, "attempt to index DayIndex on a nil value");
            }
        }

        // DayIndex is pushed as a Lua number; its presence is reported separately by HasDayIndex.
        LuaScriptMgr.Push(L, obj.DayIndex);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasMaxBuyCount(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncEventContinueDay0 obj = (com.norbelio.common.proto.client.SyncEventContinueDay0)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name HasMaxBuyCount");
            } else {
                LuaDLL.luaL_error(L, "attempt to index HasMaxBuyCount on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.HasMaxBuyCount);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_MaxBuyCount(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncEventContinueDay0 obj = (com.norbelio.common.proto.client.SyncEventContinueDay0)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name MaxBuyCount");
            } else {
                LuaDLL.luaL_error(L, "attempt to index MaxBuyCount on a nil value");
            }
        }

        // MaxBuyCount and CurrBuyCount are separate fields with their own Has flags; this wrapper
        // does not compare them.
        LuaScriptMgr.Push(L, obj.MaxBuyCount);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasCurrBuyCount(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncEventContinueDay0 obj = (com.norbelio.common.proto.client.SyncEventContinueDay0)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name HasCurrBuyCount");
            } else {
                LuaDLL.luaL_error(L, "attempt to index HasCurrBuyCount on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.HasCurrBuyCount);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_CurrBuyCount(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncEventContinueDay0 obj = (com.norbelio.common.proto.client.SyncEventContinueDay0)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name CurrBuyCount");
            } else {
                LuaDLL.luaL_error(L, "attempt to index CurrBuyCount on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.CurrBuyCount);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasIsBuy(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncEventContinueDay0 obj = (com.norbelio.common.proto.client.SyncEventContinueDay0)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name HasIsBuy");
            } else {
                LuaDLL.luaL_error(L, "attempt to index HasIsBuy on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.HasIsBuy);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_IsBuy(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncEventContinueDay0 obj = (com.norbelio.common.proto.client.SyncEventContinueDay0)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name IsBuy");
            } else {
                LuaDLL.luaL_error(L, "attempt to index IsBuy on a nil value");
            }
        }

        // IsBuy reaches Lua as a boolean, and HasIsBuy tells whether the field was set.
        LuaScriptMgr.Push(L, obj.IsBuy);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasTodayPurchaseValue(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncEventContinueDay0 obj = (com.norbelio.common.proto.client.SyncEventContinueDay0)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name HasTodayPurchaseValue");
            } else {
                LuaDLL.luaL_error(L, "attempt to index HasTodayPurchaseValue on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.HasTodayPurchaseValue);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_TodayPurchaseValue(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncEventContinueDay0 obj = (com.norbelio.common.proto.client.SyncEventContinueDay0)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name TodayPurchaseValue");
            } else {
                LuaDLL.luaL_error(L, "attempt to index TodayPurchaseValue on a nil value");
            }
        }

        // This is the last getter bound in the field table; like the others, it relies on the
        // receiver check above it.
        LuaScriptMgr.Push(L, obj.TodayPurchaseValue);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetGetReward(IntPtr L) {
        // Two stack slots are expected, the receiver and the index, so Lua calls this with colon
        // syntax, as msg:GetGetReward(i).
        LuaScriptMgr.CheckArgsCount(L, 2);
        // Unlike the field getters, method calls fetch the receiver through GetNetObjectSelf,
        // which is also given the full type name.
        com.norbelio.common.proto.client.SyncEventContinueDay0 obj = (com.norbelio.common.proto.client.SyncEventContinueDay0)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.SyncEventContinueDay0");
        // The Lua number is cast to int, so a fractional index such as 1.9 truncates to 1. Indices
        // follow the C# list and start at 0, not Lua's usual 1.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        com.norbelio.common.proto.client.CommonItem o = obj.GetGetReward(arg0);
        // The returned CommonItem goes back to Lua as an object handle through PushObject.
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetCostReward(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        com.norbelio.common.proto.client.SyncEventContinueDay0 obj = (com.norbelio.common.proto.client.SyncEventContinueDay0)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.SyncEventContinueDay0");
        // Index rules match GetGetReward: 0-based, truncated to int, and bounded by
        // CostRewardCount.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        com.norbelio.common.proto.client.CommonItem o = obj.GetCostReward(arg0);
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetOriginalReward(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        com.norbelio.common.proto.client.SyncEventContinueDay0 obj = (com.norbelio.common.proto.client.SyncEventContinueDay0)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.SyncEventContinueDay0");
        // The valid range is 0 to OriginalRewardCount minus 1; for example, a count of 2 allows
        // indices 0 and 1.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        com.norbelio.common.proto.client.CommonItem o = obj.GetOriginalReward(arg0);
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetHashCode(IntPtr L) {
        // Only the receiver is expected, so the Lua call takes the form msg:GetHashCode().
        LuaScriptMgr.CheckArgsCount(L, 1);
        com.norbelio.common.proto.client.SyncEventContinueDay0 obj = (com.norbelio.common.proto.client.SyncEventContinueDay0)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.SyncEventContinueDay0");
        // This calls the message's own GetHashCode; the static callback shares the name but takes
        // an IntPtr, so the two do not clash.
        int o = obj.GetHashCode();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Equals(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // GetVarObject with 'as' turns a receiver of any other type into null instead of raising a
        // Lua error, so Equals tolerates non-message receivers.
        com.norbelio.common.proto.client.SyncEventContinueDay0 obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.SyncEventContinueDay0;
        object arg0 = LuaScriptMgr.GetVarObject(L, 2);
        // With a null receiver, the result is true only when the argument is also null. For
        // example, Equals(nil, nil) gives true and Equals(nil, msg) gives false; otherwise the
        // message's own Equals decides.
        bool o = obj != null ? obj.Equals(arg0) : arg0 == null;
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
