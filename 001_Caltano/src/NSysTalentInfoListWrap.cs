/*
 * Exposes NSysTalentInfoList to Lua. Register gives RegisterLib a table of callable methods and a
 * table of fields. Each entry is backed by a static callback that reads its arguments off the Lua
 * stack L, calls the matching C# member, pushes any result and returns how many values it pushed.
 * Field callbacks look for the target object in stack slot 1 and raise a Lua error naming the
 * field when that slot holds none. FileName has both a getter and a setter, while the two
 * info-list fields are registered with a null setter.
 */
using System;
using LuaInterface;

public class NSysTalentInfoListWrap
{
	public NSysTalentInfoListWrap()
	{
	}

	/// <summary>
	/// Type object cached once, so GetClassType pushes it without looking it up on each call.
	/// </summary>
	private static Type classType = typeof(NSysTalentInfoList);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("GetFileName", new LuaCSFunction(NSysTalentInfoListWrap.GetFileName)),
			new LuaMethod("GetElementTagName", new LuaCSFunction(NSysTalentInfoListWrap.GetElementTagName)),
			new LuaMethod("Load", new LuaCSFunction(NSysTalentInfoListWrap.Load)),
			new LuaMethod("New", new LuaCSFunction(NSysTalentInfoListWrap._CreateNSysTalentInfoList)),
			new LuaMethod("GetClassType", new LuaCSFunction(NSysTalentInfoListWrap.GetClassType))
		};
		LuaField[] fields = new LuaField[]
		{
			new LuaField("FileName", new LuaCSFunction(NSysTalentInfoListWrap.get_FileName), new LuaCSFunction(NSysTalentInfoListWrap.set_FileName)),
			new LuaField("AttackSysTalentInfoList", new LuaCSFunction(NSysTalentInfoListWrap.get_AttackSysTalentInfoList), null),
			new LuaField("DefenceSysTalentInfoList", new LuaCSFunction(NSysTalentInfoListWrap.get_DefenceSysTalentInfoList), null)
		};
		// The last argument registers NData<NSysTalentInfo> as the base type of this class.
		LuaScriptMgr.RegisterLib(L, "NSysTalentInfoList", typeof(NSysTalentInfoList), methods, fields, typeof(NData<NSysTalentInfo>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateNSysTalentInfoList(IntPtr L)
	{
		// lua_gettop gives the number of arguments passed to New. Only a call with none is
		// accepted, so New(x) raises an error instead of ignoring x.
		int num = LuaDLL.lua_gettop(L);
		int result;
		if (num == 0)
		{
			NSysTalentInfoList o = new NSysTalentInfoList();
			LuaScriptMgr.PushObject(L, o);
			result = 1;
		}
		else
		{
			// luaL_error raises a Lua error. The 0 below is the result count this branch reports.
			LuaDLL.luaL_error(L, "invalid arguments to method: NSysTalentInfoList.New");
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, NSysTalentInfoListWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FileName(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		NSysTalentInfoList nsysTalentInfoList = (NSysTalentInfoList)luaObject;
		// A null here means slot 1 held no NSysTalentInfoList. A table gets the unknown-member
		// message, and anything else, such as nil or a number, gets the nil-index message.
		if (nsysTalentInfoList == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name FileName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index FileName on a nil value");
			}
		}
		LuaScriptMgr.Push(L, nsysTalentInfoList.FileName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_AttackSysTalentInfoList(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		NSysTalentInfoList nsysTalentInfoList = (NSysTalentInfoList)luaObject;
		// Same missing-object check as the FileName getter, with this field's name in both
		// messages.
		if (nsysTalentInfoList == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AttackSysTalentInfoList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AttackSysTalentInfoList on a nil value");
			}
		}
		LuaScriptMgr.PushObject(L, nsysTalentInfoList.AttackSysTalentInfoList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_DefenceSysTalentInfoList(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		NSysTalentInfoList nsysTalentInfoList = (NSysTalentInfoList)luaObject;
		if (nsysTalentInfoList == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name DefenceSysTalentInfoList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index DefenceSysTalentInfoList on a nil value");
			}
		}
		LuaScriptMgr.PushObject(L, nsysTalentInfoList.DefenceSysTalentInfoList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_FileName(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		NSysTalentInfoList nsysTalentInfoList = (NSysTalentInfoList)luaObject;
		if (nsysTalentInfoList == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name FileName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index FileName on a nil value");
			}
		}
		// The new value is read from slot 3, with the object in slot 1. Returning 0 tells Lua that
		// nothing was pushed.
		nsysTalentInfoList.FileName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetFileName(IntPtr L)
	{
		// The count includes the receiver, so list:GetFileName() passes exactly 1 argument and any
		// extra argument is rejected.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NSysTalentInfoList nsysTalentInfoList = (NSysTalentInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysTalentInfoList");
		string fileName = nsysTalentInfoList.GetFileName();
		LuaScriptMgr.Push(L, fileName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetElementTagName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetNetObjectSelf takes the receiver from slot 1, with the class name passed for its
		// checks.
		NSysTalentInfoList nsysTalentInfoList = (NSysTalentInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysTalentInfoList");
		string elementTagName = nsysTalentInfoList.GetElementTagName();
		LuaScriptMgr.Push(L, elementTagName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Load(IntPtr L)
	{
		// Two arguments are required: the receiver in slot 1 and the file name in slot 2, as in
		// list:Load(name).
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysTalentInfoList nsysTalentInfoList = (NSysTalentInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysTalentInfoList");
		string fileName = LuaScriptMgr.GetLuaString(L, 2);
		nsysTalentInfoList.Load(fileName);
		// Returns 0 because Load gives Lua no result.
		return 0;
	}
}
