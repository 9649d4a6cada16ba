/*
 * Exposes SVipAward to Lua scripts: Register gives LuaScriptMgr.RegisterLib a constructor and a
 * type lookup as methods, plus three integer properties, each backed by a getter and a setter
 * callback. Every callback reads its arguments from the Lua stack L and returns how many values it
 * pushed back. All getters and setters take the object from stack slot 1. When that slot yields
 * null, they raise a Lua error whose text depends on whether the slot held a table.
 */
using System;
using LuaInterface;

public class SVipAwardWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateSVipAward),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("AwardType", get_AwardType, set_AwardType),
			new LuaField("AwardId", get_AwardId, set_AwardId),
			new LuaField("AwardCount", get_AwardCount, set_AwardCount), 
		};

		// The library is registered as "SVipAward", with System.Object passed as its base type.
		LuaScriptMgr.RegisterLib(L, "SVipAward", typeof(SVipAward), regs, fields, typeof(System.Object));
	}


	/// <summary>
	/// The type is cached once so that GetClassType can push it without looking it up on each call.
	/// </summary>
	static Type classType = typeof(SVipAward);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSVipAward(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// New accepts only an empty argument list, so a call such as SVipAward.New(5) raises an
		// error instead of building an object.
		if (count == 0)
		{
			SVipAward obj = new SVipAward();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: SVipAward.New");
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
	static int get_AwardType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SVipAward obj = (SVipAward)o;
		
		if (obj == null)
		{
			// A table in slot 1 means the name was looked up on a Lua table rather than on a
			// wrapped object, so the message reports an unknown member instead of a nil index.
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AwardType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AwardType on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, obj.AwardType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AwardId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SVipAward obj = (SVipAward)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AwardId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AwardId on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, obj.AwardId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AwardCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SVipAward obj = (SVipAward)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AwardCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AwardCount on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, obj.AwardCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AwardType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SVipAward obj = (SVipAward)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AwardType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AwardType on a nil value");
			}
		}

		// Slot 2 is not read; the new value comes from slot 3 and is cast from a Lua number to
		// int, which truncates toward zero: 2.9 becomes 2 and -1.5 becomes -1.
		obj.AwardType = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AwardId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SVipAward obj = (SVipAward)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AwardId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AwardId on a nil value");
			}
		}

		// The same slot-3 read and int truncation apply to AwardId.
		obj.AwardId = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AwardCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		SVipAward obj = (SVipAward)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AwardCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AwardCount on a nil value");
			}
		}

		// AwardCount is stored the same way, and the callback returns 0 because a setter pushes
		// nothing back to Lua.
		obj.AwardCount = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}
