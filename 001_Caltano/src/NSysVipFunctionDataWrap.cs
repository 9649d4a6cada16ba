/*
 * Exposes NSysVipFunctionData to Lua as a type that Lua code can use but cannot create through
 * New. Five query methods each check the argument count, which is the receiver plus one or two
 * integers. They read those integers from slots 2 and 3 by truncating Lua numbers, call the C#
 * method of the same name and push its single result. MaxVipLevel is the only field, registered
 * with a getter and a setter. The base type is registered as object.
 */
using System;
using LuaInterface;

public class NSysVipFunctionDataWrap
{
	public NSysVipFunctionDataWrap()
	{
	}

	private static Type classType = typeof(NSysVipFunctionData);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("IsOpenOneTypeWhenVipLevel", new LuaCSFunction(NSysVipFunctionDataWrap.IsOpenOneTypeWhenVipLevel)),
			new LuaMethod("GetOneTypeCountWhenVipLevel", new LuaCSFunction(NSysVipFunctionDataWrap.GetOneTypeCountWhenVipLevel)),
			new LuaMethod("GetOpenVipLevelForOneType", new LuaCSFunction(NSysVipFunctionDataWrap.GetOpenVipLevelForOneType)),
			new LuaMethod("GetOpenVipLvelForOneTypeAndCount", new LuaCSFunction(NSysVipFunctionDataWrap.GetOpenVipLvelForOneTypeAndCount)),
			new LuaMethod("GetMoreCountNeedVipLevel", new LuaCSFunction(NSysVipFunctionDataWrap.GetMoreCountNeedVipLevel)),
			new LuaMethod("New", new LuaCSFunction(NSysVipFunctionDataWrap._CreateNSysVipFunctionData)),
			new LuaMethod("GetClassType", new LuaCSFunction(NSysVipFunctionDataWrap.GetClassType))
		};
		LuaField[] fields = new LuaField[]
		{
			new LuaField("MaxVipLevel", new LuaCSFunction(NSysVipFunctionDataWrap.get_MaxVipLevel), new LuaCSFunction(NSysVipFunctionDataWrap.set_MaxVipLevel))
		};
		// object is registered as the base type, unlike the NData and NDataElement bases in the
		// other wrappers.
		LuaScriptMgr.RegisterLib(L, "NSysVipFunctionData", typeof(NSysVipFunctionData), methods, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateNSysVipFunctionData(IntPtr L)
	{
		// Raises an error on every call, whatever arguments are passed, and pushes nothing.
		LuaDLL.luaL_error(L, "NSysVipFunctionData class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, NSysVipFunctionDataWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_MaxVipLevel(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		NSysVipFunctionData nsysVipFunctionData = (NSysVipFunctionData)luaObject;
		// A table in slot 1 gets the unknown-member message, and any other value gets the
		// nil-index message.
		if (nsysVipFunctionData == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MaxVipLevel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MaxVipLevel on a nil value");
			}
		}
		LuaScriptMgr.Push(L, nsysVipFunctionData.MaxVipLevel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_MaxVipLevel(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		NSysVipFunctionData nsysVipFunctionData = (NSysVipFunctionData)luaObject;
		if (nsysVipFunctionData == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MaxVipLevel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MaxVipLevel on a nil value");
			}
		}
		// The assigned value in slot 3 is truncated to int, so 10.9 stores 10.
		nsysVipFunctionData.MaxVipLevel = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsOpenOneTypeWhenVipLevel(IntPtr L)
	{
		// Three arguments are required: the receiver, the function ID in slot 2 and the VIP level
		// in slot 3. data:IsOpenOneTypeWhenVipLevel(5, 3) passes the count check, and a call
		// without the level does not.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NSysVipFunctionData nsysVipFunctionData = (NSysVipFunctionData)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysVipFunctionData");
		int funID = (int)LuaScriptMgr.GetNumber(L, 2);
		int viplevel = (int)LuaScriptMgr.GetNumber(L, 3);
		bool flag = nsysVipFunctionData.IsOpenOneTypeWhenVipLevel(funID, viplevel);
		// The bool result is pushed as one value.
		LuaScriptMgr.Push(L, flag);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetOneTypeCountWhenVipLevel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NSysVipFunctionData nsysVipFunctionData = (NSysVipFunctionData)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysVipFunctionData");
		int functionID = (int)LuaScriptMgr.GetNumber(L, 2);
		int viplevel = (int)LuaScriptMgr.GetNumber(L, 3);
		int oneTypeCountWhenVipLevel = nsysVipFunctionData.GetOneTypeCountWhenVipLevel(functionID, viplevel);
		LuaScriptMgr.Push(L, oneTypeCountWhenVipLevel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetOpenVipLevelForOneType(IntPtr L)
	{
		// Only two arguments here: the receiver and the function ID.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysVipFunctionData nsysVipFunctionData = (NSysVipFunctionData)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysVipFunctionData");
		int functionID = (int)LuaScriptMgr.GetNumber(L, 2);
		int openVipLevelForOneType = nsysVipFunctionData.GetOpenVipLevelForOneType(functionID);
		LuaScriptMgr.Push(L, openVipLevelForOneType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetOpenVipLvelForOneTypeAndCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NSysVipFunctionData nsysVipFunctionData = (NSysVipFunctionData)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysVipFunctionData");
		int functionID = (int)LuaScriptMgr.GetNumber(L, 2);
		// Slot 3 is a count, not a VIP level as in the first two methods, and a Lua value of 2.5
		// becomes 2.
		int count = (int)LuaScriptMgr.GetNumber(L, 3);
		int openVipLvelForOneTypeAndCount = nsysVipFunctionData.GetOpenVipLvelForOneTypeAndCount(functionID, count);
		LuaScriptMgr.Push(L, openVipLvelForOneTypeAndCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMoreCountNeedVipLevel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NSysVipFunctionData nsysVipFunctionData = (NSysVipFunctionData)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysVipFunctionData");
		int functionID = (int)LuaScriptMgr.GetNumber(L, 2);
		// Slot 3 is read as a remaining count, with the same truncation to int as the other
		// integer arguments.
		int restCount = (int)LuaScriptMgr.GetNumber(L, 3);
		int moreCountNeedVipLevel = nsysVipFunctionData.GetMoreCountNeedVipLevel(functionID, restCount);
		LuaScriptMgr.Push(L, moreCountNeedVipLevel);
		return 1;
	}
}
