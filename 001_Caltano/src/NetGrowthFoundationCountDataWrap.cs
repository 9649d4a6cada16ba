/*
 * Makes a GrowthFoundationCountData message readable from Lua under the name
 * "NetGrowthFoundationCountData". Register binds four read-only fields (Id, Count and their Has*
 * presence flags) plus GetHashCode, Equals, GetClassType and a "New" entry that always raises an
 * error, so scripts only inspect instances created in C#. Each getter takes the message from Lua
 * stack slot 1, raises a Lua error when that slot does not hold one, and pushes exactly one value.
 */
using System;
using LuaInterface;

public class NetGrowthFoundationCountDataWrap
{
	public NetGrowthFoundationCountDataWrap() { }
	private static Type classType = typeof(com.norbelio.common.proto.client.GrowthFoundationCountData);
	
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetGrowthFoundationCountData),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Null setters keep these fields read-only in Lua. HasId and HasCount report whether the
		// protobuf fields were set, which Id and Count alone cannot show.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("HasId", get_HasId, null),
			new LuaField("Id", get_Id, null),
			new LuaField("HasCount", get_HasCount, null),
			new LuaField("Count", get_Count, null),
		};

		// Registers the concrete message type together with its GeneratedMessageLite base type.
		LuaScriptMgr.RegisterLib(L, "NetGrowthFoundationCountData", typeof(com.norbelio.common.proto.client.GrowthFoundationCountData), regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.GrowthFoundationCountData, com.norbelio.common.proto.client.GrowthFoundationCountData.Builder>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetGrowthFoundationCountData(IntPtr L)
	{
		// Always raises a Lua error, so msg.New() never yields an instance.
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.GrowthFoundationCountData class does not have a constructor function");
		
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasId(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.GrowthFoundationCountData o = (com.norbelio.common.proto.client.GrowthFoundationCountData)obj;
		
		// A nil slot 1 takes this branch. A table gets "unknown member name", any other type gets
		// the nil-value text, and luaL_error does not return.
		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasId");
			else
				LuaDLL.luaL_error(L, "attempt to index HasId on a nil value");
		}
		
		LuaScriptMgr.Push(L, o.HasId);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Id(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.GrowthFoundationCountData o = (com.norbelio.common.proto.client.GrowthFoundationCountData)obj;
		
		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Id");
			else
				LuaDLL.luaL_error(L, "attempt to index Id on a nil value");
		}
		
		// Id is pushed through Push as a plain value rather than as an object.
		LuaScriptMgr.Push(L, o.Id);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasCount(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.GrowthFoundationCountData o = (com.norbelio.common.proto.client.GrowthFoundationCountData)obj;
		
		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasCount");
			else
				LuaDLL.luaL_error(L, "attempt to index HasCount on a nil value");
		}
		
		LuaScriptMgr.Push(L, o.HasCount);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Count(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.GrowthFoundationCountData o = (com.norbelio.common.proto.client.GrowthFoundationCountData)obj;
		
		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Count");
			else
				LuaDLL.luaL_error(L, "attempt to index Count on a nil value");
		}
		
		LuaScriptMgr.Push(L, o.Count);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		
		// Takes only the message itself; CheckArgsCount above requires exactly that one argument.
		com.norbelio.common.proto.client.GrowthFoundationCountData obj = (com.norbelio.common.proto.client.GrowthFoundationCountData)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.GrowthFoundationCountData");
		
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		
		com.norbelio.common.proto.client.GrowthFoundationCountData obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.GrowthFoundationCountData;
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		// If the first argument is not this message type, the result is only whether the second is
		// nil. For example, Equals(nil, nil) gives true and Equals(nil, msg) gives false.
		bool o = obj != null ?  obj.Equals(arg0) : arg0 == null;
		
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
