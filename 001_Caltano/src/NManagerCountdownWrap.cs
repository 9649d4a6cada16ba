/*
 * Registers the NManagerCountdown MonoBehaviour with Lua under the name "NManagerCountdown", using
 * the same wrapper pattern: each callback validates the argument count, reads values from the Lua
 * stack, calls the matching C# member and returns how many results it pushed. Initialize is static
 * and takes no arguments. The other methods take the countdown object as their first stack
 * argument.
 */
using System;
using LuaInterface;

public class NManagerCountdownWrap
{
	static Type classType = typeof(NManagerCountdown);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Initialize", Initialize),
			new LuaMethod("RemoveAllCountdownEvent", RemoveAllCountdownEvent),
			new LuaMethod("AddLuaCountdownEventByRemainTime", AddLuaCountdownEventByRemainTime),
			new LuaMethod("AddLuaCountdownEventByEndTime", AddLuaCountdownEventByEndTime),
			new LuaMethod("RemoveCountdownEvent", RemoveCountdownEvent),
			new LuaMethod("IsExistCountdownEventByName", IsExistCountdownEventByName),
			new LuaMethod("New", _CreateNManagerCountdown),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// The empty array means no properties or fields are readable from Lua; everything is
		// reached through methods.
		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "NManagerCountdown", typeof(NManagerCountdown), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNManagerCountdown(IntPtr L)
	{
		LuaDLL.luaL_error(L, "NManagerCountdown class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Initialize(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		NManagerCountdown.Initialize();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveAllCountdownEvent(IntPtr L)
	{
		// Lua passes only the self object here, so the argument count is 1.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerCountdown obj = (NManagerCountdown)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerCountdown");
		obj.RemoveAllCountdownEvent();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddLuaCountdownEventByRemainTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		NManagerCountdown obj = (NManagerCountdown)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerCountdown");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// Fractional times are truncated toward zero by the int cast, for example 59.7 becomes 59.
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		// GetVarObject accepts any Lua value for the fourth argument, so its type is left for
		// AddLuaCountdownEventByRemainTime to interpret.
		object arg2 = LuaScriptMgr.GetVarObject(L, 4);
		// The bool result is handed back to Lua as the single return value.
		bool o = obj.AddLuaCountdownEventByRemainTime(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddLuaCountdownEventByEndTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		NManagerCountdown obj = (NManagerCountdown)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerCountdown");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// Same stack layout as the remain-time variant (name, int time, arbitrary value); only the
		// C# method that receives them differs.
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		object arg2 = LuaScriptMgr.GetVarObject(L, 4);
		bool o = obj.AddLuaCountdownEventByEndTime(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveCountdownEvent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerCountdown obj = (NManagerCountdown)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerCountdown");
		// The event to remove is identified by its string name, the same key the add methods take
		// in slot 2.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.RemoveCountdownEvent(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsExistCountdownEventByName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerCountdown obj = (NManagerCountdown)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerCountdown");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		bool o = obj.IsExistCountdownEventByName(arg0);
		LuaScriptMgr.Push(L, o);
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
