using System;
using LuaInterface;

public class NetMemberOutputInfoWrap
{
	public static void Register(IntPtr L)
	{
		// GetHashCode and Equals forward to the message, New always raises an error, and
		// GetClassType returns the bound .NET type.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetMemberOutputInfo),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Every entry has a null setter, so none of these can be written from Lua. Each Has* flag
		// reports whether its optional field was set, and the matching value getter returns the
		// field default otherwise. Check the flag first whenever absence matters.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("HasUserId", get_HasUserId, null),
			new LuaField("UserId", get_UserId, null),
			new LuaField("HasRanking", get_HasRanking, null),
			new LuaField("Ranking", get_Ranking, null),
			new LuaField("HasOutputPerCent", get_HasOutputPerCent, null),
			new LuaField("OutputPerCent", get_OutputPerCent, null),
			new LuaField("HasPlayerName", get_HasPlayerName, null),
			new LuaField("PlayerName", get_PlayerName, null),
			new LuaField("HasRewardsString", get_HasRewardsString, null),
			new LuaField("RewardsString", get_RewardsString, null),
			new LuaField("HasVipLv", get_HasVipLv, null),
			new LuaField("VipLv", get_VipLv, null),
			new LuaField("HasLv", get_HasLv, null),
			new LuaField("Lv", get_Lv, null),
		};

		// Binds the Lua name NetMemberOutputInfo to this message type. The final argument passes
		// the message's GeneratedMessageLite base type.
		LuaScriptMgr.RegisterLib(L, "NetMemberOutputInfo", typeof(com.norbelio.common.proto.client.MemberOutputInfo), regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.MemberOutputInfo, com.norbelio.common.proto.client.MemberOutputInfo.Builder>));
	}

	/// <summary>
	/// Initialized once when the class is first used; GetClassType pushes this same Type object
	/// each time.
	/// </summary>
	static Type classType = typeof(com.norbelio.common.proto.client.MemberOutputInfo);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetMemberOutputInfo(IntPtr L)
	{
		// New always raises here; luaL_error does not return normally, so the return 0 only
		// completes the method.
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.MemberOutputInfo class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the Type object itself and reports one result.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasUserId(IntPtr L)
	{
		// GetLuaObject reads slot 1, the value the Lua index expression was applied to; for
		// info.UserId that is info. The hard cast throws InvalidCastException for a .NET object of
		// another type.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.MemberOutputInfo obj = (com.norbelio.common.proto.client.MemberOutputInfo)o;

		// A null result is reported in one of two ways. If slot 1 is a Lua table, the member is
		// treated as unknown; otherwise the error reads as indexing a nil value. Since luaL_error
		// raises, the push below runs only with a non-null obj.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasUserId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasUserId on a nil value");
			}
		}

		// False when UserId was never set on the message, even though UserId itself still yields a
		// value in that case.
		LuaScriptMgr.Push(L, obj.HasUserId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.MemberOutputInfo obj = (com.norbelio.common.proto.client.MemberOutputInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name UserId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index UserId on a nil value");
			}
		}

		// The return value 1 tells Lua that exactly one result, the pushed UserId, is on the
		// stack.
		LuaScriptMgr.Push(L, obj.UserId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasRanking(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.MemberOutputInfo obj = (com.norbelio.common.proto.client.MemberOutputInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasRanking");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasRanking on a nil value");
			}
		}

		// Pair with Ranking: a false flag means the Ranking value below is only the field default.
		LuaScriptMgr.Push(L, obj.HasRanking);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Ranking(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.MemberOutputInfo obj = (com.norbelio.common.proto.client.MemberOutputInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Ranking");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Ranking on a nil value");
			}
		}

		// Ranking is pushed exactly as stored; no rank offset or reordering happens here.
		LuaScriptMgr.Push(L, obj.Ranking);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasOutputPerCent(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.MemberOutputInfo obj = (com.norbelio.common.proto.client.MemberOutputInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasOutputPerCent");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasOutputPerCent on a nil value");
			}
		}

		// Same null handling as every getter in this class; only the member name in the error text
		// differs.
		LuaScriptMgr.Push(L, obj.HasOutputPerCent);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OutputPerCent(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.MemberOutputInfo obj = (com.norbelio.common.proto.client.MemberOutputInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OutputPerCent");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OutputPerCent on a nil value");
			}
		}

		// OutputPerCent is pushed unchanged, and no scaling or rounding is applied in this
		// wrapper.
		LuaScriptMgr.Push(L, obj.OutputPerCent);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasPlayerName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.MemberOutputInfo obj = (com.norbelio.common.proto.client.MemberOutputInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasPlayerName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasPlayerName on a nil value");
			}
		}

		// Check this before PlayerName to tell an unset name apart from one set to its default.
		LuaScriptMgr.Push(L, obj.HasPlayerName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PlayerName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.MemberOutputInfo obj = (com.norbelio.common.proto.client.MemberOutputInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name PlayerName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index PlayerName on a nil value");
			}
		}

		// PlayerName goes to Lua through Push as a string value.
		LuaScriptMgr.Push(L, obj.PlayerName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasRewardsString(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.MemberOutputInfo obj = (com.norbelio.common.proto.client.MemberOutputInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasRewardsString");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasRewardsString on a nil value");
			}
		}

		// The flag is the only way to tell, from Lua, whether RewardsString was present on the
		// message.
		LuaScriptMgr.Push(L, obj.HasRewardsString);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RewardsString(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.MemberOutputInfo obj = (com.norbelio.common.proto.client.MemberOutputInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name RewardsString");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index RewardsString on a nil value");
			}
		}

		// RewardsString is pushed as the raw string; this wrapper does not parse or split it.
		LuaScriptMgr.Push(L, obj.RewardsString);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasVipLv(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.MemberOutputInfo obj = (com.norbelio.common.proto.client.MemberOutputInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasVipLv");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasVipLv on a nil value");
			}
		}

		// Separate presence flag for VipLv; it is independent of HasLv, so either level can be set
		// without the other.
		LuaScriptMgr.Push(L, obj.HasVipLv);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_VipLv(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.MemberOutputInfo obj = (com.norbelio.common.proto.client.MemberOutputInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name VipLv");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index VipLv on a nil value");
			}
		}

		// VipLv is pushed as stored, with no range check here.
		LuaScriptMgr.Push(L, obj.VipLv);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasLv(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.MemberOutputInfo obj = (com.norbelio.common.proto.client.MemberOutputInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasLv");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasLv on a nil value");
			}
		}

		// Presence flag for Lv, read the same way as the other Has* fields.
		LuaScriptMgr.Push(L, obj.HasLv);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Lv(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.MemberOutputInfo obj = (com.norbelio.common.proto.client.MemberOutputInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Lv");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Lv on a nil value");
			}
		}

		// Last field getter. When adding a field, copy this shape and add a matching LuaField
		// entry in Register, or Lua cannot reach the new getter.
		LuaScriptMgr.Push(L, obj.Lv);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Requires exactly the self argument, resolved by full type name before the message's own
		// GetHashCode runs.
		com.norbelio.common.proto.client.MemberOutputInfo obj = (com.norbelio.common.proto.client.MemberOutputInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.MemberOutputInfo");
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast gives null for nil or for any value that is not a MemberOutputInfo, rather
		// than throwing.
		com.norbelio.common.proto.client.MemberOutputInfo obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.MemberOutputInfo;
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		// For example, with a message in slot 1 and nil in slot 2, the message's Equals receives
		// null. With nil in both slots, the result is true.
		bool o = obj != null ? obj.Equals(arg0) : arg0 == null;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
