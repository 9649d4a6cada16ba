/// <summary>
/// Exposes the protobuf message SimplePlayerInfo to Lua scripts as read-only values. Register
/// builds two tables and hands both to LuaScriptMgr.RegisterLib under the Lua name
/// NetSimplePlayerInfo. The method table holds hashing, equality, class lookup and a New entry that
/// only raises an error. The field table holds getters for ten property pairs, each a Has flag plus
/// its value. Every getter follows the same path: read the object at stack index 1, raise a Lua
/// error if it is null, otherwise push one property and report one result. The only shared state is
/// the Type cached in classType.
/// </summary>
public class NetSimplePlayerInfoWrap
{
    public NetSimplePlayerInfoWrap()
    {
    }

    /// <summary>
    /// Cached Type of the wrapped message, computed once when the class initializes and pushed
    /// unchanged by GetClassType on every call.
    /// </summary>
    private static System.Type classType = typeof(com.norbelio.common.proto.client.SimplePlayerInfo);

    /// <summary>
    /// Scripts cannot reach NetSimplePlayerInfo until this has run against the Lua state L. It
    /// builds both tables fresh and keeps no reference to them, so a second call repeats the
    /// registration with whatever effect RegisterLib gives that.
    /// </summary>
    public static void Register(System.IntPtr L)
    {
        // GetHashCode and Equals here name the static overloads that take the Lua state, defined
        // at the end of this class, not object's instance methods. A method group only converts to
        // a callback whose parameter list matches.
        LuaMethod[] regs = new LuaMethod[]{
                new LuaMethod("GetHashCode", GetHashCode),
                new LuaMethod("Equals", Equals),
                new LuaMethod("New", _CreateNetSimplePlayerInfo),
                new LuaMethod("GetClassType", GetClassType),
            };

        // Each LuaField pairs a Lua member name with its getter and passes null as the setter, so
        // none of these entries supplies a way to assign from Lua. The Lua names match the C#
        // property names one to one.
        LuaField[] fields = new LuaField[]{
                new LuaField("HasUserId", get_HasUserId, null),
                new LuaField("UserId", get_UserId, null),
                new LuaField("HasNickName", get_HasNickName, null),
                new LuaField("NickName", get_NickName, null),
                new LuaField("HasIcon", get_HasIcon, null),
                new LuaField("Icon", get_Icon, null),
                new LuaField("HasIconkuang", get_HasIconkuang, null),
                new LuaField("Iconkuang", get_Iconkuang, null),
                new LuaField("HasLevel", get_HasLevel, null),
                new LuaField("Level", get_Level, null),
                new LuaField("HasZoneId", get_HasZoneId, null),
                new LuaField("ZoneId", get_ZoneId, null),
                new LuaField("HasUserToken", get_HasUserToken, null),
                new LuaField("UserToken", get_UserToken, null),
                new LuaField("HasEnteredGame", get_HasEnteredGame, null),
                new LuaField("EnteredGame", get_EnteredGame, null),
                new LuaField("HasGuildId", get_HasGuildId, null),
                new LuaField("GuildId", get_GuildId, null),
                new LuaField("HasGuildName", get_HasGuildName, null),
                new LuaField("GuildName", get_GuildName, null),
            };

        // Registers both tables keyed to SimplePlayerInfo. The last argument is the
        // GeneratedMessageLite type built from the message and its Builder, which RegisterLib
        // receives alongside the message type itself.
        LuaScriptMgr.RegisterLib(L, "NetSimplePlayerInfo", typeof(com.norbelio.common.proto.client.SimplePlayerInfo), regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.SimplePlayerInfo, com.norbelio.common.proto.client.SimplePlayerInfo.Builder>));
    }

    /// <summary>
    /// MonoPInvokeCallback marks the static method for invocation from native Lua code, which
    /// ahead-of-time compiled Mono and IL2CPP builds need for every function handed to the Lua C
    /// API.
    /// </summary>
    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int _CreateNetSimplePlayerInfo(System.IntPtr L)
    {
        // A call to NetSimplePlayerInfo.New from Lua ends here with this error, so no instance can
        // be built through this wrapper.
        LuaInterface.LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.SimplePlayerInfo class does not have a constructor function");
        // luaL_error raises a Lua error and does not return, so this zero result count is never
        // delivered to Lua. It is there only to satisfy the C# compiler.
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int GetClassType(System.IntPtr L)
    {
        // One value, the cached Type, is pushed, hence one result.
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_HasUserId(System.IntPtr L)
    {
        // Stack index 1 holds the receiver when Lua evaluates a member access such as
        // info.HasUserId on a wrapped object.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        // This is a direct cast, so a null result passes through to the check below. A non-null
        // object of any other type throws InvalidCastException here instead of producing a Lua
        // error.
        com.norbelio.common.proto.client.SimplePlayerInfo obj = (com.norbelio.common.proto.client.SimplePlayerInfo)o;

        // A null object means index 1 did not resolve to a SimplePlayerInfo, and the Lua type of
        // that slot decides which message the script sees.
        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            // For example, if index 1 holds a Lua table, the script sees "unknown member name
            // HasUserId". If it holds nil, a number or any other non-table value, it sees the
            // nil-value message instead.
            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasUserId");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasUserId on a nil value");
            }
        }

        // This is reached only with a non-null obj, because both branches above raise errors that
        // do not return. HasUserId tells Lua whether the message carries the field at all, which
        // protobuf reports separately from the value.
        LuaScriptMgr.Push(L, obj.HasUserId);
        // The return value is the count of values pushed onto the Lua stack, here one.
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_UserId(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SimplePlayerInfo obj = (com.norbelio.common.proto.client.SimplePlayerInfo)o;

        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name UserId");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index UserId on a nil value");
            }
        }

        // UserId is pushed whatever HasUserId says. By protobuf convention an unset field reads as
        // its default, so a script that must tell unset from default should query HasUserId first.
        LuaScriptMgr.Push(L, obj.UserId);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_HasNickName(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SimplePlayerInfo obj = (com.norbelio.common.proto.client.SimplePlayerInfo)o;

        // Same null handling as get_HasUserId, differing only in the member name embedded in both
        // error messages.
        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasNickName");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasNickName on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.HasNickName);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_NickName(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SimplePlayerInfo obj = (com.norbelio.common.proto.client.SimplePlayerInfo)o;

        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name NickName");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index NickName on a nil value");
            }
        }

        // The Push overload is picked from the compile-time type of NickName, so the Lua value
        // type follows the property's C# type.
        LuaScriptMgr.Push(L, obj.NickName);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_HasIcon(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SimplePlayerInfo obj = (com.norbelio.common.proto.client.SimplePlayerInfo)o;

        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasIcon");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasIcon on a nil value");
            }
        }

        // Every Has getter returns a bool, here for Icon, so a script can guard the read of the
        // matching value getter.
        LuaScriptMgr.Push(L, obj.HasIcon);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_Icon(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SimplePlayerInfo obj = (com.norbelio.common.proto.client.SimplePlayerInfo)o;

        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name Icon");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index Icon on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.Icon);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_HasIconkuang(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SimplePlayerInfo obj = (com.norbelio.common.proto.client.SimplePlayerInfo)o;

        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasIconkuang");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasIconkuang on a nil value");
            }
        }

        // The Iconkuang pair follows the same flag-then-value pattern; the wrapper does no lookup
        // or interpretation of either value.
        LuaScriptMgr.Push(L, obj.HasIconkuang);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_Iconkuang(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SimplePlayerInfo obj = (com.norbelio.common.proto.client.SimplePlayerInfo)o;

        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name Iconkuang");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index Iconkuang on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.Iconkuang);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_HasLevel(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SimplePlayerInfo obj = (com.norbelio.common.proto.client.SimplePlayerInfo)o;

        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasLevel");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasLevel on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.HasLevel);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_Level(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SimplePlayerInfo obj = (com.norbelio.common.proto.client.SimplePlayerInfo)o;

        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name Level");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index Level on a nil value");
            }
        }

        // Level is pushed as is, with no range check or conversion in this wrapper.
        LuaScriptMgr.Push(L, obj.Level);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_HasZoneId(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SimplePlayerInfo obj = (com.norbelio.common.proto.client.SimplePlayerInfo)o;

        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasZoneId");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasZoneId on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.HasZoneId);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_ZoneId(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SimplePlayerInfo obj = (com.norbelio.common.proto.client.SimplePlayerInfo)o;

        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name ZoneId");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index ZoneId on a nil value");
            }
        }

        // ZoneId is read straight from the message, so each access crosses into C# again rather
        // than using a cached copy.
        LuaScriptMgr.Push(L, obj.ZoneId);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_HasUserToken(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SimplePlayerInfo obj = (com.norbelio.common.proto.client.SimplePlayerInfo)o;

        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasUserToken");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasUserToken on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.HasUserToken);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_UserToken(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SimplePlayerInfo obj = (com.norbelio.common.proto.client.SimplePlayerInfo)o;

        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name UserToken");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index UserToken on a nil value");
            }
        }

        // UserToken reaches Lua unchanged, readable by any script that holds a SimplePlayerInfo.
        LuaScriptMgr.Push(L, obj.UserToken);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_HasEnteredGame(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SimplePlayerInfo obj = (com.norbelio.common.proto.client.SimplePlayerInfo)o;

        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasEnteredGame");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasEnteredGame on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.HasEnteredGame);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_EnteredGame(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SimplePlayerInfo obj = (com.norbelio.common.proto.client.SimplePlayerInfo)o;

        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name EnteredGame");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index EnteredGame on a nil value");
            }
        }

        // EnteredGame and HasEnteredGame are separate native calls. A script that checks both pays
        // for two receiver lookups and two null checks.
        LuaScriptMgr.Push(L, obj.EnteredGame);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_HasGuildId(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SimplePlayerInfo obj = (com.norbelio.common.proto.client.SimplePlayerInfo)o;

        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasGuildId");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasGuildId on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.HasGuildId);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_GuildId(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SimplePlayerInfo obj = (com.norbelio.common.proto.client.SimplePlayerInfo)o;

        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name GuildId");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index GuildId on a nil value");
            }
        }

        // GuildId is pushed without reference to HasGuildId, so an unset guild reads as the
        // field's default value.
        LuaScriptMgr.Push(L, obj.GuildId);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_HasGuildName(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SimplePlayerInfo obj = (com.norbelio.common.proto.client.SimplePlayerInfo)o;

        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name HasGuildName");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index HasGuildName on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.HasGuildName);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_GuildName(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.SimplePlayerInfo obj = (com.norbelio.common.proto.client.SimplePlayerInfo)o;

        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name GuildName");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index GuildName on a nil value");
            }
        }

        // Last of the twenty field getters. A new field needs another getter in this shape plus an
        // entry in the fields array in Register, or Lua never sees it.
        LuaScriptMgr.Push(L, obj.GuildName);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int GetHashCode(System.IntPtr L)
    {
        // Validates the argument count against 1, the receiver alone, before reading anything from
        // the stack.
        LuaScriptMgr.CheckArgsCount(L, 1);
        // Unlike the field getters, this fetches the receiver through GetNetObjectSelf, handing it
        // the full type name. The result is then cast directly to SimplePlayerInfo.
        com.norbelio.common.proto.client.SimplePlayerInfo obj = (com.norbelio.common.proto.client.SimplePlayerInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.SimplePlayerInfo");
        // The hash comes from the message's own GetHashCode, so Lua receives exactly the number C#
        // would compute for the same instance.
        int o = obj.GetHashCode();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int Equals(System.IntPtr L)
    {
        // Equals expects two arguments: the receiver at index 1 and the value to compare at index
        // 2.
        LuaScriptMgr.CheckArgsCount(L, 2);
        // The as cast turns nil or a receiver of any other type into null instead of throwing.
        com.norbelio.common.proto.client.SimplePlayerInfo obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.SimplePlayerInfo;
        object arg0 = LuaScriptMgr.GetVarObject(L, 2);
        // Worked cases: both arguments nil gives true, and a nil receiver against a message gives
        // false. A SimplePlayerInfo receiver defers entirely to its own Equals with the second
        // argument.
        bool o = obj != null ? obj.Equals(arg0) : arg0 == null;
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
