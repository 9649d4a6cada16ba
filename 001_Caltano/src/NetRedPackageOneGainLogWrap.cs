/*
 * Exposes the protobuf message RedPackageOneGainLog to Lua scripts as the library
 * NetRedPackageOneGainLog, with read access to its user id, nickname, gained diamond count and
 * player level, each alongside a presence flag. Register collects the static callbacks into a
 * method table and a field table and hands them to LuaScriptMgr.RegisterLib, which has to happen
 * on a Lua state before scripts can index the library. Every callback reads the receiver from
 * stack slot 1, pushes one value and returns that count to Lua. The only shared state is the
 * cached class type.
 */
using System;
using LuaInterface;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using com.norbelio.common.proto.client;
using Object = UnityEngine.Object;

public class NetRedPackageOneGainLogWrap
{
    /// <summary>
    /// Set once when the class is first used and pushed unchanged by GetClassType on each call.
    /// </summary>
    static Type classType = typeof(com.norbelio.common.proto.client.RedPackageOneGainLog);
    public static void Register(IntPtr L)
    {
        // Lua scripts call these by the string names; New maps to a callback that raises an error,
        // so the library offers scripts no way to construct this message.
        LuaMethod[] methods = new LuaMethod[]
        {
            new LuaMethod("GetHashCode", GetHashCode),
            new LuaMethod("Equals", Equals),
            new LuaMethod("New", _CreateNetRedPackageOneGainLog),
            new LuaMethod("GetClassType", GetClassType),
        };

        // Getters come with null setters, so these values are readable from Lua but writing one
        // has no C# handler. A Has entry is true when the matching value is present in the
        // message, so scripts can separate a missing nickname or count from a default one.
        LuaField[] fields = new LuaField[]
        {
            new LuaField("HasUserId", get_HasUserId, null),
            new LuaField("UserId", get_UserId, null),
            new LuaField("HasNickName", get_HasNickName, null),
            new LuaField("NickName", get_NickName, null),
            new LuaField("HasGainDiamondCount", get_HasGainDiamondCount, null),
            new LuaField("GainDiamondCount", get_GainDiamondCount, null),
            new LuaField("HasPlayerLv", get_HasPlayerLv, null),
            new LuaField("PlayerLv", get_PlayerLv, null),
        };

        // Registers under the Lua name NetRedPackageOneGainLog and passes the generic lite message
        // base type, closed over this message and its Builder, as the last argument.
        LuaScriptMgr.RegisterLib(L, "NetRedPackageOneGainLog", typeof(com.norbelio.common.proto.client.RedPackageOneGainLog), methods, fields, typeof(GeneratedMessageLite<com.norbelio.common.proto.client.RedPackageOneGainLog, com.norbelio.common.proto.client.RedPackageOneGainLog.Builder>));
    }

    /// <summary>
    /// The attribute lets ahead-of-time builds expose this static method to native Lua code as a
    /// callback.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateNetRedPackageOneGainLog(IntPtr L)
    {
        // Raises a Lua error in the calling script with this text; zero reports that nothing was
        // pushed.
        LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.RedPackageOneGainLog class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasUserId(IntPtr L)
    {
        // Slot 1 is the receiver, as in log.HasUserId from a script. A null object becomes a null
        // reference, while an object of a different type makes the cast throw
        // InvalidCastException.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.RedPackageOneGainLog v = (com.norbelio.common.proto.client.RedPackageOneGainLog)o;

        if (v == null)
        {
            // When no message was found, a table in slot 1 produces the unknown-member text and
            // nil or any other value produces the nil-index text.
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name HasUserId");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index HasUserId on a nil value");
            }
        }

        // One value is pushed, matching the return of 1.
        LuaScriptMgr.Push(L, v.HasUserId);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_UserId(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.RedPackageOneGainLog v = (com.norbelio.common.proto.client.RedPackageOneGainLog)o;

        if (v == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name UserId");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index UserId on a nil value");
            }
        }

        // Uses the same receiver lookup and error path as get_HasUserId; only the member read
        // differs.
        LuaScriptMgr.Push(L, v.UserId);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasNickName(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.RedPackageOneGainLog v = (com.norbelio.common.proto.client.RedPackageOneGainLog)o;

        if (v == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name HasNickName");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index HasNickName on a nil value");
            }
        }

        LuaScriptMgr.Push(L, v.HasNickName);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_NickName(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.RedPackageOneGainLog v = (com.norbelio.common.proto.client.RedPackageOneGainLog)o;

        if (v == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name NickName");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index NickName on a nil value");
            }
        }

        // Read only after the null checks shared by every getter here.
        LuaScriptMgr.Push(L, v.NickName);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasGainDiamondCount(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.RedPackageOneGainLog v = (com.norbelio.common.proto.client.RedPackageOneGainLog)o;

        if (v == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name HasGainDiamondCount");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index HasGainDiamondCount on a nil value");
            }
        }

        LuaScriptMgr.Push(L, v.HasGainDiamondCount);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_GainDiamondCount(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.RedPackageOneGainLog v = (com.norbelio.common.proto.client.RedPackageOneGainLog)o;

        if (v == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name GainDiamondCount");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index GainDiamondCount on a nil value");
            }
        }

        // Pushes the count as stored in the message, after the same checks as the other getters.
        LuaScriptMgr.Push(L, v.GainDiamondCount);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasPlayerLv(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.RedPackageOneGainLog v = (com.norbelio.common.proto.client.RedPackageOneGainLog)o;

        if (v == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name HasPlayerLv");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index HasPlayerLv on a nil value");
            }
        }

        LuaScriptMgr.Push(L, v.HasPlayerLv);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_PlayerLv(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.RedPackageOneGainLog v = (com.norbelio.common.proto.client.RedPackageOneGainLog)o;

        if (v == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name PlayerLv");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index PlayerLv on a nil value");
            }
        }

        // The last getter, reached only after slot 1 yields a non-null message.
        LuaScriptMgr.Push(L, v.PlayerLv);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetHashCode(IntPtr L)
    {
        // The argument count is checked first, then GetNetObjectSelf fetches slot 1 given the full
        // type name as a string.
        LuaScriptMgr.CheckArgsCount(L, 1); 
        com.norbelio.common.proto.client.RedPackageOneGainLog obj = (com.norbelio.common.proto.client.RedPackageOneGainLog)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.RedPackageOneGainLog");
		int o = obj.GetHashCode();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Equals(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2); 
        // The as cast turns nil or an object of another type into null rather than throwing.
        com.norbelio.common.proto.client.RedPackageOneGainLog obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.RedPackageOneGainLog;
        object arg0 = LuaScriptMgr.GetVarObject(L, 2);
        // A null obj makes the result arg0 == null, so Equals(nil, nil) pushes true and
        // Equals(nil, log) pushes false; otherwise the message's Equals decides.
        bool o = obj != null ? obj.Equals(arg0) : arg0 == null;
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
