/*
 * Exposes a ceremony list object to Lua scripts. Register builds a table of Lua-callable functions
 * and hands it, with an empty field table, to LuaScriptMgr.RegisterLib under the Lua name
 * NSysCeremonyList. Each instance callback follows the same path: it reads the object at stack
 * slot 1, converts the remaining slots to C# arguments, calls the matching method, pushes the
 * result and returns how many values it pushed. Register must run on a Lua state before scripts
 * can call any of these functions.
 */
using System;
using System.Collections;
using LuaInterface;
using System.Collections.Generic;

public class NSysCeremonyListWrap
{
	public static void Register(IntPtr L)
	{
		// Each entry pairs a Lua-visible name with its callback; apart from New and GetClassType,
		// every entry expects the list instance as its first argument.
		LuaMethod[] a = new LuaMethod[]{new LuaMethod("GetItemByIndex", new LuaInterface.LuaCSFunction(GetItemByIndex)), new LuaMethod("GetItemsByDayAndIndex", new LuaInterface.LuaCSFunction(GetItemsByDayAndIndex)), new LuaMethod("GetDayIndexCount", new LuaInterface.LuaCSFunction(GetDayIndexCount)), new LuaMethod("GetMaxEndReward", new LuaInterface.LuaCSFunction(GetMaxEndReward)), new LuaMethod("GetEndRewards", new LuaInterface.LuaCSFunction(GetEndRewards)), new LuaMethod("GetCeremonys", new LuaInterface.LuaCSFunction(GetCeremonys)), new LuaMethod("New", new LuaInterface.LuaCSFunction(_CreateNSysCeremonyList)), new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType))};
		
		// No fields are exposed on the list itself, so scripts reach its data only through the
		// methods above.
		LuaField[] a2 = new LuaField[]{};
		// NData<NSysCeremony> is passed in the last argument as the base type of this library.
		LuaScriptMgr.RegisterLib(L, "NSysCeremonyList", typeof(NSysCeremonyList), a,a2,typeof(NData<NSysCeremony>));
	}
	
	/// <summary>
	/// Accepts only an empty stack, so NSysCeremonyList.New() builds an instance, while
	/// NSysCeremonyList:New() passes the table as one argument and takes the error branch.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static private int _CreateNSysCeremonyList(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NSysCeremonyList obj = new NSysCeremonyList();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// luaL_error raises a Lua error carrying this message instead of handing a value back
			// to the script.
			LuaDLL.luaL_error(L, "invalid arguments to method: NSysCeremonyList.New");
			return 0;
		}
	}
	
	/*
	 * Register type
	 */
	static Type classType = typeof(NSysCeremonyList);
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static private int GetClassType(IntPtr L)
	{
		// push the type to top of Lua Stack
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	
	/// <summary>
	/// Needs two slots, the instance and the index; the Lua number is cast to Int32, which drops
	/// any fraction, so 2.9 becomes 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static private int GetItemByIndex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysCeremonyList obj = (NSysCeremonyList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysCeremonyList");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		NSysCeremony o=obj.GetItemByIndex(arg0);
		LuaScriptMgr.PushObject(L,o);
		return 1;
	}
	/// <summary>
	/// Needs three slots: instance, day and index, with both numbers truncated to Int32; the
	/// resulting ArrayList is pushed as one object, not spread into separate Lua values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static private int GetItemsByDayAndIndex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NSysCeremonyList obj = (NSysCeremonyList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysCeremonyList");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		ArrayList o=obj.GetItemsByDayAndIndex(arg0,arg1);
		LuaScriptMgr.PushObject(L,o);
		return 1;
	}
	/// <summary>
	/// The count is an Int32 and goes through Push, so Lua receives it as a plain number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static private int GetDayIndexCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysCeremonyList obj = (NSysCeremonyList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysCeremonyList");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 o=obj.GetDayIndexCount(arg0);
		LuaScriptMgr.Push(L,o);
		return 1;
	}
	/// <summary>
	/// Takes only the instance; the single NSysCeremony result is pushed as one object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static private int GetMaxEndReward(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NSysCeremonyList obj = (NSysCeremonyList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysCeremonyList");
		NSysCeremony o=obj.GetMaxEndReward();
		LuaScriptMgr.PushObject(L,o);
		return 1;
	}
	/// <summary>
	/// Same shape as GetMaxEndReward, but the result is an ArrayList pushed as one object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static private int GetEndRewards(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NSysCeremonyList obj = (NSysCeremonyList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysCeremonyList");
		ArrayList o=obj.GetEndRewards();
		LuaScriptMgr.PushObject(L,o);
		return 1;
	}
	/// <summary>
	/// Takes only the instance and pushes the whole ArrayList the list returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static private int GetCeremonys(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NSysCeremonyList obj = (NSysCeremonyList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysCeremonyList");
		ArrayList o=obj.GetCeremonys();
		LuaScriptMgr.PushObject(L,o);
		return 1;
	}
}
