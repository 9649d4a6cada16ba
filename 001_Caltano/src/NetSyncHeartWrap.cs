/*
 * Exposes the SyncHeart protocol-buffer message to Lua as a read-only library named NetSyncHeart.
 * Register maps Lua names to the static callbacks below and hands them, with the message type and
 * its GeneratedMessageLite base type, to LuaScriptMgr.RegisterLib. Each property getter reads the
 * SyncHeart at Lua stack index 1, raises a Lua error if none is found, then pushes one value. Lua
 * cannot build or change an instance: New always raises an error and every field has a null
 * setter, so instances must come from C#.
 */
using System;
using LuaInterface;

public class NetSyncHeartWrap
{
	/// <summary>
	/// Cached type object that GetClassType pushes to Lua.
	/// </summary>
	static Type classType = typeof(com.norbelio.common.proto.client.SyncHeart);
    public static void Register(IntPtr L)
    {
		// Lua-callable methods. New is bound to _CreateNetSyncHeart, so a Lua call to
		// NetSyncHeart.New reports an error instead of creating an object.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetSyncHeart),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each property is listed in pairs: a Has* flag and the value itself. The third argument
		// is null in every entry, so there is no setter for any field.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("HasHeart", get_HasHeart, null),
			new LuaField("Heart", get_Heart, null),
			new LuaField("HasDailyCount", get_HasDailyCount, null),
			new LuaField("DailyCount", get_DailyCount, null),
			new LuaField("HasDailyCurrentCount", get_HasDailyCurrentCount, null),
			new LuaField("DailyCurrentCount", get_DailyCurrentCount, null),
			new LuaField("HasCurrentTime", get_HasCurrentTime, null),
			new LuaField("CurrentTime", get_CurrentTime, null),
			new LuaField("HasHeartFullTime", get_HasHeartFullTime, null),
			new LuaField("HeartFullTime", get_HeartFullTime, null),
			new LuaField("HasMaxHeart", get_HasMaxHeart, null),
			new LuaField("MaxHeart", get_MaxHeart, null),
			new LuaField("HasCostHearts", get_HasCostHearts, null),
			new LuaField("CostHearts", get_CostHearts, null),
		};

		// The type is given both as a Type object and through the generic GeneratedMessageLite
		// base built from the message and its Builder. Renaming or adding a field means changing
		// both the fields array and its getter.
		LuaScriptMgr.RegisterLib(L, "NetSyncHeart", typeof(com.norbelio.common.proto.client.SyncHeart), regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.SyncHeart, com.norbelio.common.proto.client.SyncHeart.Builder>));
	}

	/// <summary>
	/// MonoPInvokeCallback marks the static method as callable from native code, which AOT
	/// platforms require for Lua callbacks. The int result is the number of values pushed onto the
	/// Lua stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetSyncHeart(IntPtr L)
	{
		// Raises a Lua error naming the type. The return of 0 means no values are pushed.
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.SyncHeart class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Returns one value, the cached Type, to the Lua caller.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasHeart(IntPtr L)
	{
		// Index 1 holds the receiver, as with obj.HasHeart or obj:HasHeart in Lua.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncHeart obj = (com.norbelio.common.proto.client.SyncHeart)o;
		// With no SyncHeart at index 1, the error text depends on the Lua type there. A plain
		// table, such as the library table itself, gets "unknown member name". Anything else,
		// including nil, gets the nil-index message.
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasHeart");
			else
				LuaDLL.luaL_error(L, "attempt to index HasHeart on a nil value");
		}
		
		// Pushes the presence flag as a Lua boolean and returns 1, the single result.
		LuaScriptMgr.Push(L, obj.HasHeart);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Heart(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncHeart obj = (com.norbelio.common.proto.client.SyncHeart)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Heart");
			else
				LuaDLL.luaL_error(L, "attempt to index Heart on a nil value");
		}
		
		// Reached only after the null check above. The same guard appears in every getter, with
		// the member name in its messages.
		LuaScriptMgr.Push(L, obj.Heart);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasDailyCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncHeart obj = (com.norbelio.common.proto.client.SyncHeart)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasDailyCount");
			else
				LuaDLL.luaL_error(L, "attempt to index HasDailyCount on a nil value");
		}
		
		// The Has* getters report whether the matching value field is present. The value getters
		// do not check that flag, so Lua code should read HasDailyCount before trusting
		// DailyCount.
		LuaScriptMgr.Push(L, obj.HasDailyCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DailyCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncHeart obj = (com.norbelio.common.proto.client.SyncHeart)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name DailyCount");
			else
				LuaDLL.luaL_error(L, "attempt to index DailyCount on a nil value");
		}
		
		// The value goes through whichever LuaScriptMgr.Push overload matches the property's C#
		// type.
		LuaScriptMgr.Push(L, obj.DailyCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasDailyCurrentCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncHeart obj = (com.norbelio.common.proto.client.SyncHeart)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasDailyCurrentCount");
			else
				LuaDLL.luaL_error(L, "attempt to index HasDailyCurrentCount on a nil value");
		}
		
		// Presence flag paired with DailyCurrentCount below.
		LuaScriptMgr.Push(L, obj.HasDailyCurrentCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DailyCurrentCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncHeart obj = (com.norbelio.common.proto.client.SyncHeart)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name DailyCurrentCount");
			else
				LuaDLL.luaL_error(L, "attempt to index DailyCurrentCount on a nil value");
		}
		
		// Pushes the current daily count field.
		LuaScriptMgr.Push(L, obj.DailyCurrentCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasCurrentTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncHeart obj = (com.norbelio.common.proto.client.SyncHeart)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasCurrentTime");
			else
				LuaDLL.luaL_error(L, "attempt to index HasCurrentTime on a nil value");
		}
		
		// Presence flag paired with CurrentTime below.
		LuaScriptMgr.Push(L, obj.HasCurrentTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurrentTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncHeart obj = (com.norbelio.common.proto.client.SyncHeart)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name CurrentTime");
			else
				LuaDLL.luaL_error(L, "attempt to index CurrentTime on a nil value");
		}
		
		// Pushes CurrentTime as stored in the message. No conversion is done here.
		LuaScriptMgr.Push(L, obj.CurrentTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasHeartFullTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncHeart obj = (com.norbelio.common.proto.client.SyncHeart)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasHeartFullTime");
			else
				LuaDLL.luaL_error(L, "attempt to index HasHeartFullTime on a nil value");
		}
		
		// Presence flag paired with HeartFullTime below.
		LuaScriptMgr.Push(L, obj.HasHeartFullTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HeartFullTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncHeart obj = (com.norbelio.common.proto.client.SyncHeart)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HeartFullTime");
			else
				LuaDLL.luaL_error(L, "attempt to index HeartFullTime on a nil value");
		}
		
		// Pushes HeartFullTime unchanged, like CurrentTime.
		LuaScriptMgr.Push(L, obj.HeartFullTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasMaxHeart(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncHeart obj = (com.norbelio.common.proto.client.SyncHeart)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasMaxHeart");
			else
				LuaDLL.luaL_error(L, "attempt to index HasMaxHeart on a nil value");
		}
		
		// Presence flag paired with MaxHeart below.
		LuaScriptMgr.Push(L, obj.HasMaxHeart);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MaxHeart(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncHeart obj = (com.norbelio.common.proto.client.SyncHeart)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name MaxHeart");
			else
				LuaDLL.luaL_error(L, "attempt to index MaxHeart on a nil value");
		}
		
		// Pushes MaxHeart unchanged.
		LuaScriptMgr.Push(L, obj.MaxHeart);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasCostHearts(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncHeart obj = (com.norbelio.common.proto.client.SyncHeart)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasCostHearts");
			else
				LuaDLL.luaL_error(L, "attempt to index HasCostHearts on a nil value");
		}
		
		// Presence flag paired with CostHearts below.
		LuaScriptMgr.Push(L, obj.HasCostHearts);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CostHearts(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.SyncHeart obj = (com.norbelio.common.proto.client.SyncHeart)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name CostHearts");
			else
				LuaDLL.luaL_error(L, "attempt to index CostHearts on a nil value");
		}
		
		// Last getter in the list. Its name matches the "CostHearts" entry in Register's fields
		// array.
		LuaScriptMgr.Push(L, obj.CostHearts);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		// Exactly one argument, the receiver, is accepted. Any other count is rejected before the
		// object is read.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetNetObjectSelf is given the full type name, so it can check that index 1 holds this
		// message type and report a mismatch by that name.
		com.norbelio.common.proto.client.SyncHeart obj = (com.norbelio.common.proto.client.SyncHeart)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.SyncHeart");
		// Uses the message's own GetHashCode, so Lua sees the same hash as C# code.
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		// Takes the receiver plus exactly one argument to compare.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The "as" cast yields null when index 1 is nil or holds some other type, instead of
		// throwing.
		com.norbelio.common.proto.client.SyncHeart obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.SyncHeart;
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		// With a null receiver, the result is true only when the argument is also null. For
		// example, Equals(nil, nil) gives true and Equals(nil, msg) gives false. Otherwise the
		// message's own Equals decides.
		bool o = obj != null ? obj.Equals(arg0) : arg0 == null;
		// Pushes the comparison result as a Lua boolean and returns it as the single value.
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
