/// <summary>
/// Exposes the protobuf message StuffInfo to Lua as NetStuffInfo, with four read-only property
/// pairs, each a Has flag plus its value. Register assembles the method and field tables and passes
/// them to LuaScriptMgr.RegisterLib. Each getter then reads the receiver at stack index 1, raises a
/// Lua error when it resolves to null, and pushes one property. Hashing, equality and class lookup
/// follow the same pattern as NetSimplePlayerInfoWrap, and New only raises an error.
/// </summary>
public class NetStuffInfoWrap
{
    public NetStuffInfoWrap()
    {
    }

    /// <summary>
    /// Type pushed by GetClassType, evaluated once when the class initializes.
    /// </summary>
    private static System.Type classType = typeof(com.norbelio.common.proto.client.StuffInfo);

    /// <summary>
    /// Must run on the Lua state before any script uses NetStuffInfo. Each call rebuilds the tables
    /// and keeps nothing.
    /// </summary>
    public static void Register(System.IntPtr L)
    {
        LuaMethod[] regs = new LuaMethod[]{
                new LuaMethod("GetHashCode", GetHashCode),
                new LuaMethod("Equals", Equals),
                new LuaMethod("New", _CreateNetStuffInfo),
                new LuaMethod("GetClassType", GetClassType),
            };

        // Getters only: the null setter in every entry leaves no assignment path from these
        // fields.
        LuaField[] fields = new LuaField[]{
                new LuaField("HasId", get_HasId, null),
                new LuaField("Id", get_Id, null),
                new LuaField("HasItemId", get_HasItemId, null),
                new LuaField("ItemId", get_ItemId, null),
                new LuaField("HasCount", get_HasCount, null),
                new LuaField("Count", get_Count, null),
                new LuaField("HasType", get_HasType, null),
                new LuaField("Type", get_Type, null),
            };

        // Registers under the Lua name NetStuffInfo. As before, the last argument is the
        // GeneratedMessageLite type built from StuffInfo and its Builder.
        LuaScriptMgr.RegisterLib(L, "NetStuffInfo", typeof(com.norbelio.common.proto.client.StuffInfo), regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.StuffInfo, com.norbelio.common.proto.client.StuffInfo.Builder>));
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int _CreateNetStuffInfo(System.IntPtr L)
    {
        // NetStuffInfo.New always ends in this Lua error, so instances reach Lua only from the C#
        // side; the return below is never delivered.
        LuaInterface.LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.StuffInfo class does not have a constructor function");
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int GetClassType(System.IntPtr L)
    {
        // One pushed value, one reported result.
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_HasId(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        // The direct cast lets null through to the check below, but throws InvalidCastException
        // for a non-null object of another type.
        com.norbelio.common.proto.client.StuffInfo obj = (com.norbelio.common.proto.client.StuffInfo)o;

        if (obj == null)
        {
            // A Lua table at index 1 yields "unknown member name HasId"; nil or any other
            // non-table value yields the nil-value message.
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasId");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasId on a nil value");
            }
        }

        // Reached only when obj is non-null, because luaL_error does not return.
        LuaScriptMgr.Push(L, obj.HasId);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_Id(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.StuffInfo obj = (com.norbelio.common.proto.client.StuffInfo)o;

        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name Id");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index Id on a nil value");
            }
        }

        // Id is pushed regardless of HasId, so an unset field arrives as its protobuf default.
        LuaScriptMgr.Push(L, obj.Id);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_HasItemId(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.StuffInfo obj = (com.norbelio.common.proto.client.StuffInfo)o;

        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasItemId");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasItemId on a nil value");
            }
        }

        // HasItemId lets a script tell a missing ItemId apart from one holding the default value.
        LuaScriptMgr.Push(L, obj.HasItemId);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_ItemId(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.StuffInfo obj = (com.norbelio.common.proto.client.StuffInfo)o;

        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name ItemId");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index ItemId on a nil value");
            }
        }

        // ItemId is passed through unchanged, with no validation in this wrapper.
        LuaScriptMgr.Push(L, obj.ItemId);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_HasCount(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.StuffInfo obj = (com.norbelio.common.proto.client.StuffInfo)o;

        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasCount");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasCount on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.HasCount);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_Count(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.StuffInfo obj = (com.norbelio.common.proto.client.StuffInfo)o;

        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name Count");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index Count on a nil value");
            }
        }

        // Count is pushed as is; any limits on it are not enforced here.
        LuaScriptMgr.Push(L, obj.Count);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_HasType(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.StuffInfo obj = (com.norbelio.common.proto.client.StuffInfo)o;

        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasType");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasType on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.HasType);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_Type(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.StuffInfo obj = (com.norbelio.common.proto.client.StuffInfo)o;

        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name Type");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index Type on a nil value");
            }
        }

        // Type is pushed with the Push overload matching its C# type, the last of the eight
        // getters listed in Register.
        LuaScriptMgr.Push(L, obj.Type);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int GetHashCode(System.IntPtr L)
    {
        // Only the receiver is accepted; the count is checked before it is read.
        LuaScriptMgr.CheckArgsCount(L, 1);
        com.norbelio.common.proto.client.StuffInfo obj = (com.norbelio.common.proto.client.StuffInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.StuffInfo");
        // The message's own hash is what Lua receives.
        int o = obj.GetHashCode();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int Equals(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // A nil or non-StuffInfo first argument becomes null instead of throwing.
        com.norbelio.common.proto.client.StuffInfo obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.StuffInfo;
        object arg0 = LuaScriptMgr.GetVarObject(L, 2);
        // With a null receiver, the result is true only when the second argument is nil too;
        // otherwise StuffInfo's own Equals decides.
        bool o = obj != null ? obj.Equals(arg0) : arg0 == null;
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
