/*
 * Exposes NSysWishingWellList to Lua with object as base type, three lookup methods and one
 * read-write field, Data, a Dictionary<int, CurrencyExchangeInfo>. The lookups take one or two
 * integers after the instance and push a CurrencyExchangeInfo, a CurrencyOnceExchangeInfo or an
 * Int32. Data has both a getter and a setter, so Lua can read it and also replace the whole
 * dictionary.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class NSysWishingWellListWrap
{
	public NSysWishingWellListWrap()
	{
	}

	private static Type classType = typeof(NSysWishingWellList);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetCurrencyExchangeInfo", GetCurrencyExchangeInfo),
			new LuaMethod("GetCurrencyOnceExchangeInfo", GetCurrencyOnceExchangeInfo),
			new LuaMethod("GetCostDiamondCount", GetCostDiamondCount),
			new LuaMethod("New", _CreateNSysWishingWellList),
			new LuaMethod("GetClassType", GetClassType),
		};
		
		LuaField[] fields = new LuaField[]
		{
			new LuaField("Data", get_Data, set_Data),
		};

		LuaScriptMgr.RegisterLib(L, "NSysWishingWellList", typeof(NSysWishingWellList), regs, fields, typeof(object));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateNSysWishingWellList(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NSysWishingWellList obj = new NSysWishingWellList();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		
		LuaDLL.luaL_error(L, "invalid arguments to method: NSysWishingWellList.New");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Data(IntPtr L)
	{
		// Same null check as the getters in the other wrappers: a table at slot 1 yields the
		// unknown-member message, and any other value yields the nil-index one.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysWishingWellList obj = (NSysWishingWellList)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Data");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Data on a nil value");
			}
		}
		
        // The dictionary is pushed whole with PushObject.
        LuaScriptMgr.PushObject(L, obj.Data);
        return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Data(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysWishingWellList obj = (NSysWishingWellList)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Data");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Data on a nil value");
			}
		}
		
		// For the setter, the new value sits at slot 3, after the object at 1 and the field key at
		// 2; GetNetObject reads it as Dictionary<int, CurrencyExchangeInfo>, and the cast relies
		// on that type.
		obj.Data = (Dictionary<int, CurrencyExchangeInfo>)LuaScriptMgr.GetNetObject(L, 3, typeof(Dictionary<int, CurrencyExchangeInfo>));
		// A setter pushes no values, so it returns 0.
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetCurrencyExchangeInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysWishingWellList obj = (NSysWishingWellList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysWishingWellList");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		CurrencyExchangeInfo o = obj.GetCurrencyExchangeInfo(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetCurrencyOnceExchangeInfo(IntPtr L)
	{
		// Three values: the instance plus two integers, each truncated toward zero when cast from
		// the Lua number.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NSysWishingWellList obj = (NSysWishingWellList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysWishingWellList");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		CurrencyOnceExchangeInfo o = obj.GetCurrencyOnceExchangeInfo(arg0,arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetCostDiamondCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NSysWishingWellList obj = (NSysWishingWellList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysWishingWellList");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		// The int from GetCostDiamondCount goes back through the Int32 Push overload, so Lua
		// receives a number.
		System.Int32 o = obj.GetCostDiamondCount(arg0,arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
