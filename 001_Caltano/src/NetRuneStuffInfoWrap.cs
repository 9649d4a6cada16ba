/*
 * Exposes the RuneStuffInfo protocol-buffer message to Lua as a library named NetRuneStuffInfo
 * that scripts can read but not construct. Register hands LuaScriptMgr.RegisterLib four methods
 * and six fields: three values, each paired with its Has flag and each with a getter and a null
 * setter. Every getter reads the receiver from stack slot 1, casts it, reports a Lua error when it
 * is null, and pushes one value. New always reports an error, and classType is the only shared
 * state.
 */
using System;
using LuaInterface;

public class NetRuneStuffInfoWrap
{
	public NetRuneStuffInfoWrap() { }
	static Type classType = typeof(com.norbelio.common.proto.client.RuneStuffInfo);
	/// <summary>
	/// Must run against a Lua state before scripts can use NetRuneStuffInfo. A new message field
	/// needs both a getter below and an entry in the fields table.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod ("New", _CreateNetRuneStuffInfo),
			new LuaMethod ("GetClassType", GetClassType),
		};

		// The null setters leave assignment from Lua without a handler, so these fields are
		// read-only to scripts.
		LuaField[] fields = new LuaField[] 
		{	
			new LuaField("HasItemId", get_HasItemId, null),
			new LuaField("ItemId", get_ItemId, null),
			new LuaField("HasRank", get_HasRank, null),
			new LuaField("Rank", get_Rank, null),
			new LuaField("HasExp", get_HasExp, null),
			new LuaField("Exp", get_Exp, null),
		};

		LuaScriptMgr.RegisterLib(L, "NetRuneStuffInfo", typeof(com.norbelio.common.proto.client.RuneStuffInfo), regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.RuneStuffInfo, com.norbelio.common.proto.client.RuneStuffInfo.Builder>));
	}
	/// <summary>
	/// Bound to New. It reports a Lua error and returns 0, pushing nothing, so scripts cannot
	/// create this message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetRuneStuffInfo(IntPtr L)
	{
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.RuneStuffInfo class does not have a constructor function");
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	/// <summary>
	/// Getter for HasItemId. The other five getters repeat this body with only the member name and
	/// pushed property changed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasItemId(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		// The direct cast passes null through to the check below, but throws InvalidCastException
		// for an object of another CLR type.
		com.norbelio.common.proto.client.RuneStuffInfo o = (com.norbelio.common.proto.client.RuneStuffInfo)obj;
		if(o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			// A table in slot 1 means a name missing from a plain Lua table; any other type is
			// reported as indexing nil.
			if (types == LuaTypes.LUA_TTABLE)
			{
				 LuaDLL.luaL_error(L, "unknown member name HasItemId");
			}
			else
			{
				 LuaDLL.luaL_error(L, "attempt to index HasItemId on a nil value");
			}
		}
		// Pushes one value and returns 1, the count of results left on the Lua stack.
		LuaScriptMgr.Push(L, o.HasItemId);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ItemId(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.RuneStuffInfo o = (com.norbelio.common.proto.client.RuneStuffInfo)obj;
		if(o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				 LuaDLL.luaL_error(L, "unknown member name ItemId");
			}
			else
			{
				 LuaDLL.luaL_error(L, "attempt to index ItemId on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.ItemId);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasRank(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.RuneStuffInfo o = (com.norbelio.common.proto.client.RuneStuffInfo)obj;
		if(o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				 LuaDLL.luaL_error(L, "unknown member name HasRank");
			}
			else
			{
				 LuaDLL.luaL_error(L, "attempt to index HasRank on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.HasRank);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Rank(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.RuneStuffInfo o = (com.norbelio.common.proto.client.RuneStuffInfo)obj;
		if(o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				 LuaDLL.luaL_error(L, "unknown member name Rank");
			}
			else
			{
				 LuaDLL.luaL_error(L, "attempt to index Rank on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.Rank);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasExp(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.RuneStuffInfo o = (com.norbelio.common.proto.client.RuneStuffInfo)obj;
		if(o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				 LuaDLL.luaL_error(L, "unknown member name HasExp");
			}
			else
			{
				 LuaDLL.luaL_error(L, "attempt to index HasExp on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.HasExp);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Exp(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.RuneStuffInfo o = (com.norbelio.common.proto.client.RuneStuffInfo)obj;
		if(o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				 LuaDLL.luaL_error(L, "unknown member name Exp");
			}
			else
			{
				 LuaDLL.luaL_error(L, "attempt to index Exp on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.Exp);
		return 1;
	}
	/// <summary>
	/// Checks for one argument, fetches it as the receiver through GetNetObjectSelf with the full
	/// type name, and pushes its hash code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		com.norbelio.common.proto.client.RuneStuffInfo objectInstance = (com.norbelio.common.proto.client.RuneStuffInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.RuneStuffInfo");
		int o = objectInstance.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// This uses as, so a first argument of another type becomes null instead of throwing.
		com.norbelio.common.proto.client.RuneStuffInfo objectInstance = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.RuneStuffInfo;
		System.Object o1 = LuaScriptMgr.GetVarObject(L, 2);
		// With a null receiver, the result says whether the second argument is also null;
		// otherwise RuneStuffInfo.Equals decides.
		var ret = objectInstance != null ? objectInstance.Equals(o1) : o1 == null;
		LuaScriptMgr.Push(L, ret);
		return 1;
	}
}
