/*
 * Exposes NSysVip to Lua as a class with a zero-argument New and six read-only fields, with
 * NDataElement as base type. Each getter fetches the object at stack slot 1, raises a Lua error
 * when none is found, then pushes one property and returns 1. The getters differ in how they push:
 * VipAward goes through PushArray, CanShowVipAward through PushObject, and the rest through the
 * Push overload chosen by the property's type.
 */
using System;
using LuaInterface;

public class NSysVipWrap
{
	public NSysVipWrap()
	{
	}

	private static Type classType = typeof(NSysVip);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateNSysVip),
			new LuaMethod("GetClassType", GetClassType),
		};
		
		// Each LuaField pairs a getter with a null setter, so assigning these names from Lua has
		// no C# setter to call.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("VipLevel", get_VipLevel, null),
			new LuaField("RMB", get_RMB, null),
			new LuaField("Buy_OriginalRmb", get_Buy_OriginalRmb, null),
			new LuaField("Buy_SoldRmb", get_Buy_SoldRmb, null),
			new LuaField("VipAward", get_VipAward, null),
			new LuaField("CanShowVipAward", get_CanShowVipAward, null),
		};

		LuaScriptMgr.RegisterLib(L, "NSysVip", typeof(NSysVip), regs, fields, typeof(NDataElement));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateNSysVip(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Any argument, including self from a colon call, makes count nonzero and leads to the
		// error below.
		if (count == 0)
		{
			NSysVip obj = new NSysVip();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		
		LuaDLL.luaL_error(L, "invalid arguments to method: NSysVip.New");
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_VipLevel(IntPtr L)
	{
		// Slot 1 is the indexed value; a null object falls into the branch below, which picks its
		// message from the Lua type at that slot.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysVip obj = (NSysVip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			// A table there means a Lua table was indexed by a name it lacks; anything else, nil
			// included, is reported as indexing nil.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name VipLevel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index VipLevel on a nil value");
			}
		}
		
        // Reached only with a non-null object, since luaL_error raises a Lua error.
        LuaScriptMgr.Push(L, obj.VipLevel);
        return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_RMB(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysVip obj = (NSysVip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name RMB");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index RMB on a nil value");
			}
		}
		
        LuaScriptMgr.Push(L, obj.RMB);
        return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Buy_OriginalRmb(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysVip obj = (NSysVip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Buy_OriginalRmb");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Buy_OriginalRmb on a nil value");
			}
		}
		
        LuaScriptMgr.Push(L, obj.Buy_OriginalRmb);
        return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Buy_SoldRmb(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysVip obj = (NSysVip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Buy_SoldRmb");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Buy_SoldRmb on a nil value");
			}
		}
		
        LuaScriptMgr.Push(L, obj.Buy_SoldRmb);
        return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_VipAward(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysVip obj = (NSysVip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name VipAward");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index VipAward on a nil value");
			}
		}
		
        // PushArray is used because VipAward is an array; the other getters push through Push or
        // PushObject.
        LuaScriptMgr.PushArray(L, obj.VipAward);
        return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CanShowVipAward(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysVip obj = (NSysVip)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CanShowVipAward");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CanShowVipAward on a nil value");
			}
		}
		
        // CanShowVipAward goes through PushObject, the general object push, instead of a typed
        // Push overload.
        LuaScriptMgr.PushObject(L, obj.CanShowVipAward);
        return 1;
	}
}
