/*
 * Exposes the protobuf message VipInfo to Lua as the global library NetVipInfo, with four
 * read-only properties and a few methods. Register must run against a Lua state before scripts use
 * that name; it hands a method table and a property table to LuaScriptMgr.RegisterLib, which binds
 * each name to one of the static callbacks below. Each callback reads its arguments from the Lua
 * stack, pushes its result back and returns how many values it pushed.
 */
using System;
using LuaInterface;

public class NetVipInfoWrap
{
	static Type classType = typeof(com.norbelio.common.proto.client.VipInfo);

	public static void Register(IntPtr L)
	{
		// New is listed here, but its callback only raises an error, so Lua code cannot construct
		// a VipInfo and must receive one from C#.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetVipInfo),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each property gets a getter and a null setter, so no write path is registered. The Has
		// flags let Lua tell an unset protobuf field from one that holds its default.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("HasVipLevel", get_HasVipLevel, null),
			new LuaField("VipLevel", get_VipLevel, null),
			new LuaField("HasVipRmb", get_HasVipRmb, null),
			new LuaField("VipRmb", get_VipRmb, null),
		};

		LuaScriptMgr.RegisterLib(L, "NetVipInfo", typeof(com.norbelio.common.proto.client.VipInfo), regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.VipInfo, com.norbelio.common.proto.client.VipInfo.Builder>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetVipInfo(IntPtr L)
	{
		// luaL_error raises a Lua error, so the return below is not reached in practice.
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.VipInfo class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);

		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasVipLevel(IntPtr L)
	{
		// A direct cast, so a wrapped object of another .NET type throws InvalidCastException
		// here. A nil or unresolved argument yields null and reaches the check below.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.VipInfo o = (com.norbelio.common.proto.client.VipInfo)obj;

		if (o == null)
		{
			// The type only picks the message. A Lua table in slot 1 means the property was looked
			// up on a plain table; anything else is reported as indexing nil. Either error stops
			// the callback before o is dereferenced.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasVipLevel");
			}
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index HasVipLevel on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.HasVipLevel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_VipLevel(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.VipInfo o = (com.norbelio.common.proto.client.VipInfo)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name VipLevel");
			}
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index VipLevel on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.VipLevel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasVipRmb(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.VipInfo o = (com.norbelio.common.proto.client.VipInfo)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasVipRmb");
			}
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index HasVipRmb on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.HasVipRmb);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_VipRmb(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.VipInfo o = (com.norbelio.common.proto.client.VipInfo)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name VipRmb");
			}
			else 
			{
				LuaDLL.luaL_error(L, "attempt to index VipRmb on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.VipRmb);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		com.norbelio.common.proto.client.VipInfo obj = (com.norbelio.common.proto.client.VipInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.VipInfo");
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		com.norbelio.common.proto.client.VipInfo obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.VipInfo;
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		// Uses as, so a first argument that is not a VipInfo counts as null. The result is then
		// true only when the second argument is also nil: Equals(nil, nil) gives true and
		// Equals(nil, msg) gives false.
		bool o = obj != null ? obj.Equals(arg0) : arg0 == null;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
