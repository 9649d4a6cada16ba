/*
 * Exposes OneRuneTarget to Lua. Register publishes a library table named OneRuneTarget with a
 * zero-argument constructor, a type query and four read-write members: Condition, Param1, Param2
 * and AttrParam. Lua calls each member's getter or setter callback with the instance at stack slot
 * 1. A getter pushes the current value, and a setter reads a number from slot 3, truncates it to
 * int and stores it on that instance. Register must run on a Lua state before scripts there can
 * reach any of these entries.
 */
using System;
using LuaInterface;

public class OneRuneTargetWrap {
	/// <summary>
	/// Cached once and pushed unchanged by every GetClassType call.
	/// </summary>
	static Type classType = typeof(OneRuneTarget);

	public static void Register(IntPtr L) {
		// Static entries called on the table itself, for example OneRuneTarget.New() or
		// OneRuneTarget.GetClassType().
		LuaMethod[] regs = new LuaMethod[] {
			new LuaMethod("New", _CreateOneRuneTarget),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each entry binds one Lua member name to a getter and setter pair, so reading t.Param1
		// goes through get_Param1 and t.Param1 = 5 goes through set_Param1.
		LuaField[] fields = new LuaField[] {
			new LuaField("Condition", get_Condition, set_Condition),
			new LuaField("Param1", get_Param1, set_Param1),
			new LuaField("Param2", get_Param2, set_Param2),
			new LuaField("AttrParam", get_AttrParam, set_AttrParam),
		};

		LuaScriptMgr.RegisterLib(L, "OneRuneTarget", typeof(OneRuneTarget), regs, fields, typeof(System.Object));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateOneRuneTarget(IntPtr L) {
		// lua_gettop counts the arguments passed, and only the bare form New() is accepted, so
		// New(1) raises a Lua error instead of building an object.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0) {
			OneRuneTarget obj = new OneRuneTarget();
			LuaScriptMgr.PushObject(L, obj);
			// One result, the new wrapped object, is left on the stack for the caller.
			return 1;
		}
		else {
			LuaDLL.luaL_error(L, "invalid arguments to method: OneRuneTarget.New");
		}

		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L) {
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Condition(IntPtr L) {
		// A null here means slot 1 is not a wrapped object, and the message tells a plain table,
		// which lacks the member, apart from any other value, which is reported as indexing nil.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		OneRuneTarget obj = (OneRuneTarget)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Condition");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index Condition on a nil value");
			}
		}
		// The getter's single Lua result is the field value as it is at the moment of the read.
		LuaScriptMgr.Push(L, obj.Condition);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Param1(IntPtr L) {
		// Same receiver check as get_Condition, with only the member name in the messages changed.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		OneRuneTarget obj = (OneRuneTarget)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Param1");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index Param1 on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.Param1);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Param2(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		OneRuneTarget obj = (OneRuneTarget)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Param2");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index Param2 on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.Param2);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_AttrParam(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		OneRuneTarget obj = (OneRuneTarget)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name AttrParam");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index AttrParam on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.AttrParam);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Condition(IntPtr L) {
		// Writes validate the receiver exactly as reads do, so a bad receiver gives the same
		// message whether it is read or assigned.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		OneRuneTarget obj = (OneRuneTarget)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Condition");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index Condition on a nil value");
			}
		}
		// Slot 3 holds the assigned value, after the receiver and the key; GetNumber yields a
		// double and the cast truncates toward zero, so 3.7 stores 3 and -3.7 stores -3.
		obj.Condition = (int)LuaScriptMgr.GetNumber(L, 3);
		// An assignment returns nothing to Lua, hence zero results.
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Param1(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		OneRuneTarget obj = (OneRuneTarget)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Param1");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index Param1 on a nil value");
			}
		}
		obj.Param1 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Param2(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		OneRuneTarget obj = (OneRuneTarget)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Param2");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index Param2 on a nil value");
			}
		}
		// Same truncation as Condition: assigning 2.5 to Param2 stores 2.
		obj.Param2 = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_AttrParam(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		OneRuneTarget obj = (OneRuneTarget)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name AttrParam");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index AttrParam on a nil value");
			}
		}
		// AttrParam is stored as an int like the other three members, so fractional input is cut
		// here as well.
		obj.AttrParam = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}
