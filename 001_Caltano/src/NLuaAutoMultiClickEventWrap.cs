/*
 * Exposes the NLuaAutoMultiClickEvent component to Lua with NLuaWidgetBase as its base type.
 * Scripts can read and replace its m_treeRoot, call Push with a string key and a value of any
 * type, and compare two instances with ==. New always raises an error, so Lua never creates
 * instances itself. The null checks and __eq use UnityEngine.Object comparison, which Unity
 * overloads so that destroyed objects also compare equal to null.
 */
using System;
using LuaInterface;
using UnityEngine;

public class NLuaAutoMultiClickEventWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[4]
		{
			new LuaMethod("Push", Push),
			new LuaMethod("New", _CreateNLuaAutoMultiClickEvent),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq)
		};
		LuaField[] fields = new LuaField[1]
		{
			new LuaField("m_treeRoot", get_m_treeRoot, set_m_treeRoot)
		};
		LuaScriptMgr.RegisterLib(L, "NLuaAutoMultiClickEvent", typeof(NLuaAutoMultiClickEvent), methods, fields, typeof(NLuaWidgetBase));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateNLuaAutoMultiClickEvent(IntPtr L)
	{
		// There is no Lua-side constructor, so any call to NLuaAutoMultiClickEvent.New raises a
		// Lua error.
		LuaDLL.luaL_error(L, "NLuaAutoMultiClickEvent class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_m_treeRoot(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NLuaAutoMultiClickEvent clickEvent = (NLuaAutoMultiClickEvent)obj;
		// Casting both sides to UnityEngine.Object selects Unity's overloaded ==. A destroyed
		// component is therefore treated like null and reported as an error rather than read.
		if ((UnityEngine.Object)clickEvent == (UnityEngine.Object)null)
		{
			LuaTypes luaType = LuaDLL.lua_type(L, 1);
			if (luaType == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_treeRoot");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_treeRoot on a nil value");
			}
		}
		// The cast to UnityEngine.Object selects the Push overload for Unity objects.
		LuaScriptMgr.Push(L, (UnityEngine.Object)clickEvent.m_treeRoot);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_treeRoot(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NLuaAutoMultiClickEvent clickEvent = (NLuaAutoMultiClickEvent)obj;
		if ((UnityEngine.Object)clickEvent == (UnityEngine.Object)null)
		{
			LuaTypes luaType = LuaDLL.lua_type(L, 1);
			if (luaType == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_treeRoot");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_treeRoot on a nil value");
			}
		}
		// GetUnityObject with typeof(NTreeRoot) reads slot 3 as the new tree root.
		clickEvent.m_treeRoot = (NTreeRoot)LuaScriptMgr.GetUnityObject(L, 3, typeof(NTreeRoot));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Push(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NLuaAutoMultiClickEvent clickEvent = (NLuaAutoMultiClickEvent)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NLuaAutoMultiClickEvent");
		string key = LuaScriptMgr.GetLuaString(L, 2);
		// GetVarObject accepts a value of any Lua type, so the key and an untyped value go
		// straight to the component's Push.
		object value = LuaScriptMgr.GetVarObject(L, 3);
		clickEvent.Push(key, value);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object left = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object right = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Uses Unity's ==, so two references to the same component compare equal, and so do two
		// destroyed ones.
		bool equal = left == right;
		LuaScriptMgr.Push(L, equal);
		return 1;
	}

	private static Type classType = typeof(NLuaAutoMultiClickEvent);
}
