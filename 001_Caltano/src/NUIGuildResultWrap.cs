/// <summary>
/// Makes NUIGuildResult usable from Lua: Register exposes SetVisible, GetClassType, an
/// error-raising "New" and an "__eq" metamethod under the Lua name "NUIGuildResult", with
/// NLuaViewBase as the base type and no fields.
/// </summary>
public class NUIGuildResultWrap {
	private static System.Type classType = typeof(NUIGuildResult);

	public static void Register(System.IntPtr L) {
		LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod("SetVisible", new LuaInterface.LuaCSFunction(SetVisible)),
			new LuaMethod("New", new LuaInterface.LuaCSFunction(_CreateNUIGuildResult)),
			new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType)),
			new LuaMethod("__eq", new LuaInterface.LuaCSFunction(Lua_Eq)),
		};

		// A zero-length array, so no NUIGuildResult field is readable or writable through this
		// wrapper.
		LuaField[] fields = new LuaField[0];

		LuaScriptMgr.RegisterLib(L, "NUIGuildResult", typeof(NUIGuildResult), regs, fields, typeof(NLuaViewBase));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateNUIGuildResult(System.IntPtr L) {
		LuaInterface.LuaDLL.luaL_error(L, "NUIGuildResult class does not have a constructor function");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L) {
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetVisible(System.IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		NUIGuildResult obj = (NUIGuildResult)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIGuildResult");
		// The flag comes from index 2, after the instance at index 1, and is forwarded unchanged;
		// nothing is returned to Lua.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetVisible(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		// As in the other wrappers, values that are not UnityEngine.Object become null, and
		// Unity's == treats a destroyed object as null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
