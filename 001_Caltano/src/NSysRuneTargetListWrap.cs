/*
 * Exposes NSysRuneTargetList to Lua. Register builds a table of method callbacks and one
 * read/write field, then hands both to LuaScriptMgr.RegisterLib under the name NSysRuneTargetList.
 * Each callback reads its arguments from the Lua stack, calls the matching instance member, pushes
 * any result and returns how many values it pushed. Instance calls take the object from stack slot
 * 1, so Lua must use colon syntax or pass the object first.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class NSysRuneTargetListWrap
{
	public NSysRuneTargetListWrap()
	{
	}
	private static Type classType = typeof(NSysRuneTargetList);

	public static void Register(IntPtr L)
	{
		LuaMethod[] reg = new LuaMethod[]
		{
			new LuaMethod("GetOneHeroRuneTarget", GetOneHeroRuneTarget),
			new LuaMethod("GetOneRuneTarget", GetOneRuneTarget),
			new LuaMethod("New", _CreateNSysRuneTargetList),
			new LuaMethod("GetClassType", GetClassType),
		};
		LuaField[] fields = new LuaField[]
		{
			new LuaField("TargetForAllHero", get_TargetForAllHero, set_TargetForAllHero),
		};

		// The final argument, typeof(object), is passed as the base type for the registered
		// library.
		LuaScriptMgr.RegisterLib(L, "NSysRuneTargetList", typeof(NSysRuneTargetList), reg, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNSysRuneTargetList(IntPtr L)
	{
		// Only a call with no arguments builds an object, so NSysRuneTargetList.New(1) falls
		// through to the Lua error below.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NSysRuneTargetList obj = new NSysRuneTargetList();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: NSysRuneTargetList.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TargetForAllHero(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysRuneTargetList obj = (NSysRuneTargetList)o;
		// A null here means slot 1 did not hold a wrapped NSysRuneTargetList. A table is reported
		// as an unknown member name, and any other value as indexing nil.
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TargetForAllHero");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TargetForAllHero on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.TargetForAllHero);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TargetForAllHero(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysRuneTargetList obj = (NSysRuneTargetList)o;
		// The setter applies the same slot 1 check as the getter, so a bad target gets the same
		// two messages.
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TargetForAllHero");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TargetForAllHero on a nil value");
			}
		}

		// Slot 3 holds the assigned value, following the object and the member name. It is
		// converted to the dictionary type before being stored.
		obj.TargetForAllHero = (Dictionary<int, OneHeroRuneTarget>)LuaScriptMgr.GetNetObject(L, 3, typeof(Dictionary<int, OneHeroRuneTarget>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOneHeroRuneTarget(IntPtr L)
	{
		// The call needs exactly two slots, the object and the hero key, and the count is checked
		// before anything is read.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysRuneTargetList obj = (NSysRuneTargetList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysRuneTargetList");
		// Lua numbers arrive as doubles and are cast to int, which truncates toward zero, so 3.9
		// becomes 3.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		OneHeroRuneTarget o = obj.GetOneHeroRuneTarget(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOneRuneTarget(IntPtr L)
	{
		// The call needs four slots: the object plus three integer arguments, each truncated the
		// same way as in GetOneHeroRuneTarget.
		LuaScriptMgr.CheckArgsCount(L, 4);
		NSysRuneTargetList obj = (NSysRuneTargetList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysRuneTargetList");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		OneRuneTarget o = obj.GetOneRuneTarget(arg0, arg1, arg2);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
}
