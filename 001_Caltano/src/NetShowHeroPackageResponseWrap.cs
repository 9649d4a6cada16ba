/*
 * Exposes a protocol-buffers response message to Lua as the read-only library
 * NetShowHeroPackageResponse. Register collects method callbacks and getter-only fields and hands
 * both to LuaScriptMgr.RegisterLib. After that, each Lua field read runs a get_ callback that
 * takes the message from stack slot 1 and pushes one value back. Lua cannot build instances,
 * because New only raises an error, so scripts only see messages created on the C# side. Each
 * callback returns the number of results it left on the Lua stack, as the Lua C function contract
 * requires.
 */
using System;
using LuaInterface;
using com.norbelio.common.proto.client;

public class NetShowHeroPackageResponseWrap
{
	public NetShowHeroPackageResponseWrap()
	{
	}
	/// <summary>
	/// Cached once per type so that GetClassType can push the same Type object on every call.
	/// </summary>
	private static Type classType = typeof(com.norbelio.common.proto.client.ShowHeroPackageResponse);
	public static void Register(IntPtr L)
	{
		// Maps Lua-side names to callbacks. "New" is bound to a creator that only errors, so
		// calling the library from Lua never yields a fresh message.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetHeroPackages", GetHeroPackages),
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetShowHeroPackageResponse),
			new LuaMethod("GetClassType", GetClassType),
		};
		// Every entry has a getter and a null setter, so scripts can read these fields but no C#
		// handler exists for assigning them. Under protobuf presence rules, each Has* flag lets a
		// script tell an unset optional field from one that holds its default value.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("HasId", get_HasId, null),
			new LuaField("Id", get_Id, null),
			new LuaField("HasEndTime", get_HasEndTime, null),
			new LuaField("EndTime", get_EndTime, null),
			new LuaField("HasDescriptionKey", get_HasDescriptionKey, null),
			new LuaField("DescriptionKey", get_DescriptionKey, null),
			new LuaField("HasRes", get_HasRes, null),
			new LuaField("Res", get_Res, null),
			new LuaField("HeroPackagesList", get_HeroPackagesList, null),
			new LuaField("HeroPackagesCount", get_HeroPackagesCount, null),
			new LuaField("HasTitleKey", get_HasTitleKey, null),
			new LuaField("TitleKey", get_TitleKey, null),
		};

		// Registers the callbacks and fields under the given Lua name, with the generated message
		// base type passed as the last argument.
		LuaScriptMgr.RegisterLib(L, "NetShowHeroPackageResponse", typeof(com.norbelio.common.proto.client.ShowHeroPackageResponse), 
			regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.ShowHeroPackageResponse, com.norbelio.common.proto.client.ShowHeroPackageResponse.Builder>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetShowHeroPackageResponse(IntPtr L)
	{
		// luaL_error raises a Lua error and does not return normally, so the return 0 after it
		// only satisfies the C# signature.
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.ShowHeroPackageResponse class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type, which is one result.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasId(IntPtr L)
	{
		// Lua passes the indexed object as the first argument, so the message is read from slot 1
		// before the getter pushes its field.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ShowHeroPackageResponse self = (com.norbelio.common.proto.client.ShowHeroPackageResponse)obj;
		// A null self is split by Lua type so the script gets a clearer message. For example,
		// indexing Id on a plain Lua table reports "unknown member name Id", while indexing it on
		// nil reports "attempt to index Id on a nil value".
		if(self==null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasId on a nil value");
			}
		}
		// Reached only with a non-null self, because both error branches above leave through
		// luaL_error.
		LuaScriptMgr.Push(L, self.HasId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Id(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ShowHeroPackageResponse self = (com.norbelio.common.proto.client.ShowHeroPackageResponse)obj;
		if(self==null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Id");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Id on a nil value");
			}
		}
		// Uses the same null handling as get_HasId; when HasId is false this returns the field's
		// default value, not nil.
		LuaScriptMgr.Push(L, self.Id);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasEndTime(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ShowHeroPackageResponse self = (com.norbelio.common.proto.client.ShowHeroPackageResponse)obj;
		if(self==null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasEndTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasEndTime on a nil value");
			}
		}
		LuaScriptMgr.Push(L, self.HasEndTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EndTime(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ShowHeroPackageResponse self = (com.norbelio.common.proto.client.ShowHeroPackageResponse)obj;
		if(self==null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name EndTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index EndTime on a nil value");
			}
		}
		// Pushes the raw EndTime value; any unit or conversion is left to the Lua caller.
		LuaScriptMgr.Push(L, self.EndTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasDescriptionKey(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ShowHeroPackageResponse self = (com.norbelio.common.proto.client.ShowHeroPackageResponse)obj;
		if(self==null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasDescriptionKey");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasDescriptionKey on a nil value");
			}
		}
		LuaScriptMgr.Push(L, self.HasDescriptionKey);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DescriptionKey(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ShowHeroPackageResponse self = (com.norbelio.common.proto.client.ShowHeroPackageResponse)obj;
		if(self==null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name DescriptionKey");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index DescriptionKey on a nil value");
			}
		}
		// Uses the same pattern; pair it with HasDescriptionKey to tell an unset field from an
		// empty one.
		LuaScriptMgr.Push(L, self.DescriptionKey);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasRes(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ShowHeroPackageResponse self = (com.norbelio.common.proto.client.ShowHeroPackageResponse)obj;
		if(self==null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasRes");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasRes on a nil value");
			}
		}
		LuaScriptMgr.Push(L, self.HasRes);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Res(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ShowHeroPackageResponse self = (com.norbelio.common.proto.client.ShowHeroPackageResponse)obj;
		if(self==null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Res");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Res on a nil value");
			}
		}
		// Pushes Res as stored on the message, with no range check here.
		LuaScriptMgr.Push(L, self.Res);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HeroPackagesList(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ShowHeroPackageResponse self = (com.norbelio.common.proto.client.ShowHeroPackageResponse)obj;
		if(self==null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HeroPackagesList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HeroPackagesList on a nil value");
			}
		}
		// Pushes the repeated field through PushObject as a C# object, not as a copied Lua table.
		// Scripts can also walk it with HeroPackagesCount and GetHeroPackages.
		LuaScriptMgr.PushObject(L, self.HeroPackagesList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HeroPackagesCount(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ShowHeroPackageResponse self = (com.norbelio.common.proto.client.ShowHeroPackageResponse)obj;
		if(self==null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HeroPackagesCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HeroPackagesCount on a nil value");
			}
		}
		// The bound for GetHeroPackages: under protobuf's zero-based indexing, valid indices run
		// from 0 to HeroPackagesCount - 1.
		LuaScriptMgr.Push(L, self.HeroPackagesCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasTitleKey(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ShowHeroPackageResponse self = (com.norbelio.common.proto.client.ShowHeroPackageResponse)obj;
		if(self==null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasTitleKey");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasTitleKey on a nil value");
			}
		}
		LuaScriptMgr.Push(L, self.HasTitleKey);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TitleKey(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ShowHeroPackageResponse self = (com.norbelio.common.proto.client.ShowHeroPackageResponse)obj;
		if(self==null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TitleKey");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TitleKey on a nil value");
			}
		}
		// Last field getter, following the same pattern as the others.
		LuaScriptMgr.Push(L, self.TitleKey);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHeroPackages(IntPtr L)
	{
		// Expects exactly two arguments: the message in slot 1 and the index in slot 2.
		// GetNetObjectSelf receives the full type name, which it can use for its error text.
		LuaScriptMgr.CheckArgsCount(L, 2);
		com.norbelio.common.proto.client.ShowHeroPackageResponse obj = (com.norbelio.common.proto.client.ShowHeroPackageResponse)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.ShowHeroPackageResponse");
		// Lua numbers are doubles, so the cast truncates toward zero: 1.9 becomes 1. Indices are
		// zero-based, so a script that passes 1 gets the second item.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		com.norbelio.common.proto.client.HeroPackageItem o = obj.GetHeroPackages(arg0);
		// The element is pushed as a C# object, so its fields are read through its own registered
		// wrapper.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Forwards to the message's own GetHashCode. Under protobuf message semantics, two
		// messages with equal contents give the same value.
		com.norbelio.common.proto.client.ShowHeroPackageResponse obj = (com.norbelio.common.proto.client.ShowHeroPackageResponse)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.ShowHeroPackageResponse");
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as-cast yields null when slot 1 is not this message type. When that happens, the
		// result is true only if slot 2 is also null: Equals(nil, nil) gives true, and Equals(nil,
		// msg) gives false.
		com.norbelio.common.proto.client.ShowHeroPackageResponse obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.ShowHeroPackageResponse;
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		bool o = obj != null ? obj.Equals(arg0) : arg0 == null;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
