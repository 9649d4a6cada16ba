/*
 * Exposes NSysVipFunction to Lua as a class with a zero-argument New and six read-only fields,
 * passing NDataElement as base type. Register pairs each field name with a getter and a null
 * setter, so Lua can read these fields but not assign them. Every getter follows one pattern:
 * fetch the object at stack slot 1, raise a Lua error if it is null, otherwise push the property
 * value and return 1.
 */
using System;
using LuaInterface;

public class NSysVipFunctionWrap
{
	public NSysVipFunctionWrap()
	{
	}

	private static Type classType = typeof(NSysVipFunction);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateNSysVipFunction),
			new LuaMethod("GetClassType", GetClassType),
		};
		
		LuaField[] fields = new LuaField[]
		{
			new LuaField("VipLevel", get_VipLevel, null),
			new LuaField("VipType", get_VipType, null),
			new LuaField("UnLock", get_UnLock, null),
			new LuaField("Count1", get_Count1, null),
			new LuaField("Count2", get_Count2, null),
			new LuaField("Count3", get_Count3, null),
		};

		LuaScriptMgr.RegisterLib(L, "NSysVipFunction", typeof(NSysVipFunction), regs, fields, typeof(NDataElement));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateNSysVipFunction(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// A colon call would add self and make count 1, so only a dot call with no arguments
		// constructs an object.
		if (count == 0)
		{
			NSysVipFunction obj = new NSysVipFunction();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		
		LuaDLL.luaL_error(L, "invalid arguments to method: NSysVipFunction.New");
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
		// Slot 1 holds the value being indexed; when no object comes back, the branch below raises
		// a Lua error instead of reaching the property read.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysVipFunction obj = (NSysVipFunction)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			// A table at slot 1 means a Lua table was indexed by this name, so the message reports
			// an unknown member; any other value, such as nil, gets the nil-index message.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name VipLevel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index VipLevel on a nil value");
			}
		}
		
        // luaL_error raises a Lua error, so this read is reached only with a non-null object.
        LuaScriptMgr.Push(L, obj.VipLevel);
        return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_VipType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysVipFunction obj = (NSysVipFunction)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name VipType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index VipType on a nil value");
			}
		}
		
        // Same pattern as get_VipLevel; only the property and the names in the messages differ.
        LuaScriptMgr.Push(L, obj.VipType);
        return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_UnLock(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysVipFunction obj = (NSysVipFunction)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name UnLock");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index UnLock on a nil value");
			}
		}
		
        LuaScriptMgr.Push(L, obj.UnLock);
        return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Count1(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysVipFunction obj = (NSysVipFunction)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Count1");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Count1 on a nil value");
			}
		}
		
        // The three count getters differ only in which property they push.
        LuaScriptMgr.Push(L, obj.Count1);
        return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Count2(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysVipFunction obj = (NSysVipFunction)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Count2");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Count2 on a nil value");
			}
		}
		
        LuaScriptMgr.Push(L, obj.Count2);
        return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Count3(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysVipFunction obj = (NSysVipFunction)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Count3");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Count3 on a nil value");
			}
		}
		
        // Returning 1 tells Lua that exactly one value, the property, was pushed.
        LuaScriptMgr.Push(L, obj.Count3);
        return 1;
	}
}
