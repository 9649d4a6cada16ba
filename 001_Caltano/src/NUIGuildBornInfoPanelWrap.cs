/*
 * Exposes NUIGuildBornInfoPanel to Lua with just the constructor slot, GetClassType and equality,
 * and registers NLuaViewBase as its base type.
 */
using System;
using LuaInterface;

public class NUIGuildBornInfoPanelWrap
{
	public NUIGuildBornInfoPanelWrap()
	{}

	static Type classType = typeof(NUIGuildBornInfoPanel);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateNUIGuildBornInfoPanel),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// The field table is empty, so this wrapper declares no field accessors of its own.
		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "NUIGuildBornInfoPanel", typeof(NUIGuildBornInfoPanel), regs, fields, typeof(NLuaViewBase));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNUIGuildBornInfoPanel(IntPtr L)
	{
		// Raises a Lua error, so instances only come from the C# side.
		LuaDLL.luaL_error(L, "NUIGuildBornInfoPanel class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
