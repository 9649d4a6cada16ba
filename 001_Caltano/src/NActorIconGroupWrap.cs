/*
 * Exposes the Unity component NActorIconGroup to Lua scripts through LuaInterface. Register builds
 * a method table and a field table and passes them to LuaScriptMgr.RegisterLib, with MonoBehaviour
 * as the base type. Each callback reads its arguments from the Lua stack, with the target object
 * in slot 1. It returns how many values it pushed back. Getters push one value. Setters read the
 * new value from slot 3 rather than slot 2, and push nothing.
 */
using System;
using LuaInterface;

public class NActorIconGroupWrap
{
    /// <summary>
    /// Cached once so that GetClassType can push the same Type object on every call.
    /// </summary>
    private static Type classType = typeof(NActorIconGroup);

    public static void Register(IntPtr L)
    {
        // These strings are the names Lua sees. "__eq" is the metamethod Lua calls when ==
        // compares two values of this type, and "New" maps to a stub that refuses construction.
        LuaMethod[] regfuncs = new LuaMethod[]{
            new LuaMethod("SetActorIcon", SetActorIcon),
            new LuaMethod("New", _CreateNActorIconGroup),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("__eq", Lua_Eq),
        };
        
        // Each entry pairs a getter and a setter under one name. A new field needs both callbacks
        // and matching names inside its error messages.
        LuaField[] fields = new LuaField[]{
            new LuaField("enemyActors", get_enemyActors, set_enemyActors),
            new LuaField("hpSlider", get_hpSlider, set_hpSlider),
            new LuaField("sliderProgress", get_sliderProgress, set_sliderProgress),
            new LuaField("modelindex", get_modelindex, set_modelindex),
            new LuaField("showPower", get_showPower, set_showPower),
        };

        LuaScriptMgr.RegisterLib(L, "NActorIconGroup", typeof(NActorIconGroup), regfuncs, fields, typeof(UnityEngine.MonoBehaviour));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateNActorIconGroup(IntPtr L)
    {
        // Lua cannot create this component, so calling New always raises a Lua error. The return 0
        // is there only to satisfy the C# signature.
        LuaDLL.luaL_error(L, "NActorIconGroup class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_enemyActors(IntPtr L)
    {
        // Every getter and setter starts the same way: it fetches slot 1 and casts it. A null
        // result comes from a nil or a plain Lua table rather than a wrapped component, and it is
        // reported as a Lua error before the member is touched.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NActorIconGroup obj = (NActorIconGroup)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            // For example, a plain Lua table gives "unknown member name enemyActors", while nil or
            // any other non-object gives "attempt to index enemyActors on a nil value".
            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name enemyActors");
            else
                LuaDLL.luaL_error(L, "attempt to index enemyActors on a nil value");
        }
        // The array goes through PushArray rather than Push, so Lua receives it through the array
        // path.
        LuaScriptMgr.PushArray(L, obj.enemyActors);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_hpSlider(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NActorIconGroup obj = (NActorIconGroup)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name hpSlider");
            else
                LuaDLL.luaL_error(L, "attempt to index hpSlider on a nil value");
        }
        LuaScriptMgr.Push(L, obj.hpSlider);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_sliderProgress(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NActorIconGroup obj = (NActorIconGroup)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name sliderProgress");
            else
                LuaDLL.luaL_error(L, "attempt to index sliderProgress on a nil value");
        }
        LuaScriptMgr.Push(L, obj.sliderProgress);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_modelindex(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NActorIconGroup obj = (NActorIconGroup)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name modelindex");
            else
                LuaDLL.luaL_error(L, "attempt to index modelindex on a nil value");
        }
        LuaScriptMgr.Push(L, obj.modelindex);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_showPower(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NActorIconGroup obj = (NActorIconGroup)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name showPower");
            else
                LuaDLL.luaL_error(L, "attempt to index showPower on a nil value");
        }
        LuaScriptMgr.Push(L, obj.showPower);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_enemyActors(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NActorIconGroup obj = (NActorIconGroup)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name enemyActors");
            else
                LuaDLL.luaL_error(L, "attempt to index enemyActors on a nil value");
        }
        // The value is read from slot 3 as an NActorIconSelect array. Slot 2 is not read here.
        obj.enemyActors = LuaScriptMgr.GetArrayObject<NActorIconSelect>(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_hpSlider(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NActorIconGroup obj = (NActorIconGroup)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name hpSlider");
            else
                LuaDLL.luaL_error(L, "attempt to index hpSlider on a nil value");
        }
        // The value in slot 3 is fetched as a UISlider through GetUnityObject before the cast.
        obj.hpSlider = (UISlider)LuaScriptMgr.GetUnityObject(L, 3, typeof(UISlider));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_sliderProgress(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NActorIconGroup obj = (NActorIconGroup)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name sliderProgress");
            else
                LuaDLL.luaL_error(L, "attempt to index sliderProgress on a nil value");
        }
        // The same pattern applies here, but the field holds a UILabel and not a number.
        obj.sliderProgress = (UILabel)LuaScriptMgr.GetUnityObject(L, 3, typeof(UILabel));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_modelindex(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NActorIconGroup obj = (NActorIconGroup)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name modelindex");
            else
                LuaDLL.luaL_error(L, "attempt to index modelindex on a nil value");
        }
        // GetNumber yields a double, and the cast to int truncates toward zero, so 2.9 becomes 2
        // and -1.5 becomes -1.
        obj.modelindex = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_showPower(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NActorIconGroup obj = (NActorIconGroup)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name showPower");
            else
                LuaDLL.luaL_error(L, "attempt to index showPower on a nil value");
        }
        // A Lua value in slot 3 is converted to a C# bool by GetBoolean.
        obj.showPower = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetActorIcon(IntPtr L)
    {
        // Overloads are chosen by argument count and stack types. A count of 2 means the component
        // in slot 1 plus one collection in slot 2.
        int count = LuaDLL.lua_gettop(L);

        // The ArrayList overload is tested first. A value that passes this check never reaches the
        // generic-list branch below.
        if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(NActorIconGroup), typeof(System.Collections.ArrayList)))
        {
            NActorIconGroup obj = (NActorIconGroup)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NActorIconGroup");
            System.Collections.ArrayList arg0 = (System.Collections.ArrayList)LuaScriptMgr.GetLuaObject(L, 2);
            obj.SetActorIcon(arg0);
            return 0;
        }
        else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(NActorIconGroup), typeof(System.Collections.Generic.List<com.norbelio.common.proto.client.OwnedCardInfo>)))
        {
            // The second branch accepts a typed generic List and forwards it to the matching
            // SetActorIcon overload.
            NActorIconGroup obj = (NActorIconGroup)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NActorIconGroup");
            System.Collections.Generic.List<com.norbelio.common.proto.client.OwnedCardInfo> arg0 = (System.Collections.Generic.List<com.norbelio.common.proto.client.OwnedCardInfo>)LuaScriptMgr.GetLuaObject(L, 2);
            obj.SetActorIcon(arg0);
            return 0;
        }
        else
        {
            // This branch covers any other count or type combination, such as a missing list or
            // three arguments, and raises a Lua error.
            LuaDLL.luaL_error(L, "invalid arguments to method: NActorIconGroup.SetActorIcon");
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_Eq(IntPtr L)
    {
        // Exactly two operands are required, since Lua calls __eq with the pair being compared.
        LuaScriptMgr.CheckArgsCount(L, 2);
        // The `as` cast turns anything that is not a UnityEngine.Object into null. This means two
        // non-Unity operands compare as equal.
        UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        // UnityEngine.Object's == operator is used here, so a destroyed component compares equal
        // to null even though the C# reference is not null.
        bool o = obj1 == obj2;
        // One boolean is pushed, and Lua uses it as the result of the == expression.
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
