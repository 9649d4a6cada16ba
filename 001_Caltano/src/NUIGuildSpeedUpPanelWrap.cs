/// <summary>
/// Exposes NUIGuildSpeedUpPanel to Lua under the name "NUIGuildSpeedUpPanel", with NLuaViewBase as
/// the base type. Besides GetClassType and "__eq", its only Lua-visible member is the itemGrid
/// field, while "New" just raises an error. Reading or assigning itemGrid goes through get_itemGrid
/// and set_itemGrid, which resolve the panel from stack index 1.
/// </summary>
public class NUIGuildSpeedUpPanelWrap {
	private static System.Type classType = typeof(NUIGuildSpeedUpPanel);

	public static void Register(System.IntPtr L) {
		LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod("New", new LuaInterface.LuaCSFunction(_CreateNUIGuildSpeedUpPanel)),
			new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType)),
			new LuaMethod("__eq", new LuaInterface.LuaCSFunction(Lua_Eq)),
		};

		// itemGrid is the only field listed, with both a getter and a setter, so Lua can replace
		// the GameObject as well as read it.
		LuaField[] fields = new LuaField[]{
			new LuaField("itemGrid", new LuaInterface.LuaCSFunction(get_itemGrid), new LuaInterface.LuaCSFunction(set_itemGrid)),
		};

		LuaScriptMgr.RegisterLib(L, "NUIGuildSpeedUpPanel", typeof(NUIGuildSpeedUpPanel), regs, fields, typeof(NLuaViewBase));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateNUIGuildSpeedUpPanel(System.IntPtr L) {
		LuaInterface.LuaDLL.luaL_error(L, "NUIGuildSpeedUpPanel class does not have a constructor function");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L) {
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_itemGrid(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NUIGuildSpeedUpPanel obj = (NUIGuildSpeedUpPanel)o;

		// Null means index 1 was not a panel: a Lua table is reported as having no member
		// itemGrid, any other value as an attempt to index nil.
		if (obj == null) {
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name itemGrid");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index itemGrid on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.itemGrid);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_itemGrid(System.IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NUIGuildSpeedUpPanel obj = (NUIGuildSpeedUpPanel)o;

		if (obj == null) {
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE) {
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name itemGrid");
			} else {
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index itemGrid on a nil value");
			}
		}

		// The assigned value sits at index 3, after the object and the key, and is converted with
		// GameObject as the expected type.
		obj.itemGrid = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Both sides went through as casts to UnityEngine.Object, so Unity's overloaded == decides
		// the result pushed back to Lua.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
