/*
 * Exposes NTask instances to Lua scripts through LuaInterface. Register builds a table of named C#
 * callbacks and two read-only fields and registers them under the Lua name "NTask"; it must run
 * against a Lua state before scripts can reach any of these members. Each callback reads its
 * arguments off the Lua stack, where index 1 holds the NTask instance itself. It forwards them to
 * the matching NTask method, pushes any result back, and returns the number of values it pushed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

public class NTaskWrap
{
	/// <summary>
	/// Cached once so GetClassType can push the same Type object on every call.
	/// </summary>
	private static Type classType = typeof(NTask);

	public static void Register(IntPtr L)
	{
		// Each entry pairs the name Lua scripts call with its callback. "New" maps to
		// _CreateNTask, which only raises an error, so scripts can use NTask objects handed to
		// them but cannot build one.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("Init", Init),
			new LuaMethod("DoTask", DoTask),
			new LuaMethod("UpdateTaskState", UpdateTaskState),
			new LuaMethod("CompleteTask", CompleteTask),
			new LuaMethod("ActivityTask", ActivityTask),
			new LuaMethod("GetAwardTask", GetAwardTask),
			new LuaMethod("TaskIsGetReward", TaskIsGetReward),
			new LuaMethod("TaskIsShowCondition", TaskIsShowCondition),
			new LuaMethod("TaskUIText", TaskUIText),
			new LuaMethod("TaskUITarget", TaskUITarget),
			new LuaMethod("TaskUICompleteState", TaskUICompleteState),
			new LuaMethod("TaskCompleteState", TaskCompleteState),
			new LuaMethod("DayTaskIds", DayTaskIds),
			new LuaMethod("TaskHasComplete", TaskHasComplete),
			new LuaMethod("TaskIsComplete", TaskIsComplete),
			new LuaMethod("TaskCanGoto", TaskCanGoto),
			new LuaMethod("GotoTask", GotoTask),
			new LuaMethod("GetActivityIdByType", GetActivityIdByType),
			new LuaMethod("New", _CreateNTask),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Both fields get a getter and a null setter, so scripts can read Type and NeedDoTask but
		// no setter is supplied for writing them.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("Type", get_Type, null),
			new LuaField("NeedDoTask", get_NeedDoTask, null),
		};

		// Passing typeof(object) as the last argument registers NTask with object as its base
		// type.
		LuaScriptMgr.RegisterLib(L, "NTask", typeof(NTask), methods, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNTask(IntPtr L)
	{
		// luaL_error raises a Lua error and does not return normally, so the following return is
		// only there to satisfy the C# signature.
		LuaDLL.luaL_error(L, "NTask class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Type(IntPtr L)
	{
		// The instance is fetched without a type check, so a non-NTask value at index 1 fails in
		// the cast below rather than with a Lua message.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NTask _NTask = (NTask)o;
		// When the receiver is missing, the error text depends on what was indexed: a Lua table
		// gets "unknown member name", and anything else is reported as indexing a nil value.
		if (_NTask == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Type on a nil value");
			}
		}

		// The enum is pushed as its integer value, so Lua scripts compare Type against plain
		// numbers.
		LuaScriptMgr.Push(L, (int)_NTask.Type);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NeedDoTask(IntPtr L)
	{
		// Same lookup and error handling as get_Type, but for the NeedDoTask value.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NTask _NTask = (NTask)o;
		if (_NTask == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name NeedDoTask");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index NeedDoTask on a nil value");
			}
		}

		LuaScriptMgr.Push(L, _NTask.NeedDoTask);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		// The count includes the receiver, so 2 means self plus one argument; any other count
		// raises a Lua error before the instance is touched.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The "NTask" name is used when reporting a wrong or missing receiver.
		NTask obj = (NTask)LuaScriptMgr.GetNetObjectSelf(L, 1, "NTask");
		// The ActivityState is looked up as a C# object at stack index 2, so Lua must pass an
		// object obtained from C#, not a plain table.
		com.norbelio.common.proto.client.ActivityState arg0 = (com.norbelio.common.proto.client.ActivityState)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.ActivityState));
		obj.Init(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoTask(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NTask obj = (NTask)LuaScriptMgr.GetNetObjectSelf(L, 1, "NTask");
		// Both arguments arrive as Lua numbers and are cast to int before the call; argument order
		// on the stack matches the order passed to DoTask.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.DoTask(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateTaskState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NTask obj = (NTask)LuaScriptMgr.GetNetObjectSelf(L, 1, "NTask");
		com.norbelio.common.proto.client.ActivityState arg0 = (com.norbelio.common.proto.client.ActivityState)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.ActivityState));
		// Takes the same argument shape as Init, an ActivityState at index 2.
		obj.UpdateTaskState(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CompleteTask(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NTask obj = (NTask)LuaScriptMgr.GetNetObjectSelf(L, 1, "NTask");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.CompleteTask(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ActivityTask(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NTask obj = (NTask)LuaScriptMgr.GetNetObjectSelf(L, 1, "NTask");
		// The list is pushed as a C# object reference rather than converted into a Lua table, so
		// scripts work with it through its C# members.
		System.Collections.Generic.List<int> o = obj.ActivityTask();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAwardTask(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NTask obj = (NTask)LuaScriptMgr.GetNetObjectSelf(L, 1, "NTask");
		// Returned the same way as ActivityTask, as a C# object reference.
		System.Collections.Generic.List<int> o = obj.GetAwardTask();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TaskIsGetReward(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NTask obj = (NTask)LuaScriptMgr.GetNetObjectSelf(L, 1, "NTask");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.TaskIsGetReward(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TaskIsShowCondition(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NTask obj = (NTask)LuaScriptMgr.GetNetObjectSelf(L, 1, "NTask");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.TaskIsShowCondition(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TaskUIText(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NTask obj = (NTask)LuaScriptMgr.GetNetObjectSelf(L, 1, "NTask");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// A single string result is pushed, hence the return value 1.
		string o = obj.TaskUIText(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TaskUITarget(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NTask obj = (NTask)LuaScriptMgr.GetNetObjectSelf(L, 1, "NTask");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.TaskUITarget(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TaskUICompleteState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NTask obj = (NTask)LuaScriptMgr.GetNetObjectSelf(L, 1, "NTask");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.TaskUICompleteState(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TaskCompleteState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NTask obj = (NTask)LuaScriptMgr.GetNetObjectSelf(L, 1, "NTask");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.TaskCompleteState(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DayTaskIds(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NTask obj = (NTask)LuaScriptMgr.GetNetObjectSelf(L, 1, "NTask");
		// Takes only the receiver, as the argument count of 1 requires.
		System.Collections.Generic.List<int> o = obj.DayTaskIds();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TaskHasComplete(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NTask obj = (NTask)LuaScriptMgr.GetNetObjectSelf(L, 1, "NTask");
		// Unlike the other int arguments, this number is cast straight to the ActivitySubType
		// enum, so scripts pass the enum's numeric value.
		com.norbelio.common.proto.client.ActivitySubType arg0 = (com.norbelio.common.proto.client.ActivitySubType)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.TaskHasComplete(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TaskIsComplete(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NTask obj = (NTask)LuaScriptMgr.GetNetObjectSelf(L, 1, "NTask");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.TaskIsComplete(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TaskCanGoto(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NTask obj = (NTask)LuaScriptMgr.GetNetObjectSelf(L, 1, "NTask");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.TaskCanGoto(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GotoTask(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NTask obj = (NTask)LuaScriptMgr.GetNetObjectSelf(L, 1, "NTask");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// GotoTask returns nothing, so the callback pushes no values and returns 0.
		obj.GotoTask(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetActivityIdByType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NTask obj = (NTask)LuaScriptMgr.GetNetObjectSelf(L, 1, "NTask");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The integer argument is cast from the Lua number, and the int result is pushed back as
		// one Lua number.
		int o = obj.GetActivityIdByType(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
