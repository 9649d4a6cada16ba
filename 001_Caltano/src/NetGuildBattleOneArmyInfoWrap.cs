/*
 * Exposes a protobuf army-info message to Lua as the read-only library NetGuildBattleOneArmyInfo,
 * following the same pattern as the hero-info wrapper. Register must run on a Lua state first; it
 * binds four callable entries and fourteen properties that form seven Has/value pairs, none with a
 * setter. Each getter reads the message from stack slot 1, raises a Lua error if it is missing,
 * and pushes exactly one result. Most values are pushed as plain scalars, while AllHeroInfo goes
 * out as an object reference and State as its integer value. New only raises an error, so messages
 * arrive from C# code.
 */
using System;
using LuaInterface;

public class NetGuildBattleOneArmyInfoWrap
{
	public NetGuildBattleOneArmyInfoWrap()
    {
	}
    
	/// <summary>
	/// Type object returned to Lua by GetClassType, matching the type registered below.
	/// </summary>
	static Type classType = typeof(com.norbelio.common.proto.client.GuildBattleOneArmyInfo);
	
	public static void Register(IntPtr L)
    {
		// GetHashCode and Equals read the receiver from the stack; New cannot construct and always
		// errors.
		LuaMethod[] regs = new LuaMethod[]
        {
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetGuildBattleOneArmyInfo),
			new LuaMethod("GetClassType", GetClassType)
		};
		
		// A null setter on every entry makes each property read-only from Lua. Each Has flag tells
		// a script whether the paired field was set; when it is false, the value getter still
		// returns the field's default rather than failing.
		LuaField[] fields = new LuaField[]
        {
			new LuaField("HasAllHeroInfo", get_HasAllHeroInfo, null),
			new LuaField("AllHeroInfo", get_AllHeroInfo, null),
			new LuaField("HasCurrentFightNum", get_HasCurrentFightNum, null),
			new LuaField("CurrentFightNum", get_CurrentFightNum, null),
			new LuaField("HasNumber", get_HasNumber, null),
			new LuaField("Number", get_Number, null),
			new LuaField("HasDeadTime", get_HasDeadTime, null),
			new LuaField("DeadTime", get_DeadTime, null),
			new LuaField("HasRecoverTime", get_HasRecoverTime, null),
			new LuaField("RecoverTime", get_RecoverTime, null),
			new LuaField("HasState", get_HasState, null),
			new LuaField("State", get_State, null),
			new LuaField("HasPointId", get_HasPointId, null),
			new LuaField("PointId", get_PointId, null),
        };
        
        // Registers both tables under the global name; the final argument is the
        // GeneratedMessageLite type closed over this message and its Builder.
        LuaScriptMgr.RegisterLib(L, "NetGuildBattleOneArmyInfo", typeof(com.norbelio.common.proto.client.GuildBattleOneArmyInfo), regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.GuildBattleOneArmyInfo, com.norbelio.common.proto.client.GuildBattleOneArmyInfo.Builder>));
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetGuildBattleOneArmyInfo(IntPtr L)
    {
		// Raises a Lua error with this text; in standard Lua luaL_error does not return, so the
		// zero return is not reached there.
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.GuildBattleOneArmyInfo class does not have a constructor function");
		return 0;
		
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
    {
		// One result: the cached Type object.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasAllHeroInfo(IntPtr L)
    {
		// The receiver sits in slot 1. The explicit cast throws InvalidCastException for a .NET
		// object of a different type; only nil or an unmapped value gives null and reaches the
		// check below.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.GuildBattleOneArmyInfo o = (com.norbelio.common.proto.client.GuildBattleOneArmyInfo)obj;
		
		// Distinguishes a Lua table, reported as an unknown member, from nil or any other value,
		// reported as indexing nil. The error is raised, not returned, so the following push runs
		// only when the message exists.
		if (o == null) {
			LuaTypes t = LuaDLL.lua_type(L, 1);
			
			if (t == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasAllHeroInfo");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasAllHeroInfo on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, o.HasAllHeroInfo);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AllHeroInfo(IntPtr L)
    {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.GuildBattleOneArmyInfo o = (com.norbelio.common.proto.client.GuildBattleOneArmyInfo)obj;
		
		if (o == null) {
			LuaTypes t = LuaDLL.lua_type(L, 1);
			
			if (t == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name AllHeroInfo");
			} else {
				LuaDLL.luaL_error(L, "attempt to index AllHeroInfo on a nil value");
			}
		}
		
		// PushObject hands Lua a reference to the AllHeroInfo value instead of going through the
		// scalar Push overloads the other getters use, so scripts index it further rather than
		// receiving a copy of a number or bool.
		LuaScriptMgr.PushObject(L, o.AllHeroInfo);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasCurrentFightNum(IntPtr L)
    {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.GuildBattleOneArmyInfo o = (com.norbelio.common.proto.client.GuildBattleOneArmyInfo)obj;
		
		if (o == null) {
			LuaTypes t = LuaDLL.lua_type(L, 1);
			
			if (t == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasCurrentFightNum");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasCurrentFightNum on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, o.HasCurrentFightNum);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CurrentFightNum(IntPtr L)
    {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.GuildBattleOneArmyInfo o = (com.norbelio.common.proto.client.GuildBattleOneArmyInfo)obj;
		
		if (o == null) {
			LuaTypes t = LuaDLL.lua_type(L, 1);
			
			if (t == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name CurrentFightNum");
			} else {
				LuaDLL.luaL_error(L, "attempt to index CurrentFightNum on a nil value");
			}
		}
		
		// Same steps as the other scalar getters: resolve slot 1, fail on a missing message, push
		// one value, return 1.
		LuaScriptMgr.Push(L, o.CurrentFightNum);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasNumber(IntPtr L)
    {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.GuildBattleOneArmyInfo o = (com.norbelio.common.proto.client.GuildBattleOneArmyInfo)obj;
		
		if (o == null) {
			LuaTypes t = LuaDLL.lua_type(L, 1);
			
			if (t == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasNumber");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasNumber on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, o.HasNumber);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Number(IntPtr L)
    {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.GuildBattleOneArmyInfo o = (com.norbelio.common.proto.client.GuildBattleOneArmyInfo)obj;
		
		if (o == null) {
			LuaTypes t = LuaDLL.lua_type(L, 1);
			
			if (t == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Number");
			} else {
				LuaDLL.luaL_error(L, "attempt to index Number on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, o.Number);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasDeadTime(IntPtr L)
    {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.GuildBattleOneArmyInfo o = (com.norbelio.common.proto.client.GuildBattleOneArmyInfo)obj;
		
		if (o == null) {
			LuaTypes t = LuaDLL.lua_type(L, 1);
			
			if (t == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasDeadTime");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasDeadTime on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, o.HasDeadTime);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DeadTime(IntPtr L)
    {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.GuildBattleOneArmyInfo o = (com.norbelio.common.proto.client.GuildBattleOneArmyInfo)obj;
		
		if (o == null) {
			LuaTypes t = LuaDLL.lua_type(L, 1);
			
			if (t == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name DeadTime");
			} else {
				LuaDLL.luaL_error(L, "attempt to index DeadTime on a nil value");
			}
		}
		
		// Pushed as-is through Push, so Lua sees whatever numeric form that overload gives for the
		// property's type; no unit conversion happens here.
		LuaScriptMgr.Push(L, o.DeadTime);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasRecoverTime(IntPtr L)
    {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.GuildBattleOneArmyInfo o = (com.norbelio.common.proto.client.GuildBattleOneArmyInfo)obj;
		
		if (o == null) {
			LuaTypes t = LuaDLL.lua_type(L, 1);
			
			if (t == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasRecoverTime");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasRecoverTime on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, o.HasRecoverTime);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RecoverTime(IntPtr L)
    {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.GuildBattleOneArmyInfo o = (com.norbelio.common.proto.client.GuildBattleOneArmyInfo)obj;
		
		if (o == null) {
			LuaTypes t = LuaDLL.lua_type(L, 1);
			
			if (t == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name RecoverTime");
			} else {
				LuaDLL.luaL_error(L, "attempt to index RecoverTime on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, o.RecoverTime);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasState(IntPtr L)
    {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.GuildBattleOneArmyInfo o = (com.norbelio.common.proto.client.GuildBattleOneArmyInfo)obj;
		
		if (o == null) {
			LuaTypes t = LuaDLL.lua_type(L, 1);
			
			if (t == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasState");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasState on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, o.HasState);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_State(IntPtr L)
    {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.GuildBattleOneArmyInfo o = (com.norbelio.common.proto.client.GuildBattleOneArmyInfo)obj;
		
		if (o == null) {
			LuaTypes t = LuaDLL.lua_type(L, 1);
			
			if (t == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name State");
			} else {
				LuaDLL.luaL_error(L, "attempt to index State on a nil value");
			}
		}
		
		// The enum is cast to int so Lua receives a plain number; for example, an enum member with
		// underlying value 2 arrives as 2, and scripts must compare against those integers rather
		// than names.
		LuaScriptMgr.Push(L, (int)o.State);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasPointId(IntPtr L)
    {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.GuildBattleOneArmyInfo o = (com.norbelio.common.proto.client.GuildBattleOneArmyInfo)obj;
		
		if (o == null) {
			LuaTypes t = LuaDLL.lua_type(L, 1);
			
			if (t == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasPointId");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasPointId on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, o.HasPointId);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PointId(IntPtr L)
    {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.GuildBattleOneArmyInfo o = (com.norbelio.common.proto.client.GuildBattleOneArmyInfo)obj;
		
		if (o == null) {
			LuaTypes t = LuaDLL.lua_type(L, 1);
			
			if (t == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name PointId");
			} else {
				LuaDLL.luaL_error(L, "attempt to index PointId on a nil value");
			}
		}
		
		// Last field getter; like the rest, it returns 1 because exactly one value was pushed.
		LuaScriptMgr.Push(L, o.PointId);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
    {
		// Rejects any call with other than one argument, then fetches the receiver under the named
		// type before hashing.
		LuaScriptMgr.CheckArgsCount(L, 1);
		com.norbelio.common.proto.client.GuildBattleOneArmyInfo obj = (com.norbelio.common.proto.client.GuildBattleOneArmyInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.GuildBattleOneArmyInfo");
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
    {
		LuaScriptMgr.CheckArgsCount(L, 2);
		// With as, nil or an object of another type becomes null instead of throwing.
		com.norbelio.common.proto.client.GuildBattleOneArmyInfo obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.GuildBattleOneArmyInfo;
		object arg1 = LuaScriptMgr.GetVarObject(L, 2);
		
        // Without a receiver the answer is whether the second argument is also nil: Equals(nil,
        // nil) is true, Equals(nil, msg) is false. With a receiver, the message's own Equals
        // compares it to arg1.
        bool o = (obj != null) ? obj.Equals(arg1) : arg1 == null;
        
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
