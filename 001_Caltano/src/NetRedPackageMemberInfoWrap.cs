/*
 * Exposes the protobuf message RedPackageMemberInfo to Lua scripts as the library
 * NetRedPackageMemberInfo, giving read access to its ranking, diamond, player name and level
 * values and their presence flags. Register builds a method table and a field table from the
 * static callbacks below and passes both to LuaScriptMgr.RegisterLib, so it must run on a Lua
 * state before any script uses the library. Each callback takes its receiver from stack slot 1,
 * pushes one result and returns the number of values pushed, following the Lua C function
 * convention.
 */
using System;
using LuaInterface;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Descriptors;
using com.norbelio.common.proto.client;
using Object = UnityEngine.Object;

public class NetRedPackageMemberInfoWrap
{
    /// <summary>
    /// Computed once when the class is first used, so GetClassType pushes the same Type object on
    /// every call.
    /// </summary>
    static Type classType = typeof(com.norbelio.common.proto.client.RedPackageMemberInfo);
    public static void Register(IntPtr L)
    {
        // The strings are the names Lua scripts call; New is bound to a callback that only raises
        // an error, so scripts cannot build this message through the library.
        LuaMethod[] methods = new LuaMethod[]
        {
            new LuaMethod("GetHashCode", GetHashCode),
            new LuaMethod("Equals", Equals),
            new LuaMethod("New", _CreateNetRedPackageMemberInfo),
            new LuaMethod("GetClassType", GetClassType),
        };

        // Each field pairs a getter with a null setter, so scripts can read these values but
        // assigning one has no C# handler. Each Has entry reports whether the matching value is
        // present in the message, which lets a script tell an absent value from one holding its
        // default.
        LuaField[] fields = new LuaField[]
        {
            new LuaField("HasRanking", get_HasRanking, null),
            new LuaField("Ranking", get_Ranking, null),
            new LuaField("HasDiamond", get_HasDiamond, null),
            new LuaField("Diamond", get_Diamond, null),
            new LuaField("HasPlayerName", get_HasPlayerName, null),
            new LuaField("PlayerName", get_PlayerName, null),
            new LuaField("HasLv", get_HasLv, null),
            new LuaField("Lv", get_Lv, null),
        };

        // The final argument is the generic lite message base type closed over this message and
        // its Builder, passed along with the message type itself.
        LuaScriptMgr.RegisterLib(L, "NetRedPackageMemberInfo", typeof(com.norbelio.common.proto.client.RedPackageMemberInfo), methods, fields, typeof(GeneratedMessageLite<com.norbelio.common.proto.client.RedPackageMemberInfo, com.norbelio.common.proto.client.RedPackageMemberInfo.Builder>));
    }

    /// <summary>
    /// The attribute marks the static method as a native callback, which ahead-of-time builds need
    /// before Lua can call it through a function pointer.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateNetRedPackageMemberInfo(IntPtr L)
    {
        // Raises a Lua error in the calling script; zero means no values were pushed.
        LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.RedPackageMemberInfo class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasRanking(IntPtr L)
    {
        // Slot 1 holds the receiver, as when a script reads info.HasRanking. A null object casts
        // to a null reference, while an object of another type makes the cast throw
        // InvalidCastException.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.RedPackageMemberInfo v = (com.norbelio.common.proto.client.RedPackageMemberInfo)o;

        if (v == null)
        {
            // With no message found, the Lua type of slot 1 picks the error text: a table gets the
            // unknown-member message, and nil or any other value gets the nil-index message.
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name HasRanking");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index HasRanking on a nil value");
            }
        }

        LuaScriptMgr.Push(L, v.HasRanking);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Ranking(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.RedPackageMemberInfo v = (com.norbelio.common.proto.client.RedPackageMemberInfo)o;

        if (v == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name Ranking");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index Ranking on a nil value");
            }
        }

        // Same receiver lookup and error path as get_HasRanking; only the member read differs.
        LuaScriptMgr.Push(L, v.Ranking);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasDiamond(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.RedPackageMemberInfo v = (com.norbelio.common.proto.client.RedPackageMemberInfo)o;

        if (v == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name HasDiamond");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index HasDiamond on a nil value");
            }
        }

        LuaScriptMgr.Push(L, v.HasDiamond);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Diamond(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.RedPackageMemberInfo v = (com.norbelio.common.proto.client.RedPackageMemberInfo)o;

        if (v == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name Diamond");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index Diamond on a nil value");
            }
        }

        LuaScriptMgr.Push(L, v.Diamond);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasPlayerName(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.RedPackageMemberInfo v = (com.norbelio.common.proto.client.RedPackageMemberInfo)o;

        if (v == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name HasPlayerName");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index HasPlayerName on a nil value");
            }
        }

        LuaScriptMgr.Push(L, v.HasPlayerName);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_PlayerName(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.RedPackageMemberInfo v = (com.norbelio.common.proto.client.RedPackageMemberInfo)o;

        if (v == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name PlayerName");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index PlayerName on a nil value");
            }
        }

        // Pushed after the same null checks that every getter in this class runs.
        LuaScriptMgr.Push(L, v.PlayerName);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasLv(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.RedPackageMemberInfo v = (com.norbelio.common.proto.client.RedPackageMemberInfo)o;

        if (v == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name HasLv");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index HasLv on a nil value");
            }
        }

        LuaScriptMgr.Push(L, v.HasLv);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Lv(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.RedPackageMemberInfo v = (com.norbelio.common.proto.client.RedPackageMemberInfo)o;

        if (v == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
               LuaDLL.luaL_error(L, "unknown member name Lv");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index Lv on a nil value");
            }
        }

        LuaScriptMgr.Push(L, v.Lv);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetHashCode(IntPtr L)
    {
        // The argument count is checked before slot 1 is fetched through GetNetObjectSelf, which
        // is given the full type name as a string.
        LuaScriptMgr.CheckArgsCount(L, 1); 
        com.norbelio.common.proto.client.RedPackageMemberInfo obj = (com.norbelio.common.proto.client.RedPackageMemberInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.RedPackageMemberInfo");
		int o = obj.GetHashCode();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Equals(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2); 
        // The as cast gives null for nil or for any object that is not this message type, instead
        // of throwing.
        com.norbelio.common.proto.client.RedPackageMemberInfo obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.RedPackageMemberInfo;
        object arg0 = LuaScriptMgr.GetVarObject(L, 2);
        // With obj null the result is arg0 == null: Equals(nil, nil) pushes true and Equals(nil,
        // info) pushes false; otherwise the message's own Equals decides.
        bool o = obj != null ? obj.Equals(arg0) : arg0 == null;
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
