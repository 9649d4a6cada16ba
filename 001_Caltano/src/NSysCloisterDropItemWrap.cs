/*
 * Exposes a single cloister drop item to Lua, with Chapter and Level readable and writable and
 * AwardList read-only. Getters read the object at stack slot 1, raise a Lua error when none is
 * found, and push one value. Setters find the object the same way and then store the number from
 * slot 3 into the property, truncated to Int32, returning no values. The error text depends on
 * whether slot 1 holds a table.
 */
using System;
using System.Collections;
using LuaInterface;
using System.Collections.Generic;

public class NSysCloisterDropItemWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] a = new LuaMethod[]{new LuaMethod("New", new LuaInterface.LuaCSFunction(_CreateNSysCloisterDropItem)), new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType))};
		
		// Chapter and Level register both a getter and a setter; AwardList registers null as its
		// setter, so no setter exists for it.
		LuaField[] a2 = new LuaField[]{new LuaField("Chapter", new LuaInterface.LuaCSFunction(get_Chapter), new LuaInterface.LuaCSFunction(set_Chapter)), new LuaField("Level", new LuaInterface.LuaCSFunction(get_Level), new LuaInterface.LuaCSFunction(set_Level)), new LuaField("AwardList", new LuaInterface.LuaCSFunction(get_AwardList), null)};
		LuaScriptMgr.RegisterLib(L, "NSysCloisterDropItem", typeof(NSysCloisterDropItem), a,a2,typeof(NDataElement));
	}
	
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static private int _CreateNSysCloisterDropItem(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			// Created only when Lua passes no arguments.
			NSysCloisterDropItem obj = new NSysCloisterDropItem();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: NSysCloisterDropItem.New");
			return 0;
		}
	}
	
	/*
	 * Register type
	 */
	static Type classType = typeof(NSysCloisterDropItem);
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static private int GetClassType(IntPtr L)
	{
		// push the type to top of Lua Stack
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static private int get_Chapter(IntPtr L)
	{
			object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		// The cast keeps null for the check below but throws on an object of another class.
		NSysCloisterDropItem ininstance_obj = (NSysCloisterDropItem)obj;
		if (ininstance_obj == null) {
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Chapter");
			} else {
				LuaDLL.luaL_error(L, "attempt to index Chapter on a nil value");
			}
		}

			LuaScriptMgr.Push(L, ininstance_obj.Chapter);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static private int get_Level(IntPtr L)
	{
			object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		NSysCloisterDropItem ininstance_obj = (NSysCloisterDropItem)obj;
		if (ininstance_obj == null) {
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Level");
			} else {
				LuaDLL.luaL_error(L, "attempt to index Level on a nil value");
			}
		}

			// Level is pushed with Push, giving Lua a single value.
			LuaScriptMgr.Push(L, ininstance_obj.Level);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static private int get_AwardList(IntPtr L)
	{
			object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		NSysCloisterDropItem ininstance_obj = (NSysCloisterDropItem)obj;
		if (ininstance_obj == null) {
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name AwardList");
			} else {
				LuaDLL.luaL_error(L, "attempt to index AwardList on a nil value");
			}
		}

			// AwardList goes through PushObject and reaches Lua as one object.
			LuaScriptMgr.PushObject(L, ininstance_obj.AwardList);
		return 1;
	}
	
	/// <summary>
	/// The setter reads only slots 1 and 3, ignoring slot 2, and returns 0 because an assignment
	/// yields no value to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static private int set_Chapter(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		NSysCloisterDropItem ininstance_obj = (NSysCloisterDropItem)obj;
		if (ininstance_obj == null) {
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Chapter");
			} else {
				LuaDLL.luaL_error(L, "attempt to index Chapter on a nil value");
			}
		}
		// The Lua number is cast to Int32, so a value of 4.5 in slot 3 stores 4 in Chapter.
		ininstance_obj.Chapter = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static private int set_Level(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		NSysCloisterDropItem ininstance_obj = (NSysCloisterDropItem)obj;
		if (ininstance_obj == null) {
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Level");
			} else {
				LuaDLL.luaL_error(L, "attempt to index Level on a nil value");
			}
		}
		// Level is written the same way, with any fraction dropped before the assignment.
		ininstance_obj.Level = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}
