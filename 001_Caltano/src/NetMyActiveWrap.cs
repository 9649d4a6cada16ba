using System;
using LuaInterface;

public class NetMyActiveWrap {
	public NetMyActiveWrap() {}

	/// <summary>
	/// Cached once when the class is initialized and returned unchanged by every GetClassType call.
	/// </summary>
	private static System.Type classType = typeof(com.norbelio.common.proto.client.MyActive);

	public static void Register(IntPtr L) {		
		// The Lua-visible method names; GetHashCode and Equals here are the static callbacks
		// below, not the object overrides.
		LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetMyActive),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Getters come in pairs, one flag and one value per protobuf field. All setters are null,
		// so these names are read-only from Lua as far as this table goes.
		LuaField[] fields = new LuaField[]{
			new LuaField("HasMyTodayScore", get_HasMyTodayScore, null),
			new LuaField("MyTodayScore", get_MyTodayScore, null),
			new LuaField("HasMyYestedayScore", get_HasMyYestedayScore, null),
			new LuaField("MyYestedayScore", get_MyYestedayScore, null),
			new LuaField("HasGetGuildPveScore", get_HasGetGuildPveScore, null),
			new LuaField("GetGuildPveScore", get_GetGuildPveScore, null),
			new LuaField("HasGetGuildDonationScore", get_HasGetGuildDonationScore, null),
			new LuaField("GetGuildDonationScore", get_GetGuildDonationScore, null),
			new LuaField("HasGetGuildWelfareScore", get_HasGetGuildWelfareScore, null),
			new LuaField("GetGuildWelfareScore", get_GetGuildWelfareScore, null),
			new LuaField("HasGetGuildBuffScore", get_HasGetGuildBuffScore, null),
			new LuaField("GetGuildBuffScore", get_GetGuildBuffScore, null),
		};

		// Must run on state L before Lua code refers to NetMyActive. The last argument gives the
		// generated message base type as parent.
		LuaScriptMgr.RegisterLib(L, "NetMyActive", typeof(com.norbelio.common.proto.client.MyActive), regs, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.MyActive, com.norbelio.common.proto.client.MyActive.Builder>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetMyActive(IntPtr L) {
		// Raises a Lua error, so no code after it runs in Lua's view. The 0 only satisfies the
		// callback signature.
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.MyActive class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L) {
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasMyTodayScore(IntPtr L) {
		// Fetches the indexed object from slot 1. A mismatched C# type makes the cast throw, and
		// null falls into the error branch.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.MyActive nObj = (com.norbelio.common.proto.client.MyActive)o;
		if(nObj == null)
		{
			// Tells the two failure cases apart. Indexing a plain Lua table reports an unknown
			// member, and anything else, such as nil, reports an index on a nil value.
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if(t==LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasMyTodayScore");
			else
				LuaDLL.luaL_error(L, "attempt to index HasMyTodayScore on a nil value");
		}
		// A bool property, so Push places a Lua boolean on the stack. Lua should test this before
		// reading MyTodayScore.
		LuaScriptMgr.Push(L, nObj.HasMyTodayScore);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MyTodayScore(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.MyActive nObj = (com.norbelio.common.proto.client.MyActive)o;
		if(nObj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if(t==LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name MyTodayScore");
			else
				LuaDLL.luaL_error(L, "attempt to index MyTodayScore on a nil value");
		}
		// Reads the field's default when HasMyTodayScore is false, so a zero here alone does not
		// show whether the field was sent.
		LuaScriptMgr.Push(L, nObj.MyTodayScore);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasMyYestedayScore(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.MyActive nObj = (com.norbelio.common.proto.client.MyActive)o;
		if(nObj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if(t==LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasMyYestedayScore");
			else
				LuaDLL.luaL_error(L, "attempt to index HasMyYestedayScore on a nil value");
		}
		// The member name keeps the spelling used in the message type; a Lua script must use the
		// same spelling or hit the unknown-member error.
		LuaScriptMgr.Push(L, nObj.HasMyYestedayScore);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MyYestedayScore(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.MyActive nObj = (com.norbelio.common.proto.client.MyActive)o;
		if(nObj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if(t==LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name MyYestedayScore");
			else
				LuaDLL.luaL_error(L, "attempt to index MyYestedayScore on a nil value");
		}
		// Pairs with HasMyYestedayScore above; check that flag to tell an unset value from a real
		// one.
		LuaScriptMgr.Push(L, nObj.MyYestedayScore);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasGetGuildPveScore(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.MyActive nObj = (com.norbelio.common.proto.client.MyActive)o;
		if(nObj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if(t==LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasGetGuildPveScore");
			else
				LuaDLL.luaL_error(L, "attempt to index HasGetGuildPveScore on a nil value");
		}
		// Flag for the GetGuildPveScore field. Despite the Get prefix it is a property read, not a
		// callable method.
		LuaScriptMgr.Push(L, nObj.HasGetGuildPveScore);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GetGuildPveScore(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.MyActive nObj = (com.norbelio.common.proto.client.MyActive)o;
		if(nObj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if(t==LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name GetGuildPveScore");
			else
				LuaDLL.luaL_error(L, "attempt to index GetGuildPveScore on a nil value");
		}
		// GetGuildPveScore is indexed like a field in Lua (obj.GetGuildPveScore), not called,
		// because it is registered in the field table.
		LuaScriptMgr.Push(L, nObj.GetGuildPveScore);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasGetGuildDonationScore(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.MyActive nObj = (com.norbelio.common.proto.client.MyActive)o;
		if(nObj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if(t==LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasGetGuildDonationScore");
			else
				LuaDLL.luaL_error(L, "attempt to index HasGetGuildDonationScore on a nil value");
		}
		// Same pattern: the flag shows whether GetGuildDonationScore was set in the received
		// message.
		LuaScriptMgr.Push(L, nObj.HasGetGuildDonationScore);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GetGuildDonationScore(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.MyActive nObj = (com.norbelio.common.proto.client.MyActive)o;
		if(nObj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if(t==LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name GetGuildDonationScore");
			else
				LuaDLL.luaL_error(L, "attempt to index GetGuildDonationScore on a nil value");
		}
		// Pushes the stored value, or the field's default if it was not set.
		LuaScriptMgr.Push(L, nObj.GetGuildDonationScore);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasGetGuildWelfareScore(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.MyActive nObj = (com.norbelio.common.proto.client.MyActive)o;
		if(nObj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if(t==LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasGetGuildWelfareScore");
			else
				LuaDLL.luaL_error(L, "attempt to index HasGetGuildWelfareScore on a nil value");
		}
		// Flag for GetGuildWelfareScore, read the same way as the other Has* getters.
		LuaScriptMgr.Push(L, nObj.HasGetGuildWelfareScore);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GetGuildWelfareScore(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.MyActive nObj = (com.norbelio.common.proto.client.MyActive)o;
		if(nObj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if(t==LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name GetGuildWelfareScore");
			else
				LuaDLL.luaL_error(L, "attempt to index GetGuildWelfareScore on a nil value");
		}
		// A value read; pairs with HasGetGuildWelfareScore for telling "not set" apart from a
		// stored default.
		LuaScriptMgr.Push(L, nObj.GetGuildWelfareScore);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasGetGuildBuffScore(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.MyActive nObj = (com.norbelio.common.proto.client.MyActive)o;
		if(nObj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if(t==LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasGetGuildBuffScore");
			else
				LuaDLL.luaL_error(L, "attempt to index HasGetGuildBuffScore on a nil value");
		}
		// Flag for GetGuildBuffScore, the last of the six field pairs registered above.
		LuaScriptMgr.Push(L, nObj.HasGetGuildBuffScore);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GetGuildBuffScore(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.MyActive nObj = (com.norbelio.common.proto.client.MyActive)o;
		if(nObj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);
			if(t==LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name GetGuildBuffScore");
			else
				LuaDLL.luaL_error(L, "attempt to index GetGuildBuffScore on a nil value");
		}
		// The last value getter; like the others it returns exactly one result to Lua.
		LuaScriptMgr.Push(L, nObj.GetGuildBuffScore);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L) {
		// Exactly one argument, the instance, is accepted.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The type name string lets GetNetObjectSelf check slot 1 before the cast, so a wrong self
		// argument fails before GetHashCode runs.
		com.norbelio.common.proto.client.MyActive obj = (com.norbelio.common.proto.client.MyActive)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.MyActive");
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as-cast yields null for nil or any object that is not this message type, rather than
		// throwing.
		com.norbelio.common.proto.client.MyActive obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.MyActive;
		System.Object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		// A null left side compares true only with a null right side: Equals(nil, nil) is true and
		// Equals(nil, msg) is false. Otherwise the message's Equals decides.
		bool o = obj !=null ? obj.Equals(arg0) : arg0 == null;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
