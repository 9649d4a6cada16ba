/*
 * Exposes the GuildBattleEventFight protobuf message to Lua as a read-only object. It has ten
 * value fields, each paired with a Has flag, plus hash, equality and class-type helpers. Register
 * must be called on the Lua state first; it binds each Lua name to one static callback. Every
 * getter reads self from stack slot 1, raises a Lua error if self is null, and pushes exactly one
 * value. No setters are registered and New always raises an error, so scripts can only inspect
 * messages handed to them from C#.
 */
using System;
using LuaInterface;

public class NetGuildBattleEventFightWrap
{
	public NetGuildBattleEventFightWrap()
	{
	}

    /// <summary>
    /// Kept in a static field so GetClassType pushes the same Type object on every call.
    /// </summary>
    static Type classType = typeof(com.norbelio.common.proto.client.GuildBattleEventFight);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetGuildBattleEventFight),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each value field follows its Has field. In protobuf, an unset field still returns its
		// default from the value getter, so the Has flag is how a script tells "unset" from "set
		// to the default". Every setter slot is null, so writes from Lua are not handled here.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("HasPointId", get_HasPointId, null),
			new LuaField("PointId", get_PointId, null),
			new LuaField("HasChallengerInfo", get_HasChallengerInfo, null),
			new LuaField("ChallengerInfo", get_ChallengerInfo, null),
			new LuaField("HasChallengerArmyId", get_HasChallengerArmyId, null),
			new LuaField("ChallengerArmyId", get_ChallengerArmyId, null),
			new LuaField("HasDefenderInfo", get_HasDefenderInfo, null),
			new LuaField("DefenderInfo", get_DefenderInfo, null),
			new LuaField("HasDefenderArmyId", get_HasDefenderArmyId, null),
			new LuaField("DefenderArmyId", get_DefenderArmyId, null),
			new LuaField("HasIsChallengerWin", get_HasIsChallengerWin, null),
			new LuaField("IsChallengerWin", get_IsChallengerWin, null),
			new LuaField("HasRemainFightNum", get_HasRemainFightNum, null),
			new LuaField("RemainFightNum", get_RemainFightNum, null),
			new LuaField("HasIsChangePointState", get_HasIsChangePointState, null),
			new LuaField("IsChangePointState", get_IsChangePointState, null),
			new LuaField("HasDeadTime", get_HasDeadTime, null),
			new LuaField("DeadTime", get_DeadTime, null),
			new LuaField("HasRecoverTime", get_HasRecoverTime, null),
			new LuaField("RecoverTime", get_RecoverTime, null),
		};

		// The Lua library name differs from the C# type name; scripts use
		// NetGuildBattleEventFight. The final argument registers GeneratedMessageLite<T, Builder>
		// as the base type.
		LuaScriptMgr.RegisterLib(L, "NetGuildBattleEventFight", typeof(com.norbelio.common.proto.client.GuildBattleEventFight), regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.GuildBattleEventFight, com.norbelio.common.proto.client.GuildBattleEventFight.Builder>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateNetGuildBattleEventFight(IntPtr L)
	{
		// luaL_error does not return normally, so the return 0 below is never reached in practice.
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.GuildBattleEventFight class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Returning 1 tells Lua that one value was left on the stack.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasPointId(IntPtr L)
	{
		// Slot 1 is self. The direct cast throws for an object of another type, so the null check
		// below only catches a missing or nil self.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleEventFight obj = (com.norbelio.common.proto.client.GuildBattleEventFight)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// A table in slot 1 means a plain Lua table was indexed by this name, so the error
			// reports an unknown member; any other value is reported as indexing nil.
			if (types == LuaTypes.LUA_TTABLE)
			{
			   LuaDLL.luaL_error(L, "unknown member name HasPointId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasPointId on a nil value");
			}
		}

		// The bool overload of Push is used here, as for every Has flag below.
		LuaScriptMgr.Push(L, obj.HasPointId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PointId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleEventFight obj = (com.norbelio.common.proto.client.GuildBattleEventFight)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
			   LuaDLL.luaL_error(L, "unknown member name PointId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index PointId on a nil value");
			}
		}

		// Read HasPointId first when an absent id must not be confused with the default value.
		LuaScriptMgr.Push(L, obj.PointId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasChallengerInfo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleEventFight obj = (com.norbelio.common.proto.client.GuildBattleEventFight)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
			   LuaDLL.luaL_error(L, "unknown member name HasChallengerInfo");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasChallengerInfo on a nil value");
			}
		}

		// Checking this flag lets a script skip ChallengerInfo when the sender left it out.
		LuaScriptMgr.Push(L, obj.HasChallengerInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ChallengerInfo(IntPtr L)
	{
		// Same null guard as the other getters; only the member name in the error text differs.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleEventFight obj = (com.norbelio.common.proto.client.GuildBattleEventFight)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
			   LuaDLL.luaL_error(L, "unknown member name ChallengerInfo");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ChallengerInfo on a nil value");
			}
		}

		// PushObject is used because ChallengerInfo is a nested message object, not a number or
		// bool.
		LuaScriptMgr.PushObject(L, obj.ChallengerInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasChallengerArmyId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleEventFight obj = (com.norbelio.common.proto.client.GuildBattleEventFight)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
			   LuaDLL.luaL_error(L, "unknown member name HasChallengerArmyId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasChallengerArmyId on a nil value");
			}
		}

		// Pairs with get_ChallengerArmyId; an id of the default value is ambiguous without it.
		LuaScriptMgr.Push(L, obj.HasChallengerArmyId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ChallengerArmyId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleEventFight obj = (com.norbelio.common.proto.client.GuildBattleEventFight)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
			   LuaDLL.luaL_error(L, "unknown member name ChallengerArmyId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ChallengerArmyId on a nil value");
			}
		}

		// Scalar value, so the plain Push overload is used.
		LuaScriptMgr.Push(L, obj.ChallengerArmyId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasDefenderInfo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleEventFight obj = (com.norbelio.common.proto.client.GuildBattleEventFight)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
			   LuaDLL.luaL_error(L, "unknown member name HasDefenderInfo");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasDefenderInfo on a nil value");
			}
		}

		// Mirrors get_HasChallengerInfo for the defending side.
		LuaScriptMgr.Push(L, obj.HasDefenderInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DefenderInfo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleEventFight obj = (com.norbelio.common.proto.client.GuildBattleEventFight)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
			   LuaDLL.luaL_error(L, "unknown member name DefenderInfo");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index DefenderInfo on a nil value");
			}
		}

		// Nested message, pushed with PushObject like ChallengerInfo.
		LuaScriptMgr.PushObject(L, obj.DefenderInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasDefenderArmyId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleEventFight obj = (com.norbelio.common.proto.client.GuildBattleEventFight)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
			   LuaDLL.luaL_error(L, "unknown member name HasDefenderArmyId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasDefenderArmyId on a nil value");
			}
		}

		// Pairs with get_DefenderArmyId in the same way as the challenger army id.
		LuaScriptMgr.Push(L, obj.HasDefenderArmyId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DefenderArmyId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleEventFight obj = (com.norbelio.common.proto.client.GuildBattleEventFight)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
			   LuaDLL.luaL_error(L, "unknown member name DefenderArmyId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index DefenderArmyId on a nil value");
			}
		}

		// Scalar value, pushed with the plain Push overload.
		LuaScriptMgr.Push(L, obj.DefenderArmyId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasIsChallengerWin(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleEventFight obj = (com.norbelio.common.proto.client.GuildBattleEventFight)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
			   LuaDLL.luaL_error(L, "unknown member name HasIsChallengerWin");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasIsChallengerWin on a nil value");
			}
		}

		// Needed because an unset IsChallengerWin and an explicit false push the same value.
		LuaScriptMgr.Push(L, obj.HasIsChallengerWin);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsChallengerWin(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleEventFight obj = (com.norbelio.common.proto.client.GuildBattleEventFight)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
			   LuaDLL.luaL_error(L, "unknown member name IsChallengerWin");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsChallengerWin on a nil value");
			}
		}

		// Read this only after HasIsChallengerWin returns true; otherwise false may just mean
		// unset.
		LuaScriptMgr.Push(L, obj.IsChallengerWin);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasRemainFightNum(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleEventFight obj = (com.norbelio.common.proto.client.GuildBattleEventFight)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
			   LuaDLL.luaL_error(L, "unknown member name HasRemainFightNum");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasRemainFightNum on a nil value");
			}
		}

		// Distinguishes an unset RemainFightNum from a count that is really at its default.
		LuaScriptMgr.Push(L, obj.HasRemainFightNum);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RemainFightNum(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleEventFight obj = (com.norbelio.common.proto.client.GuildBattleEventFight)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
			   LuaDLL.luaL_error(L, "unknown member name RemainFightNum");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index RemainFightNum on a nil value");
			}
		}

		// Pushed unchanged; any range checks on the count belong to the caller.
		LuaScriptMgr.Push(L, obj.RemainFightNum);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasIsChangePointState(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleEventFight obj = (com.norbelio.common.proto.client.GuildBattleEventFight)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
			   LuaDLL.luaL_error(L, "unknown member name HasIsChangePointState");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasIsChangePointState on a nil value");
			}
		}

		// As with IsChallengerWin, the value getter alone cannot show whether the flag was sent.
		LuaScriptMgr.Push(L, obj.HasIsChangePointState);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsChangePointState(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleEventFight obj = (com.norbelio.common.proto.client.GuildBattleEventFight)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
			   LuaDLL.luaL_error(L, "unknown member name IsChangePointState");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsChangePointState on a nil value");
			}
		}

		// A bool, pushed with the bool overload of Push.
		LuaScriptMgr.Push(L, obj.IsChangePointState);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasDeadTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleEventFight obj = (com.norbelio.common.proto.client.GuildBattleEventFight)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
			   LuaDLL.luaL_error(L, "unknown member name HasDeadTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasDeadTime on a nil value");
			}
		}

		// Pairs with get_DeadTime so a script can tell a missing time from a default one.
		LuaScriptMgr.Push(L, obj.HasDeadTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DeadTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleEventFight obj = (com.norbelio.common.proto.client.GuildBattleEventFight)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
			   LuaDLL.luaL_error(L, "unknown member name DeadTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index DeadTime on a nil value");
			}
		}

		// Passed through unchanged; this binding does no unit or clock conversion.
		LuaScriptMgr.Push(L, obj.DeadTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasRecoverTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleEventFight obj = (com.norbelio.common.proto.client.GuildBattleEventFight)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
			   LuaDLL.luaL_error(L, "unknown member name HasRecoverTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasRecoverTime on a nil value");
			}
		}

		// Pairs with get_RecoverTime, following the same Has/value pattern as DeadTime.
		LuaScriptMgr.Push(L, obj.HasRecoverTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RecoverTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GuildBattleEventFight obj = (com.norbelio.common.proto.client.GuildBattleEventFight)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
			   LuaDLL.luaL_error(L, "unknown member name RecoverTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index RecoverTime on a nil value");
			}
		}

		// Last field getter; like the others it pushes exactly one value and returns 1.
		LuaScriptMgr.Push(L, obj.RecoverTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		// One argument, self. GetNetObjectSelf checks that slot 1 holds this message type before
		// the cast.
		LuaScriptMgr.CheckArgsCount(L, 1);
		com.norbelio.common.proto.client.GuildBattleEventFight obj = (com.norbelio.common.proto.client.GuildBattleEventFight)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.GuildBattleEventFight");
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// `as` yields null for a nil or differently typed self rather than throwing.
		com.norbelio.common.proto.client.GuildBattleEventFight obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.GuildBattleEventFight;
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		// A null self equals only a null argument: Equals(nil, nil) gives true, Equals(nil, msg)
		// gives false. Otherwise the message's own Equals decides.
		bool o = obj != null ? obj.Equals(arg0) : arg0 == null;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
