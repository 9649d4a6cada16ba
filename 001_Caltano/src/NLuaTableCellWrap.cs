/*
 * Exposes NLuaTableCell to Lua by registering a library named NLuaTableCell, with NTableCell
 * passed as its base type. Each method and field is backed by a static callback that gets the raw
 * Lua state, reads its arguments from stack slots, and returns how many results it pushed back.
 * Field getters and setters share one guard: the receiver in slot 1 is fetched and cast, and if it
 * is null an error naming the field is raised. Push and Value form a keyed store on the cell that
 * accepts any Lua value. Register must run on a state before any of these callbacks can be reached
 * from Lua.
 */
using System;
using LuaInterface;
using UnityEngine;

public class NLuaTableCellWrap
{
	/// <summary>
	/// Cached Type object that GetClassType hands back to Lua, so scripts can get the C# type
	/// without a reflection call per request.
	/// </summary>
	private static Type classType = typeof(NLuaTableCell);

	public static void Register(IntPtr L)
	{
		// "New" is bound to a callback that only raises an error, so scripts cannot construct a
		// cell. "__eq" routes Lua's == on two cells through Lua_Eq.
		LuaMethod[] array = new LuaMethod[]
		{
			new LuaMethod("Push", new LuaCSFunction(NLuaTableCellWrap.Push)),
			new LuaMethod("Value", new LuaCSFunction(NLuaTableCellWrap.Value)),
			new LuaMethod("New", new LuaCSFunction(NLuaTableCellWrap._CreateNLuaTableCell)),
			new LuaMethod("GetClassType", new LuaCSFunction(NLuaTableCellWrap.GetClassType)),
			new LuaMethod("__eq", new LuaCSFunction(NLuaTableCellWrap.Lua_Eq))
		};
		// Entries with a null setter (TreeRoot, GameObjectsMap, LuaInstanceIDs) are read-only from
		// Lua. Both m_treeRoot and TreeRoot are listed, and only m_treeRoot can be assigned.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("TableView", new LuaCSFunction(NLuaTableCellWrap.get_TableView), new LuaCSFunction(NLuaTableCellWrap.set_TableView)),
			new LuaField("GameObjects", new LuaCSFunction(NLuaTableCellWrap.get_GameObjects), new LuaCSFunction(NLuaTableCellWrap.set_GameObjects)),
			new LuaField("LuaScripts", new LuaCSFunction(NLuaTableCellWrap.get_LuaScripts), new LuaCSFunction(NLuaTableCellWrap.set_LuaScripts)),
			new LuaField("m_treeRoot", new LuaCSFunction(NLuaTableCellWrap.get_m_treeRoot), new LuaCSFunction(NLuaTableCellWrap.set_m_treeRoot)),
			new LuaField("TreeRoot", new LuaCSFunction(NLuaTableCellWrap.get_TreeRoot), null),
			new LuaField("GameObjectsMap", new LuaCSFunction(NLuaTableCellWrap.get_GameObjectsMap), null),
			new LuaField("LuaInstanceIDs", new LuaCSFunction(NLuaTableCellWrap.get_LuaInstanceIDs), null)
		};
		LuaScriptMgr.RegisterLib(L, "NLuaTableCell", typeof(NLuaTableCell), array, fields, typeof(NTableCell));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateNLuaTableCell(IntPtr L)
	{
		// Always raises, whatever arguments are passed.
		LuaDLL.luaL_error(L, "NLuaTableCell class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, NLuaTableCellWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_TableView(IntPtr L)
	{
		// Slot 1 holds the receiver. The cast is direct, so a non-null object of another type
		// throws InvalidCastException instead of reaching the error branch below.
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		NLuaTableCell nluaTableCell = (NLuaTableCell)luaObject;
		if (nluaTableCell == null)
		{
			// A null receiver that is a Lua table gets "unknown member name". Anything else, such
			// as nil, gets the nil-index message.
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
		// A single object goes out through Push. The array-typed fields below use PushArray
		// instead.
		LuaScriptMgr.Push(L, nluaTableCell.TableView);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_GameObjects(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		NLuaTableCell nluaTableCell = (NLuaTableCell)luaObject;
		if (nluaTableCell == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GameObjects");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GameObjects on a nil value");
			}
		}
		// GameObjects is an array, so it is pushed element-wise with PushArray, the counterpart of
		// GetArrayObject<GameObject> in set_GameObjects.
		LuaScriptMgr.PushArray(L, nluaTableCell.GameObjects);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_LuaScripts(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		NLuaTableCell nluaTableCell = (NLuaTableCell)luaObject;
		if (nluaTableCell == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name LuaScripts");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index LuaScripts on a nil value");
			}
		}
		// Pushed as an array of the same element type that set_LuaScripts reads back.
		LuaScriptMgr.PushArray(L, nluaTableCell.LuaScripts);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_m_treeRoot(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		NLuaTableCell nluaTableCell = (NLuaTableCell)luaObject;
		if (nluaTableCell == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_treeRoot");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_treeRoot on a nil value");
			}
		}
		// Returns the stored member directly. The read-only TreeRoot getter below reads the
		// property instead.
		LuaScriptMgr.Push(L, nluaTableCell.m_treeRoot);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_TreeRoot(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		NLuaTableCell nluaTableCell = (NLuaTableCell)luaObject;
		if (nluaTableCell == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TreeRoot");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TreeRoot on a nil value");
			}
		}
		LuaScriptMgr.Push(L, nluaTableCell.TreeRoot);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_GameObjectsMap(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		NLuaTableCell nluaTableCell = (NLuaTableCell)luaObject;
		if (nluaTableCell == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GameObjectsMap");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GameObjectsMap on a nil value");
			}
		}
		// The map is pushed with PushObject as one opaque object, not converted like the array
		// fields.
		LuaScriptMgr.PushObject(L, nluaTableCell.GameObjectsMap);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_LuaInstanceIDs(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		NLuaTableCell nluaTableCell = (NLuaTableCell)luaObject;
		if (nluaTableCell == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name LuaInstanceIDs");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index LuaInstanceIDs on a nil value");
			}
		}
		// Pushed as an array. There is no setter, so Lua can read these IDs but not replace them.
		LuaScriptMgr.PushArray(L, nluaTableCell.LuaInstanceIDs);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_TableView(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		NLuaTableCell nluaTableCell = (NLuaTableCell)luaObject;
		if (nluaTableCell == null)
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
		// The new value is read from slot 3, not slot 2, as in every setter here, and converted
		// with NTableView as the expected type.
		nluaTableCell.TableView = (NTableView)LuaScriptMgr.GetUnityObject(L, 3, typeof(NTableView));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_GameObjects(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		NLuaTableCell nluaTableCell = (NLuaTableCell)luaObject;
		if (nluaTableCell == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GameObjects");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GameObjects on a nil value");
			}
		}
		// Converts the Lua value in slot 3 into a GameObject array. The cell takes the whole new
		// array rather than patching the old one.
		nluaTableCell.GameObjects = LuaScriptMgr.GetArrayObject<GameObject>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_LuaScripts(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		NLuaTableCell nluaTableCell = (NLuaTableCell)luaObject;
		if (nluaTableCell == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name LuaScripts");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index LuaScripts on a nil value");
			}
		}
		// Element type NLuaWidgetBase matches what get_LuaScripts pushes back.
		nluaTableCell.LuaScripts = LuaScriptMgr.GetArrayObject<NLuaWidgetBase>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_treeRoot(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		NLuaTableCell nluaTableCell = (NLuaTableCell)luaObject;
		if (nluaTableCell == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_treeRoot");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_treeRoot on a nil value");
			}
		}
		// Assigns the backing member. Because TreeRoot has no setter, this is the only field in
		// the table that changes the root.
		nluaTableCell.m_treeRoot = (NTreeRoot)LuaScriptMgr.GetUnityObject(L, 3, typeof(NTreeRoot));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Push(IntPtr L)
	{
		// Requires exactly three arguments: self, key and value. For example, cell:Push("hp", 10)
		// puts the cell at 1, "hp" at 2 and 10 at 3.
		LuaScriptMgr.CheckArgsCount(L, 3);
		// Unlike the field accessors, methods fetch self through GetUnityObjectSelf, giving the
		// class name.
		NLuaTableCell nluaTableCell = (NLuaTableCell)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NLuaTableCell");
		string luaString = LuaScriptMgr.GetLuaString(L, 2);
		// GetVarObject takes slot 3 untyped, so numbers, strings, tables or userdata can all be
		// stored under the key.
		object varObject = LuaScriptMgr.GetVarObject(L, 3);
		nluaTableCell.Push(luaString, varObject);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Value(IntPtr L)
	{
		// Two arguments: self and the key. The result is pushed with PushVarObject, mirroring
		// GetVarObject in Push.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NLuaTableCell nluaTableCell = (NLuaTableCell)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NLuaTableCell");
		string luaString = LuaScriptMgr.GetLuaString(L, 2);
		object obj = nluaTableCell.Value(luaString);
		LuaScriptMgr.PushVarObject(L, obj);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as-conversion yields null for any argument that is not a UnityEngine.Object.
		UnityEngine.Object @object = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object object2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Uses Unity's overloaded == on UnityEngine.Object, so a destroyed object compares equal
		// to null. Two arguments that both failed the conversion above also compare true.
		bool flag = @object == object2;
		LuaScriptMgr.Push(L, flag);
		return 1;
	}
}
