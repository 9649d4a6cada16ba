/*
 * Exposes a protocol-buffer message to Lua scripts as a read-only object. Register builds a table
 * of method callbacks and a table of getter callbacks and passes both to LuaScriptMgr.RegisterLib
 * under the Lua name NetMercenaryInfo, with the generated message base as parent type. Each getter
 * reads the instance from Lua stack slot 1, pushes one property value and returns 1, the number of
 * results left on the stack. Lua cannot create instances, because New only raises an error, so
 * every object must come from C# code that already holds one.
 */
using System;
using LuaInterface;

public class NetMercenaryInfoWrap {
	public NetMercenaryInfoWrap() {}

	/// <summary>
	/// Computed once for the class; GetClassType pushes this same Type object on every call.
	/// </summary>
	private static System.Type classType = typeof(com.norbelio.common.proto.client.MercenaryInfo);

	public static void Register(IntPtr L) {		
		// Maps Lua-visible names to the static callbacks below; "New" points at a function that
		// always raises an error.
		LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetMercenaryInfo),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Every entry passes null as its setter, so no C# handler exists here for assigning these
		// names from Lua. Each Has* entry reports whether the matching protobuf field was set,
		// which matters because an unset field reads as its default value.
		LuaField[] fields = new LuaField[]{
			new LuaField("HasOwnedCardInfo", get_HasOwnedCardInfo, null),
			new LuaField("OwnedCardInfo", get_OwnedCardInfo, null),
			new LuaField("HasPayGold", get_HasPayGold, null),
			new LuaField("PayGold", get_PayGold, null),
			new LuaField("HasOwnerName", get_HasOwnerName, null),
			new LuaField("OwnerName", get_OwnerName, null),
			new LuaField("HasIsMercenary", get_HasIsMercenary, null),
			new LuaField("IsMercenary", get_IsMercenary, null),
		};

		// Register must run on the state L before any Lua code indexes NetMercenaryInfo, or none
		// of these names exist there.
		LuaScriptMgr.RegisterLib(L, "NetMercenaryInfo", typeof(com.norbelio.common.proto.client.MercenaryInfo), regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.MercenaryInfo, com.norbelio.common.proto.client.MercenaryInfo.Builder>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetMercenaryInfo(IntPtr L) {
		// luaL_error raises a Lua error with this text, so a Lua call to NetMercenaryInfo.New
		// fails instead of returning an object.
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.MercenaryInfo class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L) {
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasOwnedCardInfo(IntPtr L) {
		// Slot 1 holds the object being indexed. The explicit cast throws InvalidCastException if
		// it holds a different C# type, while a null result goes to the error branch below.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.MercenaryInfo nObj = (com.norbelio.common.proto.client.MercenaryInfo)o;
		if(nObj == null)
		{
			// A table in slot 1 means a plain Lua table was indexed rather than a wrapped message,
			// so the error names an unknown member; any other type is reported as indexing nil.
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if(t==LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasOwnedCardInfo");
			else
				LuaDLL.luaL_error(L, "attempt to index HasOwnedCardInfo on a nil value");
		}
		LuaScriptMgr.Push(L, nObj.HasOwnedCardInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OwnedCardInfo(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.MercenaryInfo nObj = (com.norbelio.common.proto.client.MercenaryInfo)o;
		if(nObj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if(t==LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name OwnedCardInfo");
			else
				LuaDLL.luaL_error(L, "attempt to index OwnedCardInfo on a nil value");
		}
		// Uses PushObject rather than the Push overloads of the other getters, so this property
		// reaches Lua as a general object reference.
		LuaScriptMgr.PushObject(L, nObj.OwnedCardInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasPayGold(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.MercenaryInfo nObj = (com.norbelio.common.proto.client.MercenaryInfo)o;
		if(nObj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if(t==LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasPayGold");
			else
				LuaDLL.luaL_error(L, "attempt to index HasPayGold on a nil value");
		}
		LuaScriptMgr.Push(L, nObj.HasPayGold);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PayGold(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.MercenaryInfo nObj = (com.norbelio.common.proto.client.MercenaryInfo)o;
		if(nObj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if(t==LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name PayGold");
			else
				LuaDLL.luaL_error(L, "attempt to index PayGold on a nil value");
		}
		// Like every value getter, this reads the default when HasPayGold is false, so Lua should
		// check the flag to tell an unset field from a real zero.
		LuaScriptMgr.Push(L, nObj.PayGold);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasOwnerName(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.MercenaryInfo nObj = (com.norbelio.common.proto.client.MercenaryInfo)o;
		if(nObj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if(t==LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasOwnerName");
			else
				LuaDLL.luaL_error(L, "attempt to index HasOwnerName on a nil value");
		}
		LuaScriptMgr.Push(L, nObj.HasOwnerName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OwnerName(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.MercenaryInfo nObj = (com.norbelio.common.proto.client.MercenaryInfo)o;
		if(nObj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if(t==LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name OwnerName");
			else
				LuaDLL.luaL_error(L, "attempt to index OwnerName on a nil value");
		}
		LuaScriptMgr.Push(L, nObj.OwnerName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasIsMercenary(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.MercenaryInfo nObj = (com.norbelio.common.proto.client.MercenaryInfo)o;
		if(nObj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if(t==LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasIsMercenary");
			else
				LuaDLL.luaL_error(L, "attempt to index HasIsMercenary on a nil value");
		}
		LuaScriptMgr.Push(L, nObj.HasIsMercenary);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsMercenary(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.MercenaryInfo nObj = (com.norbelio.common.proto.client.MercenaryInfo)o;
		if(nObj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if(t==LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name IsMercenary");
			else
				LuaDLL.luaL_error(L, "attempt to index IsMercenary on a nil value");
		}
		LuaScriptMgr.Push(L, nObj.IsMercenary);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L) {
		// Requires exactly one argument, the instance itself.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetNetObjectSelf is given the full type name to check slot 1 against before the cast and
		// GetHashCode run.
		com.norbelio.common.proto.client.MercenaryInfo obj = (com.norbelio.common.proto.client.MercenaryInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.MercenaryInfo");
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as-cast turns a nil first argument, or one of another type, into null instead of
		// throwing.
		com.norbelio.common.proto.client.MercenaryInfo obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.MercenaryInfo;
		System.Object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		// With a null left side the result is true only if the right side is also null:
		// Equals(nil, nil) gives true, Equals(nil, msg) gives false. Otherwise the message's own
		// Equals decides.
		bool o = obj !=null ? obj.Equals(arg0) : arg0 == null;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
