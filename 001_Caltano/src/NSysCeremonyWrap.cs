/*
 * Exposes a single ceremony record to Lua. Register publishes New and GetClassType as methods and
 * seven fields, each backed by a getter with no setter. Every getter reads the object at stack
 * slot 1, raises a Lua error when that slot yields no NSysCeremony, and otherwise pushes one
 * property value. The error text depends on what slot 1 holds: a table gives an unknown-member
 * message, anything else a nil-index message.
 */
using System;
using System.Collections;
using LuaInterface;
using System.Collections.Generic;

public class NSysCeremonyWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] a = new LuaMethod[]{new LuaMethod("New", new LuaInterface.LuaCSFunction(_CreateNSysCeremony)), new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType))};
		
		// Every LuaField gets null in the setter position, so no setter is registered and these
		// seven values can only be read from Lua.
		LuaField[] a2 = new LuaField[]{new LuaField("SortLine", new LuaInterface.LuaCSFunction(get_SortLine), null), new LuaField("DayOpen",new LuaInterface.LuaCSFunction( get_DayOpen), null), new LuaField("Type", new LuaInterface.LuaCSFunction(get_Type), null), new LuaField("GoalId", new LuaInterface.LuaCSFunction(get_GoalId), null), new LuaField("Target", new LuaInterface.LuaCSFunction(get_Target), null), new LuaField("Index", new LuaInterface.LuaCSFunction(get_Index), null), new LuaField("AwardList", new LuaInterface.LuaCSFunction(get_AwardList), null)};
		// NDataElement is passed as the base type.
		LuaScriptMgr.RegisterLib(L, "NSysCeremony", typeof(NSysCeremony), a,a2,typeof(NDataElement));
	}
	
	/// <summary>
	/// Builds an instance only when Lua passes no arguments; any argument, including the table
	/// passed by colon syntax, leads to luaL_error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static private int _CreateNSysCeremony(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NSysCeremony obj = new NSysCeremony();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: NSysCeremony.New");
			return 0;
		}
	}
	
	/*
	 * Register type
	 */
	static Type classType = typeof(NSysCeremony);
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static private int GetClassType(IntPtr L)
	{
		// push the type to top of Lua Stack
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	
	/// <summary>
	/// The cast does not filter by type: null stays null and reaches the check below, while an
	/// object of another class makes the cast itself throw.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static private int get_SortLine(IntPtr L)
	{
			object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		NSysCeremony ininstance_obj = (NSysCeremony)obj;
		if (ininstance_obj == null) {
			// The Lua type at slot 1 selects the message: a table gives the unknown-member text,
			// and any other value, such as nil, gives the nil-index text.
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name SortLine");
			} else {
				LuaDLL.luaL_error(L, "attempt to index SortLine on a nil value");
			}
		}

			// Exactly one value is pushed, which matches the returned count of 1.
			LuaScriptMgr.Push(L, ininstance_obj.SortLine);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static private int get_DayOpen(IntPtr L)
	{
			object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		NSysCeremony ininstance_obj = (NSysCeremony)obj;
		if (ininstance_obj == null) {
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name DayOpen");
			} else {
				LuaDLL.luaL_error(L, "attempt to index DayOpen on a nil value");
			}
		}

			// DayOpen uses the same lookup, check and single push as SortLine.
			LuaScriptMgr.Push(L, ininstance_obj.DayOpen);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static private int get_Type(IntPtr L)
	{
			object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		NSysCeremony ininstance_obj = (NSysCeremony)obj;
		if (ininstance_obj == null) {
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Type");
			} else {
				LuaDLL.luaL_error(L, "attempt to index Type on a nil value");
			}
		}

			LuaScriptMgr.Push(L, ininstance_obj.Type);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static private int get_GoalId(IntPtr L)
	{
			object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		NSysCeremony ininstance_obj = (NSysCeremony)obj;
		if (ininstance_obj == null) {
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name GoalId");
			} else {
				LuaDLL.luaL_error(L, "attempt to index GoalId on a nil value");
			}
		}

			// GoalId follows the same pattern, pushing through Push like the other scalar-style
			// fields.
			LuaScriptMgr.Push(L, ininstance_obj.GoalId);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static private int get_Target(IntPtr L)
	{
			object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		NSysCeremony ininstance_obj = (NSysCeremony)obj;
		if (ininstance_obj == null) {
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Target");
			} else {
				LuaDLL.luaL_error(L, "attempt to index Target on a nil value");
			}
		}

			LuaScriptMgr.Push(L, ininstance_obj.Target);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static private int get_Index(IntPtr L)
	{
			object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		NSysCeremony ininstance_obj = (NSysCeremony)obj;
		if (ininstance_obj == null) {
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Index");
			} else {
				LuaDLL.luaL_error(L, "attempt to index Index on a nil value");
			}
		}

			// Index uses the same path; the field is read on every access, not cached in the
			// wrapper.
			LuaScriptMgr.Push(L, ininstance_obj.Index);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
		static private int get_AwardList(IntPtr L)
	{
			object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		NSysCeremony ininstance_obj = (NSysCeremony)obj;
		if (ininstance_obj == null) {
			if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name AwardList");
			} else {
				LuaDLL.luaL_error(L, "attempt to index AwardList on a nil value");
			}
		}

			// Unlike the other getters, AwardList goes through PushObject, so Lua receives it as
			// one object rather than as a plain value.
			LuaScriptMgr.PushObject(L, ininstance_obj.AwardList);
		return 1;
	}
}
