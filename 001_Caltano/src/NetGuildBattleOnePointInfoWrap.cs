/*
 * Makes a protobuf message that describes one battle point available to Lua as the library
 * NetGuildBattleOnePointInfo. Register collects four methods and twelve read-only fields and
 * passes them to LuaScriptMgr.RegisterLib, with the CLR type and its message base type. All field
 * getters share one pattern: fetch the receiver from stack slot 1, raise a Lua error if it is
 * null, then push one property value and return 1. GarrisonInfo, the nested message, goes out
 * through PushObject, so scripts can index it further through whatever wrapper is registered for
 * its type.
 */
using System;
using com.norbelio.common.proto.client;
using LuaInterface;
using Google.ProtocolBuffers;

public class NetGuildBattleOnePointInfoWrap
{
	/// <summary>
	/// The Type is captured once for GetClassType. RegisterLib takes its own typeof below, so
	/// changing this field changes only what GetClassType reports.
	/// </summary>
	private static Type classType = typeof(GuildBattleOnePointInfo);
	public static void Register(IntPtr L)
	{
		// New is registered so the name resolves in Lua, but its callback only raises an error.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetHashCode", _GetHashCode),
			new LuaMethod("Equals", _Equals),
			new LuaMethod("New", _CreateNetGuildBattleOnePointInfo),
			new LuaMethod("GetClassType", GetClassType),
		};
		
		// These are six presence/value pairs. The setter slot is null in every entry, so scripts
		// can read through this table but cannot assign.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("HasPointId", get_HasPointId, null),
			new LuaField("PointId", get_PointId, null),
			new LuaField("HasState", get_HasState, null),
			new LuaField("State", get_State, null),
			new LuaField("HasOccupyUserName", get_HasOccupyUserName, null),
			new LuaField("OccupyUserName", get_OccupyUserName, null),
			new LuaField("HasGarrisonInfo", get_HasGarrisonInfo, null),
			new LuaField("GarrisonInfo", get_GarrisonInfo, null),
			new LuaField("HasOccupyZoneId", get_HasOccupyZoneId, null),
			new LuaField("OccupyZoneId", get_OccupyZoneId, null),
			new LuaField("HasOccupyGuildId", get_HasOccupyGuildId, null),
			new LuaField("OccupyGuildId", get_OccupyGuildId, null),
		};

		// The string is the global library name that Lua code uses. The final type argument names
		// the message base class the library is registered against.
		LuaScriptMgr.RegisterLib(L, "NetGuildBattleOnePointInfo", typeof(GuildBattleOnePointInfo), regs, fields, typeof(GeneratedMessageLite<GuildBattleOnePointInfo, GuildBattleOnePointInfo.Builder>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetGuildBattleOnePointInfo(IntPtr L)
	{
		// Raises a Lua error in place of construction; the 0 return reports that nothing was
		// pushed.
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.GuildBattleOnePointInfo class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasPointId(IntPtr L)
	{
		// GetLuaObject yields the object behind slot 1. The hard cast throws InvalidCastException
		// if that object is non-null but of some other type.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GuildBattleOnePointInfo obj = (GuildBattleOnePointInfo)o;
		if(obj == null)
		{
			// A table in slot 1 means a member name this wrapper does not register was indexed.
			// Any other type, usually nil, means the receiver itself is missing, and the error
			// text says so.
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasPointId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasPointId on a nil value");
			}
		}
		// Reached only with a non-null receiver, because luaL_error does not return in the Lua C
		// API.
		LuaScriptMgr.Push(L, obj.HasPointId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PointId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GuildBattleOnePointInfo obj = (GuildBattleOnePointInfo)o;
		if(obj == null)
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
		LuaScriptMgr.Push(L, obj.PointId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasState(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GuildBattleOnePointInfo obj = (GuildBattleOnePointInfo)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasState");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasState on a nil value");
			}
		}
		// The presence flag lets a script distinguish a State that was never set from one set to
		// its default value.
		LuaScriptMgr.Push(L, obj.HasState);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_State(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GuildBattleOnePointInfo obj = (GuildBattleOnePointInfo)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name State");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index State on a nil value");
			}
		}
		// State goes through the ordinary Push overload, like the ids. In this wrapper only
		// GarrisonInfo uses PushObject.
		LuaScriptMgr.Push(L, obj.State);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasOccupyUserName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GuildBattleOnePointInfo obj = (GuildBattleOnePointInfo)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasOccupyUserName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasOccupyUserName on a nil value");
			}
		}
		// Check this flag before trusting OccupyUserName. An unset string field and an explicitly
		// empty one can otherwise look the same from Lua.
		LuaScriptMgr.Push(L, obj.HasOccupyUserName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OccupyUserName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GuildBattleOnePointInfo obj = (GuildBattleOnePointInfo)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OccupyUserName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OccupyUserName on a nil value");
			}
		}
		// The name is pushed as a Lua string. A script that skips HasOccupyUserName gets whatever
		// the property returns when the field is unset.
		LuaScriptMgr.Push(L, obj.OccupyUserName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasGarrisonInfo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GuildBattleOnePointInfo obj = (GuildBattleOnePointInfo)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasGarrisonInfo");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasGarrisonInfo on a nil value");
			}
		}
		// A false flag here means GarrisonInfo holds no garrison data, even though the getter
		// below still pushes whatever the property returns.
		LuaScriptMgr.Push(L, obj.HasGarrisonInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GarrisonInfo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GuildBattleOnePointInfo obj = (GuildBattleOnePointInfo)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GarrisonInfo");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GarrisonInfo on a nil value");
			}
		}
		// PushObject is used for the nested message, just as the garrison wrapper uses it for
		// UserInfo and ArmyInfo.
		LuaScriptMgr.PushObject(L, obj.GarrisonInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasOccupyZoneId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GuildBattleOnePointInfo obj = (GuildBattleOnePointInfo)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasOccupyZoneId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasOccupyZoneId on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.HasOccupyZoneId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OccupyZoneId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GuildBattleOnePointInfo obj = (GuildBattleOnePointInfo)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OccupyZoneId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OccupyZoneId on a nil value");
			}
		}
		// The id is pushed through the same Push overload path as PointId.
		LuaScriptMgr.Push(L, obj.OccupyZoneId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasOccupyGuildId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GuildBattleOnePointInfo obj = (GuildBattleOnePointInfo)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasOccupyGuildId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasOccupyGuildId on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.HasOccupyGuildId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OccupyGuildId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GuildBattleOnePointInfo obj = (GuildBattleOnePointInfo)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OccupyGuildId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OccupyGuildId on a nil value");
			}
		}
		// This is the last getter; like the others it pushes one value and returns 1, so Lua sees
		// a single result.
		LuaScriptMgr.Push(L, obj.OccupyGuildId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _GetHashCode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// CheckArgsCount rejects any call with other than one argument. GetNetObjectSelf then
		// fetches the receiver, given the full type name of the message.
		GuildBattleOnePointInfo obj = (GuildBattleOnePointInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.GuildBattleOnePointInfo");
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Unlike the getters' hard cast, GetVarObject with an as-cast gives null for a receiver of
		// another type.
		GuildBattleOnePointInfo obj = LuaScriptMgr.GetVarObject(L, 1) as GuildBattleOnePointInfo;
		System.Object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		// For example, both slots nil gives true, and a nil receiver with a message argument gives
		// false. A real receiver defers to the message type's own Equals.
		bool o = obj != null ? obj.Equals(arg0) : arg0 == null;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
