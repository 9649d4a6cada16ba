/*
 * Exposes the protocol-buffer message Tower to Lua scripts as a read-only library named NetTower.
 * Register must be run against a Lua state before scripts use the library. It binds four methods
 * and six property getters, and names the message's GeneratedMessageLite base type. Each getter
 * takes the receiver from Lua stack index 1 and raises a Lua error when that receiver is not a
 * Tower; otherwise it pushes one property value. New raises an error instead of building an
 * instance.
 */
using System;
using LuaInterface;

public class NetTowerWrap
{
	/// <summary>
	/// Empty constructor: all members are static, so Register and the callbacks need no instance.
	/// </summary>
	public NetTowerWrap()
    {}

    /// <summary>
    /// Cached once per type load and pushed by GetClassType. It is the same message type that
    /// Register hands to RegisterLib.
    /// </summary>
    private static Type classType = typeof(com.norbelio.common.proto.client.Tower);

	public static void Register(IntPtr L)
	{
		// Names on the left are the Lua-side keys; GetHashCode and Equals here are the static
		// stack callbacks below, not the object overrides.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetTower),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each entry has a getter and a null setter, so assignment from Lua has no handler. A Has*
		// entry reports whether its matching field is present, which the plain value getter alone
		// cannot show.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("HasTime", get_HasTime, null),
			new LuaField("Time", get_Time, null),
			new LuaField("HasBestDemonTowerScore", get_HasBestDemonTowerScore, null),
			new LuaField("BestDemonTowerScore", get_BestDemonTowerScore, null),
			new LuaField("HasBestDemonTowerNode", get_HasBestDemonTowerNode, null),
			new LuaField("BestDemonTowerNode", get_BestDemonTowerNode, null),
		};

		// The last argument gives GeneratedMessageLite<Tower, Tower.Builder> as the base type of
		// the NetTower library.
		LuaScriptMgr.RegisterLib(L, "NetTower", typeof(com.norbelio.common.proto.client.Tower), regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.Tower, com.norbelio.common.proto.client.Tower.Builder>));
	}

	/// <summary>
	/// Bound as New. It raises a Lua error naming the type instead of constructing anything, and
	/// returns 0 because it pushes no values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetTower(IntPtr L)
	{
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.Tower class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Pushes the cached Type and returns 1, the number of values left on the Lua stack for the
	/// caller.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasTime(IntPtr L)
	{
		// The direct cast lets null through to the check below, but an object of any other type
		// throws InvalidCastException here.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.Tower obj = (com.norbelio.common.proto.client.Tower)o;

		if (obj == null)
		{
			// The error text splits two cases: a plain Lua table at index 1 reports an unknown
			// member, and anything else reads as indexing nil.
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasTime on a nil value");
			}
		}

		// luaL_error raises a Lua error rather than returning, so this line runs only with a
		// non-null obj.
		LuaScriptMgr.Push(L, obj.HasTime);
		return 1;
	}

	/// <summary>
	/// Same flow as get_HasTime, but it pushes Time; read HasTime first to tell an unset field from
	/// a set one.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Time(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.Tower obj = (com.norbelio.common.proto.client.Tower)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Time");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Time on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Time);
		return 1;
	}

	/// <summary>
	/// Same flow as get_HasTime; it pushes whether BestDemonTowerScore is present.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasBestDemonTowerScore(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.Tower obj = (com.norbelio.common.proto.client.Tower)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasBestDemonTowerScore");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasBestDemonTowerScore on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasBestDemonTowerScore);
		return 1;
	}

	/// <summary>
	/// Pushes BestDemonTowerScore after the same receiver check; pair it with
	/// HasBestDemonTowerScore.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BestDemonTowerScore(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.Tower obj = (com.norbelio.common.proto.client.Tower)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name BestDemonTowerScore");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index BestDemonTowerScore on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.BestDemonTowerScore);
		return 1;
	}

	/// <summary>
	/// Same flow as get_HasTime; it pushes whether BestDemonTowerNode is present.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasBestDemonTowerNode(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.Tower obj = (com.norbelio.common.proto.client.Tower)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasBestDemonTowerNode");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasBestDemonTowerNode on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasBestDemonTowerNode);
		return 1;
	}

	/// <summary>
	/// Pushes BestDemonTowerNode after the same receiver check; pair it with HasBestDemonTowerNode.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BestDemonTowerNode(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
        com.norbelio.common.proto.client.Tower obj = (com.norbelio.common.proto.client.Tower)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name BestDemonTowerNode");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index BestDemonTowerNode on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.BestDemonTowerNode);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		// Requires exactly one argument, the receiver. GetNetObjectSelf resolves it by the full
		// type name.
		LuaScriptMgr.CheckArgsCount(L, 1);
        com.norbelio.common.proto.client.Tower obj = (com.norbelio.common.proto.client.Tower)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.Tower");
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as-cast yields null for nil or for any non-Tower value at index 1. The result is
		// then true only when argument 2 is also null: Equals(nil, nil) gives true, and
		// Equals(nil, someTower) gives false.
		com.norbelio.common.proto.client.Tower obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.Tower;
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		bool o = obj != null ? obj.Equals(arg0) : arg0 == null;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
