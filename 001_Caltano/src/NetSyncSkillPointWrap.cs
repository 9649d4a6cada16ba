/*
 * Exposes the SyncSkillPoint protobuf message to Lua as a read-only library named
 * NetSyncSkillPoint. Register builds tables of Lua-callable methods and property getters. It hands
 * them to LuaScriptMgr.RegisterLib together with the message type and its GeneratedMessageLite
 * base type, so it has to run on a Lua state before scripts use the library. Each getter reads the
 * message from stack slot 1, raises a Lua error if that slot holds no such object, and pushes one
 * property value. New only raises an error, so instances must reach Lua from C# code.
 */
using System;
using LuaInterface;

public class NetSyncSkillPointWrap
{
	public static void Register(IntPtr L)
	{
		// The names on the right resolve to this class's static IntPtr callbacks rather than to
		// object's GetHashCode and Equals, because only the static ones match the LuaCSFunction
		// delegate signature.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetSyncSkillPoint),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Every field gets a getter and a null setter, so all ten properties can be read from Lua
		// but not assigned; each getter pushes whatever the message property of the same name
		// returns.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("HasSkillPoint", get_HasSkillPoint, null),
			new LuaField("SkillPoint", get_SkillPoint, null),
			new LuaField("HasDailyCount", get_HasDailyCount, null),
			new LuaField("DailyCount", get_DailyCount, null),
			new LuaField("HasDailyCurrentCount", get_HasDailyCurrentCount, null),
			new LuaField("DailyCurrentCount", get_DailyCurrentCount, null),
			new LuaField("HasCurrentTime", get_HasCurrentTime, null),
			new LuaField("CurrentTime", get_CurrentTime, null),
			new LuaField("HasSkillFullTime", get_HasSkillFullTime, null),
			new LuaField("SkillFullTime", get_SkillFullTime, null),
		};

		// The Lua library name NetSyncSkillPoint differs from the C# type name SyncSkillPoint. The
		// last argument passes the closed generic GeneratedMessageLite base type as the parent
		// type.
		LuaScriptMgr.RegisterLib(L, "NetSyncSkillPoint", typeof(global::com.norbelio.common.proto.client.SyncSkillPoint), regs, fields, typeof(global::Google.ProtocolBuffers.GeneratedMessageLite<global::com.norbelio.common.proto.client.SyncSkillPoint, global::com.norbelio.common.proto.client.SyncSkillPoint.Builder>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetSyncSkillPoint(IntPtr L)
	{
		// This callback is mapped to New, so any script call to it raises a Lua error with this
		// text; returning 0 means no results are left on the stack.
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.SyncSkillPoint class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type object and returns 1, since a Lua C function returns the number
		// of values it leaves on the stack.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasSkillPoint(IntPtr L)
	{
		// Slot 1 is the object whose property is being read. A non-null object of some other type
		// makes the cast throw InvalidCastException before the null check is reached.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		global::com.norbelio.common.proto.client.SyncSkillPoint self = (global::com.norbelio.common.proto.client.SyncSkillPoint)o;
		// A null self means slot 1 held no mapped object. The error text depends on whether that
		// slot is a Lua table or any other value such as nil, and each getter below repeats this
		// check with its own member name.
		if(self==null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasSkillPoint");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasSkillPoint on a nil value");
			}
		}

		// Pushes the property value as the single result, matching the return of 1.
		LuaScriptMgr.Push(L, self.HasSkillPoint);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SkillPoint(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		global::com.norbelio.common.proto.client.SyncSkillPoint self = (global::com.norbelio.common.proto.client.SyncSkillPoint)o;
		if(self==null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SkillPoint");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SkillPoint on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.SkillPoint);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasDailyCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		global::com.norbelio.common.proto.client.SyncSkillPoint self = (global::com.norbelio.common.proto.client.SyncSkillPoint)o;
		if(self==null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasDailyCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasDailyCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.HasDailyCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DailyCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		global::com.norbelio.common.proto.client.SyncSkillPoint self = (global::com.norbelio.common.proto.client.SyncSkillPoint)o;
		if(self==null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name DailyCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index DailyCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.DailyCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasDailyCurrentCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		global::com.norbelio.common.proto.client.SyncSkillPoint self = (global::com.norbelio.common.proto.client.SyncSkillPoint)o;
		if(self==null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasDailyCurrentCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasDailyCurrentCount on a nil value");
			}
		}

		// Same shape as get_HasSkillPoint: read slot 1, raise an error when no message is found,
		// push one value.
		LuaScriptMgr.Push(L, self.HasDailyCurrentCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DailyCurrentCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		global::com.norbelio.common.proto.client.SyncSkillPoint self = (global::com.norbelio.common.proto.client.SyncSkillPoint)o;
		if(self==null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name DailyCurrentCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index DailyCurrentCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.DailyCurrentCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasCurrentTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		global::com.norbelio.common.proto.client.SyncSkillPoint self = (global::com.norbelio.common.proto.client.SyncSkillPoint)o;
		if(self==null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasCurrentTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasCurrentTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.HasCurrentTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurrentTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		global::com.norbelio.common.proto.client.SyncSkillPoint self = (global::com.norbelio.common.proto.client.SyncSkillPoint)o;
		if(self==null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CurrentTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CurrentTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.CurrentTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasSkillFullTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		global::com.norbelio.common.proto.client.SyncSkillPoint self = (global::com.norbelio.common.proto.client.SyncSkillPoint)o;
		if(self==null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasSkillFullTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasSkillFullTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.HasSkillFullTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SkillFullTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		global::com.norbelio.common.proto.client.SyncSkillPoint self = (global::com.norbelio.common.proto.client.SyncSkillPoint)o;
		if(self==null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SkillFullTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SkillFullTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.SkillFullTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		// Exactly one argument is required, the message itself, which GetNetObjectSelf fetches
		// from slot 1 given the full type name.
		LuaScriptMgr.CheckArgsCount(L, 1);
		global::com.norbelio.common.proto.client.SyncSkillPoint obj = (global::com.norbelio.common.proto.client.SyncSkillPoint)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.SyncSkillPoint");
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Uses as instead of a cast, so a slot 1 value that is not a SyncSkillPoint gives null
		// instead of throwing.
		global::com.norbelio.common.proto.client.SyncSkillPoint obj = LuaScriptMgr.GetVarObject(L, 1) as global::com.norbelio.common.proto.client.SyncSkillPoint;
		System.Object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		// If obj is null the result is true only when arg0 is also null, so null with null gives
		// true and null with a message gives false; otherwise the message's own Equals decides.
		bool o = obj != null ? obj.Equals(arg0) : arg0 == null;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	/// <summary>
	/// Cached Type pushed by GetClassType; it names the same message type that Register passes to
	/// RegisterLib.
	/// </summary>
	static Type classType = typeof(global::com.norbelio.common.proto.client.SyncSkillPoint);
}
