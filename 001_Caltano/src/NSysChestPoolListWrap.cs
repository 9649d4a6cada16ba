/*
 * Exposes a chest pool list to Lua through two instance methods, Load and GetChestPoolItemsByType,
 * plus New and GetClassType. Load passes a Lua string into the list and returns nothing to Lua;
 * the query truncates its numeric argument to Int32 and pushes the ArrayList it gets back as one
 * object. Both instance methods need the list in slot 1, which colon syntax supplies.
 */
using System;
using System.Collections;
using LuaInterface;
using System.Collections.Generic;

public class NSysChestPoolListWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] a = new LuaMethod[]{new LuaMethod("Load", new LuaInterface.LuaCSFunction(Load)), new LuaMethod("GetChestPoolItemsByType", new LuaInterface.LuaCSFunction(GetChestPoolItemsByType)), new LuaMethod("New", new LuaInterface.LuaCSFunction(_CreateNSysChestPoolList)), new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType))};
		
		LuaField[] a2 = new LuaField[]{};
		// The field table is empty, and NData<NSysChestPool> is given as the base type.
		LuaScriptMgr.RegisterLib(L, "NSysChestPoolList", typeof(NSysChestPoolList), a,a2,typeof(NData<NSysChestPool>));
	}
	
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static private int _CreateNSysChestPoolList(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NSysChestPoolList obj = new NSysChestPoolList();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: NSysChestPoolList.New");
			return 0;
		}
	}
	
	/*
	 * Register type
	 */
	static Type classType = typeof(NSysChestPoolList);
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static private int GetClassType(IntPtr L)
	{
		// push the type to top of Lua Stack
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	
	/// <summary>
	/// Needs the instance and one string; it returns 0 because Load produces no value for Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static private int Load(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysChestPoolList obj = (NSysChestPoolList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysChestPoolList");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.Load(arg0);
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static private int GetChestPoolItemsByType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysChestPoolList obj = (NSysChestPoolList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysChestPoolList");
		// A Lua number such as 3.7 is truncated to 3 before the lookup.
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		ArrayList o=obj.GetChestPoolItemsByType(arg0);
		LuaScriptMgr.PushObject(L,o);
		return 1;
	}
}
