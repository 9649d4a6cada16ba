/*
 * Exposes the protobuf message RankingGuildInfo to Lua as a read-only library named
 * NetRankingGuildInfo. Register builds one table of callable methods and one of properties, then
 * hands both to LuaScriptMgr.RegisterLib. Every property getter takes the wrapped message from Lua
 * stack slot 1, raises a Lua error when that slot holds no RankingGuildInfo, and otherwise pushes
 * one value. Lua scripts can read and compare instances but cannot create or change them here.
 */
using System;
using LuaInterface;
using com.norbelio.common.proto.client;


public class NetRankingGuildInfoWrap {
	/// <summary>
	/// Cached Type of the wrapped message, so GetClassType pushes the same Type object on every
	/// call.
	/// </summary>
	private static Type classType = typeof(RankingGuildInfo);
	
	/// <summary>
	/// Must run against a live Lua state before any script touches NetRankingGuildInfo, because the
	/// method and field tables exist only after RegisterLib has run.
	/// </summary>
	public static void Register(IntPtr L) {
		LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod("GetHashCode", GetHashCode),
		    new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetRankingGuildInfo),
		    new LuaMethod("GetClassType", GetClassType),
		};
		
		// Every entry passes a getter and a null setter, so Lua can read these members but cannot
		// assign them. Each Has* flag is paired with its value getter; the value getter reads the
		// field whether or not the flag is set.
		LuaField[] fields = new LuaField[]{
		    new LuaField("HasGuildId", get_HasGuildId, null),
			new LuaField("GuildId", get_GuildId, null),
			new LuaField("HasGuildLv", get_HasGuildLv, null),
			new LuaField("GuildLv", get_GuildLv, null),
			new LuaField("HasGuildName", get_HasGuildName, null),
			new LuaField("GuildName", get_GuildName, null),
			new LuaField("HasRanking", get_HasRanking, null),
			new LuaField("Ranking", get_Ranking, null),
			new LuaField("HasGuildScore", get_HasGuildScore, null),
			new LuaField("GuildScore", get_GuildScore, null),
			new LuaField("HasIcon", get_HasIcon, null),
			new LuaField("Icon", get_Icon, null),
			new LuaField("HasIconKuang", get_HasIconKuang, null),
			new LuaField("IconKuang", get_IconKuang, null),
		};
		// The last argument gives the generic protobuf base class
		// GeneratedMessageLite<RankingGuildInfo, Builder> as the parent type for this library.
		LuaScriptMgr.RegisterLib(L, "NetRankingGuildInfo", typeof(global::com.norbelio.common.proto.client.RankingGuildInfo), regs, fields, typeof(global::Google.ProtocolBuffers.GeneratedMessageLite<global::com.norbelio.common.proto.client.RankingGuildInfo, global::com.norbelio.common.proto.client.RankingGuildInfo.Builder>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetRankingGuildInfo(IntPtr L) {
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.RankingGuildInfo class does not have a constructor function");
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L) {	
		// The return value is the count of results left on the Lua stack, here the one Type
		// object.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasGuildId(IntPtr L) {
		// Slot 1 is the receiver, the object the script indexed with a dot or colon.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		// A non-null object of another type makes this cast throw InvalidCastException before the
		// null check runs.
		com.norbelio.common.proto.client.RankingGuildInfo o = (com.norbelio.common.proto.client.RankingGuildInfo)obj;
		// A null receiver gets one of two messages. A Lua table in slot 1 means the member was
		// looked up on a plain table, so it is reported as unknown; anything else is reported as
		// indexing nil.
		if (o == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasGuildId");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasGuildId on a nil value");
			}
		}
		// luaL_error raises a Lua error in place of returning, so this push is reached only with a
		// non-null receiver.
		LuaScriptMgr.Push(L, o.HasGuildId);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuildId(IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.RankingGuildInfo o = (com.norbelio.common.proto.client.RankingGuildInfo)obj;
		if (o == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name GuildId");
			} else {
				LuaDLL.luaL_error(L, "attempt to index GuildId on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.GuildId);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasGuildLv(IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.RankingGuildInfo o = (com.norbelio.common.proto.client.RankingGuildInfo)obj;
		if (o == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasGuildLv");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasGuildLv on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.HasGuildLv);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuildLv(IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.RankingGuildInfo o = (com.norbelio.common.proto.client.RankingGuildInfo)obj;
		if (o == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name GuildLv");
			} else {
				LuaDLL.luaL_error(L, "attempt to index GuildLv on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.GuildLv);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasGuildName(IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.RankingGuildInfo o = (com.norbelio.common.proto.client.RankingGuildInfo)obj;
		if (o == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasGuildName");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasGuildName on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.HasGuildName);
		return 1;
	}
	
	/// <summary>
	/// When a field is added, its getter needs a matching entry in Register's fields array. The
	/// name inside its error strings should match that field name too.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuildName(IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.RankingGuildInfo o = (com.norbelio.common.proto.client.RankingGuildInfo)obj;
		if (o == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name GuildName");
			} else {
				LuaDLL.luaL_error(L, "attempt to index GuildName on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.GuildName);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasRanking(IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.RankingGuildInfo o = (com.norbelio.common.proto.client.RankingGuildInfo)obj;
		if (o == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasRanking");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasRanking on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.HasRanking);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Ranking(IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.RankingGuildInfo o = (com.norbelio.common.proto.client.RankingGuildInfo)obj;
		if (o == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Ranking");
			} else {
				LuaDLL.luaL_error(L, "attempt to index Ranking on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.Ranking);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasGuildScore(IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.RankingGuildInfo o = (com.norbelio.common.proto.client.RankingGuildInfo)obj;
		if (o == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasGuildScore");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasGuildScore on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.HasGuildScore);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuildScore(IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.RankingGuildInfo o = (com.norbelio.common.proto.client.RankingGuildInfo)obj;
		if (o == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name GuildScore");
			} else {
				LuaDLL.luaL_error(L, "attempt to index GuildScore on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.GuildScore);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasIcon(IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.RankingGuildInfo o = (com.norbelio.common.proto.client.RankingGuildInfo)obj;
		if (o == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasIcon");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasIcon on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.HasIcon);
		return 1;
	}
	
	/// <summary>
	/// Icon and HasIcon are separate members from IconKuang and HasIconKuang below. Each pair has
	/// its own getters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Icon(IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.RankingGuildInfo o = (com.norbelio.common.proto.client.RankingGuildInfo)obj;
		if (o == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Icon");
			} else {
				LuaDLL.luaL_error(L, "attempt to index Icon on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.Icon);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasIconKuang(IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.RankingGuildInfo o = (com.norbelio.common.proto.client.RankingGuildInfo)obj;
		if (o == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasIconKuang");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasIconKuang on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.HasIconKuang);
		return 1;
	}
	
	/// <summary>
	/// This is the last property getter. Like the others, it returns 1 for the single value it
	/// pushes.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IconKuang(IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.RankingGuildInfo o = (com.norbelio.common.proto.client.RankingGuildInfo)obj;
		if (o == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name IconKuang");
			} else {
				LuaDLL.luaL_error(L, "attempt to index IconKuang on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.IconKuang);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		RankingGuildInfo obj = (RankingGuildInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.RankingGuildInfo");
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast yields null both for nil and for an object of another type, so neither case
		// throws here.
		RankingGuildInfo obj = LuaScriptMgr.GetVarObject(L, 1) as RankingGuildInfo;
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		// With no RankingGuildInfo in slot 1, the result is true only when slot 2 is also null.
		// For example, Equals(nil, nil) gives true and Equals(nil, msg) gives false. Otherwise the
		// message's own Equals decides.
		bool o = obj != null? obj.Equals(arg0) : arg0 == null;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
