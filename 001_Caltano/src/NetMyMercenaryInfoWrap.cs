/*
 * Exposes a protobuf message type to Lua scripts. Register builds a table of Lua-callable
 * functions and a table of read-only fields, then hands both to LuaScriptMgr.RegisterLib under the
 * Lua name "NetMyMercenaryInfo". It also passes the generated message base as the base type. Each
 * callback receives the Lua state pointer, reads its target from stack slot 1, pushes one result
 * and returns the count of values pushed. Lua code can read the message but cannot construct it.
 */
using System;
using LuaInterface;
using com.norbelio.common.proto.client;

public class NetMyMercenaryInfoWrap
{
	/// <summary>
	/// Pushed by GetClassType, so Lua gets this same Type instance on every call.
	/// </summary>
	private static Type classType = typeof(com.norbelio.common.proto.client.MyMercenaryInfo);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetMyMercenaryInfo),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Every setter slot is null, so Lua can read these six fields but has no way to assign
		// them.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("HasOwnedCardId", get_HasOwnedCardId, null),
			new LuaField("OwnedCardId", get_OwnedCardId, null),
			new LuaField("HasSendTime", get_HasSendTime, null),
			new LuaField("SendTime", get_SendTime, null),
			new LuaField("HasEmployGold", get_HasEmployGold, null),
			new LuaField("EmployGold", get_EmployGold, null),
		};

		LuaScriptMgr.RegisterLib(L, "NetMyMercenaryInfo", typeof(com.norbelio.common.proto.client.MyMercenaryInfo), regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.MyMercenaryInfo, com.norbelio.common.proto.client.MyMercenaryInfo.Builder>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetMyMercenaryInfo(IntPtr L)
	{
		// luaL_error raises a Lua error instead of returning normally, so Lua's New call fails and
		// never yields an object.
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.MyMercenaryInfo class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasOwnedCardId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// A null or non-CLR value in slot 1 gives null here. A CLR object of a different type
		// makes this cast throw InvalidCastException rather than raise a Lua error.
		com.norbelio.common.proto.client.MyMercenaryInfo obj = (com.norbelio.common.proto.client.MyMercenaryInfo)o;

		// A null object is reported two ways: if slot 1 was a Lua table, as an unknown member;
		// otherwise, as indexing nil. Because luaL_error does not return, the property read below
		// is not reached with a null object.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasOwnedCardId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasOwnedCardId on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasOwnedCardId);
		return 1;
	}

	/// <summary>
	/// Same slot-1 lookup and two-way error split as get_HasOwnedCardId, then pushes the field
	/// value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OwnedCardId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.MyMercenaryInfo obj = (com.norbelio.common.proto.client.MyMercenaryInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OwnedCardId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OwnedCardId on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.OwnedCardId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasSendTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.MyMercenaryInfo obj = (com.norbelio.common.proto.client.MyMercenaryInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasSendTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasSendTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasSendTime);
		return 1;
	}

	/// <summary>
	/// Same pattern again. The paired Has getter tells Lua whether this value was actually set.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SendTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.MyMercenaryInfo obj = (com.norbelio.common.proto.client.MyMercenaryInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SendTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SendTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.SendTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasEmployGold(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.MyMercenaryInfo obj = (com.norbelio.common.proto.client.MyMercenaryInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasEmployGold");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasEmployGold on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasEmployGold);
		return 1;
	}

	/// <summary>
	/// Last field getter. It follows the same lookup and error handling as the others above.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EmployGold(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.MyMercenaryInfo obj = (com.norbelio.common.proto.client.MyMercenaryInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name EmployGold");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index EmployGold on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.EmployGold);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		// Raises a Lua error unless exactly one argument, the receiver, was passed.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetNetObjectSelf checks that slot 1 holds an object of the named type before the cast.
		com.norbelio.common.proto.client.MyMercenaryInfo obj = (com.norbelio.common.proto.client.MyMercenaryInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.MyMercenaryInfo");
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as-cast yields null for nil or a non-matching object, so no cast exception arises
		// here.
		com.norbelio.common.proto.client.MyMercenaryInfo obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.MyMercenaryInfo;
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		// With no receiver, the result is true only when slot 2 is also nil. Equals(nil, nil)
		// gives true, while Equals(nil, msg) gives false.
		bool o = obj != null ? obj.Equals(arg0) : arg0==null;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
