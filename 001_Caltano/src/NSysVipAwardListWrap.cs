/*
 * Exposes NSysVipAwardList to Lua with New, GetClassType and GetVipAwards, and registers
 * NData<NSysVipAward> as its base type. GetVipAwards takes a receiver and a VIP level and pushes
 * the ArrayList that the C# method returns.
 */
using System;
using System.Collections;
using LuaInterface;

public class NSysVipAwardListWrap
{
	public NSysVipAwardListWrap()
	{
	}

	private static Type classType = typeof(NSysVipAwardList);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("GetVipAwards", new LuaCSFunction(NSysVipAwardListWrap.GetVipAwards)),
			new LuaMethod("New", new LuaCSFunction(NSysVipAwardListWrap._CreateNSysVipAwardList)),
			new LuaMethod("GetClassType", new LuaCSFunction(NSysVipAwardListWrap.GetClassType))
		};
		// An empty field array registers no properties for this class.
		LuaField[] fields = new LuaField[0];
		LuaScriptMgr.RegisterLib(L, "NSysVipAwardList", typeof(NSysVipAwardList), methods, fields, typeof(NData<NSysVipAward>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateNSysVipAwardList(IntPtr L)
	{
		int num = LuaDLL.lua_gettop(L);
		int result;
		if (num == 0)
		{
			NSysVipAwardList o = new NSysVipAwardList();
			LuaScriptMgr.PushObject(L, o);
			result = 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: NSysVipAwardList.New");
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, NSysVipAwardListWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetVipAwards(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysVipAwardList nsysVipAwardList = (NSysVipAwardList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysVipAwardList");
		// GetNumber gives a double, and the cast truncates toward zero, so 2.9 becomes level 2 and
		// -0.5 becomes 0.
		int viplevel = (int)LuaScriptMgr.GetNumber(L, 2);
		ArrayList vipAwards = nsysVipAwardList.GetVipAwards(viplevel);
		LuaScriptMgr.PushObject(L, vipAwards);
		return 1;
	}
}
