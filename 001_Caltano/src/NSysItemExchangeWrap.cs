/*
 * Exposes NSysItemExchange to Lua scripts. Register installs a constructor, a type query, Compare
 * and three getters under the name NSysItemExchange, passing NDataElement as the parent type. Each
 * callback reads its arguments from the Lua stack at L, with the target object at index 1, and
 * calls the matching member. It then pushes one result and returns the number of values it pushed.
 * Register must run on a state before scripts can reach any of these entries.
 */
using System;
using LuaInterface;

public class NSysItemExchangeWrap
{
	private static System.Type classType = typeof(NSysItemExchange);

	public static void Register(System.IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
				new LuaMethod("Compare", Compare),
				new LuaMethod("New", _CreateNSysItemExchange),
				new LuaMethod("GetClassType", GetClassType),
		};

		// Each field gives a getter and null in the setter slot, so scripts get no setter for
		// these properties.
		LuaField[] fields = new LuaField[]
		{
				new LuaField("Type", get_Type, null),
				new LuaField("ItemCostArrayList", get_ItemCostArrayList, null),
				new LuaField("ItemGetArrayList", get_ItemGetArrayList, null),
		};

		LuaScriptMgr.RegisterLib(L, "NSysItemExchange", typeof(NSysItemExchange), regs, fields, typeof(NDataElement));
	}

	//重载构造函数
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateNSysItemExchange(System.IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// New accepts no arguments; any value on the stack makes it report an error instead of
		// building an object.
		if (count == 0)
		{
			NSysItemExchange obj = new NSysItemExchange();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: NSysItemExchange.New");
		}

		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysItemExchange obj = (NSysItemExchange)o;

		// A null object means index 1 did not hold a wrapped NSysItemExchange; a Lua table gets
		// the unknown-member message, any other value gets the nil-index message.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Type on a nil value");
			}
		}

		// The enum is cast to int so Lua receives a plain number.
		LuaScriptMgr.Push(L, (int)obj.Type);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ItemCostArrayList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysItemExchange obj = (NSysItemExchange)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ItemCostArrayList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ItemCostArrayList on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.ItemCostArrayList);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ItemGetArrayList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysItemExchange obj = (NSysItemExchange)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ItemGetArrayList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ItemGetArrayList on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.ItemGetArrayList);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Compare(IntPtr L)
	{
		// Three stack slots are required: the object itself and the two values passed to its
		// Compare.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NSysItemExchange obj = (NSysItemExchange)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysItemExchange");
		System.Object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		System.Object arg1 = LuaScriptMgr.GetVarObject(L, 3);
		int o = obj.Compare(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
