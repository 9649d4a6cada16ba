/*
 * Exposes the ActivityRankingListSubInfo protobuf message to Lua as a read-only library named
 * NetActivityRankingListSubInfo. Register must run against a Lua state before scripts use that
 * name. It hands a method table and a field table to LuaScriptMgr.RegisterLib, which also records
 * GeneratedMessageLite as the base type. Every callback takes the raw Lua state, reads the message
 * from stack slot 1 and pushes one result. It then returns the count of values it pushed. Lua
 * cannot construct the type or assign its fields; it can only read messages that already exist on
 * the C# side.
 */
using System;
using LuaInterface;

public class NetActivityRankingListSubInfoWrap
{
	/// <summary>
	/// The instance constructor does nothing, because Register and every callback it binds are
	/// static.
	/// </summary>
	public NetActivityRankingListSubInfoWrap() {}
	
	/// <summary>
	/// Computed once when the class is initialised and returned unchanged by GetClassType on every
	/// call.
	/// </summary>
	static System.Type classType = typeof(com.norbelio.common.proto.client.ActivityRankingListSubInfo);
	
	public static void Register(IntPtr L)
	{
		// The string on each entry is the key Lua code uses to call it, so renaming an entry here
		// breaks every script that calls the old name.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetRewards", GetRewards),
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetActivityRankingListSubInfo),
			new LuaMethod("GetClassType", GetClassType),
		};
		
		// Every entry has a getter and a null setter, so from Lua each property is read-only. Each
		// Has* entry reports the protobuf presence flag for the field that follows it, letting a
		// script tell an unset Level from one set to its default.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("HasLevel", get_HasLevel, null),
			new LuaField("Level", get_Level, null),
			new LuaField("HasRankMin", get_HasRankMin, null),
			new LuaField("RankMin", get_RankMin, null),
			new LuaField("HasRankMax", get_HasRankMax, null),
			new LuaField("RankMax", get_RankMax, null),
			new LuaField("HasNeedScore", get_HasNeedScore, null),
			new LuaField("NeedScore", get_NeedScore, null),
			new LuaField("RewardsList", get_RewardsList, null),
			new LuaField("RewardsCount", get_RewardsCount, null),
			new LuaField("HasGainWay", get_HasGainWay, null),
			new LuaField("GainWay", get_GainWay, null),
		};
		
		// The final argument is GeneratedMessageLite, parameterised on this message and its
		// Builder, passed as the base type of the registered library.
		LuaScriptMgr.RegisterLib(L, "NetActivityRankingListSubInfo", typeof(com.norbelio.common.proto.client.ActivityRankingListSubInfo), regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.ActivityRankingListSubInfo, com.norbelio.common.proto.client.ActivityRankingListSubInfo.Builder>));
	}

	/// <summary>
	/// Bound to New, this always raises a Lua error with the message below, so scripts cannot
	/// create instances; the 0 means nothing was pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetActivityRankingListSubInfo(IntPtr L)
	{
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.ActivityRankingListSubInfo class does not have a constructor function");
		return 0;
	}
	
	/// <summary>
	/// Returns 1 because exactly one value, the cached classType, is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	
	/// <summary>
	/// All getters share this pattern: slot 1 holds the receiver, and a null cast result raises one
	/// of two errors. If slot 1 is a plain Lua table, the script indexed a member the table does
	/// not have; any other value is reported as indexing a nil value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasLevel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ActivityRankingListSubInfo obj = (com.norbelio.common.proto.client.ActivityRankingListSubInfo)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasLevel");
			else
				LuaDLL.luaL_error(L, "attempt to index HasLevel on a nil value");
		}
		
		LuaScriptMgr.Push(L, obj.HasLevel);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Level(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ActivityRankingListSubInfo obj = (com.norbelio.common.proto.client.ActivityRankingListSubInfo)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Level");
			else
				LuaDLL.luaL_error(L, "attempt to index Level on a nil value");
		}
		
		LuaScriptMgr.Push(L, obj.Level);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasRankMin(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ActivityRankingListSubInfo obj = (com.norbelio.common.proto.client.ActivityRankingListSubInfo)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasRankMin");
			else
				LuaDLL.luaL_error(L, "attempt to index HasRankMin on a nil value");
		}
		
		LuaScriptMgr.Push(L, obj.HasRankMin);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RankMin(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ActivityRankingListSubInfo obj = (com.norbelio.common.proto.client.ActivityRankingListSubInfo)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name RankMin");
			else
				LuaDLL.luaL_error(L, "attempt to index RankMin on a nil value");
		}
		
		LuaScriptMgr.Push(L, obj.RankMin);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasRankMax(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ActivityRankingListSubInfo obj = (com.norbelio.common.proto.client.ActivityRankingListSubInfo)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasRankMax");
			else
				LuaDLL.luaL_error(L, "attempt to index HasRankMax on a nil value");
		}
		
		LuaScriptMgr.Push(L, obj.HasRankMax);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RankMax(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ActivityRankingListSubInfo obj = (com.norbelio.common.proto.client.ActivityRankingListSubInfo)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name RankMax");
			else
				LuaDLL.luaL_error(L, "attempt to index RankMax on a nil value");
		}
		
		LuaScriptMgr.Push(L, obj.RankMax);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasNeedScore(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ActivityRankingListSubInfo obj = (com.norbelio.common.proto.client.ActivityRankingListSubInfo)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasNeedScore");
			else
				LuaDLL.luaL_error(L, "attempt to index HasNeedScore on a nil value");
		}
		
		LuaScriptMgr.Push(L, obj.HasNeedScore);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NeedScore(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ActivityRankingListSubInfo obj = (com.norbelio.common.proto.client.ActivityRankingListSubInfo)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name NeedScore");
			else
				LuaDLL.luaL_error(L, "attempt to index NeedScore on a nil value");
		}
		
		LuaScriptMgr.Push(L, obj.NeedScore);
		return 1;
	}
	
	/// <summary>
	/// RewardsList goes through PushObject rather than the typed Push overloads used by the scalar
	/// and flag fields, so the collection reaches Lua as an object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RewardsList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ActivityRankingListSubInfo obj = (com.norbelio.common.proto.client.ActivityRankingListSubInfo)o;
		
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
		com.norbelio.common.proto.client.ActivityRankingListSubInfo obj = (com.norbelio.common.proto.client.ActivityRankingListSubInfo)o;
		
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
		com.norbelio.common.proto.client.ActivityRankingListSubInfo obj = (com.norbelio.common.proto.client.ActivityRankingListSubInfo)o;
		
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
		com.norbelio.common.proto.client.ActivityRankingListSubInfo obj = (com.norbelio.common.proto.client.ActivityRankingListSubInfo)o;
		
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
	/// Called as msg:GetRewards(i). CheckArgsCount requires exactly two arguments. GetNetObjectSelf
	/// checks that slot 1 is this message type by its full name. Slot 2 arrives as a Lua number,
	/// and the int cast truncates toward zero, so 1.9 becomes index 1. The returned CommonItem is
	/// pushed as an object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRewards(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		com.norbelio.common.proto.client.ActivityRankingListSubInfo obj = (com.norbelio.common.proto.client.ActivityRankingListSubInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.ActivityRankingListSubInfo");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		com.norbelio.common.proto.client.CommonItem o = obj.GetRewards(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
	
	/// <summary>
	/// Takes only the receiver, which GetNetObjectSelf type-checks before the message's GetHashCode
	/// runs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		com.norbelio.common.proto.client.ActivityRankingListSubInfo obj = (com.norbelio.common.proto.client.ActivityRankingListSubInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.ActivityRankingListSubInfo");
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	/// <summary>
	/// Unlike the other methods, this reads slot 1 with GetVarObject and an as-cast, so a nil or
	/// wrongly typed receiver becomes null instead of raising an error. The null branch returns
	/// true only when slot 2 is also null. For example, Equals(nil, nil) gives true and Equals(nil,
	/// msg) gives false.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		com.norbelio.common.proto.client.ActivityRankingListSubInfo obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.ActivityRankingListSubInfo;
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		bool o = obj != null? obj.Equals(arg0) : arg0 == null;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
