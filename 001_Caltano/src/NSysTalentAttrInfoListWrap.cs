/*
 * Exposes NSysTalentAttrInfoList to Lua: a zero-argument constructor, the FileName field with a
 * getter and setter, and wrappers for lookup by type, the file and element tag names, and Load. It
 * is registered with NData<NSysTalentAttrInfo> as its base type. Method wrappers take the object
 * from slot 1 and check the exact argument count first. Field accessors instead look up slot 1
 * themselves and raise a descriptive Lua error when it is not a wrapped object.
 */
using System;
using System.Collections;
using LuaInterface;

public class NSysTalentAttrInfoListWrap
{
	public NSysTalentAttrInfoListWrap()
	{
	}
	private static Type classType = typeof(NSysTalentAttrInfoList);

	public static void Register(IntPtr L)
	{
		LuaMethod[] reg = new LuaMethod[]
		{
			new LuaMethod("GetSysTalentAttrInfoByType", GetSysTalentAttrInfoByType),
			new LuaMethod("GetFileName", GetFileName),
			new LuaMethod("GetElementTagName", GetElementTagName),
			new LuaMethod("Load", Load),
			new LuaMethod("New", _CreateNSysTalentAttrInfoList),
			new LuaMethod("GetClassType", GetClassType),
		};
		LuaField[] fields = new LuaField[]
		{
			new LuaField("FileName", get_FileName, set_FileName),
		};

		LuaScriptMgr.RegisterLib(L, "NSysTalentAttrInfoList", typeof(NSysTalentAttrInfoList), reg, fields, typeof(NData<NSysTalentAttrInfo>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNSysTalentAttrInfoList(IntPtr L)
	{
		// Only an empty argument list builds an instance; any other count raises the error below.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NSysTalentAttrInfoList obj = new NSysTalentAttrInfoList();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: NSysTalentAttrInfoList.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FileName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysTalentAttrInfoList obj = (NSysTalentAttrInfoList)o;
		// A table in slot 1 is reported as an unknown member name, and any other non-object as
		// indexing nil.
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name FileName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index FileName on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.FileName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_FileName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysTalentAttrInfoList obj = (NSysTalentAttrInfoList)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name FileName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index FileName on a nil value");
			}
		}

		// Slot 3 carries the assigned string, while slot 2 holds the member name.
		obj.FileName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSysTalentAttrInfoByType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysTalentAttrInfoList obj = (NSysTalentAttrInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysTalentAttrInfoList");
		// The type key is read as a Lua string from slot 2, and the resulting ArrayList is pushed
		// as a single object.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		ArrayList o = obj.GetSysTalentAttrInfoByType(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFileName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NSysTalentAttrInfoList obj = (NSysTalentAttrInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysTalentAttrInfoList");
		// This calls the GetFileName method, while the FileName field accessors above read and
		// write the member directly.
		string o = obj.GetFileName();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetElementTagName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NSysTalentAttrInfoList obj = (NSysTalentAttrInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysTalentAttrInfoList");
		string o = obj.GetElementTagName();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Load(IntPtr L)
	{
		// Two slots are expected: the object and the string passed to Load.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysTalentAttrInfoList obj = (NSysTalentAttrInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysTalentAttrInfoList");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.Load(arg0);
		// Load returns nothing, so the wrapper pushes no values and reports zero results.
		return 0;
	}
}
