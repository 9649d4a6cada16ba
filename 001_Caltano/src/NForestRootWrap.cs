/*
 * Gives Lua the static NForestRoot.Broadcast, plus New, GetClassType and a Unity-style __eq. It is
 * registered under MonoBehaviour with an empty field table. Broadcast takes no self argument and
 * picks its C# overload from the number of arguments on the stack.
 */
using System;
using LuaInterface;
using UnityEngine;

public class NForestRootWrap
{
	public NForestRootWrap()
	{

	}
	static Type classType = typeof(NForestRoot);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Broadcast", Broadcast),
			new LuaMethod("New", _CreateNForestRoot),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};
		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "NForestRoot", typeof(NForestRoot), regs, fields, typeof(MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNForestRoot(IntPtr L)
	{
		LuaDLL.luaL_error(L, "NForestRoot class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Broadcast(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// With one argument, Broadcast is called with just the string. With two, the second value
		// is read with GetVarObject rather than a typed getter and passed as an object. Any other
		// count reports a Lua error.
		if (count == 1)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
            NForestRoot.Broadcast(arg0);
			return 0;
		}
		else if (count == 2)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			object arg1 = LuaScriptMgr.GetVarObject(L, 2);
            NForestRoot.Broadcast(arg0, arg1);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: NForestRoot.Broadcast");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Unity's == makes a destroyed object equal to null, and values that aren't a
		// UnityEngine.Object both become null and compare equal.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
