/*
 * Exposes the NUIFortItem component to Lua scripts. Register builds tables of callbacks and field
 * accessors and hands them to LuaScriptMgr under the name NUIFortItem, with MonoBehaviour as the
 * base type. Each callback reads its arguments from the Lua stack, calls the matching NUIFortItem
 * member and pushes any result back, returning how many values it pushed. The field getters and
 * setters share one guard that turns a missing target object into a Lua error. Instance methods
 * take their receiver as the first argument.
 */
using System;
using LuaInterface;
public class NUIFortItemWrap
{
    /// <summary>
    /// Cached Type object that GetClassType hands to Lua; it is set once when the class is first
    /// used.
    /// </summary>
    private static Type classType = typeof(NUIFortItem);
    /// <summary>
    /// Must run before any Lua code touches NUIFortItem, since it is what binds the callbacks below
    /// to Lua-side names.
    /// </summary>
    public static void Register(IntPtr L)
    {
        // Each entry pairs a Lua-visible name with a static callback. "New" is routed to a
        // function that only raises an error, and "__eq" installs the equality metamethod.
        LuaMethod[] m = new LuaMethod[]{
		new LuaMethod("IsSameFort", IsSameFort),
		new LuaMethod("SetFortInfo", SetFortInfo),
		new LuaMethod("GetFortInfo", GetFortInfo),
		new LuaMethod("SetFortInfoSever", SetFortInfoSever),
		new LuaMethod("GetFortInfoServer", GetFortInfoServer),
		new LuaMethod("OnDragStart", OnDragStart),
		new LuaMethod("OnDrag", OnDrag),
		new LuaMethod("ClearMissingNeighbors", ClearMissingNeighbors),
		new LuaMethod("AddNeighbor", AddNeighbor),
		new LuaMethod("New", _CreateNUIFortItem),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

        // Each field gets a getter and a setter callback, so Lua reads and writes of these names
        // go through the accessor methods below.
        LuaField[] f = new LuaField[]{
		new LuaField("fortIcon", get_fortIcon, set_fortIcon),
		new LuaField("nameLabel", get_nameLabel, set_nameLabel),
		new LuaField("neighbors", get_neighbors, set_neighbors),
	};

        // Passing MonoBehaviour as the base type lets Lua resolve inherited members through that
        // registered type.
        LuaScriptMgr.RegisterLib(L, "NUIFortItem", typeof(NUIFortItem), m, f, typeof(UnityEngine.MonoBehaviour));
    }

    /// <summary>
    /// The attribute marks each static method as a native-callable entry point. Each returns the
    /// number of values it left on the Lua stack for Lua to receive.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateNUIFortItem(IntPtr L)
    {
        // Any Lua call to NUIFortItem.New ends here with a Lua error, so scripts cannot construct
        // instances through this binding.
        LuaDLL.luaL_error(L, "NUIFortItem class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        // Pushes one value, the cached System.Type, hence the return of 1.
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_fortIcon(IntPtr L)
    {
        // The receiver comes from stack index 1. It is resolved to the underlying object, and the
        // result is null when nothing is bound there.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NUIFortItem obj = (NUIFortItem)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            // The two messages separate the cases: a Lua table at index 1 means the name did not
            // match a bound member, while any other value means indexing a nil or non-object.
            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name fortIcon");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index fortIcon on a nil value");
            }
        }

        // Pushes the field's current value as the single result of the Lua field read.
        LuaScriptMgr.Push(L, obj.fortIcon);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_nameLabel(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NUIFortItem obj = (NUIFortItem)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name nameLabel");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index nameLabel on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.nameLabel);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_neighbors(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NUIFortItem obj = (NUIFortItem)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name neighbors");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index neighbors on a nil value");
            }
        }

        // The list is pushed with PushObject as a .NET object, not converted into a Lua table, so
        // Lua works with it through its .NET members.
        LuaScriptMgr.PushObject(L, obj.neighbors);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_fortIcon(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NUIFortItem obj = (NUIFortItem)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name fortIcon");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index fortIcon on a nil value");
            }
        }

        // Setters follow the Lua assignment layout of object, key and value. Index 2 holds the
        // field name, so the new value is read from index 3 and nothing is returned.
        obj.fortIcon = (UISprite)LuaScriptMgr.GetUnityObject(L, 3, typeof(UISprite));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_nameLabel(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NUIFortItem obj = (NUIFortItem)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name nameLabel");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index nameLabel on a nil value");
            }
        }

        obj.nameLabel = (UILabel)LuaScriptMgr.GetUnityObject(L, 3, typeof(UILabel));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_neighbors(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NUIFortItem obj = (NUIFortItem)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name neighbors");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index neighbors on a nil value");
            }
        }

        // The value is fetched as a generic .NET object checked against List<NUIFortItem>, not as
        // a Unity object like the sprite and label fields.
        obj.neighbors = (System.Collections.Generic.List<NUIFortItem>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<NUIFortItem>));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IsSameFort(IntPtr L)
    {
        // This is a static call, so there is no self argument. Exactly two forts must be passed,
        // and both are read as NUIFortItem Unity objects.
        LuaScriptMgr.CheckArgsCount(L, 2);
        NUIFortItem firstFort = (NUIFortItem)LuaScriptMgr.GetUnityObject(L, 1, typeof(NUIFortItem));
        NUIFortItem secondFort = (NUIFortItem)LuaScriptMgr.GetUnityObject(L, 2, typeof(NUIFortItem));
        bool o = NUIFortItem.IsSameFort(firstFort, secondFort);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetFortInfo(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // GetUnityObjectSelf fetches the receiver at index 1 and checks it against the registered
        // class name. Lua scripts therefore call this with the colon form, fort:SetFortInfo(info).
        NUIFortItem obj = (NUIFortItem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIFortItem");
        // NGuildFortInfo is read with GetNetObject, as a plain .NET object, not a Unity object.
        NGuildFortInfo info = (NGuildFortInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(NGuildFortInfo));
        obj.SetFortInfo(info);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetFortInfo(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        NUIFortItem obj = (NUIFortItem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIFortItem");
        NGuildFortInfo o = obj.GetFortInfo();
        // The returned info object is pushed as a .NET object and becomes the single Lua result.
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetFortInfoSever(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NUIFortItem obj = (NUIFortItem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIFortItem");
        com.norbelio.common.proto.client.GuildBattleOnePointInfo info = (com.norbelio.common.proto.client.GuildBattleOnePointInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.GuildBattleOnePointInfo));
        obj.SetFortInfoSever(info);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetFortInfoServer(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        NUIFortItem obj = (NUIFortItem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIFortItem");
        com.norbelio.common.proto.client.GuildBattleOnePointInfo o = obj.GetFortInfoServer();
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int OnDragStart(IntPtr L)
    {
        // Only the receiver is expected, so a call with any extra argument fails the count check.
        LuaScriptMgr.CheckArgsCount(L, 1);
        NUIFortItem obj = (NUIFortItem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIFortItem");
        obj.OnDragStart();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int OnDrag(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NUIFortItem obj = (NUIFortItem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIFortItem");
        // The drag delta arrives as a Lua-side Vector2 at index 2 and is converted by
        // LuaScriptMgr.GetVector2.
        UnityEngine.Vector2 delta = LuaScriptMgr.GetVector2(L, 2);
        obj.OnDrag(delta);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ClearMissingNeighbors(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        NUIFortItem obj = (NUIFortItem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIFortItem");
        obj.ClearMissingNeighbors();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int AddNeighbor(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NUIFortItem obj = (NUIFortItem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIFortItem");
        // The neighbor to add is read from index 2 as a NUIFortItem. The list it goes into is
        // managed by NUIFortItem.AddNeighbor itself.
        NUIFortItem item = (NUIFortItem)LuaScriptMgr.GetUnityObject(L, 2, typeof(NUIFortItem));
        obj.AddNeighbor(item);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_Eq(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // Both operands of the Lua == comparison are cast with "as". Any value that is not a
        // UnityEngine.Object becomes null here, so two such values compare equal.
        UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        // This uses UnityEngine.Object's overloaded ==, which compares the underlying engine
        // objects and treats a destroyed object as equal to null.
        bool o = obj1 == obj2;
        LuaScriptMgr.Push(L, o);
        return 1;
    }

}
