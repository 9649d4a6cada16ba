/*
 * Exposes NDataMailPackage to Lua by registering its method callbacks and the read/write
 * sync_isNewMail property with LuaScriptMgr.RegisterLib, naming NDataPackage as the base type.
 * Each callback takes the package from stack slot 1, converts any further arguments from Lua
 * values, calls the instance method and pushes at most one result. Construction through New is
 * accepted only with no arguments.
 */
using System;
using LuaInterface;

public class NDataMailPackageWrap
{
	static Type classType = typeof(NDataMailPackage);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SetData", SetData),
			new LuaMethod("RefreshAcceptMail", RefreshAcceptMail),
			new LuaMethod("MailDataById", MailDataById),
			new LuaMethod("GetCanRewards", GetCanRewards),
			new LuaMethod("GetRewardsMailIds", GetRewardsMailIds),
			new LuaMethod("MailIds", MailIds),
			new LuaMethod("New", _CreateNDataMailPackage),
			new LuaMethod("GetClassType", GetClassType),
		};

		// sync_isNewMail is the only property bound here, and it has both a getter and a setter.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("sync_isNewMail", get_sync_isNewMail, set_sync_isNewMail),
		};

		LuaScriptMgr.RegisterLib(L, "NDataMailPackage", typeof(NDataMailPackage), regs, fields, typeof(NDataPackage));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateNDataMailPackage(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NDataMailPackage obj = new NDataMailPackage();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			return LuaDLL.luaL_error(L, "invalid arguments to method: NDataMailPackage.New");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_sync_isNewMail(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataMailPackage obj = (NDataMailPackage)o;

		// A null object in slot 1 raises a Lua error, whose wording depends on whether a table or
		// some other value was indexed.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name sync_isNewMail");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index sync_isNewMail on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.sync_isNewMail);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_sync_isNewMail(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataMailPackage obj = (NDataMailPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				return LuaDLL.luaL_error(L, "unknown member name sync_isNewMail");
			}
			else
			{
				return LuaDLL.luaL_error(L, "attempt to index sync_isNewMail on a nil value");
			}
		}

		// The new flag is read from slot 3 as a boolean, while the object itself is in slot 1.
		obj.sync_isNewMail = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataMailPackage obj = (NDataMailPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataMailPackage");
		// GetVarObject takes whatever value is in slot 2 as a plain object, so SetData receives it
		// untyped and any type checking is left to SetData.
		object o=LuaScriptMgr.GetVarObject(L, 2);
		obj.SetData(o);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RefreshAcceptMail(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataMailPackage obj = (NDataMailPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataMailPackage");
		// The Lua argument in slot 2 is converted to an int array before being passed on.
		int[] arg0 = LuaScriptMgr.GetArrayNumber<int>(L, 2);
		obj.RefreshAcceptMail(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MailDataById(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataMailPackage obj = (NDataMailPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataMailPackage");
		// The argument is cast from a Lua number with truncation, so 12.8 looks up 12.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		MailListData o = obj.MailDataById(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetCanRewards(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataMailPackage obj = (NDataMailPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataMailPackage");
		// The input must be a wrapped ArrayList object, and the method's result, another
		// ArrayList, is pushed back as one value.
		System.Collections.ArrayList arg0 = (System.Collections.ArrayList)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Collections.ArrayList));
		System.Collections.ArrayList o = obj.GetCanRewards(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetRewardsMailIds(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataMailPackage obj = (NDataMailPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataMailPackage");
		System.Collections.ArrayList o = obj.GetRewardsMailIds();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int MailIds(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataMailPackage obj = (NDataMailPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataMailPackage");
		System.Collections.ArrayList o = obj.MailIds();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
}
