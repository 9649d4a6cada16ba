/*
 * Exposes NDataCeremonyPackage to Lua scripts. Register gathers named static callbacks and one
 * property accessor pair, then hands them to LuaScriptMgr.RegisterLib under the Lua name
 * NDataCeremonyPackage. Each callback follows the Lua C function convention: it reads self at
 * stack index 1 and its arguments above it, truncates Lua numbers to int, calls the matching
 * instance member, pushes any result and returns how many values it pushed. Register must run on a
 * Lua state before scripts call these functions, and the wrapper keeps no state apart from the
 * cached Type.
 */
using System;
using LuaInterface;
using com.norbelio.common.proto.client;

public class NDataCeremonyPackageWrap
{
	/// <summary>
	/// Cached once and pushed by GetClassType, so a script can get the CLR Type object without
	/// reflection on its side.
	/// </summary>
	static Type classType = typeof(NDataCeremonyPackage);

	public static void Register(IntPtr L)
	{
		// Each Lua-visible name maps to one static callback below; "New" is routed to the
		// constructor wrapper rather than to an instance method.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("InitCeremony", InitCeremony),
			new LuaMethod("GetCeremonyAward", GetCeremonyAward),
			new LuaMethod("SetCeremonyAward", SetCeremonyAward),
			new LuaMethod("GetCeremonyState", GetCeremonyState),
			new LuaMethod("GetCeremonyStateByType", GetCeremonyStateByType),
			new LuaMethod("SetCeremonyState", SetCeremonyState),
			new LuaMethod("SetCeremonyStateByType", SetCeremonyStateByType),
			new LuaMethod("DoCeremony", DoCeremony),
			new LuaMethod("GetRewardCount", GetRewardCount),
			new LuaMethod("New", _CreateNDataCeremonyPackage),
			new LuaMethod("GetClassType", GetClassType),
		};

		// CeremonyLastTime is exposed as a field, so scripts read and assign it with plain
		// property syntax through the get_/set_ callbacks.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("CeremonyLastTime", get_CeremonyLastTime, set_CeremonyLastTime),
		};

		// NDataPackage is passed as the base type, so members registered for it should also
		// resolve on this class in Lua.
		LuaScriptMgr.RegisterLib(L, "NDataCeremonyPackage", typeof(NDataCeremonyPackage), regs, fields, typeof(NDataPackage));
	}

	/// <summary>
	/// Needed on every callback so that, under ahead-of-time compilation, native Lua code can call
	/// these static methods.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNDataCeremonyPackage(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// New takes no arguments; New(x) goes to luaL_error, which raises a Lua error instead of
		// returning, so the final return 0 is only a fallback.
		if (count == 0)
		{
			NDataCeremonyPackage obj = new NDataCeremonyPackage();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: NDataCeremonyPackage.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CeremonyLastTime(IntPtr L)
	{
		// As a field getter, this is called with the object at index 1 and the key at index 2.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NDataCeremonyPackage target = (NDataCeremonyPackage)obj;

		// A null target is reported two ways: a plain Lua table means the key is not a member,
		// while nil or any other non-object value means the script indexed nothing.
		if (target == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name CeremonyLastTime");
			else
				LuaDLL.luaL_error(L, "attempt to index CeremonyLastTime on a nil value");
		}

		LuaScriptMgr.Push(L, target.CeremonyLastTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CeremonyLastTime(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NDataCeremonyPackage target = (NDataCeremonyPackage)obj;

		if (target == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name CeremonyLastTime");
			else
				LuaDLL.luaL_error(L, "attempt to index CeremonyLastTime on a nil value");
		}

		// Assignment passes (object, key, value), so the new value is at index 3; a fractional
		// number is truncated, for example 7.8 becomes 7.
		target.CeremonyLastTime = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitCeremony(IntPtr L)
	{
		// The count includes self, so obj:InitCeremony(msg) gives exactly 2; any other count fails
		// before the object is touched.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataCeremonyPackage obj = (NDataCeremonyPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCeremonyPackage");
		// Argument 2 must be a CeremonyState object, not a Lua table.
		CeremonyState message = (CeremonyState)LuaScriptMgr.GetNetObject(L, 2, typeof(CeremonyState));
		obj.InitCeremony(message);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCeremonyAward(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataCeremonyPackage obj = (NDataCeremonyPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCeremonyPackage");
		int awardType = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.GetCeremonyAward(awardType);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCeremonyAward(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataCeremonyPackage obj = (NDataCeremonyPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCeremonyPackage");
		int dayType = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetCeremonyAward(dayType);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCeremonyState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataCeremonyPackage obj = (NDataCeremonyPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCeremonyPackage");
		int dayType = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetCeremonyState(dayType);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCeremonyStateByType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataCeremonyPackage obj = (NDataCeremonyPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCeremonyPackage");
		int type = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetCeremonyStateByType(type);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCeremonyState(IntPtr L)
	{
		// Self plus two numbers; the bool returned by the package goes back to the script as its
		// single result.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataCeremonyPackage obj = (NDataCeremonyPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCeremonyPackage");
		int cayId = (int)LuaScriptMgr.GetNumber(L, 2);
		int state = (int)LuaScriptMgr.GetNumber(L, 3);
		bool o = obj.SetCeremonyState(cayId, state);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCeremonyStateByType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataCeremonyPackage obj = (NDataCeremonyPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCeremonyPackage");
		int type = (int)LuaScriptMgr.GetNumber(L, 2);
		int state = (int)LuaScriptMgr.GetNumber(L, 3);
		bool o = obj.SetCeremonyStateByType(type, state);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoCeremony(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataCeremonyPackage obj = (NDataCeremonyPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCeremonyPackage");
		// The script passes the enum's numeric value, which is truncated and cast straight to
		// ActivityType.
		ActivityType type = (ActivityType)LuaScriptMgr.GetNumber(L, 2);
		int cayId = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.DoCeremony(type, cayId);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRewardCount(IntPtr L)
	{
		// Only self is expected, so calling GetRewardCount with any argument fails the count
		// check.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataCeremonyPackage obj = (NDataCeremonyPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCeremonyPackage");
		int o = obj.GetRewardCount();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
