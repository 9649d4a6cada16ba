/*
 * Exposes NSysMonthVipLottoList to Lua scripts, where each static callback reads its arguments off
 * the Lua stack, calls the matching instance method and pushes any result back. Register must run
 * against a Lua state before scripts can use the "NSysMonthVipLottoList" table. It builds the
 * method table and links the library to NData<NSysMonthVipLotto> as its base type. Every instance
 * callback takes the object itself from stack slot 1, so Lua calls use colon syntax.
 */
using System;
using LuaInterface;

public class NSysMonthVipLottoListWrap
{
	public NSysMonthVipLottoListWrap() {}

	/// <summary>
	/// Cached once when the class loads, so GetClassType pushes the same Type object on every call.
	/// </summary>
	private static Type classType = typeof(NSysMonthVipLottoList);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetVipLottoAwardsByDate", GetVipLottoAwardsByDate),
			new LuaMethod("GetFileName", GetFileName),
			new LuaMethod("GetElementTagName", GetElementTagName),
			new LuaMethod("Load", Load),
			new LuaMethod("New", _CreateNSysMonthVipLottoList),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// The field array is empty, so Lua reaches this type only through the methods above and
		// whatever the NData<NSysMonthVipLotto> base brings.
		LuaScriptMgr.RegisterLib(L, "NSysMonthVipLottoList", typeof(NSysMonthVipLottoList), regs, fields, typeof(NData<NSysMonthVipLotto>));
	}


	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNSysMonthVipLottoList(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// New accepts no arguments. Any count above zero raises a Lua error instead of building an
		// object.
		if (count == 0)
		{
			NSysMonthVipLottoList obj = new NSysMonthVipLottoList();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: NSysMonthVipLottoList.New");
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetVipLottoAwardsByDate(IntPtr L)
	{
		// The count of 4 includes the object in slot 1, so Lua passes three numbers, and each
		// (int) cast drops any fractional part.
		LuaScriptMgr.CheckArgsCount(L, 4);
		NSysMonthVipLottoList obj = (NSysMonthVipLottoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysMonthVipLottoList");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		System.Collections.ArrayList o = obj.GetVipLottoAwardsByDate(arg0,arg1,arg2);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFileName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NSysMonthVipLottoList obj = (NSysMonthVipLottoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysMonthVipLottoList");
		string o = obj.GetFileName();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetElementTagName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NSysMonthVipLottoList obj = (NSysMonthVipLottoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysMonthVipLottoList");
		string o = obj.GetElementTagName();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Load(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysMonthVipLottoList obj = (NSysMonthVipLottoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysMonthVipLottoList");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.Load(arg0);
		// Load pushes nothing, so returning 0 tells Lua the call has no results.
		return 0;
	}
}
