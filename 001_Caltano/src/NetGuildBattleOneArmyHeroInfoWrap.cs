/*
 * Exposes a protobuf hero-info message to Lua as the read-only library
 * NetGuildBattleOneArmyHeroInfo. Register must run against a Lua state before scripts use that
 * name; it hands LuaScriptMgr one table of callable methods and one table of properties, each with
 * a getter and no setter. Every getter takes the message from Lua stack slot 1, raises a Lua error
 * when no message is there, and pushes one value back, returning 1 as the result count. New always
 * raises an error, so instances reach Lua only when C# code pushes them.
 */
using System;
using LuaInterface;

public class NetGuildBattleOneArmyHeroInfoWrap
{
	public NetGuildBattleOneArmyHeroInfoWrap()
    {
	}
    
	/// <summary>
	/// Cached Type object handed back by GetClassType; it is the same type passed to RegisterLib
	/// below.
	/// </summary>
	static Type classType = typeof(com.norbelio.common.proto.client.GuildBattleOneArmyHeroInfo);
	
	public static void Register(IntPtr L)
    {
		// Callable entries on the library; New maps to a function that only raises an error, so
		// scripts cannot build this message.
		LuaMethod[] regs = new LuaMethod[]
        {
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetGuildBattleOneArmyHeroInfo),
			new LuaMethod("GetClassType", GetClassType)
		};
		
		// The fields come in Has/value pairs, and the null third argument leaves each one without
		// a setter, so Lua can read but not assign them. Reading a value whose Has flag is false
		// gives that field's default, as protobuf lite messages do.
		LuaField[] fields = new LuaField[]
        {
			new LuaField("HasHeroId", get_HasHeroId, null),
			new LuaField("HeroId", get_HeroId, null),
			new LuaField("HasFightNum", get_HasFightNum, null),
			new LuaField("FightNum", get_FightNum, null),
			new LuaField("HasStar", get_HasStar, null),
			new LuaField("Star", get_Star, null),
			new LuaField("HasQuality", get_HasQuality, null),
			new LuaField("Quality", get_Quality, null),
			new LuaField("HasRank", get_HasRank, null),
			new LuaField("Rank", get_Rank, null),
        };
        
        // Binds both tables under the global name; the last argument is the GeneratedMessageLite
        // type built over this message and its Builder.
        LuaScriptMgr.RegisterLib(L, "NetGuildBattleOneArmyHeroInfo", typeof(com.norbelio.common.proto.client.GuildBattleOneArmyHeroInfo), regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.GuildBattleOneArmyHeroInfo, com.norbelio.common.proto.client.GuildBattleOneArmyHeroInfo.Builder>));
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetGuildBattleOneArmyHeroInfo(IntPtr L)
    {
		// The error text goes back to the calling script; luaL_error does not return in standard
		// Lua, so the return below is not reached there.
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.GuildBattleOneArmyHeroInfo class does not have a constructor function");
		return 0;
		
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
    {
		// Pushes the Type object itself as the single result.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasHeroId(IntPtr L)
    {
		// Slot 1 holds the receiver of the field read. The explicit cast below throws
		// InvalidCastException if that slot holds a .NET object of another type, while nil or an
		// unmapped value gives null.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.GuildBattleOneArmyHeroInfo o = (com.norbelio.common.proto.client.GuildBattleOneArmyHeroInfo)obj;
		
		// A Lua table in slot 1 means the name was looked up on a script-side table rather than a
		// message, so the text differs; any other type, nil included, is reported as indexing nil.
		// Because luaL_error raises instead of returning, the push after this block runs only for
		// a non-null message.
		if (o == null) {
			LuaTypes t = LuaDLL.lua_type(L, 1);
			
			if (t == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasHeroId");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasHeroId on a nil value");
			}
		}
		
		// The bool reaches Lua as a boolean; returning 1 tells Lua one result sits on the stack.
		// The other getters in this class follow the same steps for their own property.
		LuaScriptMgr.Push(L, o.HasHeroId);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HeroId(IntPtr L)
    {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.GuildBattleOneArmyHeroInfo o = (com.norbelio.common.proto.client.GuildBattleOneArmyHeroInfo)obj;
		
		if (o == null) {
			LuaTypes t = LuaDLL.lua_type(L, 1);
			
			if (t == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HeroId");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HeroId on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, o.HeroId);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasFightNum(IntPtr L)
    {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.GuildBattleOneArmyHeroInfo o = (com.norbelio.common.proto.client.GuildBattleOneArmyHeroInfo)obj;
		
		if (o == null) {
			LuaTypes t = LuaDLL.lua_type(L, 1);
			
			if (t == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasFightNum");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasFightNum on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, o.HasFightNum);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FightNum(IntPtr L)
    {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.GuildBattleOneArmyHeroInfo o = (com.norbelio.common.proto.client.GuildBattleOneArmyHeroInfo)obj;
		
		if (o == null) {
			LuaTypes t = LuaDLL.lua_type(L, 1);
			
			if (t == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name FightNum");
			} else {
				LuaDLL.luaL_error(L, "attempt to index FightNum on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, o.FightNum);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasStar(IntPtr L)
    {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.GuildBattleOneArmyHeroInfo o = (com.norbelio.common.proto.client.GuildBattleOneArmyHeroInfo)obj;
		
		if (o == null) {
			LuaTypes t = LuaDLL.lua_type(L, 1);
			
			if (t == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasStar");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasStar on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, o.HasStar);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Star(IntPtr L)
    {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.GuildBattleOneArmyHeroInfo o = (com.norbelio.common.proto.client.GuildBattleOneArmyHeroInfo)obj;
		
		if (o == null) {
			LuaTypes t = LuaDLL.lua_type(L, 1);
			
			if (t == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Star");
			} else {
				LuaDLL.luaL_error(L, "attempt to index Star on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, o.Star);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasQuality(IntPtr L)
    {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.GuildBattleOneArmyHeroInfo o = (com.norbelio.common.proto.client.GuildBattleOneArmyHeroInfo)obj;
		
		if (o == null) {
			LuaTypes t = LuaDLL.lua_type(L, 1);
			
			if (t == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasQuality");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasQuality on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, o.HasQuality);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Quality(IntPtr L)
    {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.GuildBattleOneArmyHeroInfo o = (com.norbelio.common.proto.client.GuildBattleOneArmyHeroInfo)obj;
		
		if (o == null) {
			LuaTypes t = LuaDLL.lua_type(L, 1);
			
			if (t == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Quality");
			} else {
				LuaDLL.luaL_error(L, "attempt to index Quality on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, o.Quality);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasRank(IntPtr L)
    {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		
		com.norbelio.common.proto.client.GuildBattleOneArmyHeroInfo o = (com.norbelio.common.proto.client.GuildBattleOneArmyHeroInfo)obj;
		
		if (o == null) {
			LuaTypes t = LuaDLL.lua_type(L, 1);
			
			if (t == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasRank");
			} else {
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
		
		com.norbelio.common.proto.client.GuildBattleOneArmyHeroInfo o = (com.norbelio.common.proto.client.GuildBattleOneArmyHeroInfo)obj;
		
		if (o == null) {
			LuaTypes t = LuaDLL.lua_type(L, 1);
			
			if (t == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Rank");
			} else {
				LuaDLL.luaL_error(L, "attempt to index Rank on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, o.Rank);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
    {
		// Exactly one argument, the receiver, is accepted; GetNetObjectSelf fetches it under the
		// given type name before the hash is taken.
		LuaScriptMgr.CheckArgsCount(L, 1);
		com.norbelio.common.proto.client.GuildBattleOneArmyHeroInfo obj = (com.norbelio.common.proto.client.GuildBattleOneArmyHeroInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.GuildBattleOneArmyHeroInfo");
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
    {
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Using as turns nil or an object of any other type into null instead of throwing, unlike
		// the casts in the getters.
		com.norbelio.common.proto.client.GuildBattleOneArmyHeroInfo obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.GuildBattleOneArmyHeroInfo;
		object arg1 = LuaScriptMgr.GetVarObject(L, 2);
		
        // With no usable receiver the result is true only when the second argument is also nil:
        // Equals(nil, nil) gives true, Equals(nil, msg) gives false. Otherwise the message's own
        // Equals decides, with arg1 passed as it came off the stack.
        bool o = (obj != null) ? obj.Equals(arg1) : arg1 == null;
        
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
