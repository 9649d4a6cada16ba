/*
 * Exposes the FightNum protobuf message to Lua as NetFightNum. Register binds hash, equality, New
 * and GetClassType callbacks, plus two read-only fields, under the generated message base type.
 * Each callback reads the message from slot 1 of the Lua stack and returns how many values it
 * pushed. New always raises an error, so instances reach Lua some other way than through this
 * library.
 */
using System;
using LuaInterface;

public class NetFightNumWrap
{
    /// <summary>
    /// Type object pushed back unchanged by GetClassType.
    /// </summary>
    private static Type classType = typeof(com.norbelio.common.proto.client.FightNum);

    /// <summary>
    /// GetHashCode and Equals here resolve to the static IntPtr callbacks of this class, not to
    /// object's members.
    /// </summary>
    public static void Register(IntPtr L)
    {
        LuaMethod[] regs = new LuaMethod[]
		{
		new LuaMethod("GetHashCode", GetHashCode),
		new LuaMethod("Equals", Equals),
		new LuaMethod("New", _CreateNetFightNum),
		new LuaMethod("GetClassType", GetClassType),
		};

        // Only getters are given. HasAllFightingNum reports whether the field was set on the
        // message, while AllFightingNum returns the protobuf default when it was not.
        LuaField[] fields = new LuaField[]
		{
		new LuaField("HasAllFightingNum", get_HasAllFightingNum, null),
		new LuaField("AllFightingNum", get_AllFightingNum, null),
		};

        LuaScriptMgr.RegisterLib(L, "NetFightNum", typeof(com.norbelio.common.proto.client.FightNum), regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.FightNum, com.norbelio.common.proto.client.FightNum.Builder>));
    }

    /// <summary>
    /// Raises a Lua error instead of creating a message; returns 0 because nothing is pushed.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateNetFightNum(IntPtr L)
    {
        LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.FightNum class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    /// <summary>
    /// If slot 1 does not hold a FightNum, the error text tells a table (unknown member) apart from
    /// nil. luaL_error does not return, so the push below only runs with a real message.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HasAllFightingNum(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.FightNum netFightNum = (com.norbelio.common.proto.client.FightNum)obj;
        if (netFightNum == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name HasAllFightingNum");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index HasAllFightingNum on a nil value");
            }
        }
        LuaScriptMgr.Push(L, netFightNum.HasAllFightingNum);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_AllFightingNum(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.FightNum netFightNum = (com.norbelio.common.proto.client.FightNum)obj;
        if (netFightNum == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name AllFightingNum");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index AllFightingNum on a nil value");
            }
        }
        LuaScriptMgr.Push(L, netFightNum.AllFightingNum);
        return 1;
    }

    /// <summary>
    /// Requires exactly one argument, the message itself.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetHashCode(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        com.norbelio.common.proto.client.FightNum netFightNum = (com.norbelio.common.proto.client.FightNum)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.FightNum");
        int o = netFightNum.GetHashCode();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    /// <summary>
    /// An argument that is nil or of another type in slot 1 becomes null through the as cast. The
    /// result is then true only if slot 2 is null too.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Equals(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        com.norbelio.common.proto.client.FightNum netFightNum = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.FightNum;
        System.Object otherObj = LuaScriptMgr.GetVarObject(L, 2);
        bool o = netFightNum != null ? netFightNum.Equals(otherObj) : otherObj == null;
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
