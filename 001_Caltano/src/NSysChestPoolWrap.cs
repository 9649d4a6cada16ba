/*
 * Exposes a single chest pool record to Lua with two read-only fields, Type and RewardsList, plus
 * New and GetClassType. Each getter takes the object from stack slot 1 and raises a Lua error when
 * none is found, choosing the message by whether that slot holds a table. Otherwise it pushes
 * exactly one value, so scripts read the record but cannot write to it.
 */
using System;
using System.Collections;
using LuaInterface;
using System.Collections.Generic;

public class NSysChestPoolWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] a = new LuaMethod[]{new LuaMethod("New", new LuaInterface.LuaCSFunction(_CreateNSysChestPool)), new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType))};
		
		// Both fields pass null as the setter, so no setter is registered for either.
		LuaField[] a2 = new LuaField[]{new LuaField("Type", new LuaInterface.LuaCSFunction(get_Type), null), new LuaField("RewardsList", new LuaInterface.LuaCSFunction(get_RewardsList), null)};
		LuaScriptMgr.RegisterLib(L, "NSysChestPool", typeof(NSysChestPool), a,a2,typeof(NDataElement));
	}
	
	/// <summary>
	/// Only a call with no arguments creates an instance; anything else raises a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static private int _CreateNSysChestPool(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NSysChestPool obj = new NSysChestPool();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: NSysChestPool.New");
			return 0;
		}
	}
	
	/*
	 * Register type
	 */
	static Type classType = typeof(NSysChestPool);
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static private int GetClassType(IntPtr L)
	{
		// push the type to top of Lua Stack
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static private int get_Type(IntPtr L)
	{
			object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		// A null result passes the cast and is caught by the check below; a value of another class
		// fails at the cast.
		NSysChestPool ininstance_obj = (NSysChestPool)obj;
		if (ininstance_obj == null) {
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Type");
			} else {
				LuaDLL.luaL_error(L, "attempt to index Type on a nil value");
			}
		}

			// Type is pushed with Push, one value on the stack.
			LuaScriptMgr.Push(L, ininstance_obj.Type);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static private int get_RewardsList(IntPtr L)
	{
			object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		NSysChestPool ininstance_obj = (NSysChestPool)obj;
		if (ininstance_obj == null) {
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name RewardsList");
			} else {
				LuaDLL.luaL_error(L, "attempt to index RewardsList on a nil value");
			}
		}

			// RewardsList goes through PushObject, so it reaches Lua as one object.
			LuaScriptMgr.PushObject(L, ininstance_obj.RewardsList);
		return 1;
	}
}
