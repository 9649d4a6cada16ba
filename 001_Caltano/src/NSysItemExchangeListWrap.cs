/*
 * Exposes NSysItemExchangeList to Lua in the same way: Register binds the library name to static
 * callbacks. Each callback reads self and its arguments off the Lua stack, calls the matching
 * instance method and pushes any result. Load takes a string and pushes nothing, so its Lua call
 * yields no values. The two lookups take an exchange type as a plain Lua number.
 */
using System;
using System.Collections;
using LuaInterface;

public class NSysItemExchangeListWrap
{
	private static Type classType = typeof(NSysItemExchangeList);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Load", Load),
			new LuaMethod("GetConfigsByType", GetConfigsByType),
			new LuaMethod("GetExchangeItemIdByType", GetExchangeItemIdByType),
			new LuaMethod("New", _CreateNSysItemExchangeList),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// NData<NSysItemExchange> is passed as the base type of this library.
		LuaScriptMgr.RegisterLib(L, "NSysItemExchangeList", typeof(NSysItemExchangeList), regs, fields, typeof(NData<NSysItemExchange>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNSysItemExchangeList(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Only a New call with no arguments builds an instance; any argument raises a Lua error.
		if (count == 0)
		{
			NSysItemExchangeList obj = new NSysItemExchangeList();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: NSysItemExchangeList.New");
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
	static int Load(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysItemExchangeList obj = (NSysItemExchangeList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysItemExchangeList");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.Load(arg0);
		// Returning 0 tells Lua that Load produced no results.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetConfigsByType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysItemExchangeList obj = (NSysItemExchangeList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysItemExchangeList");
		// The number is cast to int, so 2.5 becomes 2, and then cast to ItemExchangeType whether
		// or not that value names a member of the enum.
		ItemExchangeType arg0 = (ItemExchangeType)(int)LuaScriptMgr.GetNumber(L, 2);
		ArrayList o = obj.GetConfigsByType(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetExchangeItemIdByType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysItemExchangeList obj = (NSysItemExchangeList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysItemExchangeList");
		ItemExchangeType arg0 = (ItemExchangeType)(int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetExchangeItemIdByType(arg0);
		// The same conversion feeds this lookup, and the int id comes back to Lua as a number.
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
