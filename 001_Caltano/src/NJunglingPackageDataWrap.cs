/*
 * Exposes NJunglingPackageData to Lua scripts. Register builds two methods and six fields, each
 * field backed by a getter and a setter callback, and passes them to LuaScriptMgr.RegisterLib
 * under the Lua name NJunglingPackageData. Each callback reads the target object from Lua stack
 * slot 1 and checks it. A getter then pushes one member value, and a setter writes one member from
 * slot 3. Five members are ints converted to and from Lua numbers, and playerTeamIdList is moved
 * as an ArrayList object; the only state kept here is the cached Type in classType.
 */
using System;
using LuaInterface;

public class NJunglingPackageDataWrap
{
	/// <summary>
	/// Scripts can reach the callbacks below only after this has run on their Lua state. The string
	/// literals are the names Lua code uses, so renaming one here changes the script-facing API.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[2]
		{
			new LuaMethod("New", _CreateNJunglingPackageData),
			new LuaMethod("GetClassType", GetClassType)
		};
		LuaField[] fields = new LuaField[6]
		{
			new LuaField("junglingId", get_junglingId, set_junglingId),
			new LuaField("playerTeamIdList", get_playerTeamIdList, set_playerTeamIdList),
			new LuaField("playerTeamId", get_playerTeamId, set_playerTeamId),
			new LuaField("junglingStartTime", get_junglingStartTime, set_junglingStartTime),
			new LuaField("junglingEndTime", get_junglingEndTime, set_junglingEndTime),
			new LuaField("junglingStatus", get_junglingStatus, set_junglingStatus)
		};
		// typeof(object) is passed as the base type, whereas the other wrappers here name a parent
		// class.
		LuaScriptMgr.RegisterLib(L, "NJunglingPackageData", typeof(NJunglingPackageData), methods, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateNJunglingPackageData(IntPtr L)
	{
		// lua_gettop gives the number of values on the stack, which is the number of arguments
		// passed. Only a call with none builds an object: New() succeeds, while New(5) sees count
		// 1 and falls through to the error.
		int count = LuaDLL.lua_gettop(L);
		if (count == 0)
		{
			NJunglingPackageData data = new NJunglingPackageData();
			// Returning 1 tells Lua that one result, the new wrapped object, was left on the
			// stack.
			LuaScriptMgr.PushObject(L, data);
			return 1;
		}
		// luaL_error raises a Lua error. The return 0 after it is there because C# requires every
		// path to return a value.
		LuaDLL.luaL_error(L, "invalid arguments to method: NJunglingPackageData.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes the cached classType, which lets scripts obtain the System.Type for
		// NJunglingPackageData.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_junglingId(IntPtr L)
	{
		// Slot 1 is the object being indexed. The direct cast throws InvalidCastException if slot
		// 1 wraps some other .NET type; a null result is handled below.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NJunglingPackageData data = (NJunglingPackageData)obj;
		if (data == null)
		{
			LuaTypes luaType = LuaDLL.lua_type(L, 1);
			// A null target is reported in one of two ways. If slot 1 is a plain Lua table, the
			// member is called unknown; otherwise the message says nil was indexed.
			if (luaType == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name junglingId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index junglingId on a nil value");
			}
		}
		// This line is reached only with a non-null data, because luaL_error above raises a Lua
		// error. Push sends the int to Lua as a number.
		LuaScriptMgr.Push(L, data.junglingId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_playerTeamIdList(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NJunglingPackageData data = (NJunglingPackageData)obj;
		if (data == null)
		{
			LuaTypes luaType = LuaDLL.lua_type(L, 1);
			if (luaType == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name playerTeamIdList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index playerTeamIdList on a nil value");
			}
		}
		// Unlike the int getters, the list is pushed with PushObject, as a .NET object rather than
		// as a Lua number.
		LuaScriptMgr.PushObject(L, data.playerTeamIdList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_playerTeamId(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NJunglingPackageData data = (NJunglingPackageData)obj;
		if (data == null)
		{
			LuaTypes luaType = LuaDLL.lua_type(L, 1);
			if (luaType == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name playerTeamId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index playerTeamId on a nil value");
			}
		}
		LuaScriptMgr.Push(L, data.playerTeamId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_junglingStartTime(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NJunglingPackageData data = (NJunglingPackageData)obj;
		if (data == null)
		{
			LuaTypes luaType = LuaDLL.lua_type(L, 1);
			if (luaType == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name junglingStartTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index junglingStartTime on a nil value");
			}
		}
		// Start and end times are plain ints, and nothing here checks that the start comes before
		// the end.
		LuaScriptMgr.Push(L, data.junglingStartTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_junglingEndTime(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NJunglingPackageData data = (NJunglingPackageData)obj;
		if (data == null)
		{
			LuaTypes luaType = LuaDLL.lua_type(L, 1);
			if (luaType == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name junglingEndTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index junglingEndTime on a nil value");
			}
		}
		LuaScriptMgr.Push(L, data.junglingEndTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_junglingStatus(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NJunglingPackageData data = (NJunglingPackageData)obj;
		if (data == null)
		{
			LuaTypes luaType = LuaDLL.lua_type(L, 1);
			if (luaType == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name junglingStatus");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index junglingStatus on a nil value");
			}
		}
		LuaScriptMgr.Push(L, data.junglingStatus);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_junglingId(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NJunglingPackageData data = (NJunglingPackageData)obj;
		if (data == null)
		{
			LuaTypes luaType = LuaDLL.lua_type(L, 1);
			if (luaType == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name junglingId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index junglingId on a nil value");
			}
		}
		// Slot 3 holds the assigned value. The cast to int drops any fraction toward zero, so
		// assigning 7.9 stores 7 and assigning -2.5 stores -2.
		data.junglingId = (int)LuaScriptMgr.GetNumber(L, 3);
		// Setters return 0 because they leave no results on the stack.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_playerTeamIdList(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NJunglingPackageData data = (NJunglingPackageData)obj;
		if (data == null)
		{
			LuaTypes luaType = LuaDLL.lua_type(L, 1);
			if (luaType == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name playerTeamIdList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index playerTeamIdList on a nil value");
			}
		}
		// GetNetObject with typeof(ArrayList) reads slot 3 as the new list. The cast throws if the
		// returned object is some other non-null type.
		data.playerTeamIdList = (System.Collections.ArrayList)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.ArrayList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_playerTeamId(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NJunglingPackageData data = (NJunglingPackageData)obj;
		if (data == null)
		{
			LuaTypes luaType = LuaDLL.lua_type(L, 1);
			if (luaType == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name playerTeamId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index playerTeamId on a nil value");
			}
		}
		// The same truncation applies here: 12.6 becomes 12.
		data.playerTeamId = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_junglingStartTime(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NJunglingPackageData data = (NJunglingPackageData)obj;
		if (data == null)
		{
			LuaTypes luaType = LuaDLL.lua_type(L, 1);
			if (luaType == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name junglingStartTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index junglingStartTime on a nil value");
			}
		}
		// A fractional time such as 100.9 is stored as 100.
		data.junglingStartTime = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_junglingEndTime(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NJunglingPackageData data = (NJunglingPackageData)obj;
		if (data == null)
		{
			LuaTypes luaType = LuaDLL.lua_type(L, 1);
			if (luaType == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name junglingEndTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index junglingEndTime on a nil value");
			}
		}
		data.junglingEndTime = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_junglingStatus(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NJunglingPackageData data = (NJunglingPackageData)obj;
		if (data == null)
		{
			LuaTypes luaType = LuaDLL.lua_type(L, 1);
			if (luaType == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name junglingStatus");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index junglingStatus on a nil value");
			}
		}
		// The status number is truncated to int the same way; no range of valid statuses is
		// enforced here.
		data.junglingStatus = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Computed once in a static field and returned by GetClassType.
	/// </summary>
	private static Type classType = typeof(NJunglingPackageData);
}
