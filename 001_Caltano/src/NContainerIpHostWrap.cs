/*
 * Registers NContainerIpHost with Lua under that name, with NViewContainerBase as the base type.
 * It exposes only the construction guard, GetClassType, an equality check and an Instance field
 * that has a getter and no setter.
 */
using LuaInterface;

public class NContainerIpHostWrap
{
	public static void Register(System.IntPtr L)
	{
		LuaMethod[] reg = new LuaMethod[]
		{
			new LuaMethod("New", _CreateNContainerIpHost),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("Instance", get_Instance, null),
		};

		LuaScriptMgr.RegisterLib(L, "NContainerIpHost", typeof(NContainerIpHost), reg, fields, typeof(NViewContainerBase));
	}

	/// <summary>
	/// New always raises a Lua error, so the object has to be reached through Instance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNContainerIpHost(System.IntPtr L)
	{
		LuaDLL.luaL_error(L, "NContainerIpHost class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	static System.Type classType = typeof(NContainerIpHost);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, NContainerIpHost.Instance);
		return 1;
	}

	/// <summary>
	/// Works like the equality binding for NContainerGuildFight: values that are not Unity objects
	/// become null before Unity's == compares them.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
