/*
 * Exposes NActorItemConfigList to Lua. Register builds a table of named callbacks and hands it to
 * LuaScriptMgr.RegisterLib with no fields. Each callback reads its arguments from the Lua stack,
 * calls the matching C# member and pushes the result back. Each callback returns the number of
 * values it left on the stack.
 */
using System;
using LuaInterface;

public class NActorItemConfigListWrap
{
	public NActorItemConfigListWrap()
	{
	}

	private static Type classType = typeof(NActorItemConfigList);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetItemByIndex", new LuaCSFunction(GetItemByIndex)),
			new LuaMethod("ActorEquipConfig", new LuaCSFunction(ActorEquipConfig)),
			new LuaMethod("New", new LuaCSFunction(_CreateNActorItemConfigList)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType))
		};
		LuaField[] fields = new LuaField[0];
		LuaScriptMgr.RegisterLib(L, "NActorItemConfigList", typeof(NActorItemConfigList), regs, fields, typeof(NData<NActorItemConfig>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateNActorItemConfigList(IntPtr L)
	{
		// lua_gettop gives the argument count, and only a call with no arguments builds a list.
		// Any argument makes New report a Lua error and push nothing.
		int count = LuaDLL.lua_gettop(L);
		if (count == 0)
		{
			NActorItemConfigList obj = new NActorItemConfigList();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: NActorItemConfigList.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetItemByIndex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NActorItemConfigList obj = (NActorItemConfigList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NActorItemConfigList");
		// The index is cast to int, which drops any fraction, so 2.7 becomes 2.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		NActorItemConfig o = obj.GetItemByIndex(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ActorEquipConfig(IntPtr L)
	{
		// Slot 1 is the list itself and slots 2 to 4 are the three numbers, each truncated to int
		// and passed in order.
		LuaScriptMgr.CheckArgsCount(L, 4);
		NActorItemConfigList obj = (NActorItemConfigList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NActorItemConfigList");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		NActorItemConfig o = obj.ActorEquipConfig(arg0, arg1, arg2);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
}
