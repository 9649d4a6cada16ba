/*
 * Binds OneQualitySlotInfo to Lua with a no-argument constructor, a class-type query and two
 * methods. It registers an empty field table, so scripts reach the slot data only through
 * GetSlotInfoBySequence and AddOneSlotInfo. Each method callback checks the exact stack size
 * first, then takes self from index 1 and the remaining arguments in order.
 */
using System;
using LuaInterface;

public class OneQualitySlotInfoWrap {
	public static void Register(System.IntPtr L) {
		LuaMethod[] methods = new LuaMethod[] {
			new LuaMethod("GetSlotInfoBySequence", GetSlotInfoBySequence),
			new LuaMethod("AddOneSlotInfo", AddOneSlotInfo),
			new LuaMethod("New", _CreateOneQualitySlotInfo),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[] {
		};

		LuaScriptMgr.RegisterLib(L, "OneQualitySlotInfo", typeof(OneQualitySlotInfo), methods, fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateOneQualitySlotInfo(IntPtr L) {
		int count = LuaDLL.lua_gettop(L);

		// Any argument passed to New makes the count non-zero and raises a Lua error.
		if (count == 0)
		{
			OneQualitySlotInfo obj = new OneQualitySlotInfo();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: OneQualitySlotInfo.New");
		return 0;
	}

	static System.Type classType = typeof(OneQualitySlotInfo);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType (IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSlotInfoBySequence(IntPtr L) {
		// Self plus one sequence number. The number is truncated to int, and the OneSlotInfo
		// returned by the lookup is pushed as the only result.
		LuaScriptMgr.CheckArgsCount(L, 2);
		OneQualitySlotInfo obj = (OneQualitySlotInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "OneQualitySlotInfo");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		OneSlotInfo o = obj.GetSlotInfoBySequence(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddOneSlotInfo(IntPtr L) {
		// Three stack values: self, an int key from index 2 and a OneSlotInfo from index 3.
		// Nothing is pushed back, so the callback returns 0 results.
		LuaScriptMgr.CheckArgsCount(L, 3);
		OneQualitySlotInfo obj = (OneQualitySlotInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "OneQualitySlotInfo");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		OneSlotInfo arg1 = (OneSlotInfo)LuaScriptMgr.GetNetObject(L, 3, typeof(OneSlotInfo));
		obj.AddOneSlotInfo(arg0, arg1);
		return 0;
	}
}
