/*
 * Exposes the protobuf message PurchaseOneTime to Lua scripts as the library "NetPurchaseOneTime",
 * with read-only fields and a few instance methods. Register builds a method table and a field
 * table and passes both to LuaScriptMgr.RegisterLib. Each callback follows the Lua C-function
 * convention: it reads its arguments from the Lua stack at L, pushes its results, and returns how
 * many values it pushed. Field getters take the receiver from stack index 1 and raise a Lua error
 * when it resolves to null. The methods fetch the receiver through LuaScriptMgr helpers.
 */
using System;
using LuaInterface;

public class NetPurchaseOneTimeWrap
{
	/// <summary>
	/// Must run against a live Lua state before any script uses NetPurchaseOneTime. Lua sees the
	/// string names given in the two tables, not the C# method names.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// The strings are the names Lua code calls. "New" maps to a callback that only raises an
		// error, so Lua cannot construct this message through the binding.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetGetReward", GetGetReward),
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetPurchaseOneTime),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Every field is registered with a null setter, so all eight fields are read-only from
		// Lua.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("HasId", get_HasId, null),
			new LuaField("Id", get_Id, null),
			new LuaField("HasRmb", get_HasRmb, null),
			new LuaField("Rmb", get_Rmb, null),
			new LuaField("GetRewardList", get_GetRewardList, null),
			new LuaField("GetRewardCount", get_GetRewardCount, null),
			new LuaField("HasIsGet", get_HasIsGet, null),
			new LuaField("IsGet", get_IsGet, null),
		};

		// The last argument names the closed GeneratedMessageLite type as the parent type for this
		// registration.
		LuaScriptMgr.RegisterLib(L, "NetPurchaseOneTime", typeof(com.norbelio.common.proto.client.PurchaseOneTime), regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.PurchaseOneTime, com.norbelio.common.proto.client.PurchaseOneTime.Builder>));
	}

	/// <summary>
	/// Cached Type that GetClassType hands back to Lua.
	/// </summary>
	static Type classType = typeof(com.norbelio.common.proto.client.PurchaseOneTime);

	/// <summary>
	/// Bound to "New": it reports through luaL_error that the type has no constructor and returns 0
	/// because nothing was pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetPurchaseOneTime(IntPtr L)
	{
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.PurchaseOneTime class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Pushes exactly one result, the cached classType.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// This is a hard cast, so a null receiver passes through to the check below, while an object
	/// of another type throws InvalidCastException.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PurchaseOneTime obj = (com.norbelio.common.proto.client.PurchaseOneTime)o;

		// A table at index 1 means the name was looked up on a plain Lua table, so the error reads
		// "unknown member". Any other type, such as nil, gets the nil-index text. luaL_error
		// raises a Lua error, so the dereference below is reached only with a non-null object.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasId");
			else
				LuaDLL.luaL_error(L, "attempt to index HasId on a nil value");
		}

		// Scalar fields such as this flag go out through Push. Collections and messages use
		// PushObject, as in GetRewardList.
		LuaScriptMgr.Push(L, obj.HasId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PurchaseOneTime obj = (com.norbelio.common.proto.client.PurchaseOneTime)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Id");
			else
				LuaDLL.luaL_error(L, "attempt to index Id on a nil value");
		}

		LuaScriptMgr.Push(L, obj.Id);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasRmb(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PurchaseOneTime obj = (com.norbelio.common.proto.client.PurchaseOneTime)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasRmb");
			else
				LuaDLL.luaL_error(L, "attempt to index HasRmb on a nil value");
		}

		LuaScriptMgr.Push(L, obj.HasRmb);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Rmb(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PurchaseOneTime obj = (com.norbelio.common.proto.client.PurchaseOneTime)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Rmb");
			else
				LuaDLL.luaL_error(L, "attempt to index Rmb on a nil value");
		}

		LuaScriptMgr.Push(L, obj.Rmb);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GetRewardList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PurchaseOneTime obj = (com.norbelio.common.proto.client.PurchaseOneTime)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name GetRewardList");
			else
				LuaDLL.luaL_error(L, "attempt to index GetRewardList on a nil value");
		}

		// The repeated field is a collection rather than a scalar, so it is pushed with PushObject
		// instead of Push.
		LuaScriptMgr.PushObject(L, obj.GetRewardList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GetRewardCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PurchaseOneTime obj = (com.norbelio.common.proto.client.PurchaseOneTime)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name GetRewardCount");
			else
				LuaDLL.luaL_error(L, "attempt to index GetRewardCount on a nil value");
		}

		LuaScriptMgr.Push(L, obj.GetRewardCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasIsGet(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PurchaseOneTime obj = (com.norbelio.common.proto.client.PurchaseOneTime)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasIsGet");
			else
				LuaDLL.luaL_error(L, "attempt to index HasIsGet on a nil value");
		}

		LuaScriptMgr.Push(L, obj.HasIsGet);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsGet(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PurchaseOneTime obj = (com.norbelio.common.proto.client.PurchaseOneTime)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name IsGet");
			else
				LuaDLL.luaL_error(L, "attempt to index IsGet on a nil value");
		}

		LuaScriptMgr.Push(L, obj.IsGet);
		return 1;
	}

	/// <summary>
	/// Called from Lua as obj:GetGetReward(i). The argument count of 2 covers self plus the index.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGetReward(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		com.norbelio.common.proto.client.PurchaseOneTime obj = (com.norbelio.common.proto.client.PurchaseOneTime)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.PurchaseOneTime");
		// The cast truncates a fractional Lua number, so 2.9 becomes index 2.
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		com.norbelio.common.proto.client.CommonItem o = obj.GetGetReward(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Fetches the receiver with the full type name. Equals, by contrast, tolerates a receiver
		// of another type.
		com.norbelio.common.proto.client.PurchaseOneTime obj = (com.norbelio.common.proto.client.PurchaseOneTime)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.PurchaseOneTime");
		System.Int32 o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as-cast turns nil, or a receiver of any other type, into null instead of throwing.
		com.norbelio.common.proto.client.PurchaseOneTime obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.PurchaseOneTime;
		System.Object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		// With a null receiver, the result is true only when the second argument is also null:
		// Equals(nil, nil) gives true and Equals(nil, msg) gives false. Otherwise the message's
		// own Equals decides.
		System.Boolean o = obj != null ? obj.Equals(arg0) : arg0 == null;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
