/*
 * Exposes the NContainerLogin component to Lua scripts through the LuaScriptMgr binding layer.
 * Register hands a method table and a field table to RegisterLib under the name "NContainerLogin",
 * with NViewContainerBase as the parent type. Each static callback reads its arguments from the
 * Lua stack and pushes its results back. The return value is the number of values pushed. Scripts
 * cannot construct the type and reach it through the read-only Instance field.
 */
using System;
using LuaInterface;
using UnityEngine;

public class NContainerLoginWrap {
	public static void Register(IntPtr L) {
		LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod("New", _CreateNContainerLogin),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// musicSourceName and musicSource get both a getter and a setter; Instance has a null
		// setter, so it is read-only from Lua.
		LuaField[] fields = new LuaField[]{
			new LuaField("musicSourceName", get_musicSourceName, set_musicSourceName),
			new LuaField("musicSource", get_musicSource, set_musicSource),
			new LuaField("Instance", get_Instance, null),
		};

		LuaScriptMgr.RegisterLib(L, "NContainerLogin", typeof(NContainerLogin), regs, fields, typeof(NViewContainerBase));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNContainerLogin(IntPtr L) {
		// New always raises a Lua error, so scripts must obtain an existing object, for example
		// through Instance.
		LuaDLL.luaL_error(L, "NContainerLogin class does not have a constructor function");
		return 0;
	}

	static Type classType = typeof(NContainerLogin);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L) {
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_musicSourceName(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerLogin v = (NContainerLogin)o;
		// When the target is missing, the message depends on what stack slot 1 held: a table
		// reports an unknown member, anything else reports indexing a nil value.
		if (v == null) {
			LuaTypes t=LuaDLL.lua_type(L,1);
			if(t==LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name musicSourceName");
			else
				LuaDLL.luaL_error(L, "attempt to index musicSourceName on a nil value");
		}
		LuaScriptMgr.Push(L, v.musicSourceName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_musicSource(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerLogin v = (NContainerLogin)o;
		if (v == null) {
			LuaTypes t=LuaDLL.lua_type(L,1);
			if(t==LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name musicSource");
			else
				LuaDLL.luaL_error(L, "attempt to index musicSource on a nil value");
		}
		LuaScriptMgr.Push(L, v.musicSource);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L) {
		LuaScriptMgr.Push(L, NContainerLogin.Instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_musicSourceName(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerLogin v = (NContainerLogin)o;
		if (v == null) {
			LuaTypes t=LuaDLL.lua_type(L,1);
			if(t==LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name musicSourceName");
			else
				LuaDLL.luaL_error(L, "attempt to index musicSourceName on a nil value");
		}
		// The assigned value is read from stack slot 3; slot 1 is the target object.
		v.musicSourceName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_musicSource(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NContainerLogin v = (NContainerLogin)o;
		if (v == null) {
			LuaTypes t=LuaDLL.lua_type(L,1);
			if(t==LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name musicSource");
			else
				LuaDLL.luaL_error(L, "attempt to index musicSource on a nil value");
		}
		// The Lua value is converted to an AudioSource before assignment.
		v.musicSource = (AudioSource)LuaScriptMgr.GetUnityObject(L, 3, typeof(AudioSource));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		// `as` turns any value that is not a UnityEngine.Object into null.
		UnityEngine.Object a1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object a2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Unity's overloaded == is used here, so a destroyed object compares equal to null.
		bool o = a1==a2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
