/*
 * Exposes NSysBecomeConfigList to Lua scripts. Register builds one table of callable methods and
 * one of fields, then passes both to LuaScriptMgr.RegisterLib under the name NSysBecomeConfigList,
 * with NData<NSysBecomeConfig> as the base type. Each callback reads its arguments from the Lua
 * stack of state L, forwards the call to the wrapped instance and pushes any result. It returns
 * the number of values it left for Lua. Load takes self plus a string, and the other instance
 * methods take only self.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class NSysBecomeConfigListWrap
{
	public NSysBecomeConfigListWrap()
	{
	}

	/// <summary>
	/// Cached Type that GetClassType hands back to Lua; typeof runs once, when the class is first
	/// used.
	/// </summary>
	private static Type classType = typeof(NSysBecomeConfigList);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetFileName", GetFileName),
			new LuaMethod("GetElementTagName", GetElementTagName),
			new LuaMethod("Load", Load),
			new LuaMethod("GetTodayBecomeData", GetTodayBecomeData),
			new LuaMethod("GetTomorrowBecomeData", GetTomorrowBecomeData),
			new LuaMethod("InitDatas", InitDatas),
			new LuaMethod("New", _CreateNSysBecomeConfigList),
			new LuaMethod("GetClassType", GetClassType),
		};

		// YMId has a getter and a setter, while the null setter makes YMBecomeId readable but not
		// assignable from scripts.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("YMId", get_YMId, set_YMId),
			new LuaField("YMBecomeId", get_YMBecomeId, null),
		};

		LuaScriptMgr.RegisterLib(L, "NSysBecomeConfigList", typeof(NSysBecomeConfigList), regs, fields, typeof(NData<NSysBecomeConfig>));
	}

	/// <summary>
	/// Serves Lua's New. Only a call with no arguments builds and pushes an instance and returns 1;
	/// any other count is reported through luaL_error. The attribute lets native Lua code call this
	/// static method under ahead-of-time compilation.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNSysBecomeConfigList(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// lua_gettop counts every passed value, so New(nil) gives count 1 and is rejected.
		if (count == 0)
		{
			NSysBecomeConfigList obj = new NSysBecomeConfigList();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: NSysBecomeConfigList.New");
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Slot 1 holds the object being indexed. A null result is reported as an unknown member when
	/// slot 1 is a plain Lua table, and as indexing nil otherwise.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_YMId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysBecomeConfigList obj = (NSysBecomeConfigList)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name YMId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index YMId on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.YMId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_YMBecomeId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysBecomeConfigList obj = (NSysBecomeConfigList)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name YMBecomeId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index YMBecomeId on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.YMBecomeId);
		return 1;
	}

	/// <summary>
	/// Lua's assignment passes object, key and value, so the new value is read from slot 3. The int
	/// cast drops the fraction toward zero, so 4.7 stores 4 and -4.7 stores -4.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_YMId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysBecomeConfigList obj = (NSysBecomeConfigList)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name YMId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index YMId on a nil value");
			}
		}

		obj.YMId = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFileName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NSysBecomeConfigList obj = (NSysBecomeConfigList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysBecomeConfigList");
		string o = obj.GetFileName();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetElementTagName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NSysBecomeConfigList obj = (NSysBecomeConfigList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysBecomeConfigList");
		string o = obj.GetElementTagName();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// CheckArgsCount demands exactly two stack values, self and the string. Nothing is pushed, so
	/// Lua gets no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Load(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysBecomeConfigList obj = (NSysBecomeConfigList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysBecomeConfigList");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.Load(arg0);
		return 0;
	}

	/// <summary>
	/// The returned List is pushed with PushObject, so Lua receives it as a wrapped C# object, not
	/// a Lua table.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTodayBecomeData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NSysBecomeConfigList obj = (NSysBecomeConfigList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysBecomeConfigList");
		List<NSysBecomeConfig> o = obj.GetTodayBecomeData();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTomorrowBecomeData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NSysBecomeConfigList obj = (NSysBecomeConfigList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysBecomeConfigList");
		List<NSysBecomeConfig> o = obj.GetTomorrowBecomeData();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Takes only self and returns 0, because nothing is pushed back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitDatas(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NSysBecomeConfigList obj = (NSysBecomeConfigList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysBecomeConfigList");
		obj.InitDatas();
		return 0;
	}
}
