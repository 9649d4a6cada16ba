/*
 * Exposes the PlayerHeadIcon component to Lua scripts. Register builds a table of static callbacks
 * and passes it to LuaScriptMgr.RegisterLib under the name "PlayerHeadIcon", with MonoBehaviour as
 * the base type. Each callback reads its arguments from the Lua stack by position, calls the
 * matching instance method, and returns the number of values it pushed back.
 */
using LuaInterface;

public class PlayerHeadIconWrap
{
	public PlayerHeadIconWrap()
	{}
	private static System.Type classType = typeof(PlayerHeadIcon);

	public static void Register(System.IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SetPlayerHeadIcon", SetPlayerHeadIcon),
			new LuaMethod("SetGuildIcon", SetGuildIcon),
			new LuaMethod("New", _CreatePlayerHeadIcon),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "PlayerHeadIcon", typeof(PlayerHeadIcon), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreatePlayerHeadIcon(System.IntPtr L)
	{
		// Lua cannot create instances, so calling New raises a Lua error instead of returning an
		// object.
		LuaDLL.luaL_error(L, "PlayerHeadIcon class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetPlayerHeadIcon(System.IntPtr L)
	{
		// This takes self plus four arguments: stack slot 1 holds the component and slots 2 to 5
		// hold the values.
		LuaScriptMgr.CheckArgsCount(L, 5);
		PlayerHeadIcon obj = (PlayerHeadIcon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlayerHeadIcon");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		// Lua numbers are doubles, and the cast truncates toward zero, so 3.7 becomes 3.
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
		obj.SetPlayerHeadIcon(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetGuildIcon(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		PlayerHeadIcon obj = (PlayerHeadIcon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "PlayerHeadIcon");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		obj.SetGuildIcon(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// A value that is not a Unity object becomes null through as, so two such values compare
		// equal.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Unity's == operator also treats a destroyed object as equal to null.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
