/*
 * Binds NDataOperActivityPackage to Lua scripts. Register builds a table of static callbacks and
 * one field accessor pair, then hands them to LuaScriptMgr.RegisterLib under the name
 * NDataOperActivityPackage, with NDataPackage as the base type. Each callback reads its arguments
 * from the Lua stack, where slot 1 holds the object itself. It forwards the call to the C#
 * instance and pushes any result back. The int it returns is the number of values pushed. Register
 * has to run against a Lua state before scripts use these names.
 */
using UnityEngine;
using System;
using LuaInterface;
using System.Collections;
using System.Collections.Generic;

public class NDataOperActivityPackageWrap
{
	private static Type classType = typeof(NDataOperActivityPackage);

	public static void Register(IntPtr L)
	{
		// Lua-visible method names mapped to the static callbacks; "New" is the constructor
		// scripts call.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetAllOperActivityIds", GetAllOperActivityIds),
			new LuaMethod("GetOneOperActivityInfoById", GetOneOperActivityInfoById),
			new LuaMethod("OnActivityItemChanged", OnActivityItemChanged),
			new LuaMethod("New", _CreateNDataOperActivityPackage),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("allOperActivityInfo", get_allOperActivityInfo, set_allOperActivityInfo),
		};

		LuaScriptMgr.RegisterLib(L, "NDataOperActivityPackage", typeof(NDataOperActivityPackage), regs, fields, typeof(NDataPackage));
	}

	/// <summary>
	/// The attribute lets native Lua code call this static method in AOT builds. New accepts no
	/// arguments, so a call such as New(5) sees a count of 1 and raises a Lua error instead of
	/// constructing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNDataOperActivityPackage(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NDataOperActivityPackage obj = new NDataOperActivityPackage();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: NDataOperActivityPackage.New");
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
	static int get_allOperActivityInfo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataOperActivityPackage obj = (NDataOperActivityPackage)o;

		// A null here means slot 1 was not a wrapped object; a plain table gets an unknown-member
		// error, and any other value gets a nil-index error.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name allOperActivityInfo");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index allOperActivityInfo on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.allOperActivityInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_allOperActivityInfo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataOperActivityPackage obj = (NDataOperActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name allOperActivityInfo");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index allOperActivityInfo on a nil value");
			}
		}

		// A field assignment arrives as object, key, value, so the new dictionary is read from
		// slot 3.
		obj.allOperActivityInfo = (System.Collections.Generic.Dictionary<int, OperActivity>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<int, OperActivity>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAllOperActivityIds(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataOperActivityPackage obj = (NDataOperActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataOperActivityPackage");
		System.Collections.ArrayList o = obj.GetAllOperActivityIds();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOneOperActivityInfoById(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataOperActivityPackage obj = (NDataOperActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataOperActivityPackage");
		// Lua numbers arrive as double and the cast truncates toward zero, so an id of 3.7 looks
		// up activity 3.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		OperActivity o = obj.GetOneOperActivityInfoById(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnActivityItemChanged(IntPtr L)
	{
		// Two slots are required: the object, and a List<int> of changed items read as a .NET
		// object.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataOperActivityPackage obj = (NDataOperActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataOperActivityPackage");
		System.Collections.Generic.List<int> arg0 = (System.Collections.Generic.List<int>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Collections.Generic.List<int>));
		obj.OnActivityItemChanged(arg0);
		return 0;
	}
}
