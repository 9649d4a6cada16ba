/*
 * Makes the protobuf message CloisterItemMessage usable from Lua under the library name
 * NetCloisterItemMessage. Register must run on a Lua state before scripts use that name; it binds
 * five callable entries and ten properties, each backed by a static callback that reads its
 * receiver from stack slot 1 and pushes one result. Property getters raise a Lua error when no
 * message is found in slot 1, and choose the text by whether the value there is a table. Messages
 * cannot be built from Lua, because the New entry only raises an error.
 */
using System;
using com.norbelio.common.proto.client;

using LuaInterface;

public class NetCloisterItemMessageWrap
{
	public NetCloisterItemMessageWrap()
	{
	}
	/// <summary>
	/// Cached once per class load and handed back by GetClassType, so Lua can get the .NET Type
	/// without naming it.
	/// </summary>
	private static Type classType = typeof(CloisterItemMessage);
	
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod("GetOwnedCardInfos", GetOwnedCardInfos),
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetCloisterItemMessage),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Every field passes null as its setter, so all ten properties are read-only from Lua;
		// writing one goes through whatever the registered library does for a missing setter.
		LuaField[] fields = new LuaField[]{
			new LuaField("HasPlayerInfo", get_HasPlayerInfo, null),
			new LuaField("PlayerInfo", get_PlayerInfo, null),
			new LuaField("OwnedCardInfosList", get_OwnedCardInfosList, null),
			new LuaField("OwnedCardInfosCount", get_OwnedCardInfosCount, null),
			new LuaField("HasState", get_HasState, null),
			new LuaField("State", get_State, null),
			new LuaField("HasResetTime", get_HasResetTime, null),
			new LuaField("ResetTime", get_ResetTime, null),
			new LuaField("HasVipLevel", get_HasVipLevel, null),
			new LuaField("VipLevel", get_VipLevel, null),
		};

		// The last argument names the generated message base type as the parent of this library,
		// tying NetCloisterItemMessage to that base rather than to a plain object.
		LuaScriptMgr.RegisterLib(L, "NetCloisterItemMessage", typeof(CloisterItemMessage), regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.CloisterItemMessage, com.norbelio.common.proto.client.CloisterItemMessage.Builder>));
	}
	  	
	/// <summary>
	/// Bound as New so that a script calling it gets a descriptive Lua error; no instance is built
	/// here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetCloisterItemMessage(IntPtr L)
	{
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.CloisterItemMessage class does not have a constructor function");
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
		
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasPlayerInfo(IntPtr L)
	{
		// Slot 1 holds the receiver of the property access; obj is null only when GetLuaObject
		// returns null for that slot.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CloisterItemMessage obj = (CloisterItemMessage)o;
		if(obj == null)
		{
			// A table in slot 1 is reported as an unknown member name, while any other value, such
			// as nil, is reported as an attempt to index a nil value.
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasPlayerInfo");
			else
				LuaDLL.luaL_error(L, "attempt to index HasPlayerInfo on a nil value");
		}
		LuaScriptMgr.Push(L, obj.HasPlayerInfo);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PlayerInfo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CloisterItemMessage obj = (CloisterItemMessage)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name PlayerInfo");
			else
				LuaDLL.luaL_error(L, "attempt to index PlayerInfo on a nil value");
		}
		// The nested message goes through PushObject, while flags and numbers in the other getters
		// go through Push.
		LuaScriptMgr.PushObject(L, obj.PlayerInfo);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OwnedCardInfosList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CloisterItemMessage obj = (CloisterItemMessage)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name OwnedCardInfosList");
			else
				LuaDLL.luaL_error(L, "attempt to index OwnedCardInfosList on a nil value");
		}
		// The repeated field is pushed as one object through PushObject; OwnedCardInfosCount and
		// GetOwnedCardInfos give its size and single elements.
		LuaScriptMgr.PushObject(L, obj.OwnedCardInfosList);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OwnedCardInfosCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CloisterItemMessage obj = (CloisterItemMessage)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name OwnedCardInfosCount");
			else
				LuaDLL.luaL_error(L, "attempt to index OwnedCardInfosCount on a nil value");
		}
		LuaScriptMgr.Push(L, obj.OwnedCardInfosCount);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasState(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CloisterItemMessage obj = (CloisterItemMessage)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasState");
			else
				LuaDLL.luaL_error(L, "attempt to index HasState on a nil value");
		}
		LuaScriptMgr.Push(L, obj.HasState);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_State(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CloisterItemMessage obj = (CloisterItemMessage)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name State");
			else
				LuaDLL.luaL_error(L, "attempt to index State on a nil value");
		}
		// The enum is cast to int so Lua receives a plain number; an enum member whose underlying
		// value is 2 arrives as 2.
		LuaScriptMgr.Push(L, (int)obj.State);
		return 1;
	}
	
	/// <summary>
	/// Each Has flag is paired with its value getter because a protobuf getter returns the field
	/// default when the field was never set, so only the flag tells unset from set-to-default.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasResetTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CloisterItemMessage obj = (CloisterItemMessage)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasResetTime");
			else
				LuaDLL.luaL_error(L, "attempt to index HasResetTime on a nil value");
		}
		LuaScriptMgr.Push(L, obj.HasResetTime);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ResetTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CloisterItemMessage obj = (CloisterItemMessage)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ResetTime");
			else
				LuaDLL.luaL_error(L, "attempt to index ResetTime on a nil value");
		}
		LuaScriptMgr.Push(L, obj.ResetTime);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasVipLevel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CloisterItemMessage obj = (CloisterItemMessage)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasVipLevel");
			else
				LuaDLL.luaL_error(L, "attempt to index HasVipLevel on a nil value");
		}
		LuaScriptMgr.Push(L, obj.HasVipLevel);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_VipLevel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CloisterItemMessage obj = (CloisterItemMessage)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name VipLevel");
			else
				LuaDLL.luaL_error(L, "attempt to index VipLevel on a nil value");
		}
		LuaScriptMgr.Push(L, obj.VipLevel);
		return 1;
	}
		
	/// <summary>
	/// Expects exactly two arguments: the message and an element index.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOwnedCardInfos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		CloisterItemMessage obj = (CloisterItemMessage)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.CloisterItemMessage");
		// The Lua number is cast to int, truncating toward zero (2.9 becomes 2), and is passed on
		// unchanged, with no shift from Lua's 1-based counting.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		
		com.norbelio.common.proto.client.OwnedCardInfo o = obj.GetOwnedCardInfos(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		CloisterItemMessage obj = (CloisterItemMessage)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.CloisterItemMessage");
		
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// With as, a first argument that is not a CloisterItemMessage yields null instead of
		// failing the cast.
		CloisterItemMessage obj = LuaScriptMgr.GetVarObject(L, 1) as CloisterItemMessage;
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		// When obj is null the result is true only if the second argument is also null;
		// Equals(nil, nil) returns true, Equals(nil, msg) returns false.
		bool o = obj != null ? obj.Equals(arg0) : arg0 == null;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
