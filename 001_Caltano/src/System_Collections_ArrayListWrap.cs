/*
 * Makes ArrayList usable from Lua scripts. Register binds each script-side name and the read-only
 * Count field to a C# callback under "System.Collections.ArrayList". Each callback takes the list
 * from stack slot 1 and any argument from slot 2, and returns how many values it pushed back to
 * Lua.
 */
using System;
using System.Collections;
using LuaInterface;

// The wrap of System.Collections.ArrayList, as uLua generates it for the project's binder: the game's
// wraps take and give ArrayLists (NDataGuildBufferPackage.RequestGuildDonateBuff, the guild requests'
// callbacks), which scripts make with New and read with Count and get_Item (indexed from 0).
public class System_Collections_ArrayListWrap
{
	/// <summary>
	/// Register and GetClassType both use this, so scripts see the same Type object that the
	/// library was registered under.
	/// </summary>
	private static Type classType = typeof(ArrayList);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Add", Add),
			new LuaMethod("Clear", Clear),
			new LuaMethod("get_Item", get_Item),
			new LuaMethod("New", _CreateArrayList),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("Count", get_Count, null),
		};

		LuaScriptMgr.RegisterLib(L, "System.Collections.ArrayList", classType, regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateArrayList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, new ArrayList());
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Count(IntPtr L)
	{
		ArrayList obj = (ArrayList)LuaScriptMgr.GetLuaObject(L, 1);
		if (obj == null)
		{
			LuaDLL.luaL_error(L, "attempt to index Count on a nil value");
		}
		LuaScriptMgr.Push(L, obj.Count);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Add(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ArrayList obj = (ArrayList)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Collections.ArrayList");
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		// ArrayList.Add gives the index of the new item, so a script's first Add returns 0 and its
		// second returns 1.
		int o = obj.Add(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ArrayList obj = (ArrayList)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Collections.ArrayList");
		obj.Clear();
		// Returning 0 means Clear gives Lua no result.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Item(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ArrayList obj = (ArrayList)LuaScriptMgr.GetNetObjectSelf(L, 1, "System.Collections.ArrayList");
		// The cast truncates the Lua number, so 1.7 reads item 1. Indexes count from 0, and
		// ArrayList throws on an index out of range.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaScriptMgr.PushVarObject(L, obj[arg0]);
		return 1;
	}
}
