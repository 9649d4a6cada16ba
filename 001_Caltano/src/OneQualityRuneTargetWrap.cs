/*
 * Exposes OneQualityRuneTarget to Lua scripts. Register builds a table of callable methods and a
 * table of property accessors, then passes both, with the Lua name and the .NET type, to
 * LuaScriptMgr.RegisterLib. Each callback reads its arguments from the Lua stack L, with the
 * target object at index 1. It then calls into the wrapped object and returns how many values it
 * pushed back. Field setters read the new value from index 3, because a Lua assignment passes the
 * object, then the key, then the value.
 */
using System;
using LuaInterface;

public class OneQualityRuneTargetWrap {
	public static void Register(System.IntPtr L) {
		// Each entry pairs the name a script calls with its static callback: "New" maps to the
		// constructor wrapper and "GetClassType" to the Type query.
		LuaMethod[] methods = new LuaMethod[] {
			new LuaMethod("GetOneQualityAllConditionRuneTarget", GetOneQualityAllConditionRuneTarget),
			new LuaMethod("GetOneConditionRuneTarget", GetOneConditionRuneTarget),
			new LuaMethod("New", _CreateOneQualityRuneTarget),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[] {
			new LuaField("targetForOneQuality", get_targetForOneQuality, set_targetForOneQuality),
			new LuaField("Quality", get_Quality, set_Quality),
		};

		// The last argument, typeof(System.Object), is passed as the base type of the registered
		// library.
		LuaScriptMgr.RegisterLib(L, "OneQualityRuneTarget", typeof(OneQualityRuneTarget), methods, fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateOneQualityRuneTarget(IntPtr L) {
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			OneQualityRuneTarget obj = new OneQualityRuneTarget();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: OneQualityRuneTarget.New");
		return 0;
	}

	/// <summary>
	/// Computed once for the class, so GetClassType pushes the same Type object on every call.
	/// </summary>
	static System.Type classType = typeof(OneQualityRuneTarget);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType (IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_targetForOneQuality(IntPtr L)
	{
		// Index 1 holds the Lua value being indexed; a null result means no .NET object was found
		// for it.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		OneQualityRuneTarget obj = (OneQualityRuneTarget)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// When slot 1 is a table, the error reports an unknown member; nil or any other type
			// gets the nil-index message.
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name targetForOneQuality");
			else
				LuaDLL.luaL_error(L, "attempt to index targetForOneQuality on a nil value");
		}

		LuaScriptMgr.PushObject(L, obj.targetForOneQuality);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Quality(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		OneQualityRuneTarget obj = (OneQualityRuneTarget)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Quality");
			else
				LuaDLL.luaL_error(L, "attempt to index Quality on a nil value");
		}

		LuaScriptMgr.Push(L, obj.Quality);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_targetForOneQuality(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		OneQualityRuneTarget obj = (OneQualityRuneTarget)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name targetForOneQuality");
			else
				LuaDLL.luaL_error(L, "attempt to index targetForOneQuality on a nil value");
		}

		// Index 2 holds the key, so the assigned value sits at index 3. GetNetObject converts it
		// to Dictionary<int,OneRuneTarget> before it replaces the stored dictionary.
		obj.targetForOneQuality = (System.Collections.Generic.Dictionary<int,OneRuneTarget>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<int,OneRuneTarget>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Quality(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		OneQualityRuneTarget obj = (OneQualityRuneTarget)o;

		if(obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Quality");
			else
				LuaDLL.luaL_error(L, "attempt to index Quality on a nil value");
		}

		// The int cast truncates toward zero, so assigning 3.7 stores 3 and -3.7 stores -3.
		obj.Quality = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOneQualityAllConditionRuneTarget(IntPtr L) {
		// Exactly one stack value is expected: the object itself, as a colon call such as
		// t:GetOneQualityAllConditionRuneTarget() passes it.
		LuaScriptMgr.CheckArgsCount(L, 1);
		OneQualityRuneTarget obj = (OneQualityRuneTarget)LuaScriptMgr.GetNetObjectSelf(L, 1, "OneQualityRuneTarget");
		System.Collections.ArrayList o = obj.GetOneQualityAllConditionRuneTarget();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOneConditionRuneTarget(IntPtr L) {
		// Two stack values: self at index 1 and the condition key at index 2, which is truncated
		// to int before the lookup and whose result is pushed as the single return value.
		LuaScriptMgr.CheckArgsCount(L, 2);
		OneQualityRuneTarget obj = (OneQualityRuneTarget)LuaScriptMgr.GetNetObjectSelf(L, 1, "OneQualityRuneTarget");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		OneRuneTarget o = obj.GetOneConditionRuneTarget(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
}
