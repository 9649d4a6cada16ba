/*
 * Exposes NUICommonCountdown components to Lua. Register builds a table of callable methods and a
 * table of fields, each field paired with a getter and a setter, and passes both to
 * LuaScriptMgr.RegisterLib under the name NUICommonCountdown with MonoBehaviour as the base type.
 * Every callback follows the Lua C-function convention: it reads its arguments from numbered stack
 * slots and returns how many values it pushed back. Field accessors take the receiver from slot 1
 * and raise a Lua error when it is missing. Method wrappers check the argument count first, then
 * forward to the component. Lua cannot create instances, because New always raises an error.
 */
using System;
using System.Collections;
using LuaInterface;

public class NUICommonCountdownWrap
{
    /// <summary>
    /// Cached Type that GetClassType pushes unchanged on every call.
    /// </summary>
    static Type classType = typeof(NUICommonCountdown);

    public static void Register(IntPtr L)
    {
        // Each string here is the name Lua code calls. "__eq" uses the name of Lua's equality
        // metamethod, which is how Lua's == on these objects reaches Lua_Eq.
        LuaMethod[] regs = new LuaMethod[]
        {
            new LuaMethod("StartCountdown", StartCountdown),
            new LuaMethod("ParserCountdown", ParserCountdown),
            new LuaMethod("New", _CreateNUICommonCountdown),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("__eq", Lua_Eq),
        };

        // Each entry pairs a Lua-visible field name with its getter and setter. The accessors
        // repeat the same name in their error messages, so renaming a field means updating both
        // places to keep the errors accurate.
        LuaField[] fields = new LuaField[]
        {
            new LuaField("countdownLabel", get_countdownLabel, set_countdownLabel),
            new LuaField("prefixStringKeyInCn", get_prefixStringKeyInCn, set_prefixStringKeyInCn),
            new LuaField("timeFormatKeyInCn", get_timeFormatKeyInCn, set_timeFormatKeyInCn),
            new LuaField("systemName", get_systemName, set_systemName),
            new LuaField("autoRunOnEnable", get_autoRunOnEnable, set_autoRunOnEnable),
            new LuaField("GetTimeFunctionParam", get_GetTimeFunctionParam, set_GetTimeFunctionParam),
            new LuaField("countdownFinishCallback", get_countdownFinishCallback, set_countdownFinishCallback),
            new LuaField("callbackFunctionName", get_callbackFunctionName, set_callbackFunctionName),
        };

        // MonoBehaviour is passed as the base type. Only the members listed in the two tables
        // above are bound by this class.
        LuaScriptMgr.RegisterLib(L, "NUICommonCountdown", typeof(NUICommonCountdown), regs, fields, typeof(UnityEngine.MonoBehaviour));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateNUICommonCountdown(IntPtr L)
    {
        // Always raises a Lua error, so a script cannot create a NUICommonCountdown through New.
        // Instances must reach Lua by other means.
        LuaDLL.luaL_error(L, "NUICommonCountdown class does not have a constructor function");
        // luaL_error raises a Lua error and does not return, so this line only satisfies the int
        // signature.
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        // Pushes the cached Type and reports one result.
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_countdownLabel(IntPtr L)
    {
        // The direct cast throws InvalidCastException if slot 1 maps to an object of another C#
        // type. A null result passes through to the check below.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NUICommonCountdown obj = (NUICommonCountdown)o;

        // A missing receiver is reported in one of two ways. A Lua table in slot 1 gets the
        // "unknown member name" message, and any other type gets the nil-index message. Because
        // luaL_error does not return, obj is non-null past this block.
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name countdownLabel");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index countdownLabel on a nil value");
            }
        }

        // Returning 1 tells Lua that one result, the field's current value, was pushed.
        LuaScriptMgr.Push(L, obj.countdownLabel);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_prefixStringKeyInCn(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NUICommonCountdown obj = (NUICommonCountdown)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name prefixStringKeyInCn");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index prefixStringKeyInCn on a nil value");
            }
        }

        // Same receiver handling as get_countdownLabel. The current key string is pushed as the
        // single result.
        LuaScriptMgr.Push(L, obj.prefixStringKeyInCn);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_timeFormatKeyInCn(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NUICommonCountdown obj = (NUICommonCountdown)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name timeFormatKeyInCn");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index timeFormatKeyInCn on a nil value");
            }
        }

        // Pushes the format key string as the single result.
        LuaScriptMgr.Push(L, obj.timeFormatKeyInCn);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_systemName(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NUICommonCountdown obj = (NUICommonCountdown)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name systemName");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index systemName on a nil value");
            }
        }

        // Pushes the current systemName string.
        LuaScriptMgr.Push(L, obj.systemName);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_autoRunOnEnable(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NUICommonCountdown obj = (NUICommonCountdown)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name autoRunOnEnable");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index autoRunOnEnable on a nil value");
            }
        }

        // Pushes the flag as a Lua boolean.
        LuaScriptMgr.Push(L, obj.autoRunOnEnable);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_GetTimeFunctionParam(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NUICommonCountdown obj = (NUICommonCountdown)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name GetTimeFunctionParam");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index GetTimeFunctionParam on a nil value");
            }
        }

        // Unlike the other getters, which use the Push overloads, this one goes through
        // PushObject, so the ArrayList is pushed along the general object path.
        LuaScriptMgr.PushObject(L, obj.GetTimeFunctionParam);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_countdownFinishCallback(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NUICommonCountdown obj = (NUICommonCountdown)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name countdownFinishCallback");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index countdownFinishCallback on a nil value");
            }
        }

        // Pushes the stored MonoBehaviour reference.
        LuaScriptMgr.Push(L, obj.countdownFinishCallback);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_callbackFunctionName(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NUICommonCountdown obj = (NUICommonCountdown)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name callbackFunctionName");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index callbackFunctionName on a nil value");
            }
        }

        // Pushes the callback name string.
        LuaScriptMgr.Push(L, obj.callbackFunctionName);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_countdownLabel(IntPtr L)
    {
        // Setters resolve and check the receiver exactly as the getters do. Their error messages
        // name the field being assigned.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NUICommonCountdown obj = (NUICommonCountdown)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name countdownLabel");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index countdownLabel on a nil value");
            }
        }

        // The new value is read from slot 3, while slot 1 holds the target. GetUnityObject is
        // asked for a UILabel, and its result is cast to that type. Returning 0 means nothing is
        // pushed back to Lua.
        obj.countdownLabel = (UILabel)LuaScriptMgr.GetUnityObject(L, 3, typeof(UILabel));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_prefixStringKeyInCn(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NUICommonCountdown obj = (NUICommonCountdown)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name prefixStringKeyInCn");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index prefixStringKeyInCn on a nil value");
            }
        }

        // Slot 3 is read as a string through GetString.
        obj.prefixStringKeyInCn = LuaScriptMgr.GetString(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_timeFormatKeyInCn(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NUICommonCountdown obj = (NUICommonCountdown)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name timeFormatKeyInCn");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index timeFormatKeyInCn on a nil value");
            }
        }

        // Slot 3 is read as a string and replaces the format key.
        obj.timeFormatKeyInCn = LuaScriptMgr.GetString(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_systemName(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NUICommonCountdown obj = (NUICommonCountdown)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name systemName");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index systemName on a nil value");
            }
        }

        // Slot 3 is read as a string and replaces systemName.
        obj.systemName = LuaScriptMgr.GetString(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_autoRunOnEnable(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NUICommonCountdown obj = (NUICommonCountdown)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name autoRunOnEnable");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index autoRunOnEnable on a nil value");
            }
        }

        // GetBoolean reads slot 3 as a boolean.
        obj.autoRunOnEnable = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_GetTimeFunctionParam(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NUICommonCountdown obj = (NUICommonCountdown)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name GetTimeFunctionParam");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index GetTimeFunctionParam on a nil value");
            }
        }

        // Slot 3 is fetched as a plain .NET object of type ArrayList rather than a Unity object,
        // which pairs with the PushObject path in the getter.
        obj.GetTimeFunctionParam = (ArrayList)LuaScriptMgr.GetNetObject(L, 3, typeof(ArrayList));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_countdownFinishCallback(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NUICommonCountdown obj = (NUICommonCountdown)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name countdownFinishCallback");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index countdownFinishCallback on a nil value");
            }
        }

        // Slot 3 must resolve to a MonoBehaviour. The stored reference is whatever component Lua
        // passed, of any MonoBehaviour subclass.
        obj.countdownFinishCallback = (UnityEngine.MonoBehaviour)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.MonoBehaviour));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_callbackFunctionName(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NUICommonCountdown obj = (NUICommonCountdown)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name callbackFunctionName");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index callbackFunctionName on a nil value");
            }
        }

        // Slot 3 is read as a string and stored as the callback name.
        obj.callbackFunctionName = LuaScriptMgr.GetString(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int StartCountdown(IntPtr L)
    {
        // Expects exactly one argument, the receiver itself, as supplied by a colon call such as
        // cd:StartCountdown(). GetUnityObjectSelf then fetches it from slot 1.
        LuaScriptMgr.CheckArgsCount(L, 1);
        NUICommonCountdown obj = (NUICommonCountdown)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUICommonCountdown");
        // Returns 0 because StartCountdown gives Lua no result.
        obj.StartCountdown();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ParserCountdown(IntPtr L)
    {
        // Expects the receiver plus one number.
        LuaScriptMgr.CheckArgsCount(L, 2);
        NUICommonCountdown obj = (NUICommonCountdown)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUICommonCountdown");
        // Lua numbers arrive as doubles, and the cast to int truncates toward zero. For example,
        // 90.7 becomes 90 and -1.5 becomes -1 before ParserCountdown sees it.
        int countdown = (int)LuaScriptMgr.GetNumber(L, 2);
        string result = obj.ParserCountdown(countdown);
        // The string built by ParserCountdown is pushed as the single result.
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_Eq(IntPtr L)
    {
        // Both operands are converted with "as", so any value that is not a UnityEngine.Object
        // becomes null instead of throwing.
        LuaScriptMgr.CheckArgsCount(L, 2);
        UnityEngine.Object left = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object right = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        // Both variables are typed UnityEngine.Object, so Unity's overloaded == applies. A
        // destroyed component compares equal to null, and two non-Object values, both null after
        // conversion, compare equal.
        bool equal = left == right;
        LuaScriptMgr.Push(L, equal);
        return 1;
    }
}
