using System;
using LuaInterface;

/// <summary>
/// A static-only binding class; the constructor below carries no state.
/// </summary>
public class NetUniqueUserInfoWrap
{
	public NetUniqueUserInfoWrap()
    {}

    /// <summary>
    /// Cached Type returned to Lua by GetClassType; it matches the type passed to RegisterLib.
    /// </summary>
    private static Type classType = typeof(com.norbelio.common.proto.client.UniqueUserInfo);

	/// <summary>
	/// Builds the method and field tables and registers them in one call. Calling it again repeats
	/// the same registration with the same arrays.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetUniqueUserInfo),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Sixteen entries, each with a null setter, so Lua can read but not assign these fields.
		// Each Has* entry sits directly before the value it guards.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("HasZoneId", get_HasZoneId, null),
			new LuaField("ZoneId", get_ZoneId, null),
			new LuaField("HasUserId", get_HasUserId, null),
			new LuaField("UserId", get_UserId, null),
			new LuaField("HasNickName", get_HasNickName, null),
			new LuaField("NickName", get_NickName, null),
			new LuaField("HasGuildId", get_HasGuildId, null),
			new LuaField("GuildId", get_GuildId, null),
			new LuaField("HasVipLevel", get_HasVipLevel, null),
			new LuaField("VipLevel", get_VipLevel, null),
			new LuaField("HasUserRank", get_HasUserRank, null),
			new LuaField("UserRank", get_UserRank, null),
			new LuaField("HasIcon", get_HasIcon, null),
			new LuaField("Icon", get_Icon, null),
			new LuaField("HasIconBorder", get_HasIconBorder, null),
			new LuaField("IconBorder", get_IconBorder, null),
		};

		// Registers under the Lua name NetUniqueUserInfo, with
		// GeneratedMessageLite<UniqueUserInfo, UniqueUserInfo.Builder> given as the base type.
		LuaScriptMgr.RegisterLib(L, "NetUniqueUserInfo", typeof(com.norbelio.common.proto.client.UniqueUserInfo), regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.UniqueUserInfo, com.norbelio.common.proto.client.UniqueUserInfo.Builder>));
	}

	/// <summary>
	/// Bound as New. It raises a Lua error naming the full type, and returns 0 since nothing is
	/// pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetUniqueUserInfo(IntPtr L)
	{
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.UniqueUserInfo class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Pushes the cached Type and returns 1, the count of results on the Lua stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Template for every getter in this class: read index 1, check it, then push one property.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasZoneId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
        // A direct cast: null passes through to the null check, but a non-null object of any other
        // type throws InvalidCastException.
        com.norbelio.common.proto.client.UniqueUserInfo obj = (com.norbelio.common.proto.client.UniqueUserInfo)o;

		if (obj == null)
		{
			// The Lua type of index 1 only picks the error text: a table means an unknown member
			// name, and anything else means indexing nil.
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasZoneId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasZoneId on a nil value");
			}
		}

		// luaL_error raises a Lua error and does not return, so obj is non-null when this line is
		// reached.
		LuaScriptMgr.Push(L, obj.HasZoneId);
		return 1;
	}

	/// <summary>
	/// Pushes ZoneId. An unset field still yields a value, so check HasZoneId to tell absent from
	/// set.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ZoneId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.UniqueUserInfo obj = (com.norbelio.common.proto.client.UniqueUserInfo)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ZoneId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ZoneId on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ZoneId);
		return 1;
	}

	/// <summary>
	/// Same flow as get_HasZoneId; it pushes whether UserId is present.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasUserId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.UniqueUserInfo obj = (com.norbelio.common.proto.client.UniqueUserInfo)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasUserId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasUserId on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasUserId);
		return 1;
	}

	/// <summary>
	/// Pushes UserId after the receiver check; pair it with HasUserId.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.UniqueUserInfo obj = (com.norbelio.common.proto.client.UniqueUserInfo)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name UserId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index UserId on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.UserId);
		return 1;
	}

	/// <summary>
	/// Same flow as get_HasZoneId; it pushes whether NickName is present.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasNickName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.UniqueUserInfo obj = (com.norbelio.common.proto.client.UniqueUserInfo)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasNickName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasNickName on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasNickName);
		return 1;
	}

	/// <summary>
	/// Pushes NickName after the receiver check; pair it with HasNickName.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NickName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.UniqueUserInfo obj = (com.norbelio.common.proto.client.UniqueUserInfo)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name NickName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index NickName on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.NickName);
		return 1;
	}

	/// <summary>
	/// Same flow as get_HasZoneId; it pushes whether GuildId is present.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasGuildId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.UniqueUserInfo obj = (com.norbelio.common.proto.client.UniqueUserInfo)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasGuildId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasGuildId on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasGuildId);
		return 1;
	}

	/// <summary>
	/// Pushes GuildId after the receiver check; pair it with HasGuildId.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuildId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.UniqueUserInfo obj = (com.norbelio.common.proto.client.UniqueUserInfo)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GuildId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GuildId on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.GuildId);
		return 1;
	}

	/// <summary>
	/// Same flow as get_HasZoneId; it pushes whether VipLevel is present.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasVipLevel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.UniqueUserInfo obj = (com.norbelio.common.proto.client.UniqueUserInfo)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasVipLevel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasVipLevel on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasVipLevel);
		return 1;
	}

	/// <summary>
	/// Pushes VipLevel after the receiver check; pair it with HasVipLevel.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_VipLevel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.UniqueUserInfo obj = (com.norbelio.common.proto.client.UniqueUserInfo)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name VipLevel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index VipLevel on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.VipLevel);
		return 1;
	}

	/// <summary>
	/// Same flow as get_HasZoneId; it pushes whether UserRank is present.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasUserRank(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.UniqueUserInfo obj = (com.norbelio.common.proto.client.UniqueUserInfo)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasUserRank");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasUserRank on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasUserRank);
		return 1;
	}

	/// <summary>
	/// Pushes UserRank after the receiver check; pair it with HasUserRank.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserRank(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.UniqueUserInfo obj = (com.norbelio.common.proto.client.UniqueUserInfo)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name UserRank");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index UserRank on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.UserRank);
		return 1;
	}

	/// <summary>
	/// Same flow as get_HasZoneId; it pushes whether Icon is present.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasIcon(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.UniqueUserInfo obj = (com.norbelio.common.proto.client.UniqueUserInfo)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasIcon");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasIcon on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasIcon);
		return 1;
	}

	/// <summary>
	/// Pushes Icon after the receiver check; pair it with HasIcon.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Icon(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.UniqueUserInfo obj = (com.norbelio.common.proto.client.UniqueUserInfo)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Icon");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Icon on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Icon);
		return 1;
	}

	/// <summary>
	/// Same flow as get_HasZoneId; it pushes whether IconBorder is present.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasIconBorder(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.UniqueUserInfo obj = (com.norbelio.common.proto.client.UniqueUserInfo)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasIconBorder");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasIconBorder on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasIconBorder);
		return 1;
	}

	/// <summary>
	/// Pushes IconBorder after the receiver check; pair it with HasIconBorder. This is the last of
	/// the sixteen getters listed in Register.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IconBorder(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.UniqueUserInfo obj = (com.norbelio.common.proto.client.UniqueUserInfo)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IconBorder");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IconBorder on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IconBorder);
		return 1;
	}

	/// <summary>
	/// Bound as GetHashCode on the Lua side. It pushes the message's own hash code as one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		// Requires exactly one argument, the receiver. GetNetObjectSelf resolves it by the full
		// type name before the cast.
		LuaScriptMgr.CheckArgsCount(L, 1);
        com.norbelio.common.proto.client.UniqueUserInfo obj = (com.norbelio.common.proto.client.UniqueUserInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.UniqueUserInfo");
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Bound as Equals. It compares the first argument to the second and pushes a single boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as-cast gives null for nil or for any non-UniqueUserInfo value at index 1.
		com.norbelio.common.proto.client.UniqueUserInfo obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.UniqueUserInfo;
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		// With a null receiver, the result is true only if argument 2 is null too: Equals(nil,
		// nil) is true, and Equals(nil, info) is false. Otherwise the message's own Equals
		// decides.
		bool o = obj != null ? obj.Equals(arg0) : arg0 == null;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
