/*
 * Exposes NGuildFortList to Lua. Register publishes a parameterless constructor, the type query
 * and five instance methods under the name NGuildFortList, with no fields. Each instance method
 * first checks the exact argument count, self included. It then takes the list from slot 1,
 * converts any further argument, calls the matching NGuildFortList method and pushes its result.
 * Because the list sits in slot 1, scripts call these with colon syntax, as in list:Load(path).
 */
using System;
using LuaInterface;

public class NGuildFortListWrap
{
	public NGuildFortListWrap() {}

	private static Type classType = typeof(NGuildFortList);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetFileName", GetFileName),
			new LuaMethod("GetElementTagName", GetElementTagName),
			new LuaMethod("Load", Load),
			new LuaMethod("GetInfoByFortID", GetInfoByFortID),
			new LuaMethod("GetPointNameByPointId", GetPointNameByPointId),
			new LuaMethod("New", _CreateNGuildFortList),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "NGuildFortList", typeof(NGuildFortList), regs, fields, typeof(NData<NGuildFortInfo>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNGuildFortList(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NGuildFortList obj = new NGuildFortList();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: NGuildFortList.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFileName(IntPtr L)
	{
		// The count includes the list itself, so list:GetFileName() supplies exactly the one value
		// expected.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NGuildFortList obj = (NGuildFortList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NGuildFortList");
		string str = obj.GetFileName();
		LuaScriptMgr.Push(L, str);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetElementTagName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NGuildFortList obj = (NGuildFortList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NGuildFortList");
		string str = obj.GetElementTagName();
		LuaScriptMgr.Push(L, str);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Load(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NGuildFortList obj = (NGuildFortList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NGuildFortList");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// Load gives nothing back to Lua, hence return 0.
		obj.Load(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInfoByFortID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NGuildFortList obj = (NGuildFortList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NGuildFortList");
		// The fort id arrives as a Lua number and is truncated toward zero, so 7.8 looks up fort
		// 7.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		NGuildFortInfo o = obj.GetInfoByFortID(arg0);
		// The returned NGuildFortInfo goes to Lua as an object, and scripts then read its members
		// through NGuildFortInfoWrap's accessors.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPointNameByPointId(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NGuildFortList obj = (NGuildFortList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NGuildFortList");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The point id is converted the same way as in GetInfoByFortID, and the name comes back as
		// a Lua string.
		string o = obj.GetPointNameByPointId(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
