/// <summary>
/// Exposes an existing SyncMonthPacketResponse protobuf message to Lua scripts as a read-only
/// library named NetSyncMonthPacketResponse. Register must run against a Lua state before scripts
/// use that name; it binds each static callback below to a Lua-visible method or field name and
/// hands the message type and its GeneratedMessageLite base to LuaScriptMgr.RegisterLib. Every
/// field getter reads the message from Lua stack slot 1, raises a Lua error when that slot gives no
/// message, and otherwise pushes exactly one value. The method callbacks read their own arguments,
/// call the matching message member and push one result; the static classType is the only shared
/// state.
/// </summary>
public class NetSyncMonthPacketResponseWrap {
    public NetSyncMonthPacketResponseWrap() {
    }
    /// <summary>
    /// Holds the same type object that Register passes to RegisterLib; GetClassType pushes this
    /// cached value instead of evaluating typeof on each call.
    /// </summary>
    private static System.Type classType = typeof(com.norbelio.common.proto.client.SyncMonthPacketResponse);
    /// <summary>
    /// Builds the name-to-callback tables for methods and fields and registers both under one
    /// library name in the given Lua state, so it must run before any script reads
    /// NetSyncMonthPacketResponse from that state.
    /// </summary>
    public static void Register(System.IntPtr L) {
        // Each entry pairs the name scripts call with a LuaCSFunction delegate. The method groups
        // GetHashCode and Equals bind to the static IntPtr overloads declared below rather than to
        // the object members, because only those match the delegate signature. Scripts call New
        // like the other methods, but it goes to the callback that only raises an error.
        LuaMethod[] methods = new LuaMethod[]{new LuaMethod("GetEachDayReward", new LuaInterface.LuaCSFunction(GetEachDayReward)), new LuaMethod("GetHashCode", new LuaInterface.LuaCSFunction(GetHashCode)), new LuaMethod("Equals", new LuaInterface.LuaCSFunction(Equals)), new LuaMethod("New", new LuaInterface.LuaCSFunction(_CreateNetSyncMonthPacketResponse)), new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType))};
        // Every entry passes null as its setter, so each field is readable but not assignable from
        // Lua. Has-prefixed entries report whether an optional message field was set, and their
        // partners report its value. EachDayRewardList and EachDayRewardCount have no Has entry
        // because they describe a repeated field.
        LuaField[] fields = new LuaField[]{new LuaField("HasSubType", new LuaInterface.LuaCSFunction(get_HasSubType), null), new LuaField("SubType", new LuaInterface.LuaCSFunction(get_SubType), null), new LuaField("HasOpenBuyTime", new LuaInterface.LuaCSFunction(get_HasOpenBuyTime), null), new LuaField("OpenBuyTime", new LuaInterface.LuaCSFunction(get_OpenBuyTime), null), new LuaField("HasCloseBuyTime", new LuaInterface.LuaCSFunction(get_HasCloseBuyTime), null), new LuaField("CloseBuyTime", new LuaInterface.LuaCSFunction(get_CloseBuyTime), null), new LuaField("HasRemainDays", new LuaInterface.LuaCSFunction(get_HasRemainDays), null), new LuaField("RemainDays", new LuaInterface.LuaCSFunction(get_RemainDays), null), new LuaField("HasDayLimit", new LuaInterface.LuaCSFunction(get_HasDayLimit), null), new LuaField("DayLimit", new LuaInterface.LuaCSFunction(get_DayLimit), null), new LuaField("HasIsGainToday", new LuaInterface.LuaCSFunction(get_HasIsGainToday), null), new LuaField("IsGainToday", new LuaInterface.LuaCSFunction(get_IsGainToday), null), new LuaField("HasCaption", new LuaInterface.LuaCSFunction(get_HasCaption), null), new LuaField("Caption", new LuaInterface.LuaCSFunction(get_Caption), null), new LuaField("HasTitle", new LuaInterface.LuaCSFunction(get_HasTitle), null), new LuaField("Title", new LuaInterface.LuaCSFunction(get_Title), null), new LuaField("HasContent", new LuaInterface.LuaCSFunction(get_HasContent), null), new LuaField("Content", new LuaInterface.LuaCSFunction(get_Content), null), new LuaField("HasCaptionResource", new LuaInterface.LuaCSFunction(get_HasCaptionResource), null), new LuaField("CaptionResource", new LuaInterface.LuaCSFunction(get_CaptionResource), null), new LuaField("HasBackgroundResource", new LuaInterface.LuaCSFunction(get_HasBackgroundResource), null), new LuaField("BackgroundResource", new LuaInterface.LuaCSFunction(get_BackgroundResource), null), new LuaField("EachDayRewardList", new LuaInterface.LuaCSFunction(get_EachDayRewardList), null), new LuaField("EachDayRewardCount", new LuaInterface.LuaCSFunction(get_EachDayRewardCount), null), new LuaField("HasProductId", new LuaInterface.LuaCSFunction(get_HasProductId), null), new LuaField("ProductId", new LuaInterface.LuaCSFunction(get_ProductId), null), new LuaField("HasId", new LuaInterface.LuaCSFunction(get_HasId), null), new LuaField("Id", new LuaInterface.LuaCSFunction(get_Id), null), new LuaField("HasType", new LuaInterface.LuaCSFunction(get_HasType), null), new LuaField("Type", new LuaInterface.LuaCSFunction(get_Type), null), new LuaField("HasSortedLine", new LuaInterface.LuaCSFunction(get_HasSortedLine), null), new LuaField("SortedLine", new LuaInterface.LuaCSFunction(get_SortedLine), null)};
        // The last argument is the generic protobuf base, GeneratedMessageLite closed over the
        // message type and its nested Builder; the first type argument must stay the same message
        // type given just before it.
        LuaScriptMgr.RegisterLib(L, "NetSyncMonthPacketResponse", typeof(com.norbelio.common.proto.client.SyncMonthPacketResponse), methods, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.SyncMonthPacketResponse, com.norbelio.common.proto.client.SyncMonthPacketResponse.Builder>));
    }
    /// <summary>
    /// Bound to the Lua name New. It never produces an instance, so scripts can only read messages
    /// that C# code has already created and pushed.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int _CreateNetSyncMonthPacketResponse(System.IntPtr L) {
        // luaL_error raises a Lua error carrying this message and unwinds the call, so the script
        // that called New sees a failure rather than a nil result.
        LuaInterface.LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.SyncMonthPacketResponse class does not have a constructor function");
        return 0;
    }
    /// <summary>
    /// Bound to GetClassType; it takes no stack arguments and always returns one result, the
    /// System.Type of the wrapped message.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int GetClassType(System.IntPtr L) {
        // Pushes the cached Type object itself, not its name, so Lua receives an object reference
        // that other bound C# calls can accept.
        LuaScriptMgr.Push(L, classType);
        return 1;
    }
    /// <summary>
    /// Getter for HasSubType. The checks in this method are repeated unchanged in every field
    /// getter below; only the member read and the name inside the two error strings differ, so a
    /// copied getter needs all three edited together.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_HasSubType(System.IntPtr L) {
        // Slot 1 holds the receiver of the field access, the value to the left of the dot in the
        // Lua expression.
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        // A direct cast, not as: a null object gives a null response and reaches the error branch,
        // while a non-null object of another C# type throws InvalidCastException here instead.
        com.norbelio.common.proto.client.SyncMonthPacketResponse response = (com.norbelio.common.proto.client.SyncMonthPacketResponse)luaObject;
        // Casting to object forces a reference comparison with null, so any equality operator
        // defined on the message type is not consulted.
        if ((object)response == null) {
            // The Lua type of slot 1 only chooses the wording of the error below; both branches
            // stop the access.
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
            // A plain Lua table in slot 1 means the script indexed a table that carries no wrapped
            // message, so the error names an unknown member instead of a nil receiver.
            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasSubType");
            } else {
                // Any other slot 1 value, nil included, gets the nil-index wording that the Lua
                // interpreter itself uses for such mistakes.
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasSubType on a nil value");
            }
        }
        // Reached only when response is non-null, because luaL_error above does not return
        // normally; the returned 1 tells Lua that one value was pushed.
        LuaScriptMgr.Push(L, response.HasSubType);
        return 1;
    }
    /// <summary>
    /// Getter for SubType, one of the two enum-typed fields in this wrapper.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_SubType(System.IntPtr L) {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncMonthPacketResponse response = (com.norbelio.common.proto.client.SyncMonthPacketResponse)luaObject;
        if ((object)response == null) {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name SubType");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index SubType on a nil value");
            }
        }
        // The enum is cast to int, so Lua receives its plain numeric value, not an enum object;
        // scripts compare it against numbers, for example an enum member with value 2 arrives as
        // 2.
        LuaScriptMgr.Push(L, (int)response.SubType);
        return 1;
    }
    /// <summary>
    /// HasOpenBuyTime and OpenBuyTime form a pair, like every Has/value pair below: the Has getter
    /// pushes whether the optional field was set, while the value getter pushes what the message
    /// returns, which is the field default when unset. Lua code can tell an explicit zero from an
    /// absent field only through the Has getter.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_HasOpenBuyTime(System.IntPtr L) {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncMonthPacketResponse response = (com.norbelio.common.proto.client.SyncMonthPacketResponse)luaObject;
        if ((object)response == null) {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasOpenBuyTime");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasOpenBuyTime on a nil value");
            }
        }
        LuaScriptMgr.Push(L, response.HasOpenBuyTime);
        return 1;
    }
    /// <summary>
    /// Getter for OpenBuyTime; it can be read even when HasOpenBuyTime is false, in which case it
    /// yields the default described above.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_OpenBuyTime(System.IntPtr L) {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncMonthPacketResponse response = (com.norbelio.common.proto.client.SyncMonthPacketResponse)luaObject;
        if ((object)response == null) {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name OpenBuyTime");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index OpenBuyTime on a nil value");
            }
        }
        // Pushed without a cast, unlike SubType and Type, so LuaScriptMgr.Push chooses its
        // overload from the property's compile-time type.
        LuaScriptMgr.Push(L, response.OpenBuyTime);
        return 1;
    }
    /// <summary>
    /// Presence check for CloseBuyTime, the partner of the OpenBuyTime pair; scripts that need both
    /// times must test both Has getters, because each field is set independently in the message.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_HasCloseBuyTime(System.IntPtr L) {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncMonthPacketResponse response = (com.norbelio.common.proto.client.SyncMonthPacketResponse)luaObject;
        if ((object)response == null) {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasCloseBuyTime");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasCloseBuyTime on a nil value");
            }
        }
        LuaScriptMgr.Push(L, response.HasCloseBuyTime);
        return 1;
    }
    /// <summary>
    /// Getter for CloseBuyTime; it follows the same null handling and pushes the stored value
    /// through the overload matching its declared type.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_CloseBuyTime(System.IntPtr L) {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncMonthPacketResponse response = (com.norbelio.common.proto.client.SyncMonthPacketResponse)luaObject;
        if ((object)response == null) {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name CloseBuyTime");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index CloseBuyTime on a nil value");
            }
        }
        LuaScriptMgr.Push(L, response.CloseBuyTime);
        return 1;
    }
    /// <summary>
    /// Presence check for RemainDays. A false result means the sender left the field out, not that
    /// the value is zero.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_HasRemainDays(System.IntPtr L) {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncMonthPacketResponse response = (com.norbelio.common.proto.client.SyncMonthPacketResponse)luaObject;
        if ((object)response == null) {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasRemainDays");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasRemainDays on a nil value");
            }
        }
        LuaScriptMgr.Push(L, response.HasRemainDays);
        return 1;
    }
    /// <summary>
    /// Getter for RemainDays; when HasRemainDays is false this still pushes a value, the field
    /// default, so a zero here alone does not prove the field was sent.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_RemainDays(System.IntPtr L) {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncMonthPacketResponse response = (com.norbelio.common.proto.client.SyncMonthPacketResponse)luaObject;
        if ((object)response == null) {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name RemainDays");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index RemainDays on a nil value");
            }
        }
        LuaScriptMgr.Push(L, response.RemainDays);
        return 1;
    }
    /// <summary>
    /// Presence check for DayLimit, following the same Has convention as the getters above.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_HasDayLimit(System.IntPtr L) {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncMonthPacketResponse response = (com.norbelio.common.proto.client.SyncMonthPacketResponse)luaObject;
        if ((object)response == null) {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasDayLimit");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasDayLimit on a nil value");
            }
        }
        LuaScriptMgr.Push(L, response.HasDayLimit);
        return 1;
    }
    /// <summary>
    /// Getter for DayLimit, pushed as stored without conversion, so its Lua value matches the
    /// message property exactly.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_DayLimit(System.IntPtr L) {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncMonthPacketResponse response = (com.norbelio.common.proto.client.SyncMonthPacketResponse)luaObject;
        if ((object)response == null) {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name DayLimit");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index DayLimit on a nil value");
            }
        }
        LuaScriptMgr.Push(L, response.DayLimit);
        return 1;
    }
    /// <summary>
    /// Presence check for IsGainToday. It answers whether the flag was sent, which is a separate
    /// question from the flag's own value read by the next getter.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_HasIsGainToday(System.IntPtr L) {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncMonthPacketResponse response = (com.norbelio.common.proto.client.SyncMonthPacketResponse)luaObject;
        if ((object)response == null) {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasIsGainToday");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasIsGainToday on a nil value");
            }
        }
        LuaScriptMgr.Push(L, response.HasIsGainToday);
        return 1;
    }
    /// <summary>
    /// Getter for IsGainToday; a message with HasIsGainToday false still yields the field default
    /// here, so scripts that must tell absent from false check both getters.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_IsGainToday(System.IntPtr L) {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncMonthPacketResponse response = (com.norbelio.common.proto.client.SyncMonthPacketResponse)luaObject;
        if ((object)response == null) {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name IsGainToday");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index IsGainToday on a nil value");
            }
        }
        LuaScriptMgr.Push(L, response.IsGainToday);
        return 1;
    }
    /// <summary>
    /// Presence check for Caption; Caption, Title and Content below each carry their own Has getter
    /// and are tested separately.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_HasCaption(System.IntPtr L) {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncMonthPacketResponse response = (com.norbelio.common.proto.client.SyncMonthPacketResponse)luaObject;
        if ((object)response == null) {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasCaption");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasCaption on a nil value");
            }
        }
        LuaScriptMgr.Push(L, response.HasCaption);
        return 1;
    }
    /// <summary>
    /// Getter for Caption, pushed through the Push overload that matches the property's declared
    /// type.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_Caption(System.IntPtr L) {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncMonthPacketResponse response = (com.norbelio.common.proto.client.SyncMonthPacketResponse)luaObject;
        if ((object)response == null) {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name Caption");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index Caption on a nil value");
            }
        }
        LuaScriptMgr.Push(L, response.Caption);
        return 1;
    }
    /// <summary>
    /// Presence check for Title, independent of the Caption and Content checks.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_HasTitle(System.IntPtr L) {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncMonthPacketResponse response = (com.norbelio.common.proto.client.SyncMonthPacketResponse)luaObject;
        if ((object)response == null) {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasTitle");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasTitle on a nil value");
            }
        }
        LuaScriptMgr.Push(L, response.HasTitle);
        return 1;
    }
    /// <summary>
    /// Getter for Title; it returns the message's value even when HasTitle is false.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_Title(System.IntPtr L) {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncMonthPacketResponse response = (com.norbelio.common.proto.client.SyncMonthPacketResponse)luaObject;
        if ((object)response == null) {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name Title");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index Title on a nil value");
            }
        }
        LuaScriptMgr.Push(L, response.Title);
        return 1;
    }
    /// <summary>
    /// Presence check for Content.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_HasContent(System.IntPtr L) {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncMonthPacketResponse response = (com.norbelio.common.proto.client.SyncMonthPacketResponse)luaObject;
        if ((object)response == null) {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasContent");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasContent on a nil value");
            }
        }
        LuaScriptMgr.Push(L, response.HasContent);
        return 1;
    }
    /// <summary>
    /// Getter for Content, read straight from the message with no trimming or conversion in this
    /// wrapper.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_Content(System.IntPtr L) {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncMonthPacketResponse response = (com.norbelio.common.proto.client.SyncMonthPacketResponse)luaObject;
        if ((object)response == null) {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name Content");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index Content on a nil value");
            }
        }
        LuaScriptMgr.Push(L, response.Content);
        return 1;
    }
    /// <summary>
    /// Presence check for CaptionResource, which is a separate field from Caption with its own Has
    /// flag.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_HasCaptionResource(System.IntPtr L) {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncMonthPacketResponse response = (com.norbelio.common.proto.client.SyncMonthPacketResponse)luaObject;
        if ((object)response == null) {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasCaptionResource");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasCaptionResource on a nil value");
            }
        }
        LuaScriptMgr.Push(L, response.HasCaptionResource);
        return 1;
    }
    /// <summary>
    /// Getter for CaptionResource; this wrapper passes the stored value through and does not
    /// resolve or load anything from it.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_CaptionResource(System.IntPtr L) {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncMonthPacketResponse response = (com.norbelio.common.proto.client.SyncMonthPacketResponse)luaObject;
        if ((object)response == null) {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name CaptionResource");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index CaptionResource on a nil value");
            }
        }
        LuaScriptMgr.Push(L, response.CaptionResource);
        return 1;
    }
    /// <summary>
    /// Presence check for BackgroundResource.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_HasBackgroundResource(System.IntPtr L) {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncMonthPacketResponse response = (com.norbelio.common.proto.client.SyncMonthPacketResponse)luaObject;
        if ((object)response == null) {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasBackgroundResource");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasBackgroundResource on a nil value");
            }
        }
        LuaScriptMgr.Push(L, response.HasBackgroundResource);
        return 1;
    }
    /// <summary>
    /// Getter for BackgroundResource; like CaptionResource, its value goes to Lua unchanged.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_BackgroundResource(System.IntPtr L) {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncMonthPacketResponse response = (com.norbelio.common.proto.client.SyncMonthPacketResponse)luaObject;
        if ((object)response == null) {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name BackgroundResource");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index BackgroundResource on a nil value");
            }
        }
        LuaScriptMgr.Push(L, response.BackgroundResource);
        return 1;
    }
    /// <summary>
    /// Getter for the whole repeated reward field. A repeated field has no Has getter, so an empty
    /// list, with EachDayRewardCount 0, is how a message reports no rewards.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_EachDayRewardList(System.IntPtr L) {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncMonthPacketResponse response = (com.norbelio.common.proto.client.SyncMonthPacketResponse)luaObject;
        if ((object)response == null) {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name EachDayRewardList");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index EachDayRewardList on a nil value");
            }
        }
        // Uses PushObject, the same call GetEachDayReward uses for a single reward, rather than
        // the Push overloads used for scalar fields, so Lua receives the list object as the
        // message returns it.
        LuaScriptMgr.PushObject(L, response.EachDayRewardList);
        return 1;
    }
    /// <summary>
    /// Getter for the number of rewards in the repeated field; scripts can use it to bound calls to
    /// GetEachDayReward.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_EachDayRewardCount(System.IntPtr L) {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncMonthPacketResponse response = (com.norbelio.common.proto.client.SyncMonthPacketResponse)luaObject;
        if ((object)response == null) {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name EachDayRewardCount");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index EachDayRewardCount on a nil value");
            }
        }
        // With a count of 3, the valid indices for GetEachDayReward are 0, 1 and 2, because that
        // method passes its index to the message unchanged.
        LuaScriptMgr.Push(L, response.EachDayRewardCount);
        return 1;
    }
    /// <summary>
    /// Presence check for ProductId.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_HasProductId(System.IntPtr L) {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncMonthPacketResponse response = (com.norbelio.common.proto.client.SyncMonthPacketResponse)luaObject;
        if ((object)response == null) {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasProductId");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasProductId on a nil value");
            }
        }
        LuaScriptMgr.Push(L, response.HasProductId);
        return 1;
    }
    /// <summary>
    /// Getter for ProductId, pushed as stored.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_ProductId(System.IntPtr L) {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncMonthPacketResponse response = (com.norbelio.common.proto.client.SyncMonthPacketResponse)luaObject;
        if ((object)response == null) {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name ProductId");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index ProductId on a nil value");
            }
        }
        LuaScriptMgr.Push(L, response.ProductId);
        return 1;
    }
    /// <summary>
    /// Presence check for Id.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_HasId(System.IntPtr L) {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncMonthPacketResponse response = (com.norbelio.common.proto.client.SyncMonthPacketResponse)luaObject;
        if ((object)response == null) {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasId");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasId on a nil value");
            }
        }
        LuaScriptMgr.Push(L, response.HasId);
        return 1;
    }
    /// <summary>
    /// Getter for Id, pushed through the overload that matches the property's declared type.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_Id(System.IntPtr L) {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncMonthPacketResponse response = (com.norbelio.common.proto.client.SyncMonthPacketResponse)luaObject;
        if ((object)response == null) {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name Id");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index Id on a nil value");
            }
        }
        LuaScriptMgr.Push(L, response.Id);
        return 1;
    }
    /// <summary>
    /// Presence check for Type, the second enum-typed field.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_HasType(System.IntPtr L) {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncMonthPacketResponse response = (com.norbelio.common.proto.client.SyncMonthPacketResponse)luaObject;
        if ((object)response == null) {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasType");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasType on a nil value");
            }
        }
        LuaScriptMgr.Push(L, response.HasType);
        return 1;
    }
    /// <summary>
    /// Getter for Type; like SubType it is converted to a number before it reaches Lua.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_Type(System.IntPtr L) {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncMonthPacketResponse response = (com.norbelio.common.proto.client.SyncMonthPacketResponse)luaObject;
        if ((object)response == null) {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name Type");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index Type on a nil value");
            }
        }
        // The int cast turns the enum into its numeric value, so Lua comparisons must use numbers,
        // not enum names.
        LuaScriptMgr.Push(L, (int)response.Type);
        return 1;
    }
    /// <summary>
    /// Presence check for SortedLine, the last field in the registration table.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_HasSortedLine(System.IntPtr L) {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncMonthPacketResponse response = (com.norbelio.common.proto.client.SyncMonthPacketResponse)luaObject;
        if ((object)response == null) {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasSortedLine");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasSortedLine on a nil value");
            }
        }
        LuaScriptMgr.Push(L, response.HasSortedLine);
        return 1;
    }
    /// <summary>
    /// Getter for SortedLine; it uses the same null handling as every other getter and pushes the
    /// value as stored.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_SortedLine(System.IntPtr L) {
        object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SyncMonthPacketResponse response = (com.norbelio.common.proto.client.SyncMonthPacketResponse)luaObject;
        if ((object)response == null) {
            LuaInterface.LuaTypes luaType = LuaInterface.LuaDLL.lua_type(L, 1);
            if (luaType == LuaInterface.LuaTypes.LUA_TTABLE) {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name SortedLine");
            } else {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index SortedLine on a nil value");
            }
        }
        LuaScriptMgr.Push(L, response.SortedLine);
        return 1;
    }
    /// <summary>
    /// Bound to the Lua method GetEachDayReward, called with the message and an index, and returns
    /// one reward object.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int GetEachDayReward(System.IntPtr L) {
        // Requires exactly two stack values: the message as self and the index.
        LuaScriptMgr.CheckArgsCount(L, 2);
        // Unlike the field getters, this fetches self through GetNetObjectSelf with the full type
        // name, so its lookup and error reporting come from LuaScriptMgr rather than from a local
        // null check.
        com.norbelio.common.proto.client.SyncMonthPacketResponse response = (com.norbelio.common.proto.client.SyncMonthPacketResponse)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.SyncMonthPacketResponse");
        // Lua numbers arrive as double, and the int cast truncates toward zero: 2.9 becomes 2 and
        // -0.5 becomes 0.
        int index = (int)LuaScriptMgr.GetNumber(L, 2);
        // The index is not shifted, so it counts from zero as the message's list does, not from
        // one as Lua tables do: index 0 returns the first reward, and an index equal to
        // EachDayRewardCount is past the end.
        com.norbelio.common.proto.client.CommonReward reward = response.GetEachDayReward(index);
        // The reward object itself is pushed, so scripts read its members through whatever wrapper
        // is registered for that reward type.
        LuaScriptMgr.PushObject(L, reward);
        return 1;
    }
    /// <summary>
    /// Bound to the Lua method GetHashCode; it takes only the message and returns the message's own
    /// hash code as a number.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int GetHashCode(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        com.norbelio.common.proto.client.SyncMonthPacketResponse response = (com.norbelio.common.proto.client.SyncMonthPacketResponse)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.SyncMonthPacketResponse");
        // Equal messages give equal hash codes here, so scripts can use this value as a key and
        // look messages up by it.
        int hashCode = response.GetHashCode();
        LuaScriptMgr.Push(L, hashCode);
        return 1;
    }
    /// <summary>
    /// Bound to the Lua method Equals; it compares a message with any second value and always
    /// returns a boolean.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int Equals(System.IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // The as cast gives null instead of throwing when slot 1 is not a SyncMonthPacketResponse,
        // so a wrong-typed first argument falls into the null branch below.
        com.norbelio.common.proto.client.SyncMonthPacketResponse response = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.SyncMonthPacketResponse;
        object other = LuaScriptMgr.GetVarObject(L, 2);
        // With a non-null first argument, the message's own Equals decides. Otherwise the result
        // is true only when the second value is also null: Equals(nil, nil) gives true, and
        // Equals(nil, message) gives false.
        bool isEqual = (object)response != null ? response.Equals(other) : other == null;
        LuaScriptMgr.Push(L, isEqual);
        return 1;
    }
}
