/*
 * Exposes the NLuaClickEvent component to Lua with MonoBehaviour as its base type. AddClick passes
 * a Lua table and a function straight to the component. The write-only Callback field stores
 * either a .NET Callback or a Lua function wrapped in a parameterless delegate. RegisterCallback
 * takes only the component and forwards the call. New always raises an error, and __eq compares
 * instances with Unity equality.
 */
using System;
using LuaInterface;
using UnityEngine;

public class NLuaClickEventWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[5]
		{
			new LuaMethod("AddClick", AddClick),
			new LuaMethod("RegisterCallback", RegisterCallback),
			new LuaMethod("New", _CreateNLuaClickEvent),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq)
		};
		LuaField[] fields = new LuaField[1]
		{
			new LuaField("Callback", null, set_Callback)
		};
		LuaScriptMgr.RegisterLib(L, "NLuaClickEvent", typeof(NLuaClickEvent), methods, fields, typeof(MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateNLuaClickEvent(IntPtr L)
	{
		LuaDLL.luaL_error(L, "NLuaClickEvent class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Callback(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NLuaClickEvent clickEvent = (NLuaClickEvent)obj;
		// Unity's overloaded == also treats a destroyed component as null, so assigning to a
		// destroyed one raises a Lua error.
		if ((UnityEngine.Object)clickEvent == (UnityEngine.Object)null)
		{
			LuaTypes selfType = LuaDLL.lua_type(L, 1);
			if (selfType == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Callback");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Callback on a nil value");
			}
		}
		LuaTypes valueType = LuaDLL.lua_type(L, 3);
		// The type of the value picks the conversion. A Lua function cannot be cast to the
		// Callback delegate directly, so only non-function values go through GetNetObject.
		if (valueType != LuaTypes.LUA_TFUNCTION)
		{
			clickEvent.Callback = (Callback)LuaScriptMgr.GetNetObject(L, 3, typeof(Callback));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			// An anonymous method without a parameter list fits any Callback signature that has no
			// out parameters. It ignores the arguments and calls the captured Lua function with
			// none.
			clickEvent.Callback = delegate {
				func.Call();
			};
		}
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddClick(IntPtr L)
	{
		// Requires exactly three values in this order: self, a Lua table and a Lua function.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NLuaClickEvent clickEvent = (NLuaClickEvent)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NLuaClickEvent");
		LuaTable table = LuaScriptMgr.GetLuaTable(L, 2);
		LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
		clickEvent.AddClick(table, func);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RegisterCallback(IntPtr L)
	{
		// Only self is expected, so any extra argument fails the count check.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NLuaClickEvent clickEvent = (NLuaClickEvent)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NLuaClickEvent");
		clickEvent.RegisterCallback();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object left = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object right = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Uses the same Unity equality as the null checks above, so a destroyed component equals
		// null.
		bool equal = left == right;
		LuaScriptMgr.Push(L, equal);
		return 1;
	}

	private static Type classType = typeof(NLuaClickEvent);
}
