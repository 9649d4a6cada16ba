/*
 * Binds the protobuf message RealTimeRankingInfo to Lua as the read-only library
 * NetRealTimeRankingInfo, following the same steps as the guild ranking wrapper. Register collects
 * four methods and eight property getters and passes them to RegisterLib. Each getter checks that
 * stack slot 1 holds the message, raises a Lua error when it does not, and pushes one member
 * value.
 */
using System;
using LuaInterface;
using com.norbelio.common.proto.client;


public class NetRealTimeRankingInfoWrap {
	/// <summary>
	/// Held once and pushed as is by GetClassType.
	/// </summary>
	private static Type classType = typeof(RealTimeRankingInfo);
	
	public static void Register(IntPtr L) {
		LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod("GetHashCode", GetHashCode),
		    new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetRealTimeRankingInfo),
		    new LuaMethod("GetClassType", GetClassType),
		};
		
		LuaField[] fields = new LuaField[]{
		    new LuaField("HasUserId", get_HasUserId, null),
			new LuaField("UserId", get_UserId, null),
			new LuaField("HasUserName", get_HasUserName, null),
			new LuaField("UserName", get_UserName, null),
			new LuaField("HasScore", get_HasScore, null),
			new LuaField("Score", get_Score, null),
			new LuaField("HasRank", get_HasRank, null),
			new LuaField("Rank", get_Rank, null),
		};
		// Registration makes the library visible under its Lua name with
		// GeneratedMessageLite<RealTimeRankingInfo, Builder> as its parent type.
		LuaScriptMgr.RegisterLib(L, "NetRealTimeRankingInfo", typeof(global::com.norbelio.common.proto.client.RealTimeRankingInfo), regs, fields, typeof(global::Google.ProtocolBuffers.GeneratedMessageLite<global::com.norbelio.common.proto.client.RealTimeRankingInfo, global::com.norbelio.common.proto.client.RealTimeRankingInfo.Builder>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetRealTimeRankingInfo(IntPtr L) {
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.RealTimeRankingInfo class does not have a constructor function");
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L) {	
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasUserId(IntPtr L) {
		// GetLuaObject reads the receiver from slot 1; a non-null value of another type fails at
		// the cast on the next line.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.RealTimeRankingInfo o = (com.norbelio.common.proto.client.RealTimeRankingInfo)obj;
		// A null receiver in slot 1 is reported as an unknown member name if slot 1 is a table, or
		// as indexing nil otherwise. luaL_error does not return, so the push below runs only with
		// a real message.
		if (o == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasUserId");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasUserId on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.HasUserId);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserId(IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.RealTimeRankingInfo o = (com.norbelio.common.proto.client.RealTimeRankingInfo)obj;
		if (o == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name UserId");
			} else {
				LuaDLL.luaL_error(L, "attempt to index UserId on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.UserId);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasUserName(IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.RealTimeRankingInfo o = (com.norbelio.common.proto.client.RealTimeRankingInfo)obj;
		if (o == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasUserName");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasUserName on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.HasUserName);
		return 1;
	}
	
	/// <summary>
	/// Same pattern as get_HasUserId; each getter's name in its error text matches its field name
	/// in Register.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserName(IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.RealTimeRankingInfo o = (com.norbelio.common.proto.client.RealTimeRankingInfo)obj;
		if (o == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name UserName");
			} else {
				LuaDLL.luaL_error(L, "attempt to index UserName on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.UserName);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasScore(IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.RealTimeRankingInfo o = (com.norbelio.common.proto.client.RealTimeRankingInfo)obj;
		if (o == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasScore");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasScore on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.HasScore);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Score(IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.RealTimeRankingInfo o = (com.norbelio.common.proto.client.RealTimeRankingInfo)obj;
		if (o == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Score");
			} else {
				LuaDLL.luaL_error(L, "attempt to index Score on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.Score);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasRank(IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.RealTimeRankingInfo o = (com.norbelio.common.proto.client.RealTimeRankingInfo)obj;
		if (o == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name HasRank");
			} else {
				LuaDLL.luaL_error(L, "attempt to index HasRank on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.HasRank);
		return 1;
	}
	
	/// <summary>
	/// Last getter of the set. Rank and HasRank are read in the same way as the other pairs.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Rank(IntPtr L) {
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.RealTimeRankingInfo o = (com.norbelio.common.proto.client.RealTimeRankingInfo)obj;
		if (o == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name Rank");
			} else {
				LuaDLL.luaL_error(L, "attempt to index Rank on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.Rank);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L) {
		// Any argument count other than one raises a Lua error before the receiver is fetched.
		LuaScriptMgr.CheckArgsCount(L, 1);
		RealTimeRankingInfo obj = (RealTimeRankingInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.RealTimeRankingInfo");
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		// as gives null for nil or for an object of any other type, so slot 1 is never cast with a
		// throw here.
		RealTimeRankingInfo obj = LuaScriptMgr.GetVarObject(L, 1) as RealTimeRankingInfo;
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		// With a null receiver, the result is true only if the second argument is also null. For
		// example, comparing nil with a message gives false.
		bool o = obj != null? obj.Equals(arg0) : arg0 == null;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
