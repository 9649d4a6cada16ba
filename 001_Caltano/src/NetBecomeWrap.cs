/*
 * Exposes the protocol-buffer message type com.norbelio.common.proto.client.Become to Lua scripts
 * as the library NetBecome. Register hands a method table and a property table to
 * LuaScriptMgr.RegisterLib. After that, Lua member access and calls reach the static callbacks
 * below, which read arguments from the Lua stack L and return how many values they pushed. Each
 * property getter takes the message from stack slot 1, raises a Lua error if it is missing, and
 * pushes back one field value. Register must run on a Lua state before any script there uses
 * NetBecome; the only shared state is the cached class type.
 */
using System;
using LuaInterface;

public class NetBecomeWrap
{
	/// <summary>
	/// Evaluated once for the class and returned unchanged by every GetClassType call.
	/// </summary>
	private static Type classType = typeof(com.norbelio.common.proto.client.Become);

	public static void Register(IntPtr L)
	{
		// Maps Lua-visible names to callbacks. New is bound to _CreateNetBecome, which only raises
		// an error, so scripts cannot create a Become through this library.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("GetSysLevelId", GetSysLevelId),
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetBecome),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Every field passes null as its setter, so all 22 properties are read-only from Lua. Each
		// Has* flag is listed next to the value it reports on, letting scripts check presence
		// before reading.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("SysLevelIdList", get_SysLevelIdList, null),
			new LuaField("SysLevelIdCount", get_SysLevelIdCount, null),
			new LuaField("HasSubType", get_HasSubType, null),
			new LuaField("SubType", get_SubType, null),
			new LuaField("HasStartMillSecs", get_HasStartMillSecs, null),
			new LuaField("StartMillSecs", get_StartMillSecs, null),
			new LuaField("HasEndMillSecs", get_HasEndMillSecs, null),
			new LuaField("EndMillSecs", get_EndMillSecs, null),
			new LuaField("HasDayStartMillSecs", get_HasDayStartMillSecs, null),
			new LuaField("DayStartMillSecs", get_DayStartMillSecs, null),
			new LuaField("HasDayEndMillSecs", get_HasDayEndMillSecs, null),
			new LuaField("DayEndMillSecs", get_DayEndMillSecs, null),
			new LuaField("HasDaliyCount", get_HasDaliyCount, null),
			new LuaField("DaliyCount", get_DaliyCount, null),
			new LuaField("HasBecomeId", get_HasBecomeId, null),
			new LuaField("BecomeId", get_BecomeId, null),
			new LuaField("HasIsInInterval", get_HasIsInInterval, null),
			new LuaField("IsInInterval", get_IsInInterval, null),
			new LuaField("HasDayMillSecs", get_HasDayMillSecs, null),
			new LuaField("DayMillSecs", get_DayMillSecs, null),
			new LuaField("HasPoint", get_HasPoint, null),
			new LuaField("Point", get_Point, null),
		};

		// Registers both tables under the Lua name NetBecome. RegisterLib receives the message
		// type and the GeneratedMessageLite<Become, Become.Builder> type as the base.
		LuaScriptMgr.RegisterLib(L, "NetBecome", typeof(com.norbelio.common.proto.client.Become), methods, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.Become, com.norbelio.common.proto.client.Become.Builder>));
	}

	/// <summary>
	/// Constructor slot for NetBecome.New. luaL_error raises a Lua error and does not return
	/// normally, so return 0 only satisfies the C# signature.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetBecome(IntPtr L)
	{
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.Become class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Takes nothing from the stack, pushes the cached Type, and reports one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getter for the repeated id field. Unlike the scalar getters it uses PushObject, which hands
	/// Lua the list object itself instead of a primitive value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysLevelIdList(IntPtr L)
	{
		// Slot 1 holds the receiver; for obj.SysLevelIdList in Lua, that is obj. A null result
		// passes the direct cast as null. A non-null object of another type would make the cast
		// throw InvalidCastException.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Become v = (com.norbelio.common.proto.client.Become)o;
		if (v == null)
		{
			// The Lua type picks the error text. A table receiver is reported as lacking this
			// member name, and any other receiver is reported as a nil index.
			LuaTypes lt = LuaDLL.lua_type(L, 1);

			if (lt == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name SysLevelIdList");
			else
				LuaDLL.luaL_error(L, "attempt to index SysLevelIdList on a nil value");
		}

		// luaL_error above raises a Lua error, so this line runs only when v is non-null.
		LuaScriptMgr.PushObject(L, v.SysLevelIdList);
		return 1;
	}

	/// <summary>
	/// Same receiver check as the list getter, then pushes the list's element count as a number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysLevelIdCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Become v = (com.norbelio.common.proto.client.Become)o;
		if (v == null)
		{
			LuaTypes lt = LuaDLL.lua_type(L, 1);

			if (lt == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name SysLevelIdCount");
			else
				LuaDLL.luaL_error(L, "attempt to index SysLevelIdCount on a nil value");
		}

		LuaScriptMgr.Push(L, v.SysLevelIdCount);
		return 1;
	}

	/// <summary>
	/// Presence flag for SubType. Like every Has* getter here, it pushes a Lua boolean from the
	/// message's Has property.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasSubType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Become v = (com.norbelio.common.proto.client.Become)o;
		if (v == null)
		{
			LuaTypes lt = LuaDLL.lua_type(L, 1);

			if (lt == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasSubType");
			else
				LuaDLL.luaL_error(L, "attempt to index HasSubType on a nil value");
		}

		LuaScriptMgr.Push(L, v.HasSubType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SubType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Become v = (com.norbelio.common.proto.client.Become)o;
		if (v == null)
		{
			LuaTypes lt = LuaDLL.lua_type(L, 1);

			if (lt == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name SubType");
			else
				LuaDLL.luaL_error(L, "attempt to index SubType on a nil value");
		}

		// The enum is cast to int, so Lua receives its underlying number rather than an enum
		// object. Scripts compare SubType against numbers.
		LuaScriptMgr.Push(L, (int)v.SubType);
		return 1;
	}

	/// <summary>
	/// Reports whether StartMillSecs is present, so a script can distinguish an absent value from
	/// one actually carried.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasStartMillSecs(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Become v = (com.norbelio.common.proto.client.Become)o;
		if (v == null)
		{
			LuaTypes lt = LuaDLL.lua_type(L, 1);

			if (lt == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasStartMillSecs");
			else
				LuaDLL.luaL_error(L, "attempt to index HasStartMillSecs on a nil value");
		}

		LuaScriptMgr.Push(L, v.HasStartMillSecs);
		return 1;
	}

	/// <summary>
	/// Time getters follow the shared pattern. They read the receiver from slot 1, raise an error
	/// on null, and push the value through the Push overload that matches the property's static
	/// type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StartMillSecs(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Become v = (com.norbelio.common.proto.client.Become)o;
		if (v == null)
		{
			LuaTypes lt = LuaDLL.lua_type(L, 1);

			if (lt == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name StartMillSecs");
			else
				LuaDLL.luaL_error(L, "attempt to index StartMillSecs on a nil value");
		}

		LuaScriptMgr.Push(L, v.StartMillSecs);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasEndMillSecs(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Become v = (com.norbelio.common.proto.client.Become)o;
		if (v == null)
		{
			LuaTypes lt = LuaDLL.lua_type(L, 1);

			if (lt == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasEndMillSecs");
			else
				LuaDLL.luaL_error(L, "attempt to index HasEndMillSecs on a nil value");
		}

		LuaScriptMgr.Push(L, v.HasEndMillSecs);
		return 1;
	}

	/// <summary>
	/// Value getter paired with get_HasEndMillSecs. It pushes the property even when the flag is
	/// false, so presence must be checked separately.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EndMillSecs(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Become v = (com.norbelio.common.proto.client.Become)o;
		if (v == null)
		{
			LuaTypes lt = LuaDLL.lua_type(L, 1);

			if (lt == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name EndMillSecs");
			else
				LuaDLL.luaL_error(L, "attempt to index EndMillSecs on a nil value");
		}

		LuaScriptMgr.Push(L, v.EndMillSecs);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasDayStartMillSecs(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Become v = (com.norbelio.common.proto.client.Become)o;
		if (v == null)
		{
			LuaTypes lt = LuaDLL.lua_type(L, 1);

			if (lt == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasDayStartMillSecs");
			else
				LuaDLL.luaL_error(L, "attempt to index HasDayStartMillSecs on a nil value");
		}

		LuaScriptMgr.Push(L, v.HasDayStartMillSecs);
		return 1;
	}

	/// <summary>
	/// Same receiver handling as the other getters; the pushed value is whatever the message
	/// property returns.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DayStartMillSecs(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Become v = (com.norbelio.common.proto.client.Become)o;
		if (v == null)
		{
			LuaTypes lt = LuaDLL.lua_type(L, 1);

			if (lt == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name DayStartMillSecs");
			else
				LuaDLL.luaL_error(L, "attempt to index DayStartMillSecs on a nil value");
		}

		LuaScriptMgr.Push(L, v.DayStartMillSecs);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasDayEndMillSecs(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Become v = (com.norbelio.common.proto.client.Become)o;
		if (v == null)
		{
			LuaTypes lt = LuaDLL.lua_type(L, 1);

			if (lt == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasDayEndMillSecs");
			else
				LuaDLL.luaL_error(L, "attempt to index HasDayEndMillSecs on a nil value");
		}

		LuaScriptMgr.Push(L, v.HasDayEndMillSecs);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DayEndMillSecs(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Become v = (com.norbelio.common.proto.client.Become)o;
		if (v == null)
		{
			LuaTypes lt = LuaDLL.lua_type(L, 1);

			if (lt == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name DayEndMillSecs");
			else
				LuaDLL.luaL_error(L, "attempt to index DayEndMillSecs on a nil value");
		}

		LuaScriptMgr.Push(L, v.DayEndMillSecs);
		return 1;
	}

	/// <summary>
	/// Presence flag for the DaliyCount field. The error messages keep the field name exactly as
	/// spelled.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasDaliyCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Become v = (com.norbelio.common.proto.client.Become)o;
		if (v == null)
		{
			LuaTypes lt = LuaDLL.lua_type(L, 1);

			if (lt == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasDaliyCount");
			else
				LuaDLL.luaL_error(L, "attempt to index HasDaliyCount on a nil value");
		}

		LuaScriptMgr.Push(L, v.HasDaliyCount);
		return 1;
	}

	/// <summary>
	/// Pushes DaliyCount through the Push overload chosen by the property's type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DaliyCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Become v = (com.norbelio.common.proto.client.Become)o;
		if (v == null)
		{
			LuaTypes lt = LuaDLL.lua_type(L, 1);

			if (lt == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name DaliyCount");
			else
				LuaDLL.luaL_error(L, "attempt to index DaliyCount on a nil value");
		}

		LuaScriptMgr.Push(L, v.DaliyCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasBecomeId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Become v = (com.norbelio.common.proto.client.Become)o;
		if (v == null)
		{
			LuaTypes lt = LuaDLL.lua_type(L, 1);

			if (lt == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasBecomeId");
			else
				LuaDLL.luaL_error(L, "attempt to index HasBecomeId on a nil value");
		}

		LuaScriptMgr.Push(L, v.HasBecomeId);
		return 1;
	}

	/// <summary>
	/// Pushes BecomeId. The receiver check is the same as in every other getter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BecomeId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Become v = (com.norbelio.common.proto.client.Become)o;
		if (v == null)
		{
			LuaTypes lt = LuaDLL.lua_type(L, 1);

			if (lt == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name BecomeId");
			else
				LuaDLL.luaL_error(L, "attempt to index BecomeId on a nil value");
		}

		LuaScriptMgr.Push(L, v.BecomeId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasIsInInterval(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Become v = (com.norbelio.common.proto.client.Become)o;
		if (v == null)
		{
			LuaTypes lt = LuaDLL.lua_type(L, 1);

			if (lt == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasIsInInterval");
			else
				LuaDLL.luaL_error(L, "attempt to index HasIsInInterval on a nil value");
		}

		LuaScriptMgr.Push(L, v.HasIsInInterval);
		return 1;
	}

	/// <summary>
	/// Pushes IsInInterval as read from the message. This wrapper does no interval computation of
	/// its own.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsInInterval(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Become v = (com.norbelio.common.proto.client.Become)o;
		if (v == null)
		{
			LuaTypes lt = LuaDLL.lua_type(L, 1);

			if (lt == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name IsInInterval");
			else
				LuaDLL.luaL_error(L, "attempt to index IsInInterval on a nil value");
		}

		LuaScriptMgr.Push(L, v.IsInInterval);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasDayMillSecs(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Become v = (com.norbelio.common.proto.client.Become)o;
		if (v == null)
		{
			LuaTypes lt = LuaDLL.lua_type(L, 1);

			if (lt == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasDayMillSecs");
			else
				LuaDLL.luaL_error(L, "attempt to index HasDayMillSecs on a nil value");
		}

		LuaScriptMgr.Push(L, v.HasDayMillSecs);
		return 1;
	}

	/// <summary>
	/// Pushes DayMillSecs through the Push overload that matches the property's type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DayMillSecs(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Become v = (com.norbelio.common.proto.client.Become)o;
		if (v == null)
		{
			LuaTypes lt = LuaDLL.lua_type(L, 1);

			if (lt == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name DayMillSecs");
			else
				LuaDLL.luaL_error(L, "attempt to index DayMillSecs on a nil value");
		}

		LuaScriptMgr.Push(L, v.DayMillSecs);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasPoint(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Become v = (com.norbelio.common.proto.client.Become)o;
		if (v == null)
		{
			LuaTypes lt = LuaDLL.lua_type(L, 1);

			if (lt == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasPoint");
			else
				LuaDLL.luaL_error(L, "attempt to index HasPoint on a nil value");
		}

		LuaScriptMgr.Push(L, v.HasPoint);
		return 1;
	}

	/// <summary>
	/// Last field getter. It pushes Point after the same null check and returns one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Point(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.Become v = (com.norbelio.common.proto.client.Become)o;
		if (v == null)
		{
			LuaTypes lt = LuaDLL.lua_type(L, 1);

			if (lt == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Point");
			else
				LuaDLL.luaL_error(L, "attempt to index Point on a nil value");
		}

		LuaScriptMgr.Push(L, v.Point);
		return 1;
	}

	/// <summary>
	/// Lua calls this as obj:GetSysLevelId(i), so the stack holds two values: the receiver in slot
	/// 1 and the index in slot 2. CheckArgsCount rejects any other count.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSysLevelId(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		com.norbelio.common.proto.client.Become obj = (com.norbelio.common.proto.client.Become)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.Become");
		// GetNumber yields a double, and the int cast truncates toward zero. For example, 2.9
		// becomes index 2 and -0.5 becomes 0.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetSysLevelId(arg0);
		// Pushes the id returned by the message and reports one result to Lua.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Exposes the message's own GetHashCode to Lua. Only the receiver is expected, so
	/// CheckArgsCount requires exactly one stack value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		com.norbelio.common.proto.client.Become obj = (com.norbelio.common.proto.client.Become)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.Become");
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Reads the receiver with GetVarObject and as. A receiver that is not a Become becomes null
	/// instead of raising a cast exception.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		com.norbelio.common.proto.client.Become obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.Become;
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		// With a null receiver, the result is true only when the argument also resolves to null.
		// Equals(nil, nil) gives true and Equals(nil, msg) gives false; otherwise the message's
		// own Equals decides.
		bool o = (object)obj != null ? obj.Equals(arg0) : arg0 == null;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
