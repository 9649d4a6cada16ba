/*
 * Exposes a list of cloister drop items to Lua through GetDropItem and GetDropCount, plus New and
 * GetClassType. Each instance call checks the exact argument count, reads the list from slot 1,
 * truncates its numeric arguments to Int32 and forwards them to the list. GetDropItem pushes the
 * item it gets as an object, while GetDropCount pushes a plain number.
 */
using System;
using System.Collections;
using LuaInterface;
using System.Collections.Generic;

public class NSysCloisterDropItemListWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] a = new LuaMethod[]{new LuaMethod("GetDropItem", new LuaInterface.LuaCSFunction(GetDropItem)), new LuaMethod("GetDropCount", new LuaInterface.LuaCSFunction(GetDropCount)), new LuaMethod("New", new LuaInterface.LuaCSFunction(_CreateNSysCloisterDropItemList)), new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType))};
		
		LuaField[] a2 = new LuaField[]{};
		// With no fields registered, scripts reach the drops only through these methods;
		// NData<NSysCloisterDropItem> is the base type.
		LuaScriptMgr.RegisterLib(L, "NSysCloisterDropItemList", typeof(NSysCloisterDropItemList), a,a2,typeof(NData<NSysCloisterDropItem>));
	}
	
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static private int _CreateNSysCloisterDropItemList(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NSysCloisterDropItemList obj = new NSysCloisterDropItemList();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: NSysCloisterDropItemList.New");
			return 0;
		}
	}
	
	/*
	 * Register type
	 */
	static Type classType = typeof(NSysCloisterDropItemList);
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static private int GetClassType(IntPtr L)
	{
		// push the type to top of Lua Stack
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static private int GetDropItem(IntPtr L)
	{
		// Needs three slots, the instance and two numbers, each truncated to Int32 before the
		// call, so 1.5 and 2.0 become 1 and 2.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NSysCloisterDropItemList obj = (NSysCloisterDropItemList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysCloisterDropItemList");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		NSysCloisterDropItem o=obj.GetDropItem(arg0,arg1);
		LuaScriptMgr.PushObject(L,o);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static private int GetDropCount(IntPtr L)
	{
		// Needs two slots, the instance and one number.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysCloisterDropItemList obj = (NSysCloisterDropItemList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysCloisterDropItemList");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		// The Int32 count is pushed as a Lua number with Push.
		System.Int32 o=obj.GetDropCount(arg0);
		LuaScriptMgr.Push(L,o);
		return 1;
	}
}
