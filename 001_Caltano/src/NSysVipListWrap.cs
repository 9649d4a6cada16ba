/*
 * Exposes NSysVipList to Lua with NData<NSysVip> as base type and no fields. Its callbacks check
 * the exact stack size, take the instance from slot 1 and a string or number from slot 2 where one
 * is expected, call the matching method and push what it returns. Load pushes nothing and returns
 * 0.
 */
using System;
using System.Collections;
using LuaInterface;

public class NSysVipListWrap
{
	public NSysVipListWrap()
	{
	}

	private static Type classType = typeof(NSysVipList);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetElementTagName", GetElementTagName),
			new LuaMethod("Load", Load),
			new LuaMethod("Vip", Vip),
			new LuaMethod("GetVipAwards", GetVipAwards),
			new LuaMethod("New", _CreateNSysVipList),
			new LuaMethod("GetClassType", GetClassType),
		};
		
		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "NSysVipList", typeof(NSysVipList), regs, fields, typeof(NData<NSysVip>));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateNSysVipList(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NSysVipList obj = new NSysVipList();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		
		LuaDLL.luaL_error(L, "invalid arguments to method: NSysVipList.New");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetElementTagName(IntPtr L)
	{
		// One value expected, the instance itself, so this must be called with a colon and no
		// arguments.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NSysVipList obj = (NSysVipList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysVipList");
		string o = obj.GetElementTagName();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Load(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysVipList obj = (NSysVipList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysVipList");
		// GetLuaString converts slot 2 to a C# string, which Load receives.
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.Load(arg0);
		// Load returns nothing, so no value is pushed and 0 tells Lua there are no results.
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Vip(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysVipList obj = (NSysVipList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysVipList");
		// Truncated to Int32, so 5.0 and 5.9 both look up 5.
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		NSysVip o = obj.Vip(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetVipAwards(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysVipList obj = (NSysVipList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysVipList");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		// The ArrayList is pushed with PushObject, unlike the array property in NSysVipWrap, which
		// uses PushArray.
		ArrayList o = obj.GetVipAwards(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
}
