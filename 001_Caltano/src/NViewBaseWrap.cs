/// <summary>
/// Binds NViewBase components to Lua under the name NViewBase, registering
/// UnityEngine.MonoBehaviour as its base type. Register supplies two tables: methods that scripts
/// call on an instance, and fields whose getters and setters run when scripts read or assign
/// members. The field callbacks share GetSelf, which fetches the instance at stack index 1 and
/// raises a Lua error when it is missing. The method callbacks fetch the instance through
/// GetUnityObjectSelf instead. Each callback forwards to the NViewBase member of the same name and
/// returns the number of values it pushed.
/// </summary>
public class NViewBaseWrap
{
    private static System.Type classType = typeof(NViewBase);

    public static void Register(System.IntPtr L)
    {
        LuaMethod[] regs = new LuaMethod[]
        {
            new LuaMethod("Push", Push),
            new LuaMethod("PushOfPanelData", PushOfPanelData),
            new LuaMethod("ValueOfPanelDataObject", ValueOfPanelDataObject),
            new LuaMethod("OnDisActivePanel", OnDisActivePanel),
            new LuaMethod("OnActivePanel", OnActivePanel),
            new LuaMethod("New", _CreateNViewBase),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("__eq", Lua_Eq),
        };

        // Each entry pairs a Lua member name with its getter and setter. TreeRoot and Active have
        // a null setter and are listed for reading only, while treeRoot, forestTree and
        // _OpenSoundEffect also have setters.
        LuaField[] fields = new LuaField[]
        {
            new LuaField("treeRoot", get_treeRoot, set_treeRoot),
            new LuaField("forestTree", get_forestTree, set_forestTree),
            new LuaField("_OpenSoundEffect", get__OpenSoundEffect, set__OpenSoundEffect),
            new LuaField("TreeRoot", get_TreeRoot, null),
            new LuaField("Active", get_Active, null),
        };

        LuaScriptMgr.RegisterLib(L, "NViewBase", typeof(NViewBase), regs, fields, typeof(UnityEngine.MonoBehaviour));
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int _CreateNViewBase(System.IntPtr L)
    {
        LuaInterface.LuaDLL.luaL_error(L, "NViewBase class does not have a constructor function");
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int GetClassType(System.IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    private static NViewBase GetSelf(System.IntPtr L, string memberName)
    {
        // A null result means index 1 did not hold an NViewBase, and the error message then
        // depends on what it held.
        NViewBase view = (NViewBase)LuaScriptMgr.GetLuaObject(L, 1);

        if (view == null)
        {
            // A plain Lua table is reported as lacking the member; anything else, such as nil, is
            // reported as indexing a nil value.
            if (LuaInterface.LuaDLL.lua_type(L, 1) == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name " + memberName);
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index " + memberName + " on a nil value");
            }
        }

        // luaL_error does not return, so callers only go on to access members with a non-null
        // view.
        return view;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_treeRoot(System.IntPtr L)
    {
        NViewBase view = GetSelf(L, "treeRoot");
        LuaScriptMgr.Push(L, view.treeRoot);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_forestTree(System.IntPtr L)
    {
        NViewBase view = GetSelf(L, "forestTree");
        LuaScriptMgr.Push(L, view.forestTree);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get__OpenSoundEffect(System.IntPtr L)
    {
        NViewBase view = GetSelf(L, "_OpenSoundEffect");
        LuaScriptMgr.Push(L, view._OpenSoundEffect);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_TreeRoot(System.IntPtr L)
    {
        NViewBase view = GetSelf(L, "TreeRoot");
        LuaScriptMgr.Push(L, view.TreeRoot);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int get_Active(System.IntPtr L)
    {
        NViewBase view = GetSelf(L, "Active");
        LuaScriptMgr.Push(L, view.Active);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int set_treeRoot(System.IntPtr L)
    {
        NViewBase view = GetSelf(L, "treeRoot");
        // The assigned value is read from index 3, with the instance at index 1, and is requested
        // as an NTreeRoot Unity object.
        view.treeRoot = (NTreeRoot)LuaScriptMgr.GetUnityObject(L, 3, typeof(NTreeRoot));
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int set_forestTree(System.IntPtr L)
    {
        NViewBase view = GetSelf(L, "forestTree");
        // Same layout as the treeRoot setter, but the value is requested as an NForestTree.
        view.forestTree = (NForestTree)LuaScriptMgr.GetUnityObject(L, 3, typeof(NForestTree));
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int set__OpenSoundEffect(System.IntPtr L)
    {
        NViewBase view = GetSelf(L, "_OpenSoundEffect");
        // GetBoolean converts the Lua value at index 3 for the flag.
        view._OpenSoundEffect = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int Push(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        // Methods fetch the instance with GetUnityObjectSelf and the name "NViewBase" rather than
        // through GetSelf.
        NViewBase view = (NViewBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NViewBase");
        string key = LuaScriptMgr.GetLuaString(L, 2);
        // The value is read as a plain object, not converted to a fixed type, before it is passed
        // with the key to NViewBase.Push.
        object value = LuaScriptMgr.GetVarObject(L, 3);
        view.Push(key, value);
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int PushOfPanelData(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        NViewBase view = (NViewBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NViewBase");
        string key = LuaScriptMgr.GetLuaString(L, 2);
        object value = LuaScriptMgr.GetVarObject(L, 3);
        view.PushOfPanelData(key, value);
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int ValueOfPanelDataObject(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NViewBase view = (NViewBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NViewBase");
        string key = LuaScriptMgr.GetLuaString(L, 2);
        // The object found for the key is pushed back with PushVarObject. This is the only
        // instance method here that returns a value to Lua.
        LuaScriptMgr.PushVarObject(L, view.ValueOfPanelDataObject(key));
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int OnDisActivePanel(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        NViewBase view = (NViewBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NViewBase");
        view.OnDisActivePanel();
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int OnActivePanel(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        NViewBase view = (NViewBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NViewBase");
        view.OnActivePanel();
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    private static int Lua_Eq(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // Both operands go through an as cast, so any value that is not a UnityEngine.Object
        // becomes null. The comparison then uses Unity's equality operator, under which a
        // destroyed object equals null.
        UnityEngine.Object left = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object right = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        LuaScriptMgr.Push(L, left == right);
        return 1;
    }
}
