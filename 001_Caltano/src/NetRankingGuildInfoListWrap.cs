/*
 * Binds the protobuf message RankingGuildInfoList to Lua as "NetRankingGuildInfoList", using the
 * same registration and callback layout as the PurchaseOneTime wrapper: a method table and a
 * setter-less field table handed to RegisterLib. Getters read the receiver from stack index 1 and
 * push one value. The repeated field is exposed both as a whole list and one entry at a time
 * through GetRankingGuildInfos. MyRankingGuildInfo is paired with a Has flag.
 */
using System;
using LuaInterface;

public class NetRankingGuildInfoListWrap
{
	public static void Register(IntPtr L)
	{
		// "New" is bound to a callback that only raises an error, so this message cannot be
		// created from Lua through this binding.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetRankingGuildInfos", GetRankingGuildInfos),
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetRankingGuildInfoList),
			new LuaMethod("GetClassType", GetClassType),
			
		};
		
		// Null setters make all four fields read-only from Lua.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("RankingGuildInfosList", get_RankingGuildInfosList, null),
			new LuaField("RankingGuildInfosCount", get_RankingGuildInfosCount, null),
			new LuaField("HasMyRankingGuildInfo", get_HasMyRankingGuildInfo, null),
			new LuaField("MyRankingGuildInfo", get_MyRankingGuildInfo, null),
		};

		// The arguments are the Lua-visible name, the wrapped type, both tables, and the closed
		// GeneratedMessageLite type registered as the parent.
		LuaScriptMgr.RegisterLib(L, "NetRankingGuildInfoList", typeof(com.norbelio.common.proto.client.RankingGuildInfoList), regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.RankingGuildInfoList, com.norbelio.common.proto.client.RankingGuildInfoList.Builder>));
	}
	
	/// <summary>
	/// Cached so that GetClassType pushes the same Type object on each call.
	/// </summary>
	static Type classType = typeof(com.norbelio.common.proto.client.RankingGuildInfoList);

	/// <summary>
	/// Returns 0 because luaL_error has raised and nothing was pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetRankingGuildInfoList(IntPtr L)
	{
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.RankingGuildInfoList class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RankingGuildInfosList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.RankingGuildInfoList obj = (com.norbelio.common.proto.client.RankingGuildInfoList)o;
		
		// A table receiver yields "unknown member name", and any other type yields the nil-index
		// message. The dereference below runs only for a non-null receiver.
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name RankingGuildInfosList");
			else
				LuaDLL.luaL_error(L, "attempt to index RankingGuildInfosList on a nil value");
		}
		
		// The whole list is pushed with PushObject. Lua can also read a single entry through
		// GetRankingGuildInfos.
		LuaScriptMgr.PushObject(L, obj.RankingGuildInfosList);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RankingGuildInfosCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.RankingGuildInfoList obj = (com.norbelio.common.proto.client.RankingGuildInfoList)o;
		
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name RankingGuildInfosCount");
			else
				LuaDLL.luaL_error(L, "attempt to index RankingGuildInfosCount on a nil value");
		}
		
		LuaScriptMgr.Push(L, obj.RankingGuildInfosCount);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasMyRankingGuildInfo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.RankingGuildInfoList obj = (com.norbelio.common.proto.client.RankingGuildInfoList)o;
		
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasMyRankingGuildInfo");
			else
				LuaDLL.luaL_error(L, "attempt to index HasMyRankingGuildInfo on a nil value");
		}
		
		LuaScriptMgr.Push(L, obj.HasMyRankingGuildInfo);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MyRankingGuildInfo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.RankingGuildInfoList obj = (com.norbelio.common.proto.client.RankingGuildInfoList)o;
		
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name MyRankingGuildInfo");
			else
				LuaDLL.luaL_error(L, "attempt to index MyRankingGuildInfo on a nil value");
		}
		
		// Pushed with PushObject whatever HasMyRankingGuildInfo reports, because this getter does
		// not consult that flag.
		LuaScriptMgr.PushObject(L, obj.MyRankingGuildInfo);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRankingGuildInfos(IntPtr L)
	{
		// Expects self plus one index argument, for a call of the form
		// obj:GetRankingGuildInfos(i).
		LuaScriptMgr.CheckArgsCount(L, 2);
		com.norbelio.common.proto.client.RankingGuildInfoList obj = (com.norbelio.common.proto.client.RankingGuildInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.RankingGuildInfoList");
		// A fractional index is truncated, so 1.5 reads entry 1.
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		com.norbelio.common.proto.client.RankingGuildInfo o = obj.GetRankingGuildInfos(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		com.norbelio.common.proto.client.RankingGuildInfoList obj = (com.norbelio.common.proto.client.RankingGuildInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.RankingGuildInfoList");
		System.Int32 o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as-cast maps nil, or an object of another type, to null rather than throwing.
		com.norbelio.common.proto.client.RankingGuildInfoList obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.RankingGuildInfoList;
		System.Object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		// A null receiver counts as equal only to a null argument. Otherwise the comparison is
		// delegated to the message's Equals.
		System.Boolean o = obj != null ? obj.Equals(arg0) : arg0 == null;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
