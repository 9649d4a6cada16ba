/*
 * Exposes NSysAutoJunglingList to Lua scripts. Register builds a table of seven named callbacks
 * and an empty field list, then hands both to LuaScriptMgr.RegisterLib. Each callback follows the
 * Lua C-function convention: it reads its arguments from the stack of L, calls the matching
 * instance method, and returns how many results it pushed. Instance callbacks expect the list
 * object in stack slot 1, which is where a Lua colon call puts it.
 */
using System;
using System.Collections;
using LuaInterface;

public class NSysAutoJunglingListWrap
{
	public NSysAutoJunglingListWrap()
	{
	}

	/// <summary>
	/// Cached type that GetClassType pushes back to scripts.
	/// </summary>
	private static Type classType = typeof(NSysAutoJunglingList);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod("GetAutoJunglingListByID", GetAutoJunglingListByID),
			new LuaMethod("GetAutoJungling", GetAutoJungling),
			new LuaMethod("GetAutoJunglingItem0", GetAutoJunglingItem0),
			new LuaMethod("GetIDCount", GetIDCount),
			new LuaMethod("GetIDList", GetIDList),
			new LuaMethod("New", _CreateNSysAutoJunglingList),
			new LuaMethod("GetClassType", GetClassType)
		};

		// Empty, so scripts reach the list only through the methods above and no properties are
		// exposed.
		LuaField[] fields = new LuaField[0];

		LuaScriptMgr.RegisterLib(L, "NSysAutoJunglingList", typeof(NSysAutoJunglingList), regs, fields, typeof(NData<NSysAutoJungling>));
	}

	/// <summary>
	/// Succeeds only with no arguments. NSysAutoJunglingList.New() creates and pushes one new list.
	/// NSysAutoJunglingList:New() passes the table as an argument, so it raises the error instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNSysAutoJunglingList(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NSysAutoJunglingList obj = new NSysAutoJunglingList();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: NSysAutoJunglingList.New");
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// The expected count of 2 includes the list itself, so a script calls
	/// list:GetAutoJunglingListByID(id). A fractional id such as 4.8 is truncated to 4 before the
	/// lookup.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAutoJunglingListByID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysAutoJunglingList obj = (NSysAutoJunglingList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysAutoJunglingList");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Collections.ArrayList o = obj.GetAutoJunglingListByID(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Takes the list plus two numbers, truncates each to int, and passes them to GetAutoJungling
	/// in the same order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAutoJungling(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NSysAutoJunglingList obj = (NSysAutoJunglingList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysAutoJunglingList");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		NSysAutoJungling o = obj.GetAutoJungling(arg0, arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAutoJunglingItem0(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysAutoJunglingList obj = (NSysAutoJunglingList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysAutoJunglingList");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		NSysAutoJungling o = obj.GetAutoJunglingItem0(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// The list itself is the only argument, so the expected count is 1. The int result goes out
	/// through Push, while the ArrayList results elsewhere use PushObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetIDCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NSysAutoJunglingList obj = (NSysAutoJunglingList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysAutoJunglingList");
		int o = obj.GetIDCount();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetIDList(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NSysAutoJunglingList obj = (NSysAutoJunglingList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysAutoJunglingList");
		System.Collections.ArrayList o = obj.GetIDList();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
}
