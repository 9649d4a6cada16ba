/*
 * Exposes the NManagerTask MonoBehaviour to Lua scripts as a library named "NManagerTask".
 * Register builds a table that pairs Lua names with static callbacks and hands it to LuaScriptMgr.
 * Each callback follows the same order: check the stack size, read the instance from stack index
 * 1, convert the remaining Lua values to C# types, call the matching NManagerTask member, push any
 * result, and return how many values it pushed. Only Initialize is static, so it is the one entry
 * that takes no self argument.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class NManagerTaskWrap
{
    /// <summary>
    /// Lua sees exactly the names in this table, and each name is bound to the callback beside it.
    /// "New" maps to a callback that always raises an error, and "__eq" installs the equality
    /// metamethod. MonoBehaviour is passed to RegisterLib as the parent type.
    /// </summary>
    public static void Register(IntPtr L)
    {
        LuaMethod[] methods = new LuaMethod[]
        {
            new LuaMethod("Initialize", Initialize),
            new LuaMethod("InitStates", InitStates),
            new LuaMethod("DoTask", DoTask),
            new LuaMethod("UpdateTaskState", UpdateTaskState),
            new LuaMethod("CompleteTask", CompleteTask),
            new LuaMethod("GetAwardTask", GetAwardTask),
            new LuaMethod("ActivityTask", ActivityTask),
            new LuaMethod("DayTaskIds", DayTaskIds),
            new LuaMethod("TaskHasComplete", TaskHasComplete),
            new LuaMethod("TaskUIText", TaskUIText),
            new LuaMethod("TaskUICompleteState", TaskUICompleteState),
            new LuaMethod("TaskUITarget", TaskUITarget),
            new LuaMethod("TaskIsComplete", TaskIsComplete),
            new LuaMethod("TaskIsGetAward", TaskIsGetAward),
            new LuaMethod("TaskIsShowCondition", TaskIsShowCondition),
            new LuaMethod("TaskCanGoto", TaskCanGoto),
            new LuaMethod("GotoTask", GotoTask),
            new LuaMethod("GetActivityIdByType", GetActivityIdByType),
            new LuaMethod("New", _CreateNManagerTask),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("__eq", Lua_Eq),
        };

        // The fields array is empty, so no properties are registered for Lua access through this
        // wrapper.
        LuaField[] fields = new LuaField[0];

        LuaScriptMgr.RegisterLib(L, "NManagerTask", typeof(NManagerTask), methods, fields, typeof(UnityEngine.MonoBehaviour));
    }

    /// <summary>
    /// This is cached once and pushed by GetClassType, so Lua receives the System.Type object
    /// itself rather than a name.
    /// </summary>
    private static Type classType = typeof(NManagerTask);

    /// <summary>
    /// Mono AOT builds need this attribute to turn a static method into a native callback that the
    /// Lua runtime can call.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateNManagerTask(IntPtr L)
    {
        // This raises a Lua error instead of returning normally, so Lua scripts get no constructor
        // through "New".
        LuaDLL.luaL_error(L, "NManagerTask class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        // The return value is the number of results pushed, so Lua gets one value.
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Initialize(IntPtr L)
    {
        // A count of zero means Lua must call this with dot syntax, NManagerTask.Initialize(). A
        // colon call would pass a self argument and fail this check.
        LuaScriptMgr.CheckArgsCount(L, 0);
        NManagerTask.Initialize();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int InitStates(IntPtr L)
    {
        // The count includes self at index 1, so a Lua call looks like mgr:InitStates(list), with
        // two stack slots.
        LuaScriptMgr.CheckArgsCount(L, 2);
        NManagerTask obj = (NManagerTask)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerTask");
        // GetNetObject reads the argument as a C# object and casts it to IList. A Lua table is not
        // handled here.
        IList<com.norbelio.common.proto.client.ActivityState> arg0 = (IList<com.norbelio.common.proto.client.ActivityState>)LuaScriptMgr.GetNetObject(L, 2, typeof(IList<com.norbelio.common.proto.client.ActivityState>));
        obj.InitStates(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DoTask(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 4);
        NManagerTask obj = (NManagerTask)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerTask");
        // Lua numbers are doubles, so each value is truncated to int before the enum cast. For
        // example, 2.9 becomes 2, and an int that matches no named member is still cast through
        // unchanged.
        com.norbelio.common.proto.client.ActivityType arg0 = (com.norbelio.common.proto.client.ActivityType)(int)LuaScriptMgr.GetNumber(L, 2);
        // Stack indices 3 and 4 hold the two integer arguments that follow the enum, in the order
        // DoTask takes them.
        int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
        int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
        obj.DoTask(arg0, arg1, arg2);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int UpdateTaskState(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NManagerTask obj = (NManagerTask)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerTask");
        // The state object must come from C#, such as a decoded message, because it is read as a
        // typed C# object.
        com.norbelio.common.proto.client.ActivityState arg0 = (com.norbelio.common.proto.client.ActivityState)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.ActivityState));
        obj.UpdateTaskState(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int CompleteTask(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NManagerTask obj = (NManagerTask)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerTask");
        // The (int) cast truncates toward zero, so a task id of -1.5 arrives as -1.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        obj.CompleteTask(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetAwardTask(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        NManagerTask obj = (NManagerTask)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerTask");
        // The list is pushed with PushObject as a C# object, so Lua scripts use the list's own
        // members on it.
        System.Collections.Generic.List<int> o = obj.GetAwardTask();
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ActivityTask(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        NManagerTask obj = (NManagerTask)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerTask");
        System.Collections.Generic.List<int> o = obj.ActivityTask();
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DayTaskIds(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        NManagerTask obj = (NManagerTask)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerTask");
        System.Collections.Generic.List<int> o = obj.DayTaskIds();
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int TaskHasComplete(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NManagerTask obj = (NManagerTask)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerTask");
        // The sub-type reaches C# in the same way as DoTask's enum: number, then int, then enum
        // cast.
        com.norbelio.common.proto.client.ActivitySubType arg0 = (com.norbelio.common.proto.client.ActivitySubType)(int)LuaScriptMgr.GetNumber(L, 2);
        bool o = obj.TaskHasComplete(arg0);
        // The C# bool is pushed and returned as a single result.
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int TaskUIText(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NManagerTask obj = (NManagerTask)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerTask");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        // The returned string is pushed as the single result.
        string o = obj.TaskUIText(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int TaskUICompleteState(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NManagerTask obj = (NManagerTask)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerTask");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        // The integer result is pushed as a Lua number.
        int o = obj.TaskUICompleteState(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int TaskUITarget(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NManagerTask obj = (NManagerTask)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerTask");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        int o = obj.TaskUITarget(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int TaskIsComplete(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NManagerTask obj = (NManagerTask)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerTask");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        bool o = obj.TaskIsComplete(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int TaskIsGetAward(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NManagerTask obj = (NManagerTask)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerTask");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        bool o = obj.TaskIsGetAward(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int TaskIsShowCondition(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NManagerTask obj = (NManagerTask)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerTask");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        // Like the other Task* queries, this takes one integer at index 2 and returns one boolean.
        bool o = obj.TaskIsShowCondition(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int TaskCanGoto(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NManagerTask obj = (NManagerTask)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerTask");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        bool o = obj.TaskCanGoto(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GotoTask(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NManagerTask obj = (NManagerTask)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerTask");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        // GotoTask returns nothing, so this callback returns 0 and Lua sees no results.
        obj.GotoTask(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetActivityIdByType(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        NManagerTask obj = (NManagerTask)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerTask");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        // The int at index 2 goes to GetActivityIdByType, and its int result comes back as a
        // number.
        int o = obj.GetActivityIdByType(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_Eq(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // `as` yields null when an argument is not a UnityEngine.Object, for example a plain
        // number.
        UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        // This uses the UnityEngine.Object equality operator rather than plain reference equality.
        // If both arguments fail the cast, both are null and the result is true.
        bool b = obj1 == obj2;
        LuaScriptMgr.Push(L, b);
        return 1;
    }
}
