/*
 * Gives Lua scripts static helpers from NLuaToUnity for finding, cloning and destroying
 * GameObjects, attaching UI event handlers, and measuring widget bounds. These callbacks take no
 * receiver, unlike the instance wrappers, so arguments start at stack slot 1. Methods with several
 * C# overloads pick one by the argument count from lua_gettop and raise an invalid-arguments error
 * for any other count. The single-form methods enforce their count with CheckArgsCount instead. No
 * fields are exposed, and Lua can construct an instance only with zero arguments.
 */
using System;
using LuaInterface;
using UnityEngine;

public class NLuaToUnityWrap
{
	/// <summary>
	/// Cached Type returned to Lua by GetClassType.
	/// </summary>
	private static Type classType = typeof(NLuaToUnity);

	public static void Register(IntPtr L)
	{
		LuaMethod[] array = new LuaMethod[]
		{
			new LuaMethod("FindGameObject", new LuaCSFunction(NLuaToUnityWrap.FindGameObject)),
			new LuaMethod("CloneGameObject", new LuaCSFunction(NLuaToUnityWrap.CloneGameObject)),
			new LuaMethod("FindGameObjectAsComponent", new LuaCSFunction(NLuaToUnityWrap.FindGameObjectAsComponent)),
			new LuaMethod("DestroyGameObject", new LuaCSFunction(NLuaToUnityWrap.DestroyGameObject)),
			new LuaMethod("AddUiButtonClickEventHandler", new LuaCSFunction(NLuaToUnityWrap.AddUiButtonClickEventHandler)),
			new LuaMethod("AddUiButtonPressEventHandler", new LuaCSFunction(NLuaToUnityWrap.AddUiButtonPressEventHandler)),
			new LuaMethod("AddUiButtonDragStartEventHandler", new LuaCSFunction(NLuaToUnityWrap.AddUiButtonDragStartEventHandler)),
			new LuaMethod("AddUiButtonDragEndEventHandler", new LuaCSFunction(NLuaToUnityWrap.AddUiButtonDragEndEventHandler)),
			new LuaMethod("AddUiButtonDragOverEventHandler", new LuaCSFunction(NLuaToUnityWrap.AddUiButtonDragOverEventHandler)),
			new LuaMethod("AddUiButtonDragOutEventHandler", new LuaCSFunction(NLuaToUnityWrap.AddUiButtonDragOutEventHandler)),
			new LuaMethod("AddUiScrollViewDragStateEventHandler", new LuaCSFunction(NLuaToUnityWrap.AddUiScrollViewDragStateEventHandler)),
			new LuaMethod("CalculateRelativeWidgetBounds", new LuaCSFunction(NLuaToUnityWrap.CalculateRelativeWidgetBounds)),
			new LuaMethod("New", new LuaCSFunction(NLuaToUnityWrap._CreateNLuaToUnity)),
			new LuaMethod("GetClassType", new LuaCSFunction(NLuaToUnityWrap.GetClassType))
		};
		// An empty field list, since everything Lua needs is exposed as methods.
		LuaField[] fields = new LuaField[0];
		// Registered with object as the base type.
		LuaScriptMgr.RegisterLib(L, "NLuaToUnity", typeof(NLuaToUnity), array, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateNLuaToUnity(IntPtr L)
	{
		// lua_gettop gives the number of arguments, which must be zero here. For example,
		// NLuaToUnity.New() succeeds, while NLuaToUnity.New(1) falls through to the error.
		int num = LuaDLL.lua_gettop(L);
		if (num == 0)
		{
			NLuaToUnity obj = new NLuaToUnity();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		// Reached for any non-zero argument count.
		LuaDLL.luaL_error(L, "invalid arguments to method: NLuaToUnity.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, NLuaToUnityWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int FindGameObject(IntPtr L)
	{
		// The argument count selects the overload. With one argument, only the name string in slot
		// 1 is passed.
		int num = LuaDLL.lua_gettop(L);
		if (num == 1)
		{
			string luaString = LuaScriptMgr.GetLuaString(L, 1);
			GameObject o = NLuaToUnity.FindGameObject(luaString);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		// Two arguments add a GameObject from slot 2 to the call.
		if (num == 2)
		{
			string luaString2 = LuaScriptMgr.GetLuaString(L, 1);
			GameObject gameObject = (GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(GameObject));
			GameObject o2 = NLuaToUnity.FindGameObject(luaString2, gameObject);
			LuaScriptMgr.Push(L, o2);
			return 1;
		}
		// Three arguments add a boolean from slot 3 on top of the two-argument form.
		if (num == 3)
		{
			string luaString3 = LuaScriptMgr.GetLuaString(L, 1);
			GameObject gameObject2 = (GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(GameObject));
			bool boolean = LuaScriptMgr.GetBoolean(L, 3);
			GameObject o3 = NLuaToUnity.FindGameObject(luaString3, gameObject2, boolean);
			LuaScriptMgr.Push(L, o3);
			return 1;
		}
		// Counts other than 1, 2 or 3, including zero, end here.
		LuaDLL.luaL_error(L, "invalid arguments to method: NLuaToUnity.FindGameObject");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CloneGameObject(IntPtr L)
	{
		int num = LuaDLL.lua_gettop(L);
		// One argument clones only the GameObject. Two arguments pass a second GameObject from
		// slot 2 as well.
		if (num == 1)
		{
			GameObject gameObject = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
			GameObject o = NLuaToUnity.CloneGameObject(gameObject);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		if (num == 2)
		{
			GameObject gameObject2 = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
			GameObject gameObject3 = (GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(GameObject));
			GameObject o2 = NLuaToUnity.CloneGameObject(gameObject2, gameObject3);
			LuaScriptMgr.Push(L, o2);
			return 1;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: NLuaToUnity.CloneGameObject");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int FindGameObjectAsComponent(IntPtr L)
	{
		int num = LuaDLL.lua_gettop(L);
		// Two string arguments, or the same two strings plus a GameObject in slot 3. No other
		// count is accepted.
		if (num == 2)
		{
			string luaString = LuaScriptMgr.GetLuaString(L, 1);
			string luaString2 = LuaScriptMgr.GetLuaString(L, 2);
			Component o = NLuaToUnity.FindGameObjectAsComponent(luaString, luaString2);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		if (num == 3)
		{
			string luaString3 = LuaScriptMgr.GetLuaString(L, 1);
			string luaString4 = LuaScriptMgr.GetLuaString(L, 2);
			GameObject gameObject = (GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(GameObject));
			Component o2 = NLuaToUnity.FindGameObjectAsComponent(luaString3, luaString4, gameObject);
			LuaScriptMgr.Push(L, o2);
			return 1;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: NLuaToUnity.FindGameObjectAsComponent");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int DestroyGameObject(IntPtr L)
	{
		// Exactly one GameObject is required. Nothing is returned to Lua.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameObject obj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		NLuaToUnity.DestroyGameObject(obj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddUiButtonClickEventHandler(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameObject obj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		// The handler in slot 2 is taken untyped by GetVarObject, so NLuaToUnity receives whatever
		// Lua value was passed. The other Add…EventHandler callbacks below read their arguments
		// the same way.
		object varObject = LuaScriptMgr.GetVarObject(L, 2);
		NLuaToUnity.AddUiButtonClickEventHandler(obj, varObject);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddUiButtonPressEventHandler(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameObject obj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		object varObject = LuaScriptMgr.GetVarObject(L, 2);
		NLuaToUnity.AddUiButtonPressEventHandler(obj, varObject);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddUiButtonDragStartEventHandler(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameObject obj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		object varObject = LuaScriptMgr.GetVarObject(L, 2);
		NLuaToUnity.AddUiButtonDragStartEventHandler(obj, varObject);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddUiButtonDragEndEventHandler(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameObject obj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		object varObject = LuaScriptMgr.GetVarObject(L, 2);
		NLuaToUnity.AddUiButtonDragEndEventHandler(obj, varObject);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddUiButtonDragOverEventHandler(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameObject obj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		object varObject = LuaScriptMgr.GetVarObject(L, 2);
		NLuaToUnity.AddUiButtonDragOverEventHandler(obj, varObject);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddUiButtonDragOutEventHandler(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameObject obj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		object varObject = LuaScriptMgr.GetVarObject(L, 2);
		NLuaToUnity.AddUiButtonDragOutEventHandler(obj, varObject);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddUiScrollViewDragStateEventHandler(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GameObject obj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		object varObject = LuaScriptMgr.GetVarObject(L, 2);
		NLuaToUnity.AddUiScrollViewDragStateEventHandler(obj, varObject);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int CalculateRelativeWidgetBounds(IntPtr L)
	{
		// One GameObject argument is required.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GameObject obj = (GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(GameObject));
		// The Bounds struct returned by NLuaToUnity is pushed to Lua as a single value, giving one
		// result.
		Bounds value = NLuaToUnity.CalculateRelativeWidgetBounds(obj);
		LuaScriptMgr.Push(L, value);
		return 1;
	}
}
