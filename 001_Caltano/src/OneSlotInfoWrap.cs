/*
 * Exposes OneSlotInfo to Lua. Register publishes a library table named OneSlotInfo with a
 * zero-argument constructor, a type query and five read-write members: SubType, UnlockActorLevel,
 * UnlockActorQuality, UnlockFetterActorId and UnlockFetterActorQuality. Each member has a getter
 * and a setter callback, and Lua invokes both with the instance at stack slot 1. A getter checks
 * that receiver and pushes one value. A setter does the same check, then converts the number in
 * slot 3 to int and writes it. All five members follow this same pattern.
 */
using System;
using LuaInterface;

public class OneSlotInfoWrap {
	/// <summary>
	/// Held in a static so GetClassType can push it without building anything per call.
	/// </summary>
	static Type classType = typeof(OneSlotInfo);

	public static void Register(IntPtr L) {
		// Only these two names are callable directly on the OneSlotInfo table; everything else is
		// reached through an instance.
		LuaMethod[] regs = new LuaMethod[] {
			new LuaMethod("New", _CreateOneSlotInfo),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Lua member names map one to one onto a getter and setter pair, and the names match the
		// C# members so that scripts read and write them under the same spelling.
		LuaField[] fields = new LuaField[] {
			new LuaField("SubType", get_SubType, set_SubType),
			new LuaField("UnlockActorLevel", get_UnlockActorLevel, set_UnlockActorLevel),
			new LuaField("UnlockActorQuality", get_UnlockActorQuality, set_UnlockActorQuality),
			new LuaField("UnlockFetterActorId", get_UnlockFetterActorId, set_UnlockFetterActorId),
			new LuaField("UnlockFetterActorQuality", get_UnlockFetterActorQuality, set_UnlockFetterActorQuality),
		};

		// Registers under the global name OneSlotInfo with System.Object given as the base type.
		LuaScriptMgr.RegisterLib(L, "OneSlotInfo", typeof(OneSlotInfo), regs, fields, typeof(System.Object));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateOneSlotInfo(IntPtr L) {
		// The argument count must be zero; OneSlotInfo.New() returns a fresh default instance,
		// while OneSlotInfo.New(x) stops with an invalid-arguments error naming the method.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0) {
			OneSlotInfo obj = new OneSlotInfo();
			LuaScriptMgr.PushObject(L, obj);
			// The count of 1 tells Lua that exactly one value, the new instance, was pushed.
			return 1;
		}
		else {
			LuaDLL.luaL_error(L, "invalid arguments to method: OneSlotInfo.New");
		}

		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L) {
		// Lets scripts obtain the System.Type for OneSlotInfo, for example to pass it to other
		// bound methods.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SubType(IntPtr L) {
		// Slot 1 is the receiver; GetLuaObject yields null when that slot does not hold a wrapped
		// object, and the cast then leaves obj null.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		OneSlotInfo obj = (OneSlotInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			// A table in slot 1 means the script indexed some other table with this name, so the
			// error reports an unknown member rather than a nil receiver.
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name SubType");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index SubType on a nil value");
			}
		}
		// One value is returned to Lua, the member's current value.
		LuaScriptMgr.Push(L, obj.SubType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_UnlockActorLevel(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		OneSlotInfo obj = (OneSlotInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name UnlockActorLevel");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index UnlockActorLevel on a nil value");
			}
		}
		// Same receiver check and single pushed result as get_SubType; only the member read
		// changes.
		LuaScriptMgr.Push(L, obj.UnlockActorLevel);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_UnlockActorQuality(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		OneSlotInfo obj = (OneSlotInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name UnlockActorQuality");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index UnlockActorQuality on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.UnlockActorQuality);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_UnlockFetterActorId(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		OneSlotInfo obj = (OneSlotInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name UnlockFetterActorId");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index UnlockFetterActorId on a nil value");
			}
		}
		// Reads the id on the given instance alone, so two OneSlotInfo objects never share it.
		LuaScriptMgr.Push(L, obj.UnlockFetterActorId);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_UnlockFetterActorQuality(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		OneSlotInfo obj = (OneSlotInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name UnlockFetterActorQuality");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index UnlockFetterActorQuality on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.UnlockFetterActorQuality);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_SubType(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		OneSlotInfo obj = (OneSlotInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name SubType");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index SubType on a nil value");
			}
		}
		// The new value sits in slot 3, after the receiver and the key; GetNumber returns a double
		// and the int cast drops the fraction, so 4.9 becomes 4.
		obj.SubType = (int)LuaScriptMgr.GetNumber(L, 3);
		// Zero results, since Lua expects nothing back from an assignment.
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_UnlockActorLevel(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		OneSlotInfo obj = (OneSlotInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name UnlockActorLevel");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index UnlockActorLevel on a nil value");
			}
		}
		// Same conversion as SubType: a level of 10.6 is stored as 10.
		obj.UnlockActorLevel = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_UnlockActorQuality(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		OneSlotInfo obj = (OneSlotInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name UnlockActorQuality");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index UnlockActorQuality on a nil value");
			}
		}
		obj.UnlockActorQuality = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_UnlockFetterActorId(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		OneSlotInfo obj = (OneSlotInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name UnlockFetterActorId");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index UnlockFetterActorId on a nil value");
			}
		}
		// Negative input truncates toward zero as well, so -1.5 is stored as -1.
		obj.UnlockFetterActorId = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_UnlockFetterActorQuality(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		OneSlotInfo obj = (OneSlotInfo)o;
		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name UnlockFetterActorQuality");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index UnlockFetterActorQuality on a nil value");
			}
		}
		// Last setter of the set; like the others it writes only to the receiver found in slot 1.
		obj.UnlockFetterActorQuality = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}
