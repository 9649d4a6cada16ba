/*
 * Makes the ActivityStepRewardSubInfo protobuf message readable from Lua under the library name
 * NetActivityStepRewardSubInfo. Register binds five methods and ten getter-only fields on a given
 * Lua state. After that, each property access or method call from a script enters one of the
 * static callbacks below with the Lua state pointer. Callbacks find the message in stack slot 1,
 * push a single value and return 1. New is the exception: it raises an error and pushes nothing.
 */
using System;
using LuaInterface;

public class NetActivityStepRewardSubInfoWrap
{
	public NetActivityStepRewardSubInfoWrap() {}
	
	/// <summary>
	/// GetClassType hands this Type back to Lua; it is set once, when the class is first
	/// initialised.
	/// </summary>
	static System.Type classType = typeof(com.norbelio.common.proto.client.ActivityStepRewardSubInfo);
	
	public static void Register(IntPtr L)
	{
		// Maps Lua-visible method names to callbacks. New is listed so that an attempt to
		// construct the type fails with a clear message instead of a missing-member error.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetRewards", GetRewards),
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetActivityStepRewardSubInfo),
			new LuaMethod("GetClassType", GetClassType),
		};
		
		// No setter is registered for any entry. Step, Target, GainWay and IsGetReward each come
		// with a Has* companion that exposes the protobuf presence flag for that field.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("HasStep", get_HasStep, null),
			new LuaField("Step", get_Step, null),
			new LuaField("HasTarget", get_HasTarget, null),
			new LuaField("Target", get_Target, null),
			new LuaField("RewardsList", get_RewardsList, null),
			new LuaField("RewardsCount", get_RewardsCount, null),
			new LuaField("HasGainWay", get_HasGainWay, null),
			new LuaField("GainWay", get_GainWay, null),
			new LuaField("HasIsGetReward", get_HasIsGetReward, null),
			new LuaField("IsGetReward", get_IsGetReward, null),
		};
		
		// Besides the two tables, RegisterLib receives the message type and its
		// GeneratedMessageLite base type, built from this message and its Builder.
		LuaScriptMgr.RegisterLib(L, "NetActivityStepRewardSubInfo", typeof(com.norbelio.common.proto.client.ActivityStepRewardSubInfo), regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.ActivityStepRewardSubInfo, com.norbelio.common.proto.client.ActivityStepRewardSubInfo.Builder>));
	}

	/// <summary>
	/// Always raises a Lua error, so scripts only ever work with instances created in C#.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetActivityStepRewardSubInfo(IntPtr L)
	{
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.ActivityStepRewardSubInfo class does not have a constructor function");
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	
	/// <summary>
	/// Every getter in this class takes the same steps. GetLuaObject reads slot 1, and the cast
	/// yields the message or null. On null, lua_type picks the wording: a table receiver gives
	/// unknown member name, and any other value gives the nil-index message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasStep(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ActivityStepRewardSubInfo obj = (com.norbelio.common.proto.client.ActivityStepRewardSubInfo)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasStep");
			else
				LuaDLL.luaL_error(L, "attempt to index HasStep on a nil value");
		}
		
		LuaScriptMgr.Push(L, obj.HasStep);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Step(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ActivityStepRewardSubInfo obj = (com.norbelio.common.proto.client.ActivityStepRewardSubInfo)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Step");
			else
				LuaDLL.luaL_error(L, "attempt to index Step on a nil value");
		}
		
		LuaScriptMgr.Push(L, obj.Step);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasTarget(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ActivityStepRewardSubInfo obj = (com.norbelio.common.proto.client.ActivityStepRewardSubInfo)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasTarget");
			else
				LuaDLL.luaL_error(L, "attempt to index HasTarget on a nil value");
		}
		
		LuaScriptMgr.Push(L, obj.HasTarget);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Target(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ActivityStepRewardSubInfo obj = (com.norbelio.common.proto.client.ActivityStepRewardSubInfo)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Target");
			else
				LuaDLL.luaL_error(L, "attempt to index Target on a nil value");
		}
		
		LuaScriptMgr.Push(L, obj.Target);
		return 1;
	}
	
	/// <summary>
	/// The list is pushed with PushObject, while counts and flags use Push. GetRewards takes an int
	/// index and returns a single CommonItem, as an alternative to working with the list object
	/// itself.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RewardsList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ActivityStepRewardSubInfo obj = (com.norbelio.common.proto.client.ActivityStepRewardSubInfo)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name RewardsList");
			else
				LuaDLL.luaL_error(L, "attempt to index RewardsList on a nil value");
		}
		
		LuaScriptMgr.PushObject(L, obj.RewardsList);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RewardsCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ActivityStepRewardSubInfo obj = (com.norbelio.common.proto.client.ActivityStepRewardSubInfo)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name RewardsCount");
			else
				LuaDLL.luaL_error(L, "attempt to index RewardsCount on a nil value");
		}
		
		LuaScriptMgr.Push(L, obj.RewardsCount);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasGainWay(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ActivityStepRewardSubInfo obj = (com.norbelio.common.proto.client.ActivityStepRewardSubInfo)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasGainWay");
			else
				LuaDLL.luaL_error(L, "attempt to index HasGainWay on a nil value");
		}
		
		LuaScriptMgr.Push(L, obj.HasGainWay);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GainWay(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ActivityStepRewardSubInfo obj = (com.norbelio.common.proto.client.ActivityStepRewardSubInfo)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name GainWay");
			else
				LuaDLL.luaL_error(L, "attempt to index GainWay on a nil value");
		}
		
		LuaScriptMgr.Push(L, obj.GainWay);
		return 1;
	}
	
	/// <summary>
	/// A false IsGetReward whose HasIsGetReward is also false means the field was absent from the
	/// message, not explicitly set to false.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasIsGetReward(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ActivityStepRewardSubInfo obj = (com.norbelio.common.proto.client.ActivityStepRewardSubInfo)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasIsGetReward");
			else
				LuaDLL.luaL_error(L, "attempt to index HasIsGetReward on a nil value");
		}
		
		LuaScriptMgr.Push(L, obj.HasIsGetReward);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsGetReward(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ActivityStepRewardSubInfo obj = (com.norbelio.common.proto.client.ActivityStepRewardSubInfo)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name IsGetReward");
			else
				LuaDLL.luaL_error(L, "attempt to index IsGetReward on a nil value");
		}
		
		LuaScriptMgr.Push(L, obj.IsGetReward);
		return 1;
	}
	
	/// <summary>
	/// Requires exactly two Lua arguments. The index in slot 2 is read as a number and truncated
	/// toward zero by the int cast, so -0.5 becomes 0 and 2.7 becomes 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRewards(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		com.norbelio.common.proto.client.ActivityStepRewardSubInfo obj = (com.norbelio.common.proto.client.ActivityStepRewardSubInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.ActivityStepRewardSubInfo");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		com.norbelio.common.proto.client.CommonItem o = obj.GetRewards(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
	
	/// <summary>
	/// GetNetObjectSelf validates slot 1 against the full message type name before GetHashCode runs
	/// on it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		com.norbelio.common.proto.client.ActivityStepRewardSubInfo obj = (com.norbelio.common.proto.client.ActivityStepRewardSubInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.ActivityStepRewardSubInfo");
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	/// <summary>
	/// The as-cast turns a missing or foreign receiver into null rather than an error. In that case
	/// the result is whether slot 2 is also null; otherwise obj.Equals decides, with slot 2 passed
	/// as an untyped object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		com.norbelio.common.proto.client.ActivityStepRewardSubInfo obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.ActivityStepRewardSubInfo;
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		bool o = obj != null? obj.Equals(arg0) : arg0 == null;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
