/*
 * Exposes the protobuf GuildLog message to Lua as a library named NetGuildLog, with read-only
 * fields and a few methods. Register builds a table of method callbacks and a table of field
 * getters and passes both to LuaScriptMgr.RegisterLib along with the message type. Each getter
 * reads the object at Lua stack index 1, raises a Lua error when no object is found, and otherwise
 * pushes one value and returns 1 as its result count. No setters are registered and New always
 * raises an error, so Lua scripts can only read GuildLog instances that C# code hands to them.
 */
using System;
using Google.ProtocolBuffers;
using LuaInterface;
using com.norbelio.common.proto.client;
public class NetGuildLogWrap
{
	public static void Register(IntPtr L)
	{
		// The LuaCSFunction delegate type picks the static IntPtr overloads of GetHashCode and
		// Equals defined below, not the instance methods inherited from object.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetGuildLog),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Every field has a getter and a null setter, so fields cannot be assigned from Lua. Each
		// Has* entry lets a script check whether an optional message field is present before it
		// reads the value paired with it.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("HasLogTime", get_HasLogTime, null),
			new LuaField("LogTime", get_LogTime, null),
			new LuaField("HasLogType", get_HasLogType, null),
			new LuaField("LogType", get_LogType, null),
			new LuaField("HasParam1", get_HasParam1, null),
			new LuaField("Param1", get_Param1, null),
			new LuaField("HasParam2", get_HasParam2, null),
			new LuaField("Param2", get_Param2, null),
			new LuaField("HasParam3", get_HasParam3, null),
			new LuaField("Param3", get_Param3, null),
			new LuaField("HasParam4", get_HasParam4, null),
			new LuaField("Param4", get_Param4, null),
		};

		// The last argument is the message's generated base type, GeneratedMessageLite over
		// GuildLog and its Builder, given alongside GuildLog itself when the library is
		// registered.
		LuaScriptMgr.RegisterLib(L, "NetGuildLog", typeof(com.norbelio.common.proto.client.GuildLog), methods, fields, typeof(GeneratedMessageLite<com.norbelio.common.proto.client.GuildLog, com.norbelio.common.proto.client.GuildLog.Builder>));
	}


	/// <summary>
	/// Cached once and returned by GetClassType, so that call does not recompute typeof on each
	/// use.
	/// </summary>
	static Type classType = typeof(com.norbelio.common.proto.client.GuildLog);


	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetGuildLog(IntPtr L)
	{
		// Bound to NetGuildLog.New in Lua; it always raises an error and returns no values.
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.GuildLog class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the System.Type object itself, so Lua gets a reference to the type and not a name
		// string.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasLogTime(IntPtr L)
	{
		// Stack index 1 holds the value being indexed, that is, the receiver of the field access.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildLog obj = (com.norbelio.common.proto.client.GuildLog)o;
		// A null object means nothing usable was found at index 1. The two branches only choose
		// the error text: a plain Lua table gets the unknown-member message, and any other value,
		// such as nil, gets the nil-index message.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				 LuaDLL.luaL_error(L, "unknown member name HasLogTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasLogTime on a nil value");
			}
		} 

		// Pushes a bool, true when the LogTime field is set on the message.
		LuaScriptMgr.Push(L, obj.HasLogTime);										
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LogTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildLog obj = (com.norbelio.common.proto.client.GuildLog)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				 LuaDLL.luaL_error(L, "unknown member name LogTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index LogTime on a nil value");
			}
		} 

		// The Push overload is chosen from the compile-time type of LogTime.
		LuaScriptMgr.Push(L, obj.LogTime);										
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasLogType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildLog obj = (com.norbelio.common.proto.client.GuildLog)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				 LuaDLL.luaL_error(L, "unknown member name HasLogType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasLogType on a nil value");
			}
		} 

		LuaScriptMgr.Push(L, obj.HasLogType);										
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LogType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildLog obj = (com.norbelio.common.proto.client.GuildLog)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				 LuaDLL.luaL_error(L, "unknown member name LogType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index LogType on a nil value");
			}
		} 

		// The enum is cast to int, so Lua sees the numeric value of LogType and scripts must
		// compare it against numbers.
		LuaScriptMgr.Push(L, (int)obj.LogType);										
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasParam1(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildLog obj = (com.norbelio.common.proto.client.GuildLog)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				 LuaDLL.luaL_error(L, "unknown member name HasParam1");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasParam1 on a nil value");
			}
		} 

		LuaScriptMgr.Push(L, obj.HasParam1);										
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Param1(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildLog obj = (com.norbelio.common.proto.client.GuildLog)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				 LuaDLL.luaL_error(L, "unknown member name Param1");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Param1 on a nil value");
			}
		} 

		// Param1 is pushed through the Push overload that matches its declared type.
		LuaScriptMgr.Push(L, obj.Param1);										
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasParam2(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildLog obj = (com.norbelio.common.proto.client.GuildLog)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				 LuaDLL.luaL_error(L, "unknown member name HasParam2");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasParam2 on a nil value");
			}
		} 

		LuaScriptMgr.Push(L, obj.HasParam2);										
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Param2(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildLog obj = (com.norbelio.common.proto.client.GuildLog)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				 LuaDLL.luaL_error(L, "unknown member name Param2");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Param2 on a nil value");
			}
		} 

		// Param2 follows the same pattern, read from the object found at index 1.
		LuaScriptMgr.Push(L, obj.Param2);										
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasParam3(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildLog obj = (com.norbelio.common.proto.client.GuildLog)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				 LuaDLL.luaL_error(L, "unknown member name HasParam3");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasParam3 on a nil value");
			}
		} 

		LuaScriptMgr.Push(L, obj.HasParam3);										
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Param3(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildLog obj = (com.norbelio.common.proto.client.GuildLog)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				 LuaDLL.luaL_error(L, "unknown member name Param3");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Param3 on a nil value");
			}
		} 

		// Param3 follows the same pattern, read from the object found at index 1.
		LuaScriptMgr.Push(L, obj.Param3);										
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasParam4(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildLog obj = (com.norbelio.common.proto.client.GuildLog)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				 LuaDLL.luaL_error(L, "unknown member name HasParam4");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasParam4 on a nil value");
			}
		} 

		LuaScriptMgr.Push(L, obj.HasParam4);										
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Param4(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildLog obj = (com.norbelio.common.proto.client.GuildLog)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				 LuaDLL.luaL_error(L, "unknown member name Param4");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Param4 on a nil value");
			}
		} 

		// Param4 is the last getter and ends the same way, returning 1 for the single value
		// pushed.
		LuaScriptMgr.Push(L, obj.Param4);										
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		// Checks that exactly the receiver was passed, e.g. obj:GetHashCode() from Lua.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Fetches the receiver from index 1, passing the full type name to GetNetObjectSelf.
		com.norbelio.common.proto.client.GuildLog obj = (com.norbelio.common.proto.client.GuildLog)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.GuildLog");
		int o1 = obj.GetHashCode();
		LuaScriptMgr.Push(L, o1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as-cast turns a receiver that is not a GuildLog into null instead of throwing, which
		// sends it into the null branch below.
		com.norbelio.common.proto.client.GuildLog obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.GuildLog;
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		// With a null receiver the result is true only when the argument is also null: Equals(nil,
		// nil) gives true and Equals(nil, log) gives false. Otherwise the comparison is left to
		// GuildLog's own Equals.
		bool o = obj != null ? obj.Equals(arg0) : arg0 == null;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
