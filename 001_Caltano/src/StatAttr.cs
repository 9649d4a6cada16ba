/*
 * Exposes three game data classes, OneActorSlotInfo, OneHeroRuneTarget and OneQualityRuneInfo, to
 * Lua scripts through LuaScriptMgr. Each wrapper's Register builds a table of named method
 * callbacks and, for OneHeroRuneTarget, getter/setter pairs, then passes them to
 * LuaScriptMgr.RegisterLib under the class's own name. Method callbacks take the receiving object
 * from stack slot 1 and their parameters from the slots after it. They call the matching C#
 * member, push any result and return how many values they pushed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LuaInterface;

public class OneActorSlotInfoWrap
{
    /// <summary>
    /// Cached once per wrapper so GetClassType can push the same Type object on every call.
    /// </summary>
    private static Type classType = typeof(OneActorSlotInfo);

    public static void Register(IntPtr L)
    {
        LuaMethod[] methods = new LuaMethod[]
        {
            new LuaMethod("GetSlotInfoByQuality", new LuaCSFunction(GetSlotInfoByQuality)),
            new LuaMethod("AddOneQualitySlotInfo", new LuaCSFunction(AddOneQualitySlotInfo)),
            new LuaMethod("New", new LuaCSFunction(_CreateOneActorSlotInfo)),
            new LuaMethod("GetClassType", new LuaCSFunction(GetClassType)),
        };
        // An empty field array means Lua scripts can reach this class only through the methods
        // listed above, not through properties.
        LuaField[] fields = new LuaField[0];
        LuaScriptMgr.RegisterLib(L, "OneActorSlotInfo", typeof(OneActorSlotInfo), methods, fields, typeof(object));
    }

    /// <summary>
    /// This attribute marks the static method as a native callback, which ahead-of-time compiled
    /// Mono builds need before the method can be handed to the Lua C library.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int _CreateOneActorSlotInfo(IntPtr L)
    {
        // New accepts exactly zero arguments. OneActorSlotInfo.New() gives a count of 0 and
        // returns the new object, while OneActorSlotInfo.New(5) gives a count of 1 and falls
        // through to the error.
        int count = LuaDLL.lua_gettop(L);
        if (count == 0)
        {
            OneActorSlotInfo obj = new OneActorSlotInfo();
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }
        LuaDLL.luaL_error(L, "invalid arguments to method: OneActorSlotInfo.New");
        // luaL_error raises a Lua error, so this return is only there to give the method a return
        // path.
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetSlotInfoByQuality(IntPtr L)
    {
        // The 2 counts the receiver plus one argument, which matches a colon call such as
        // info:GetSlotInfoByQuality(q).
        LuaScriptMgr.CheckArgsCount(L, 2);
        OneActorSlotInfo obj = (OneActorSlotInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "OneActorSlotInfo");
        // GetNumber yields a Lua number, and the int cast truncates toward zero, so a quality of
        // 2.9 is looked up as 2.
        int quality = (int)LuaScriptMgr.GetNumber(L, 2);
        OneQualitySlotInfo info = obj.GetSlotInfoByQuality(quality);
        LuaScriptMgr.PushObject(L, info);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int AddOneQualitySlotInfo(IntPtr L)
    {
        // Three slots are needed: the receiver, the quality key and the OneQualitySlotInfo to
        // store under that key.
        LuaScriptMgr.CheckArgsCount(L, 3);
        OneActorSlotInfo obj = (OneActorSlotInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "OneActorSlotInfo");
        int quality = (int)LuaScriptMgr.GetNumber(L, 2);
        OneQualitySlotInfo info = (OneQualitySlotInfo)LuaScriptMgr.GetNetObject(L, 3, typeof(OneQualitySlotInfo));
        obj.AddOneQualitySlotInfo(quality, info);
        // Nothing is pushed, so the Lua call returns no values.
        return 0;
    }
}

public class OneHeroRuneTargetWrap
{
    private static Type classType = typeof(OneHeroRuneTarget);

    public static void Register(IntPtr L)
    {
        LuaMethod[] methods = new LuaMethod[]
        {
            new LuaMethod("GetOneHeroAllQualityRuneTarget", new LuaCSFunction(GetOneHeroAllQualityRuneTarget)),
            new LuaMethod("GetOneQulaityRuneTarget", new LuaCSFunction(GetOneQulaityRuneTarget)),
            new LuaMethod("New", new LuaCSFunction(_CreateOneHeroRuneTarget)),
            new LuaMethod("GetClassType", new LuaCSFunction(GetClassType)),
        };
        // Each LuaField pairs a getter and a setter callback, which makes TargetForOneHero and
        // ActorId readable and writable as plain fields from Lua.
        LuaField[] fields = new LuaField[]
        {
            new LuaField("TargetForOneHero", new LuaCSFunction(get_TargetForOneHero), new LuaCSFunction(set_TargetForOneHero)),
            new LuaField("ActorId", new LuaCSFunction(get_ActorId), new LuaCSFunction(set_ActorId)),
        };
        LuaScriptMgr.RegisterLib(L, "OneHeroRuneTarget", typeof(OneHeroRuneTarget), methods, fields, typeof(object));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int _CreateOneHeroRuneTarget(IntPtr L)
    {
        int count = LuaDLL.lua_gettop(L);
        if (count == 0)
        {
            OneHeroRuneTarget obj = new OneHeroRuneTarget();
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }
        LuaDLL.luaL_error(L, "invalid arguments to method: OneHeroRuneTarget.New");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    /// <summary>
    /// Both field getters and both setters use this helper to fetch the receiver from slot 1. Only
    /// a null result is handled here: a Lua table in slot 1 reports an unknown member, and any
    /// other value reports indexing a nil value.
    /// </summary>
    private static OneHeroRuneTarget GetTarget(IntPtr L, string memberName)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        OneHeroRuneTarget obj = (OneHeroRuneTarget)o;
        if (obj == null)
        {
            LuaTypes type = LuaDLL.lua_type(L, 1);
            if (type == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name " + memberName);
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index " + memberName + " on a nil value");
            }
        }
        // A non-null object of another type fails at the cast above instead, so this returns only
        // a OneHeroRuneTarget or null.
        return obj;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_TargetForOneHero(IntPtr L)
    {
        OneHeroRuneTarget obj = GetTarget(L, "TargetForOneHero");
        // The dictionary is pushed as an object, so Lua receives the same instance the C# side
        // holds rather than a converted table.
        LuaScriptMgr.PushObject(L, obj.TargetForOneHero);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_ActorId(IntPtr L)
    {
        OneHeroRuneTarget obj = GetTarget(L, "ActorId");
        LuaScriptMgr.Push(L, obj.ActorId);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_TargetForOneHero(IntPtr L)
    {
        OneHeroRuneTarget obj = GetTarget(L, "TargetForOneHero");
        // The new value is read from slot 3 and slot 2 is never read. The dictionary replaces the
        // whole existing one instead of being merged into it.
        obj.TargetForOneHero = (Dictionary<int, OneQualityRuneTarget>)LuaScriptMgr.GetNetObject(L, 3, typeof(Dictionary<int, OneQualityRuneTarget>));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_ActorId(IntPtr L)
    {
        OneHeroRuneTarget obj = GetTarget(L, "ActorId");
        // As with the method arguments, a fractional number is truncated, so assigning 7.5 stores
        // 7.
        obj.ActorId = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetOneHeroAllQualityRuneTarget(IntPtr L)
    {
        // This takes only the receiver, because the list covers every quality that the target
        // holds.
        LuaScriptMgr.CheckArgsCount(L, 1);
        OneHeroRuneTarget obj = (OneHeroRuneTarget)LuaScriptMgr.GetNetObjectSelf(L, 1, "OneHeroRuneTarget");
        ArrayList list = obj.GetOneHeroAllQualityRuneTarget();
        LuaScriptMgr.PushObject(L, list);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetOneQulaityRuneTarget(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        OneHeroRuneTarget obj = (OneHeroRuneTarget)LuaScriptMgr.GetNetObjectSelf(L, 1, "OneHeroRuneTarget");
        // The quality level is truncated to an int before the lookup, in the same way as the
        // quality in OneActorSlotInfo.
        int qlevel = (int)LuaScriptMgr.GetNumber(L, 2);
        OneQualityRuneTarget target = obj.GetOneQulaityRuneTarget(qlevel);
        LuaScriptMgr.PushObject(L, target);
        return 1;
    }
}

public class OneQualityRuneInfoWrap
{
    private static Type classType = typeof(OneQualityRuneInfo);

    public static void Register(IntPtr L)
    {
        LuaMethod[] methods = new LuaMethod[]
        {
            new LuaMethod("GetOneRuneInfo", new LuaCSFunction(GetOneRuneInfo)),
            new LuaMethod("UpdateRuneInfo", new LuaCSFunction(UpdateRuneInfo)),
            new LuaMethod("New", new LuaCSFunction(_CreateOneQualityRuneInfo)),
            new LuaMethod("GetClassType", new LuaCSFunction(GetClassType)),
        };
        LuaField[] fields = new LuaField[0];
        LuaScriptMgr.RegisterLib(L, "OneQualityRuneInfo", typeof(OneQualityRuneInfo), methods, fields, typeof(object));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int _CreateOneQualityRuneInfo(IntPtr L)
    {
        int count = LuaDLL.lua_gettop(L);
        if (count == 0)
        {
            OneQualityRuneInfo obj = new OneQualityRuneInfo();
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }
        LuaDLL.luaL_error(L, "invalid arguments to method: OneQualityRuneInfo.New");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetOneRuneInfo(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        OneQualityRuneInfo obj = (OneQualityRuneInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "OneQualityRuneInfo");
        // The level is taken from slot 2 and truncated before being passed to GetOneRuneInfo.
        int level = (int)LuaScriptMgr.GetNumber(L, 2);
        RuneInfo info = obj.GetOneRuneInfo(level);
        LuaScriptMgr.PushObject(L, info);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int UpdateRuneInfo(IntPtr L)
    {
        // The slots hold the receiver, the level and the RuneInfo, and the RuneInfo must convert
        // to that type through GetNetObject.
        LuaScriptMgr.CheckArgsCount(L, 3);
        OneQualityRuneInfo obj = (OneQualityRuneInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "OneQualityRuneInfo");
        int level = (int)LuaScriptMgr.GetNumber(L, 2);
        RuneInfo info = (RuneInfo)LuaScriptMgr.GetNetObject(L, 3, typeof(RuneInfo));
        obj.UpdateRuneInfo(level, info);
        // UpdateRuneInfo returns nothing to Lua, and its effect is visible only through later
        // GetOneRuneInfo calls.
        return 0;
    }
}
