/*
 * Makes the protobuf message CommonItem usable from Lua under the library name NetCommonItem,
 * following the same pattern as the other message wrappers. Register binds four callable entries
 * and six read-only properties; each getter reads its receiver from stack slot 1, raises a Lua
 * error if none is found, and pushes one value. Instances cannot be created from Lua, as New only
 * raises an error.
 */
using System;
using com.norbelio.common.proto.client;

using LuaInterface;

public class NetCommonItemWrap
{
	public NetCommonItemWrap()
	{
	}
	/// <summary>
	/// Returned as is by GetClassType.
	/// </summary>
	private static Type classType = typeof(CommonItem);
	
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetCommonItem),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Null setters leave all six properties read-only from Lua.
		LuaField[] fields = new LuaField[]{
			new LuaField("HasAwardType", get_HasAwardType, null),
			new LuaField("AwardType", get_AwardType, null),
			new LuaField("HasStuffItemId", get_HasStuffItemId, null),
			new LuaField("StuffItemId", get_StuffItemId, null),
			new LuaField("HasStuffItemCount", get_HasStuffItemCount, null),
			new LuaField("StuffItemCount", get_StuffItemCount, null),
		};

		// The generated message base type is given as the parent of this library.
		LuaScriptMgr.RegisterLib(L, "NetCommonItem", typeof(CommonItem), regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.CommonItem, com.norbelio.common.proto.client.CommonItem.Builder>));
	}
	  	
	/// <summary>
	/// Exists only to give a script that calls New a clear Lua error; nothing is constructed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetCommonItem(IntPtr L)
	{
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.CommonItem class does not have a constructor function");
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
		
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasAwardType(IntPtr L)
	{
		// obj is null only when GetLuaObject returns null for slot 1.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CommonItem obj = (CommonItem)o;
		if(obj == null)
		{
			// A table in slot 1 gets the unknown-member message; nil or any other value gets the
			// nil-index message.
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasAwardType");
			else
				LuaDLL.luaL_error(L, "attempt to index HasAwardType on a nil value");
		}
		LuaScriptMgr.Push(L, obj.HasAwardType);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AwardType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CommonItem obj = (CommonItem)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name AwardType");
			else
				LuaDLL.luaL_error(L, "attempt to index AwardType on a nil value");
		}
		// AwardType is an enum cast to int, so Lua sees its underlying number, for example 3 for a
		// member whose underlying value is 3.
		LuaScriptMgr.Push(L, (int)obj.AwardType);
		return 1;
	}
	
	/// <summary>
	/// HasStuffItemId separates an unset id from one set to its default, since StuffItemId reads
	/// the same in both cases.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasStuffItemId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CommonItem obj = (CommonItem)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasStuffItemId");
			else
				LuaDLL.luaL_error(L, "attempt to index HasStuffItemId on a nil value");
		}
		LuaScriptMgr.Push(L, obj.HasStuffItemId);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StuffItemId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CommonItem obj = (CommonItem)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name StuffItemId");
			else
				LuaDLL.luaL_error(L, "attempt to index StuffItemId on a nil value");
		}
		LuaScriptMgr.Push(L, obj.StuffItemId);
		return 1;
	}
	
	/// <summary>
	/// Same pairing for the count: a zero StuffItemCount with HasStuffItemCount false means the
	/// field was never set.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasStuffItemCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CommonItem obj = (CommonItem)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasStuffItemCount");
			else
				LuaDLL.luaL_error(L, "attempt to index HasStuffItemCount on a nil value");
		}
		LuaScriptMgr.Push(L, obj.HasStuffItemCount);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StuffItemCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		CommonItem obj = (CommonItem)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name StuffItemCount");
			else
				LuaDLL.luaL_error(L, "attempt to index StuffItemCount on a nil value");
		}
		LuaScriptMgr.Push(L, obj.StuffItemCount);
		return 1;
	}
		
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		// Takes only the receiver; no further arguments are accepted.
		LuaScriptMgr.CheckArgsCount(L, 1);
		CommonItem obj = (CommonItem)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.CommonItem");
		
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// A first argument that is not a CommonItem becomes null through as, so Equals then
		// returns true only when the second argument is null as well.
		CommonItem obj = LuaScriptMgr.GetVarObject(L, 1) as CommonItem;
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		bool o = obj != null ? obj.Equals(arg0) : arg0 == null;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
