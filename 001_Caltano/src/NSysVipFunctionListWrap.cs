/*
 * Exposes NSysVipFunctionList to Lua under that name. Register hands RegisterLib the method table,
 * an empty field table and NData<NSysVipFunction> as base type. Each callback reads its arguments
 * off the Lua stack, forwards them to the C# object and pushes the result. A colon call puts the
 * instance at stack slot 1 with its arguments after it, and each callback returns how many values
 * it pushed.
 */
using System;
using LuaInterface;

public class NSysVipFunctionListWrap
{
	public NSysVipFunctionListWrap()
	{
	}

	private static Type classType = typeof(NSysVipFunctionList);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("VipFunction", VipFunction),
			new LuaMethod("VipFunctionUnLock", VipFunctionUnLock),
			new LuaMethod("IsOpenByVipType", IsOpenByVipType),
			new LuaMethod("New", _CreateNSysVipFunctionList),
			new LuaMethod("GetClassType", GetClassType),
		};
		
		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "NSysVipFunctionList", typeof(NSysVipFunctionList), regs, fields, typeof(NData<NSysVipFunction>));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateNSysVipFunctionList(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// New is meant to be called with a dot and no arguments; called with a colon, self makes
		// the count 1 and the call ends in the error below.
		if (count == 0)
		{
			NSysVipFunctionList obj = new NSysVipFunctionList();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		
		// luaL_error raises a Lua error, so Lua does not use the return value after it.
		LuaDLL.luaL_error(L, "invalid arguments to method: NSysVipFunctionList.New");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int VipFunction(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NSysVipFunctionList obj = (NSysVipFunctionList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysVipFunctionList");
		// The Lua number is cast to Int32, which truncates toward zero, so 3.7 becomes 3.
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		NSysVipFunction o = obj.VipFunction(arg0,arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int VipFunctionUnLock(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// The overload is picked by stack size including self: two values call the one-argument
		// form, which returns an int, and three call the two-argument form, which returns a bool;
		// any other count reaches the error below.
		if (count == 2)
		{
			NSysVipFunctionList obj = (NSysVipFunctionList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysVipFunctionList");
			System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
			System.Int32 o = obj.VipFunctionUnLock(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			NSysVipFunctionList obj = (NSysVipFunctionList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysVipFunctionList");
			System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
			bool o = obj.VipFunctionUnLock(arg0,arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		
		LuaDLL.luaL_error(L, "invalid arguments to method: NSysVipFunctionList.VipFunctionUnLock");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int IsOpenByVipType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysVipFunctionList obj = (NSysVipFunctionList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysVipFunctionList");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.IsOpenByVipType(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
