/*
 * Exposes a protocol-buffers card message to Lua as the read-only library NetShowNewCard. Register
 * lists the method callbacks and four getter-only fields and passes them to
 * LuaScriptMgr.RegisterLib. Each getter reads the message from stack slot 1 and pushes one value,
 * and it raises a Lua error when slot 1 holds no such message. New only raises an error, so Lua
 * never constructs instances itself.
 */
using System;
using LuaInterface;
using com.norbelio.common.proto.client;

public class NetShowNewCardWrap
{
	public NetShowNewCardWrap()
	{
	}
	/// <summary>
	/// Returned unchanged by GetClassType on every call.
	/// </summary>
	private static Type classType = typeof(com.norbelio.common.proto.client.ShowNewCard);
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetShowNewCard),
			new LuaMethod("GetClassType", GetClassType),
		};
		LuaField[] fields = new LuaField[]
		{
			new LuaField("HasActorId", get_HasActorId, null),
			new LuaField("ActorId", get_ActorId, null),
			new LuaField("HasStoneValue", get_HasStoneValue, null),
			new LuaField("StoneValue", get_StoneValue, null),
		};

		LuaScriptMgr.RegisterLib(L, "NetShowNewCard", typeof(com.norbelio.common.proto.client.ShowNewCard), 
			regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.ShowNewCard, com.norbelio.common.proto.client.ShowNewCard.Builder>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetShowNewCard(IntPtr L)
	{
		// luaL_error does not return normally, so the following return 0 is never reached.
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.ShowNewCard class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasActorId(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ShowNewCard self = (com.norbelio.common.proto.client.ShowNewCard)obj;
		// A Lua table in slot 1 means the name was looked up on something that is not this
		// message, which gives "unknown member name ActorId"; any other non-message, such as nil,
		// gives the "attempt to index" message.
		if(self==null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasActorId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasActorId on a nil value");
			}
		}
		LuaScriptMgr.Push(L, self.HasActorId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ActorId(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ShowNewCard self = (com.norbelio.common.proto.client.ShowNewCard)obj;
		if(self==null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ActorId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ActorId on a nil value");
			}
		}
		// Reached only when self is non-null, because luaL_error leaves the function.
		LuaScriptMgr.Push(L, self.ActorId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasStoneValue(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ShowNewCard self = (com.norbelio.common.proto.client.ShowNewCard)obj;
		if(self==null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasStoneValue");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasStoneValue on a nil value");
			}
		}
		LuaScriptMgr.Push(L, self.HasStoneValue);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StoneValue(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ShowNewCard self = (com.norbelio.common.proto.client.ShowNewCard)obj;
		if(self==null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name StoneValue");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index StoneValue on a nil value");
			}
		}
		// When HasStoneValue is false, this pushes the field's default value rather than nil.
		LuaScriptMgr.Push(L, self.StoneValue);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		// Exactly one argument, the message itself, is required before hashing.
		LuaScriptMgr.CheckArgsCount(L, 1);
		com.norbelio.common.proto.client.ShowNewCard obj = (com.norbelio.common.proto.client.ShowNewCard)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.ShowNewCard");
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// When slot 1 is not a ShowNewCard, obj is null and the result reduces to whether slot 2
		// is null.
		com.norbelio.common.proto.client.ShowNewCard obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.ShowNewCard;
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		bool o = obj != null ? obj.Equals(arg0) : arg0 == null;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
