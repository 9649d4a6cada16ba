/*
 * Exposes NSysVipAward to Lua through a no-argument New, GetClassType and three fields. VipRank
 * and Comments have a getter and a setter. Awards has only a getter and is pushed with PushObject.
 * Each field callback finds the award in stack slot 1 and raises a Lua error naming the field when
 * that slot holds no NSysVipAward. Setters read the assigned value from slot 3 and store it as an
 * int.
 */
using System;
using LuaInterface;

public class NSysVipAwardWrap
{
	public NSysVipAwardWrap()
	{
	}

	private static Type classType = typeof(NSysVipAward);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", new LuaCSFunction(NSysVipAwardWrap._CreateNSysVipAward)),
			new LuaMethod("GetClassType", new LuaCSFunction(NSysVipAwardWrap.GetClassType))
		};
		LuaField[] fields = new LuaField[]
		{
			new LuaField("VipRank", new LuaCSFunction(NSysVipAwardWrap.get_VipRank), new LuaCSFunction(NSysVipAwardWrap.set_VipRank)),
			new LuaField("Awards", new LuaCSFunction(NSysVipAwardWrap.get_Awards), null),
			new LuaField("Comments", new LuaCSFunction(NSysVipAwardWrap.get_Comments), new LuaCSFunction(NSysVipAwardWrap.set_Comments))
		};
		// NDataElement is registered as the base type, matching the NData<NSysVipAward> base of
		// the list wrapper.
		LuaScriptMgr.RegisterLib(L, "NSysVipAward", typeof(NSysVipAward), methods, fields, typeof(NDataElement));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateNSysVipAward(IntPtr L)
	{
		int num = LuaDLL.lua_gettop(L);
		int result;
		// Only a call with zero arguments creates an award. Any other count raises an error and
		// reports 0 results.
		if (num == 0)
		{
			NSysVipAward o = new NSysVipAward();
			LuaScriptMgr.PushObject(L, o);
			result = 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: NSysVipAward.New");
			result = 0;
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, NSysVipAwardWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_VipRank(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		NSysVipAward nsysVipAward = (NSysVipAward)luaObject;
		// A table in slot 1 gets the unknown-member message, and nil or any other value gets the
		// nil-index message.
		if (nsysVipAward == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name VipRank");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index VipRank on a nil value");
			}
		}
		LuaScriptMgr.Push(L, nsysVipAward.VipRank);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Awards(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		NSysVipAward nsysVipAward = (NSysVipAward)luaObject;
		if (nsysVipAward == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Awards");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Awards on a nil value");
			}
		}
		// Awards goes through PushObject, while VipRank and Comments use Push.
		LuaScriptMgr.PushObject(L, nsysVipAward.Awards);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Comments(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		NSysVipAward nsysVipAward = (NSysVipAward)luaObject;
		if (nsysVipAward == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Comments");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Comments on a nil value");
			}
		}
		LuaScriptMgr.Push(L, nsysVipAward.Comments);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_VipRank(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		NSysVipAward nsysVipAward = (NSysVipAward)luaObject;
		// Same missing-object check as the getters, so a failed assignment names VipRank in its
		// error.
		if (nsysVipAward == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name VipRank");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index VipRank on a nil value");
			}
		}
		// GetNumber returns a double, and the cast truncates toward zero, so award.VipRank = 4.8
		// stores 4 and -4.8 stores -4.
		nsysVipAward.VipRank = (int)LuaScriptMgr.GetNumber(L, 3);
		// No value is pushed back, so 0 results are reported.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Comments(IntPtr L)
	{
		object luaObject = LuaScriptMgr.GetLuaObject(L, 1);
		NSysVipAward nsysVipAward = (NSysVipAward)luaObject;
		if (nsysVipAward == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Comments");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Comments on a nil value");
			}
		}
		// Comments is stored as a number here, not text. The value goes through GetNumber and is
		// truncated to int in the same way as VipRank.
		nsysVipAward.Comments = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}
