/*
 * Exposes NLuaTableData to Lua as a library named NLuaTableData, with NTableData passed as its
 * base type. It follows the same callback pattern as the cell wrapper: a guarded getter and setter
 * for TableView, a read-only InstanceID, keyed Push of any Lua value, and RegisterEvent, which
 * hands a Lua function to the C# object under a string name. Construction from Lua is refused, and
 * == between two instances goes through Unity object equality.
 */
using System;
using LuaInterface;
using UnityEngine;

public class NLuaTableDataWrap
{
	private static Type classType = typeof(NLuaTableData);

	public static void Register(IntPtr L)
	{
		// Methods bound for Lua. "New" raises instead of constructing, and "__eq" handles ==
		// between two data objects.
		LuaMethod[] array = new LuaMethod[]
		{
			new LuaMethod("Push", new LuaCSFunction(NLuaTableDataWrap.Push)),
			new LuaMethod("RegisterEvent", new LuaCSFunction(NLuaTableDataWrap.RegisterEvent)),
			new LuaMethod("New", new LuaCSFunction(NLuaTableDataWrap._CreateNLuaTableData)),
			new LuaMethod("GetClassType", new LuaCSFunction(NLuaTableDataWrap.GetClassType)),
			new LuaMethod("__eq", new LuaCSFunction(NLuaTableDataWrap.Lua_Eq))
		};
		// InstanceID has no setter, so it is read-only from Lua. TableView can be both read and
		// assigned.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("TableView", new LuaCSFunction(NLuaTableDataWrap.get_TableView), new LuaCSFunction(NLuaTableDataWrap.set_TableView)),
			new LuaField("InstanceID", new LuaCSFunction(NLuaTableDataWrap.get_InstanceID), null)
		};
		LuaScriptMgr.RegisterLib(L, "NLuaTableData", typeof(NLuaTableData), array, fields, typeof(NTableData));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateNLuaTableData(IntPtr L)
	{
		// Always raises, so instances must come from the C# side.
		LuaDLL.luaL_error(L, "NLuaTableData class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, NLuaTableDataWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_TableView(IntPtr L)
	{
		// The receiver in slot 1 is cast directly, so only a null result reaches the error branch.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		NLuaTableData nluaTableData = (NLuaTableData)luaObject;
		if (nluaTableData == null)
		{
			// A table receiver gets the unknown-member message, any other null receiver gets the
			// nil-index message.
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TableView");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TableView on a nil value");
			}
		}
		LuaScriptMgr.Push(L, nluaTableData.TableView);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_InstanceID(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		NLuaTableData nluaTableData = (NLuaTableData)luaObject;
		if (nluaTableData == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name InstanceID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index InstanceID on a nil value");
			}
		}
		// InstanceID is pushed as a value. With no setter registered, scripts can only read it.
		LuaScriptMgr.Push(L, nluaTableData.InstanceID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_TableView(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		NLuaTableData nluaTableData = (NLuaTableData)luaObject;
		if (nluaTableData == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TableView");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TableView on a nil value");
			}
		}
		// As in the cell wrapper, the assigned value comes from slot 3 and is converted as an
		// NTableView.
		nluaTableData.TableView = (NTableView)LuaScriptMgr.GetUnityObject(L, 3, typeof(NTableView));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Push(IntPtr L)
	{
		// Three arguments: self, a string key, and a value of any Lua type taken untyped by
		// GetVarObject.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NLuaTableData nluaTableData = (NLuaTableData)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NLuaTableData");
		string luaString = LuaScriptMgr.GetLuaString(L, 2);
		object varObject = LuaScriptMgr.GetVarObject(L, 3);
		nluaTableData.Push(luaString, varObject);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RegisterEvent(IntPtr L)
	{
		// Exactly three arguments are required, for example data:RegisterEvent("name", function()
		// end).
		LuaScriptMgr.CheckArgsCount(L, 3);
		NLuaTableData nluaTableData = (NLuaTableData)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NLuaTableData");
		string luaString = LuaScriptMgr.GetLuaString(L, 2);
		// Slot 3 is read as a LuaFunction, which the data object keeps in a C# reference after
		// this call returns.
		LuaFunction luaFunction = LuaScriptMgr.GetLuaFunction(L, 3);
		nluaTableData.RegisterEvent(luaString, luaFunction);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object @object = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object object2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Unity's overloaded == applies, and two non-Unity arguments both become null and compare
		// true.
		bool flag = @object == object2;
		LuaScriptMgr.Push(L, flag);
		return 1;
	}
}
