using System;
using LuaInterface;

public class NetGetGuildBattleReportResponseWrap
{
	public NetGetGuildBattleReportResponseWrap()
	{
	}

	/// <summary>
	/// Cached Type returned by GetClassType, built once when the class is first used.
	/// </summary>
	private static Type classType = typeof(com.norbelio.common.proto.client.GetGuildBattleReportResponse);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetGetGuildBattleReportResponse),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each getter is paired with a null setter, which makes all eight fields read-only from
		// Lua. The names, including HasEmemyGuildReport and EmemyGuildReport, must match the
		// message's C# properties, because each getter reads the property of the same name.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("HasMyGuildReport", get_HasMyGuildReport, null),
			new LuaField("MyGuildReport", get_MyGuildReport, null),
			new LuaField("HasEmemyGuildReport", get_HasEmemyGuildReport, null),
			new LuaField("EmemyGuildReport", get_EmemyGuildReport, null),
			new LuaField("HasMyReport", get_HasMyReport, null),
			new LuaField("MyReport", get_MyReport, null),
			new LuaField("HasMvpReport", get_HasMvpReport, null),
			new LuaField("MvpReport", get_MvpReport, null),
		};

		// The last argument is the GeneratedMessageLite generic closed over this message and its
		// Builder.
		LuaScriptMgr.RegisterLib(L, "NetGetGuildBattleReportResponse", typeof(com.norbelio.common.proto.client.GetGuildBattleReportResponse), methods, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.GetGuildBattleReportResponse, com.norbelio.common.proto.client.GetGuildBattleReportResponse.Builder>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetGetGuildBattleReportResponse(IntPtr L)
	{
		// This raises a Lua error on every call. The return 0 follows only to satisfy the C#
		// signature.
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.GetGuildBattleReportResponse class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes a single value, the cached Type, hence the return of 1.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasMyGuildReport(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// The explicit cast throws InvalidCastException for a non-null object of the wrong type.
		// Only the absence of an object takes the branch below.
		com.norbelio.common.proto.client.GetGuildBattleReportResponse obj = (com.norbelio.common.proto.client.GetGuildBattleReportResponse)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// Distinguishes a Lua table that lacks this member from a nil receiver, so the script
			// sees which mistake it made. luaL_error raises a Lua error rather than returning
			// normally.
			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasMyGuildReport");
			else
				LuaDLL.luaL_error(L, "attempt to index HasMyGuildReport on a nil value");
		}
		// Pushes the presence flag as a Lua boolean. Scripts should check it before relying on
		// MyGuildReport.
		LuaScriptMgr.Push(L, obj.HasMyGuildReport);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MyGuildReport(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GetGuildBattleReportResponse obj = (com.norbelio.common.proto.client.GetGuildBattleReportResponse)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name MyGuildReport");
			else
				LuaDLL.luaL_error(L, "attempt to index MyGuildReport on a nil value");
		}
		// The report is a nested message, so it goes through PushObject rather than the value Push
		// overloads used for the Has* flags.
		LuaScriptMgr.PushObject(L, obj.MyGuildReport);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasEmemyGuildReport(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GetGuildBattleReportResponse obj = (com.norbelio.common.proto.client.GetGuildBattleReportResponse)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasEmemyGuildReport");
			else
				LuaDLL.luaL_error(L, "attempt to index HasEmemyGuildReport on a nil value");
		}
		// Presence flag for EmemyGuildReport, exposed under that exact spelling.
		LuaScriptMgr.Push(L, obj.HasEmemyGuildReport);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EmemyGuildReport(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GetGuildBattleReportResponse obj = (com.norbelio.common.proto.client.GetGuildBattleReportResponse)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name EmemyGuildReport");
			else
				LuaDLL.luaL_error(L, "attempt to index EmemyGuildReport on a nil value");
		}
		// Pushes the nested report object using the same path as MyGuildReport.
		LuaScriptMgr.PushObject(L, obj.EmemyGuildReport);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasMyReport(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GetGuildBattleReportResponse obj = (com.norbelio.common.proto.client.GetGuildBattleReportResponse)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasMyReport");
			else
				LuaDLL.luaL_error(L, "attempt to index HasMyReport on a nil value");
		}
		// Tells whether MyReport was set in the received message.
		LuaScriptMgr.Push(L, obj.HasMyReport);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MyReport(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GetGuildBattleReportResponse obj = (com.norbelio.common.proto.client.GetGuildBattleReportResponse)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name MyReport");
			else
				LuaDLL.luaL_error(L, "attempt to index MyReport on a nil value");
		}
		// Pushes the MyReport sub-message through PushObject.
		LuaScriptMgr.PushObject(L, obj.MyReport);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasMvpReport(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GetGuildBattleReportResponse obj = (com.norbelio.common.proto.client.GetGuildBattleReportResponse)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasMvpReport");
			else
				LuaDLL.luaL_error(L, "attempt to index HasMvpReport on a nil value");
		}
		// Presence flag for the last of the four reports.
		LuaScriptMgr.Push(L, obj.HasMvpReport);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MvpReport(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.GetGuildBattleReportResponse obj = (com.norbelio.common.proto.client.GetGuildBattleReportResponse)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name MvpReport");
			else
				LuaDLL.luaL_error(L, "attempt to index MvpReport on a nil value");
		}
		// Last getter: pushes the MvpReport sub-message the same way as the other three reports.
		LuaScriptMgr.PushObject(L, obj.MvpReport);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		// Rejects any call that does not pass exactly one argument, the message.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetNetObjectSelf receives the full type name along with slot 1 when fetching the
		// receiver.
		com.norbelio.common.proto.client.GetGuildBattleReportResponse obj = (com.norbelio.common.proto.client.GetGuildBattleReportResponse)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.GetGuildBattleReportResponse");
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Using as here, unlike the getters' cast, means a wrong type or nil in slot 1 gives null
		// instead of throwing.
		com.norbelio.common.proto.client.GetGuildBattleReportResponse obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.GetGuildBattleReportResponse;
		System.Object obj2 = LuaScriptMgr.GetVarObject(L, 2);
		// With a null first argument, no Equals call is made, and the result is just whether slot
		// 2 is nil. For example, Equals(nil, nil) is true and Equals(nil, msg) is false.
		bool o = obj != null ? obj.Equals(obj2):obj2==null;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
