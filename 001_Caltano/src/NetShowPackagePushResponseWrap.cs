/*
 * Exposes a protocol-buffers push-item list message to Lua as the read-only library
 * NetShowPackagePushResponse. Register gives Lua two getter-only fields for the repeated items and
 * a GetPackagePushItems method for indexed access. Each callback reads the message from stack slot
 * 1 and returns how many values it pushed. New only raises an error, so instances come from the C#
 * side.
 */
using System;
using LuaInterface;
using com.norbelio.common.proto.client;

public class NetShowPackagePushResponseWrap
{
	public NetShowPackagePushResponseWrap()
	{
	}
	private static Type classType = typeof(com.norbelio.common.proto.client.ShowPackagePushResponse);
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetPackagePushItems", GetPackagePushItems),
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetShowPackagePushResponse),
			new LuaMethod("GetClassType", GetClassType),
		};
		// Read-only: the list and its count have getters and null setters.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("PackagePushItemsList", get_PackagePushItemsList, null),
			new LuaField("PackagePushItemsCount", get_PackagePushItemsCount, null),
		};

		LuaScriptMgr.RegisterLib(L, "NetShowPackagePushResponse", typeof(com.norbelio.common.proto.client.ShowPackagePushResponse), 
			regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.ShowPackagePushResponse, com.norbelio.common.proto.client.ShowPackagePushResponse.Builder>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetShowPackagePushResponse(IntPtr L)
	{
		// luaL_error raises a Lua error and does not return normally, so return 0 is never
		// reached.
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.ShowPackagePushResponse class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PackagePushItemsList(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ShowPackagePushResponse self = (com.norbelio.common.proto.client.ShowPackagePushResponse)obj;
		if(self==null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name PackagePushItemsList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index PackagePushItemsList on a nil value");
			}
		}
		// PushObject hands the repeated field to Lua as a C# object, not as a Lua table.
		LuaScriptMgr.PushObject(L, self.PackagePushItemsList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PackagePushItemsCount(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.ShowPackagePushResponse self = (com.norbelio.common.proto.client.ShowPackagePushResponse)obj;
		if(self==null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name PackagePushItemsCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index PackagePushItemsCount on a nil value");
			}
		}
		// The count bounds GetPackagePushItems: valid zero-based indices run from 0 to Count - 1,
		// so an empty list has none.
		LuaScriptMgr.Push(L, self.PackagePushItemsCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPackagePushItems(IntPtr L)
	{
		// Expects the message in slot 1 and a numeric index in slot 2, and nothing more.
		LuaScriptMgr.CheckArgsCount(L, 2);
		com.norbelio.common.proto.client.ShowPackagePushResponse obj = (com.norbelio.common.proto.client.ShowPackagePushResponse)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.ShowPackagePushResponse");
		// Truncating cast: 2.7 becomes 2. Being zero-based, index 0 is the first item.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		com.norbelio.common.proto.client.PackagePushItem o = obj.GetPackagePushItems(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		com.norbelio.common.proto.client.ShowPackagePushResponse obj = (com.norbelio.common.proto.client.ShowPackagePushResponse)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.ShowPackagePushResponse");
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// A non-matching or nil slot 1 makes obj null, so the result is then just whether slot 2
		// is null.
		com.norbelio.common.proto.client.ShowPackagePushResponse obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.ShowPackagePushResponse;
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		bool o = obj != null ? obj.Equals(arg0) : arg0 == null;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
