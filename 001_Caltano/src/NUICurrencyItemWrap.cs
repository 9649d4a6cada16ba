/*
 * Exposes NUICurrencyItem components to Lua in the same pattern. Register lists five component
 * methods plus New, GetClassType and __eq, and three fields with getter and setter pairs, then
 * registers them under NUICurrencyItem with MonoBehaviour as the base type. Field accessors take
 * the receiver from stack slot 1, setters take the new value from slot 3, and both raise a Lua
 * error when the receiver is missing. Method wrappers check the exact argument count, fetch the
 * receiver, convert the remaining Lua values to the C# parameter types and forward the call. Of
 * the five component methods, only SetCurrencyName pushes a result back.
 */
using System;
using LuaInterface;

public class NUICurrencyItemWrap
{
    /// <summary>
    /// Cached Type that GetClassType pushes on every call.
    /// </summary>
    static Type classType = typeof(NUICurrencyItem);

    public static void Register(IntPtr L)
    {
        // "__eq" carries the name of Lua's equality metamethod, which routes Lua's == on these
        // objects to Lua_Eq.
        LuaMethod[] regs = new LuaMethod[]
        {
            new LuaMethod("SetCurrencyIcon", SetCurrencyIcon),
            new LuaMethod("SetQuality", SetQuality),
            new LuaMethod("SetCountColor", SetCountColor),
            new LuaMethod("SetCurrencyName", SetCurrencyName),
            new LuaMethod("SetIconShader", SetIconShader),
            new LuaMethod("New", _CreateNUICurrencyItem),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("__eq", Lua_Eq),
        };

        // The field names here are repeated in each accessor's error messages, so a rename needs
        // both places updated.
        LuaField[] fields = new LuaField[]
        {
            new LuaField("iconSprite", get_iconSprite, set_iconSprite),
            new LuaField("m_countLabel", get_m_countLabel, set_m_countLabel),
            new LuaField("m_shader", get_m_shader, set_m_shader),
        };

        LuaScriptMgr.RegisterLib(L, "NUICurrencyItem", typeof(NUICurrencyItem), regs, fields, typeof(UnityEngine.MonoBehaviour));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateNUICurrencyItem(IntPtr L)
    {
        // Always raises a Lua error, so instances cannot be created from Lua through New.
        LuaDLL.luaL_error(L, "NUICurrencyItem class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_iconSprite(IntPtr L)
    {
        // The cast throws if slot 1 maps to another C# type. A null receiver falls into the check
        // below, where luaL_error raises and does not return.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NUICurrencyItem obj = (NUICurrencyItem)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name iconSprite");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index iconSprite on a nil value");
            }
        }

        // Pushes the current icon reference as the single result.
        LuaScriptMgr.Push(L, obj.iconSprite);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_m_countLabel(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NUICurrencyItem obj = (NUICurrencyItem)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name m_countLabel");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index m_countLabel on a nil value");
            }
        }

        // Pushes the current count label.
        LuaScriptMgr.Push(L, obj.m_countLabel);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_m_shader(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NUICurrencyItem obj = (NUICurrencyItem)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name m_shader");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index m_shader on a nil value");
            }
        }

        // Pushes the current m_shader reference.
        LuaScriptMgr.Push(L, obj.m_shader);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_iconSprite(IntPtr L)
    {
        // Setters resolve the receiver from slot 1 exactly as the getters do.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NUICurrencyItem obj = (NUICurrencyItem)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name iconSprite");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index iconSprite on a nil value");
            }
        }

        // The new value comes from slot 3 and is fetched and cast as a UITexture.
        obj.iconSprite = (UITexture)LuaScriptMgr.GetUnityObject(L, 3, typeof(UITexture));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_m_countLabel(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NUICurrencyItem obj = (NUICurrencyItem)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name m_countLabel");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index m_countLabel on a nil value");
            }
        }

        // Slot 3 is fetched and cast as a UILabel.
        obj.m_countLabel = (UILabel)LuaScriptMgr.GetUnityObject(L, 3, typeof(UILabel));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_m_shader(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        NUICurrencyItem obj = (NUICurrencyItem)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name m_shader");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index m_shader on a nil value");
            }
        }

        // Slot 3 is fetched and cast as an NEventShader.
        obj.m_shader = (NEventShader)LuaScriptMgr.GetUnityObject(L, 3, typeof(NEventShader));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetCurrencyIcon(IntPtr L)
    {
        // Expects the receiver, the award type and the item ID, in that order.
        LuaScriptMgr.CheckArgsCount(L, 3);
        NUICurrencyItem obj = (NUICurrencyItem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUICurrencyItem");
        // The Lua number is truncated to int and then cast to CommonAwardType. C# accepts any int
        // in such a cast, so a value with no named member reaches SetCurrencyIcon unchanged.
        com.norbelio.common.proto.client.CommonAwardType itemType = (com.norbelio.common.proto.client.CommonAwardType)(int)LuaScriptMgr.GetNumber(L, 2);
        // Truncated toward zero, so 12.9 becomes 12.
        int itemID = (int)LuaScriptMgr.GetNumber(L, 3);
        obj.SetCurrencyIcon(itemType, itemID);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetQuality(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NUICurrencyItem obj = (NUICurrencyItem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUICurrencyItem");
        // Slot 2 is read with GetLuaString, unlike the field setters, which use GetString.
        string path = LuaScriptMgr.GetLuaString(L, 2);
        obj.SetQuality(path);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetCountColor(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NUICurrencyItem obj = (NUICurrencyItem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUICurrencyItem");
        // GetColor converts the Lua value in slot 2 into a UnityEngine.Color.
        UnityEngine.Color color = LuaScriptMgr.GetColor(L, 2);
        obj.SetCountColor(color);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetCurrencyName(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NUICurrencyItem obj = (NUICurrencyItem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUICurrencyItem");
        // Uses the same int-then-enum conversion as SetCurrencyIcon, with no check that the value
        // is a named member.
        com.norbelio.common.proto.client.CommonAwardType itemType = (com.norbelio.common.proto.client.CommonAwardType)(int)LuaScriptMgr.GetNumber(L, 2);
        // Although the method is named SetCurrencyName, it returns a string, which is pushed as
        // the single Lua result.
        string name = obj.SetCurrencyName(itemType);
        LuaScriptMgr.Push(L, name);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetIconShader(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NUICurrencyItem obj = (NUICurrencyItem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUICurrencyItem");
        // The boolean in slot 2 is forwarded as the gray flag.
        bool gray = LuaScriptMgr.GetBoolean(L, 2);
        obj.SetIconShader(gray);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_Eq(IntPtr L)
    {
        // Non-Object operands become null through "as" rather than throwing.
        LuaScriptMgr.CheckArgsCount(L, 2);
        UnityEngine.Object left = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object right = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        // Unity's overloaded == applies, so a destroyed item equals null and two null operands
        // compare equal.
        bool equal = left == right;
        LuaScriptMgr.Push(L, equal);
        return 1;
    }
}
