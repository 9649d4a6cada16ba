/*
 * Exposes a GodRoadResponse protocol-buffer message to Lua scripts as the library
 * "NetGodRoadResponse". Register builds a table of callable methods and a table of read-only
 * fields, binds each one to a static callback in this class, and hands both to
 * LuaScriptMgr.RegisterLib. Each callback reads its arguments from the Lua stack of state L, calls
 * the matching member on the message, pushes the result and returns how many values it pushed. Lua
 * scripts cannot construct the message, so they can only inspect instances that C# code has
 * already built and passed in.
 */
using System;
using LuaInterface;

public class NetGodRoadResponseWrap
{
	public NetGodRoadResponseWrap() { }
	/// <summary>
	/// Cached Type, set once during static initialization, that GetClassType hands back to Lua.
	/// </summary>
	private static Type classType = typeof(com.norbelio.common.proto.client.GodRoadResponse);
	
	public static void Register(IntPtr L)
	{
		// Each LuaMethod pairs a Lua-visible name with a callback; "New" is bound to a function
		// that only raises an error.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetRewardGoldNums", GetRewardGoldNums),
			new LuaMethod("GetPlayerCards", GetPlayerCards),
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetGodRoadResponse),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Every field has a getter and a null setter, so scripts can read these members but cannot
		// assign them.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("RewardGoldNumsList", get_RewardGoldNumsList, null),
			new LuaField("RewardGoldNumsCount", get_RewardGoldNumsCount, null),
			new LuaField("HasGodItem", get_HasGodItem, null),
			new LuaField("GodItem", get_GodItem, null),
			new LuaField("HasRemainResetCount", get_HasRemainResetCount, null),
			new LuaField("RemainResetCount", get_RemainResetCount, null),
			new LuaField("PlayerCardsList", get_PlayerCardsList, null),
			new LuaField("PlayerCardsCount", get_PlayerCardsCount, null),
			new LuaField("HasCurrentItem", get_HasCurrentItem, null),
			new LuaField("CurrentItem", get_CurrentItem, null),
			new LuaField("HasGetReward", get_HasGetReward, null),
			new LuaField("GetReward", get_GetReward, null),
		};

		// The last argument is the GeneratedMessageLite base type of the message, registered
		// alongside the concrete message type.
		LuaScriptMgr.RegisterLib(L, "NetGodRoadResponse", typeof(com.norbelio.common.proto.client.GodRoadResponse), regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.GodRoadResponse, com.norbelio.common.proto.client.GodRoadResponse.Builder>));
	}

	/// <summary>
	/// MonoPInvokeCallback marks the static method as a LuaCSFunction callback that native Lua code
	/// can invoke; every callback in this class carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetGodRoadResponse(IntPtr L)
	{
		// luaL_error raises a Lua error, which in the Lua C API does not return to the caller; the
		// return below reports zero results.
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.GodRoadResponse class does not have a constructor function");
		
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type as the single result.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RewardGoldNumsList(IntPtr L)
	{
		// Stack slot 1 holds the value being indexed, for example the message in
		// msg.RewardGoldNumsList.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		// This is a direct cast. A nil slot gives null and takes the error branch, but a non-null
		// object of another type throws InvalidCastException instead.
		com.norbelio.common.proto.client.GodRoadResponse o = (com.norbelio.common.proto.client.GodRoadResponse)obj;
		
		if (o == null)
		{
			// The Lua type of slot 1 picks the error text. A table gets "unknown member name", and
			// any other type is reported as indexing a nil value.
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name RewardGoldNumsList");
			else
				LuaDLL.luaL_error(L, "attempt to index RewardGoldNumsList on a nil value");
		}
		
		// List-valued and message-valued members go through PushObject, while scalar members below
		// use Push.
		LuaScriptMgr.PushObject(L, o.RewardGoldNumsList);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RewardGoldNumsCount(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.GodRoadResponse o = (com.norbelio.common.proto.client.GodRoadResponse)obj;
		
		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name RewardGoldNumsCount");
			else
				LuaDLL.luaL_error(L, "attempt to index RewardGoldNumsCount on a nil value");
		}
		
		LuaScriptMgr.Push(L, o.RewardGoldNumsCount);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasGodItem(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.GodRoadResponse o = (com.norbelio.common.proto.client.GodRoadResponse)obj;
		
		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasGodItem");
			else
				LuaDLL.luaL_error(L, "attempt to index HasGodItem on a nil value");
		}
		
		// In protobuf generated code, a Has* flag reports whether the optional field was set,
		// which lets Lua tell an unset GodItem apart from a default one.
		LuaScriptMgr.Push(L, o.HasGodItem);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GodItem(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.GodRoadResponse o = (com.norbelio.common.proto.client.GodRoadResponse)obj;
		
		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name GodItem");
			else
				LuaDLL.luaL_error(L, "attempt to index GodItem on a nil value");
		}
		
		// Same guard as the other getters; the nested GodItem value is pushed as an object.
		LuaScriptMgr.PushObject(L, o.GodItem);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasRemainResetCount(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.GodRoadResponse o = (com.norbelio.common.proto.client.GodRoadResponse)obj;
		
		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasRemainResetCount");
			else
				LuaDLL.luaL_error(L, "attempt to index HasRemainResetCount on a nil value");
		}
		
		LuaScriptMgr.Push(L, o.HasRemainResetCount);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RemainResetCount(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.GodRoadResponse o = (com.norbelio.common.proto.client.GodRoadResponse)obj;
		
		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name RemainResetCount");
			else
				LuaDLL.luaL_error(L, "attempt to index RemainResetCount on a nil value");
		}
		
		LuaScriptMgr.Push(L, o.RemainResetCount);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PlayerCardsList(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.GodRoadResponse o = (com.norbelio.common.proto.client.GodRoadResponse)obj;
		
		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name PlayerCardsList");
			else
				LuaDLL.luaL_error(L, "attempt to index PlayerCardsList on a nil value");
		}
		
		LuaScriptMgr.PushObject(L, o.PlayerCardsList);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PlayerCardsCount(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.GodRoadResponse o = (com.norbelio.common.proto.client.GodRoadResponse)obj;
		
		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name PlayerCardsCount");
			else
				LuaDLL.luaL_error(L, "attempt to index PlayerCardsCount on a nil value");
		}
		
		LuaScriptMgr.Push(L, o.PlayerCardsCount);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasCurrentItem(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.GodRoadResponse o = (com.norbelio.common.proto.client.GodRoadResponse)obj;
		
		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasCurrentItem");
			else
				LuaDLL.luaL_error(L, "attempt to index HasCurrentItem on a nil value");
		}
		
		LuaScriptMgr.Push(L, o.HasCurrentItem);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurrentItem(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.GodRoadResponse o = (com.norbelio.common.proto.client.GodRoadResponse)obj;
		
		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name CurrentItem");
			else
				LuaDLL.luaL_error(L, "attempt to index CurrentItem on a nil value");
		}
		
		LuaScriptMgr.Push(L, o.CurrentItem);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasGetReward(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.GodRoadResponse o = (com.norbelio.common.proto.client.GodRoadResponse)obj;
		
		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasGetReward");
			else
				LuaDLL.luaL_error(L, "attempt to index HasGetReward on a nil value");
		}
		
		LuaScriptMgr.Push(L, o.HasGetReward);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GetReward(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.GodRoadResponse o = (com.norbelio.common.proto.client.GodRoadResponse)obj;
		
		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name GetReward");
			else
				LuaDLL.luaL_error(L, "attempt to index GetReward on a nil value");
		}
		
		LuaScriptMgr.Push(L, o.GetReward);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRewardGoldNums(IntPtr L)
	{
		// Expects two arguments: the message in slot 1 (as in msg:GetRewardGoldNums(i)) and an
		// index in slot 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		
		// GetNetObjectSelf fetches slot 1 as the message and is given the full type name for its
		// checks.
		com.norbelio.common.proto.client.GodRoadResponse obj = (com.norbelio.common.proto.client.GodRoadResponse)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.GodRoadResponse");
		
		// Lua numbers arrive as double, and the cast truncates toward zero, so 2.9 becomes 2 and
		// -0.5 becomes 0. The index is passed on unchanged, with no shift from Lua's usual 1-based
		// counting.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetRewardGoldNums(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPlayerCards(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		
		com.norbelio.common.proto.client.GodRoadResponse obj = (com.norbelio.common.proto.client.GodRoadResponse)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.GodRoadResponse");
		
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// Same steps as GetRewardGoldNums, but the element is an OwnedCardInfo, so it is pushed as
		// an object.
		com.norbelio.common.proto.client.OwnedCardInfo o = obj.GetPlayerCards(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		
		com.norbelio.common.proto.client.GodRoadResponse obj = (com.norbelio.common.proto.client.GodRoadResponse)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.GodRoadResponse");
		
		// Forwards to the message's own GetHashCode and pushes the int.
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		
		// The as-cast yields null for nil and for any value that is not a GodRoadResponse, instead
		// of throwing.
		com.norbelio.common.proto.client.GodRoadResponse obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.GodRoadResponse;
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		// If the first argument is a message, its Equals decides the result. Otherwise the result
		// is only whether the second argument is nil, so Equals(nil, nil) and Equals("x", nil)
		// give true, and Equals(nil, msg) gives false.
		bool o = obj != null ?  obj.Equals(arg0) : arg0 == null;
		
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
