/*
 * Lets Lua create and query NFunctionInfoList, registered with NData<NFunctionInfo> as its parent
 * type. New is the only entry that needs no object. Every query takes the list at index 1 and one
 * number at index 2, converts that number, calls the list and pushes one result. Integer and bool
 * results go through Push, while NFunctionInfo and List<int> results go through PushObject.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class NFunctionInfoListWrap
{
	public NFunctionInfoListWrap()
	{

	}
	static Type classType = typeof(NFunctionInfoList);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("FunctionLevelById", FunctionLevelById),
			new LuaMethod("FunctionInfoById", FunctionInfoById),
			new LuaMethod("OpenIdsByRank", OpenIdsByRank),
			new LuaMethod("OpenIdsByLevel", OpenIdsByLevel),
			new LuaMethod("IsOpenByFunctionType", IsOpenByFunctionType),
			new LuaMethod("New", _CreateNFunctionInfoList),
			new LuaMethod("GetClassType", GetClassType),
		};
		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "NFunctionInfoList", typeof(NFunctionInfoList), regs, fields, typeof(NData<NFunctionInfo>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNFunctionInfoList(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Only a call with no arguments builds a list; any argument makes New report a Lua error.
		if (count == 0)
		{
			NFunctionInfoList obj = new NFunctionInfoList();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: NFunctionInfoList.New");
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
	static int FunctionLevelById(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NFunctionInfoList obj = (NFunctionInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NFunctionInfoList");
		// The double from Lua is truncated toward zero, so an id of 4.9 is looked up as 4.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.FunctionLevelById(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FunctionInfoById(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NFunctionInfoList obj = (NFunctionInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NFunctionInfoList");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		NFunctionInfo o = obj.FunctionInfoById(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenIdsByRank(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NFunctionInfoList obj = (NFunctionInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NFunctionInfoList");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The List<int> is pushed with PushObject as a C# object, so scripts work with it through
		// its C# members.
		List<int> o = obj.OpenIdsByRank(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenIdsByLevel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NFunctionInfoList obj = (NFunctionInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NFunctionInfoList");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		List<int> o = obj.OpenIdsByLevel(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsOpenByFunctionType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NFunctionInfoList obj = (NFunctionInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NFunctionInfoList");
		// The number is truncated and cast to EFunctionType as its underlying value. For example,
		// 2 becomes (EFunctionType)2 whether or not a member has that value.
		EFunctionType arg0 = (EFunctionType)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.IsOpenByFunctionType(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
