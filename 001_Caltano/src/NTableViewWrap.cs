/*
 * Exposes the NTableView component to Lua scripts through the LuaInterface binding. Register
 * builds one table of method callbacks and one of field accessors, then hands both to
 * LuaScriptMgr.RegisterLib under the name NTableView. Each callback reads its arguments from the
 * Lua stack, with slot 1 holding the NTableView instance, calls the matching member on that
 * instance, pushes any result back and returns how many values it pushed. Field getters and
 * setters share one guard that raises a Lua error when slot 1 does not resolve to an instance.
 * Register has to run on a Lua state before scripts can use the NTableView name.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using LuaInterface;

public class NTableViewWrap
{
	public NTableViewWrap() { }

	/// <summary>
	/// Cached Type object that GetClassType hands to Lua, set once when the class is first used.
	/// </summary>
	static System.Type classType = typeof(NTableView);

	/// <summary>
	/// Builds the name-to-callback tables and registers them on the given Lua state; calling it
	/// again repeats the same registration.
	/// </summary>
	public static void Register(System.IntPtr L)
	{
		// Besides the instance methods, New supplies the library's constructor entry and __eq
		// supplies the equality metamethod.
		LuaMethod[] funcs = new LuaMethod[] {
			new LuaMethod( "UseCellByIndex", UseCellByIndex ), 
			new LuaMethod( "GetAllUseCell", GetAllUseCell ), 
			new LuaMethod( "Init", Init ), 
			new LuaMethod( "ScrollResetPosition", ScrollResetPosition ), 
			new LuaMethod( "ReloadTable", ReloadTable ), 
			new LuaMethod( "MoveTo", MoveTo ), 
			new LuaMethod( "TableHeightChange", TableHeightChange ), 
			new LuaMethod( "TableChange", TableChange ), 
			new LuaMethod( "UpdateDrawCell", UpdateDrawCell ), 
			new LuaMethod( "VisibleCellCount", VisibleCellCount ), 
			new LuaMethod( "ScrollViewToIndex", ScrollViewToIndex ), 
			new LuaMethod( "IsVisible", IsVisible ), 
			new LuaMethod( "New", _CreateNTableView ), 
			new LuaMethod( "GetClassType", GetClassType ), 
			new LuaMethod( "__eq", Lua_Eq ), 
		};

		// Each entry pairs a getter with a setter; TotalSize passes null as its setter, so Lua can
		// read it but has no setter to assign through.
		LuaField[] fields = new LuaField[] {
			new LuaField( "m_useDynamicObject", get_m_useDynamicObject, set_m_useDynamicObject ), 
			new LuaField( "m_arragement", get_m_arragement, set_m_arragement ), 
			new LuaField( "m_scrollView", get_m_scrollView, set_m_scrollView ), 
			new LuaField( "m_panel", get_m_panel, set_m_panel ), 
			new LuaField( "m_tableData", get_m_tableData, set_m_tableData ), 
			new LuaField( "m_topMark", get_m_topMark, set_m_topMark ), 
			new LuaField( "m_downMark", get_m_downMark, set_m_downMark ), 
			new LuaField( "TotalSize", get_TotalSize, null ), 
		};

		// The final argument names MonoBehaviour as the base type registered for NTableView.
		LuaScriptMgr.RegisterLib(L, "NTableView", typeof(NTableView), funcs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	/// <summary>
	/// Bound as New, but it always raises a Lua error instead of creating anything, because a
	/// MonoBehaviour exists only as a component attached to a GameObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNTableView(IntPtr L)
	{
		LuaDLL.luaL_error(L, "NTableView class does not have a constructor function");
		// Not reached in normal flow, since luaL_error raises the Lua error; the return only
		// satisfies the int signature.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes one value, the cached Type, so the callback returns 1.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Shared getter pattern: slot 1 is the object being indexed. If it does not map to an
	/// NTableView, the Lua type picks the message. A plain Lua table means a member was looked up
	/// that the object does not have. Any other value, such as nil, a number or a string, is
	/// reported as indexing nil.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_useDynamicObject(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NTableView obj = (NTableView)o;

		if ( obj == null )
		{
			LuaTypes t = LuaDLL.lua_type( L, 1 );
			
			if ( t == LuaTypes.LUA_TTABLE )
			{
				LuaDLL.luaL_error( L, "unknown member name m_useDynamicObject" );
			}
			else
			{
			LuaDLL.luaL_error( L, "attempt to index m_useDynamicObject on a nil value" );
			}
		}

		// The bool is pushed as one Lua value, and the return of 1 tells Lua how many results are
		// on the stack.
		LuaScriptMgr.Push( L, obj.m_useDynamicObject );
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_arragement(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NTableView obj = (NTableView)o;

		if ( obj == null )
		{
			LuaTypes t = LuaDLL.lua_type( L, 1 );
			
			if ( t == LuaTypes.LUA_TTABLE )
			{
				LuaDLL.luaL_error( L, "unknown member name m_arragement" );
			}
			else
			{
			LuaDLL.luaL_error( L, "attempt to index m_arragement on a nil value" );
			}
		}

		LuaScriptMgr.Push( L, obj.m_arragement );
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_scrollView(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NTableView obj = (NTableView)o;

		if ( obj == null )
		{
			LuaTypes t = LuaDLL.lua_type( L, 1 );
			
			if ( t == LuaTypes.LUA_TTABLE )
			{
				LuaDLL.luaL_error( L, "unknown member name m_scrollView" );
			}
			else
			{
			LuaDLL.luaL_error( L, "attempt to index m_scrollView on a nil value" );
			}
		}

		// Same guard as the other getters; only the member read and the error text differ.
		LuaScriptMgr.Push( L, obj.m_scrollView );
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_panel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NTableView obj = (NTableView)o;

		if ( obj == null )
		{
			LuaTypes t = LuaDLL.lua_type( L, 1 );
			
			if ( t == LuaTypes.LUA_TTABLE )
			{
				LuaDLL.luaL_error( L, "unknown member name m_panel" );
			}
			else
			{
			LuaDLL.luaL_error( L, "attempt to index m_panel on a nil value" );
			}
		}

		LuaScriptMgr.Push( L, obj.m_panel );
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_tableData(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NTableView obj = (NTableView)o;

		if ( obj == null )
		{
			LuaTypes t = LuaDLL.lua_type( L, 1 );
			
			if ( t == LuaTypes.LUA_TTABLE )
			{
				LuaDLL.luaL_error( L, "unknown member name m_tableData" );
			}
			else
			{
			LuaDLL.luaL_error( L, "attempt to index m_tableData on a nil value" );
			}
		}

		// Pushes the stored NTableData reference as it stands on the component.
		LuaScriptMgr.Push( L, obj.m_tableData );
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_topMark(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NTableView obj = (NTableView)o;

		if ( obj == null )
		{
			LuaTypes t = LuaDLL.lua_type( L, 1 );
			
			if ( t == LuaTypes.LUA_TTABLE )
			{
				LuaDLL.luaL_error( L, "unknown member name m_topMark" );
			}
			else
			{
			LuaDLL.luaL_error( L, "attempt to index m_topMark on a nil value" );
			}
		}

		LuaScriptMgr.Push( L, obj.m_topMark );
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_downMark(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NTableView obj = (NTableView)o;

		if ( obj == null )
		{
			LuaTypes t = LuaDLL.lua_type( L, 1 );
			
			if ( t == LuaTypes.LUA_TTABLE )
			{
				LuaDLL.luaL_error( L, "unknown member name m_downMark" );
			}
			else
			{
			LuaDLL.luaL_error( L, "attempt to index m_downMark on a nil value" );
			}
		}

		LuaScriptMgr.Push( L, obj.m_downMark );
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TotalSize(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NTableView obj = (NTableView)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type( L, 1 );
			
			if ( t == LuaTypes.LUA_TTABLE )
			{
				LuaDLL.luaL_error( L, "unknown member name TotalSize" );
			}
			else
			{
			LuaDLL.luaL_error( L, "attempt to index TotalSize on a nil value" );
			}
		}

		// This getter is the only accessor registered for TotalSize, which keeps the value
		// read-only from Lua.
		LuaScriptMgr.Push(L, obj.TotalSize);
		return 1;
	}

	/// <summary>
	/// Shared setter pattern: slot 1 is the target object and slot 3 is the value being assigned;
	/// slot 2 is not read here. It returns 0 because an assignment gives no values back to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_useDynamicObject(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NTableView obj = (NTableView)o;

		if ( obj == null )
		{
			LuaTypes t = LuaDLL.lua_type( L, 1 );
			
			if ( t == LuaTypes.LUA_TTABLE )
			{
				LuaDLL.luaL_error( L, "unknown member name m_useDynamicObject" );
			}
			else
			{
			LuaDLL.luaL_error( L, "attempt to index m_useDynamicObject on a nil value" );
			}
		}

		// GetBoolean reads slot 3 as the new flag.
		obj.m_useDynamicObject = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_arragement(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NTableView obj = (NTableView)o;

		if ( obj == null )
		{
			LuaTypes t = LuaDLL.lua_type( L, 1 );
			
			if ( t == LuaTypes.LUA_TTABLE )
			{
				LuaDLL.luaL_error( L, "unknown member name m_arragement" );
			}
			else
			{
			LuaDLL.luaL_error( L, "attempt to index m_arragement on a nil value" );
			}
		}

		// The Lua number is cast straight to the enum. A fractional value is truncated toward
		// zero, so 2.9 stores member 2, and an integer that names no declared member is stored as
		// is.
		obj.m_arragement = (NTableView.EArragement)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_scrollView(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NTableView obj = (NTableView)o;

		if ( obj == null )
		{
			LuaTypes t = LuaDLL.lua_type( L, 1 );
			
			if ( t == LuaTypes.LUA_TTABLE )
			{
				LuaDLL.luaL_error( L, "unknown member name m_scrollView" );
			}
			else
			{
			LuaDLL.luaL_error( L, "attempt to index m_scrollView on a nil value" );
			}
		}

		// The value is fetched as a UIScrollView and cast to that type before it is stored.
		obj.m_scrollView = (UIScrollView)LuaScriptMgr.GetUnityObject(L, 3, typeof(UIScrollView));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_panel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NTableView obj = (NTableView)o;

		if ( obj == null )
		{
			LuaTypes t = LuaDLL.lua_type( L, 1 );
			
			if ( t == LuaTypes.LUA_TTABLE )
			{
				LuaDLL.luaL_error( L, "unknown member name m_panel" );
			}
			else
			{
			LuaDLL.luaL_error( L, "attempt to index m_panel on a nil value" );
			}
		}

		// Same as the scroll view setter, but the value is fetched and cast as a UIPanel.
		obj.m_panel = (UIPanel)LuaScriptMgr.GetUnityObject(L, 3, typeof(UIPanel));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_tableData(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NTableView obj = (NTableView)o;

		if ( obj == null )
		{
			LuaTypes t = LuaDLL.lua_type( L, 1 );
			
			if ( t == LuaTypes.LUA_TTABLE )
			{
				LuaDLL.luaL_error( L, "unknown member name m_tableData" );
			}
			else
			{
			LuaDLL.luaL_error( L, "attempt to index m_tableData on a nil value" );
			}
		}

		// The data source is fetched from slot 3 and cast as NTableData.
		obj.m_tableData = (NTableData)LuaScriptMgr.GetUnityObject(L, 3, typeof(NTableData));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_topMark(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NTableView obj = (NTableView)o;

		if ( obj == null )
		{
			LuaTypes t = LuaDLL.lua_type( L, 1 );
			
			if ( t == LuaTypes.LUA_TTABLE )
			{
				LuaDLL.luaL_error( L, "unknown member name m_topMark" );
			}
			else
			{
			LuaDLL.luaL_error( L, "attempt to index m_topMark on a nil value" );
			}
		}

		// Both mark setters take a plain GameObject rather than a component.
		obj.m_topMark = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_downMark(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NTableView obj = (NTableView)o;

		if ( obj == null )
		{
			LuaTypes t = LuaDLL.lua_type( L, 1 );
			
			if ( t == LuaTypes.LUA_TTABLE )
			{
				LuaDLL.luaL_error( L, "unknown member name m_downMark" );
			}
			else
			{
			LuaDLL.luaL_error( L, "attempt to index m_downMark on a nil value" );
			}
		}

		obj.m_downMark = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	/// <summary>
	/// Method wrappers count the instance in CheckArgsCount, so 2 means the view plus one index, as
	/// in view:UseCellByIndex(i).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UseCellByIndex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NTableView obj = (NTableView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NTableView");
		// The Lua number is truncated to int, so 4.0 and 4.6 both select index 4.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		NTableCell o = obj.UseCellByIndex(arg0);
		// The returned cell is pushed as the single result.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAllUseCell(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NTableView obj = (NTableView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NTableView");
		// The view's dictionary of cells, keyed by int, is fetched for Lua.
		Dictionary<int, NTableCell> o = obj.GetAllUseCell();
		// The result goes out through PushObject, the generic object overload, unlike the typed
		// Push calls used for the other results.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NTableView obj = (NTableView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NTableView");
		// Init takes no arguments beyond the instance and returns nothing to Lua.
		obj.Init();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ScrollResetPosition(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NTableView obj = (NTableView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NTableView");
		obj.ScrollResetPosition();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReloadTable(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NTableView obj = (NTableView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NTableView");
		// ReloadTable gives no values back, so the count is 0.
		obj.ReloadTable();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MoveTo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NTableView obj = (NTableView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NTableView");
		// As in the other index-taking wrappers, a fractional Lua number is truncated before
		// MoveTo receives it, so 7.9 moves to 7.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.MoveTo(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TableHeightChange(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NTableView obj = (NTableView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NTableView");
		// Passes the call straight to the instance; nothing is read from Lua past slot 1.
		obj.TableHeightChange();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TableChange(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NTableView obj = (NTableView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NTableView");
		obj.TableChange();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateDrawCell(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NTableView obj = (NTableView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NTableView");
		// No result is pushed, so the callback returns 0.
		obj.UpdateDrawCell();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int VisibleCellCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NTableView obj = (NTableView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NTableView");
		// The int count is pushed to Lua as a number.
		int o = obj.VisibleCellCount();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ScrollViewToIndex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NTableView obj = (NTableView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NTableView");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The target index is truncated from the Lua number in slot 2, the same way as for MoveTo.
		obj.ScrollViewToIndex(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsVisible(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NTableView obj = (NTableView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NTableView");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The bool from IsVisible is pushed as the single Lua result.
		bool o = obj.IsVisible(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Bound as the __eq metamethod, which Lua calls with the two operands in slots 1 and 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Uses UnityEngine.Object's overloaded ==, under which a destroyed object compares equal
		// to null.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
