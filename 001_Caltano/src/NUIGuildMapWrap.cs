/// <summary>
/// Makes NUIGuildMap instances usable from Lua scripts: Register builds a table of method callbacks
/// and a table of field accessors and hands both to LuaScriptMgr.RegisterLib under the Lua name
/// "NUIGuildMap", with MonoBehaviour as the base type. Each method callback takes the instance from
/// Lua stack index 1, converts any further arguments from the stack, forwards the call to the
/// instance and returns how many values it pushed back. Field getters and setters find the instance
/// the same way and read or write the matching public field; setters take the new value from index
/// 3. "New" only raises a Lua error, so Lua cannot construct the component itself.
/// </summary>
public class NUIGuildMapWrap {
	/// <summary>
	/// Pushed to Lua by GetClassType; being static, every call hands back the same Type object.
	/// </summary>
	private static System.Type classType = typeof(NUIGuildMap);

	public static void Register(System.IntPtr L) {
		// Lua scripts must call these exact names, including the spellings OnQuitButotnClicked and
		// AttatchToBus; "__eq" is the Lua equality metamethod, so == between two wrapped objects
		// is routed to Lua_Eq.
		LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod("Awake", new LuaInterface.LuaCSFunction(Awake)),
			new LuaMethod("GetFortRootScript", new LuaInterface.LuaCSFunction(GetFortRootScript)),
			new LuaMethod("SetBusTimeLeft", new LuaInterface.LuaCSFunction(SetBusTimeLeft)),
			new LuaMethod("SetFortMarchTimeLeft", new LuaInterface.LuaCSFunction(SetFortMarchTimeLeft)),
			new LuaMethod("OnQuitButotnClicked", new LuaInterface.LuaCSFunction(OnQuitButotnClicked)),
			new LuaMethod("OnPositionArrowClicked", new LuaInterface.LuaCSFunction(OnPositionArrowClicked)),
			new LuaMethod("PopButtonCenterToPosition", new LuaInterface.LuaCSFunction(PopButtonCenterToPosition)),
			new LuaMethod("ArrowDetect", new LuaInterface.LuaCSFunction(ArrowDetect)),
			new LuaMethod("AttatchToBus", new LuaInterface.LuaCSFunction(AttatchToBus)),
			new LuaMethod("OnSpeedUpButtonClicked", new LuaInterface.LuaCSFunction(OnSpeedUpButtonClicked)),
			new LuaMethod("New", new LuaInterface.LuaCSFunction(_CreateNUIGuildMap)),
			new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType)),
			new LuaMethod("__eq", new LuaInterface.LuaCSFunction(Lua_Eq)),
		};

		// Each field is paired with a getter and a setter, so Lua can both read and assign
		// quitMenu, positionArrow, popButtonPanel and the two NUIGuildTimeLeftLabel fields.
		LuaField[] fields = new LuaField[]{
			new LuaField("quitMenu", new LuaInterface.LuaCSFunction(get_quitMenu), new LuaInterface.LuaCSFunction(set_quitMenu)),
			new LuaField("positionArrow", new LuaInterface.LuaCSFunction(get_positionArrow), new LuaInterface.LuaCSFunction(set_positionArrow)),
			new LuaField("popButtonPanel", new LuaInterface.LuaCSFunction(get_popButtonPanel), new LuaInterface.LuaCSFunction(set_popButtonPanel)),
			new LuaField("busTimeLeftScript", new LuaInterface.LuaCSFunction(get_busTimeLeftScript), new LuaInterface.LuaCSFunction(set_busTimeLeftScript)),
			new LuaField("speedUpTimeLeftScript", new LuaInterface.LuaCSFunction(get_speedUpTimeLeftScript), new LuaInterface.LuaCSFunction(set_speedUpTimeLeftScript)),
		};

		// MonoBehaviour is passed as the base type here, whereas the other two wrappers pass
		// NLuaViewBase.
		LuaScriptMgr.RegisterLib(L, "NUIGuildMap", typeof(NUIGuildMap), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateNUIGuildMap(System.IntPtr L) {
		// luaL_error raises a Lua error with this message instead of returning normally; the 0 (no
		// values pushed) only satisfies the callback signature.
		LuaInterface.LuaDLL.luaL_error(L, "NUIGuildMap class does not have a constructor function");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L) {
		// Returns 1 because exactly one value, the cached Type, is left on the Lua stack for the
		// caller.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_quitMenu(System.IntPtr L) {
		// Index 1 holds the object being indexed; if it maps to a C# object of some other type,
		// the explicit cast throws rather than yielding null.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NUIGuildMap obj = (NUIGuildMap)o;

		// A null result means index 1 did not resolve to a NUIGuildMap; the message then tells a
		// plain Lua table, reported as lacking the member, apart from any other value, reported as
		// indexing nil.
		if (obj == null) {
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name quitMenu");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index quitMenu on a nil value");
			}
		}

		// Pushes the current reference, which may itself be null, and returns 1 so Lua receives
		// exactly that one value.
		LuaScriptMgr.Push(L, obj.quitMenu);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_positionArrow(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NUIGuildMap obj = (NUIGuildMap)o;

		if (obj == null) {
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name positionArrow");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index positionArrow on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.positionArrow);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_popButtonPanel(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NUIGuildMap obj = (NUIGuildMap)o;

		if (obj == null) {
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name popButtonPanel");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index popButtonPanel on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.popButtonPanel);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_busTimeLeftScript(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NUIGuildMap obj = (NUIGuildMap)o;

		if (obj == null) {
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name busTimeLeftScript");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index busTimeLeftScript on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.busTimeLeftScript);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_speedUpTimeLeftScript(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NUIGuildMap obj = (NUIGuildMap)o;

		if (obj == null) {
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name speedUpTimeLeftScript");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index speedUpTimeLeftScript on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.speedUpTimeLeftScript);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_quitMenu(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NUIGuildMap obj = (NUIGuildMap)o;

		if (obj == null) {
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name quitMenu");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index quitMenu on a nil value");
			}
		}

		// In a Lua assignment the stack holds object, key and new value, so the value is read from
		// index 3, converted with NUIGuildFightQuitMenu as the expected type and cast to it; 0 is
		// returned because an assignment yields nothing.
		obj.quitMenu = (NUIGuildFightQuitMenu)LuaScriptMgr.GetUnityObject(L, 3, typeof(NUIGuildFightQuitMenu));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_positionArrow(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NUIGuildMap obj = (NUIGuildMap)o;

		if (obj == null) {
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name positionArrow");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index positionArrow on a nil value");
			}
		}

		// Same steps as set_quitMenu, with GameObject as the expected type for the value at index
		// 3.
		obj.positionArrow = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_popButtonPanel(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NUIGuildMap obj = (NUIGuildMap)o;

		if (obj == null) {
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name popButtonPanel");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index popButtonPanel on a nil value");
			}
		}

		obj.popButtonPanel = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_busTimeLeftScript(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NUIGuildMap obj = (NUIGuildMap)o;

		if (obj == null) {
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name busTimeLeftScript");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index busTimeLeftScript on a nil value");
			}
		}

		// busTimeLeftScript and speedUpTimeLeftScript share the NUIGuildTimeLeftLabel type, so
		// either setter accepts the same kind of component.
		obj.busTimeLeftScript = (NUIGuildTimeLeftLabel)LuaScriptMgr.GetUnityObject(L, 3, typeof(NUIGuildTimeLeftLabel));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_speedUpTimeLeftScript(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NUIGuildMap obj = (NUIGuildMap)o;

		if (obj == null) {
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name speedUpTimeLeftScript");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index speedUpTimeLeftScript on a nil value");
			}
		}

		obj.speedUpTimeLeftScript = (NUIGuildTimeLeftLabel)LuaScriptMgr.GetUnityObject(L, 3, typeof(NUIGuildTimeLeftLabel));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Awake(System.IntPtr L) {
		// The count includes the instance itself, so 1 means no further arguments; the callbacks
		// below follow the same rule, e.g. SetBusTimeLeft expects 2 and AttatchToBus 3.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Unlike the field accessors, method callbacks fetch the instance through
		// GetUnityObjectSelf, passing the Lua type name "NUIGuildMap".
		NUIGuildMap obj = (NUIGuildMap)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIGuildMap");
		obj.Awake();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetFortRootScript(System.IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		NUIGuildMap obj = (NUIGuildMap)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIGuildMap");
		NUIFortRoot o = obj.GetFortRootScript();
		// The NUIFortRoot result goes through the UnityEngine.Object overload of Push, and 1 is
		// returned for that single value.
		LuaScriptMgr.Push(L, (UnityEngine.Object)o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetBusTimeLeft(System.IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		NUIGuildMap obj = (NUIGuildMap)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIGuildMap");
		// The cast to long drops any fractional part of the Lua number, e.g. 90.7 becomes 90.
		long arg0 = (long)LuaScriptMgr.GetNumber(L, 2);
		obj.SetBusTimeLeft(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetFortMarchTimeLeft(System.IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		NUIGuildMap obj = (NUIGuildMap)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIGuildMap");
		// Cast to int here, matching SetFortMarchTimeLeft's parameter, so a Lua value of 12.9
		// arrives as 12.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetFortMarchTimeLeft(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnQuitButotnClicked(System.IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		NUIGuildMap obj = (NUIGuildMap)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIGuildMap");
		obj.OnQuitButotnClicked();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnPositionArrowClicked(System.IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		NUIGuildMap obj = (NUIGuildMap)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIGuildMap");
		obj.OnPositionArrowClicked();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int PopButtonCenterToPosition(System.IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		NUIGuildMap obj = (NUIGuildMap)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIGuildMap");
		// The Lua value at index 2 is converted to a UnityEngine.Vector3, a struct, so the
		// instance receives its own copy.
		UnityEngine.Vector3 arg0 = LuaScriptMgr.GetVector3(L, 2);
		obj.PopButtonCenterToPosition(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ArrowDetect(System.IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		NUIGuildMap obj = (NUIGuildMap)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIGuildMap");
		obj.ArrowDetect();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int AttatchToBus(System.IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 3);
		NUIGuildMap obj = (NUIGuildMap)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIGuildMap");
		// Argument order follows the stack: index 2 becomes the first int and index 3 the second,
		// each losing any fractional part in the cast.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.AttatchToBus(arg0, arg1);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int OnSpeedUpButtonClicked(System.IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		NUIGuildMap obj = (NUIGuildMap)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIGuildMap");
		obj.OnSpeedUpButtonClicked();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as casts turn any value that is not a UnityEngine.Object into null, so comparing two
		// such values gives true.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This == is UnityEngine.Object's overloaded operator, under which a destroyed object
		// compares equal to null.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
