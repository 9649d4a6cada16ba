/*
 * Exposes NSysItemInfoList to Lua by registering its constructor, a type query and six lookup
 * methods under the name NSysItemInfoList, with NData<NSysItemInfo> passed as the parent type and
 * no fields. Each method callback checks the argument count, takes the list from stack index 1,
 * converts any second argument from a Lua number, calls the matching list method and pushes its
 * single result. Numbers and strings go out through Push, while item objects and array lists go
 * out through PushObject.
 */
using System;
using LuaInterface;

public class NSysItemInfoListWrap
{
	private static System.Type classType = typeof(NSysItemInfoList);

	public static void Register(System.IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
				new LuaMethod("GetFileName", GetFileName),
				new LuaMethod("GetElementTagName", GetElementTagName),
				new LuaMethod("GetItemByIndex", GetItemByIndex),
				new LuaMethod("GetWeaponItemsByType", GetWeaponItemsByType),
				new LuaMethod("GetActorStoneItemID", GetActorStoneItemID),
				new LuaMethod("GetChipIdByItemId", GetChipIdByItemId),
				new LuaMethod("New", _CreateNSysItemInfoList),
				new LuaMethod("GetClassType", GetClassType),
		};

		// The empty array leaves the list with no properties of its own to read from Lua.
		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "NSysItemInfoList", typeof(NSysItemInfoList), regs, fields, typeof(NData<NSysItemInfo>));
	}

	//重载构造函数
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateNSysItemInfoList(System.IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Only a bare call with nothing on the stack builds a list; any argument is reported as
		// invalid.
		if (count == 0)
		{
			NSysItemInfoList obj = new NSysItemInfoList();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: NSysItemInfoList.New");
		}

		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetFileName(IntPtr L)
	{
		// One slot is required, because the list itself is the only argument.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NSysItemInfoList obj = (NSysItemInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysItemInfoList");
		string o = obj.GetFileName();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetElementTagName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NSysItemInfoList obj = (NSysItemInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysItemInfoList");
		string o = obj.GetElementTagName();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetItemByIndex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysItemInfoList obj = (NSysItemInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysItemInfoList");
		// The Lua number is cast to int, which truncates toward zero, so an index of 2.7 becomes
		// 2.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		NSysItemInfo o = obj.GetItemByIndex(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetWeaponItemsByType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysItemInfoList obj = (NSysItemInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysItemInfoList");
		// The number is cast straight to WeaponType, so it must match the enum's underlying value;
		// no lookup by name is done.
		WeaponType arg0 = (WeaponType)LuaScriptMgr.GetNumber(L, 2);
		System.Collections.ArrayList o = obj.GetWeaponItemsByType(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetActorStoneItemID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysItemInfoList obj = (NSysItemInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysItemInfoList");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetActorStoneItemID(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetChipIdByItemId(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysItemInfoList obj = (NSysItemInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysItemInfoList");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetChipIdByItemId(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
