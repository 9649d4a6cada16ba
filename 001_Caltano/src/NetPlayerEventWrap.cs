/*
 * Exposes the fields of protobuf PlayerEvent messages to Lua scripts as a read-only library named
 * NetPlayerEvent. Register builds tables of method and field callbacks and hands them to
 * LuaScriptMgr.RegisterLib together with the message type and its GeneratedMessageLite base type.
 * Every getter follows the same steps: it takes the object at Lua stack slot 1, raises a Lua error
 * if that object is missing, and otherwise pushes one property value and reports one result. Lua
 * cannot create instances through this library, because New always raises an error.
 */
using System;
using LuaInterface;

public class NetPlayerEventWrap {
	public NetPlayerEventWrap()
	{
	}

	/// <summary>
	/// Cached Type that GetClassType pushes, so Lua can get the exact C# type of PlayerEvent
	/// without a reflection lookup on each call.
	/// </summary>
	static Type classType = typeof(com.norbelio.common.proto.client.PlayerEvent);

	/// <summary>
	/// Must run against a live Lua state before any script uses NetPlayerEvent. It only builds the
	/// callback tables and registers them, and it keeps no state of its own.
	/// </summary>
	public static void  Register(IntPtr L)
	{
		// Lua-visible method names mapped to their static callbacks. "New" is bound to a callback
		// that always errors, so scripts cannot construct a message here.
		LuaMethod[] methods = new LuaMethod[] {
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetPlayerEvent),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each field has a getter and a null setter, so scripts can read but never assign. Every
		// message field appears as a HasX and X pair. In protobuf-generated messages, HasX tells
		// whether the field was set, and X returns its value.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("HasId", get_HasId, null),
			new LuaField("Id", get_Id, null),
			new LuaField("HasEventId", get_HasEventId, null),
			new LuaField("EventId", get_EventId, null),
			new LuaField("HasType", get_HasType, null),
			new LuaField("Type", get_Type, null),
			new LuaField("HasSubType", get_HasSubType, null),
			new LuaField("SubType", get_SubType, null),
			new LuaField("HasTarget", get_HasTarget, null),
			new LuaField("Target", get_Target, null),
			new LuaField("HasIsAccept", get_HasIsAccept, null),
			new LuaField("IsAccept", get_IsAccept, null),
			new LuaField("HasIsVisible", get_HasIsVisible, null),
			new LuaField("IsVisible", get_IsVisible, null),
			new LuaField("HasEndTimeOffset", get_HasEndTimeOffset, null),
			new LuaField("EndTimeOffset", get_EndTimeOffset, null),
			new LuaField("HasSortedLine", get_HasSortedLine, null),
			new LuaField("SortedLine", get_SortedLine, null),
		};

		// The last argument names GeneratedMessageLite<PlayerEvent, Builder> as the base type for
		// this registration.
		LuaScriptMgr.RegisterLib(L, "NetPlayerEvent", typeof(com.norbelio.common.proto.client.PlayerEvent), methods, fields, typeof(Google.ProtocolBuffers.GeneratedMessageLite<com.norbelio.common.proto.client.PlayerEvent, com.norbelio.common.proto.client.PlayerEvent.Builder>));
	}

	/// <summary>
	/// Bound to "New". It does not build an object; it only reports that the type has no
	/// constructor.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetPlayerEvent(IntPtr L)
	{
		// luaL_error raises a Lua error, so a script calling NetPlayerEvent.New() gets this
		// message. The return of 0 means no values are pushed.
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.PlayerEvent class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Pushes the cached classType and returns 1, the number of results left on the Lua stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getter pattern shared by every field below. Slot 1 holds the object being indexed, and the
	/// return value of 1 tells Lua that one result was pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// A null object casts to null without error. A non-null object of another type would make
		// this cast throw InvalidCastException.
		com.norbelio.common.proto.client.PlayerEvent obj = (com.norbelio.common.proto.client.PlayerEvent)o;

		// The null check runs before the property is read so that the error is reported to Lua
		// instead of surfacing as a C# exception.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// The message depends on what slot 1 holds. A plain Lua table gives "unknown member
			// name", and any other value, such as nil, gives "attempt to index ... on a nil
			// value".
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasId on a nil value");
			}
		}

		// The bool is pushed as a Lua boolean. For example, an event whose Id was never set gives
		// false here.
		LuaScriptMgr.Push(L, obj.HasId);
		return 1;
	}

	/// <summary>
	/// Reads Id through the same null and type checks as get_HasId.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Id(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerEvent obj = (com.norbelio.common.proto.client.PlayerEvent)o;

		if (obj == null)
		{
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

		LuaScriptMgr.Push(L, obj.Id);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasEventId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerEvent obj = (com.norbelio.common.proto.client.PlayerEvent)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasEventId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasEventId on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasEventId);
		return 1;
	}

	/// <summary>
	/// Same pattern as the other getters; only the member name in the error text and the property
	/// read differ.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EventId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerEvent obj = (com.norbelio.common.proto.client.PlayerEvent)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name EventId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index EventId on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.EventId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerEvent obj = (com.norbelio.common.proto.client.PlayerEvent)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasType on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasType);
		return 1;
	}

	/// <summary>
	/// Pushes obj.Type, with the same error messages for a missing object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerEvent obj = (com.norbelio.common.proto.client.PlayerEvent)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Type on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Type);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasSubType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerEvent obj = (com.norbelio.common.proto.client.PlayerEvent)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasSubType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasSubType on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasSubType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SubType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerEvent obj = (com.norbelio.common.proto.client.PlayerEvent)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SubType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SubType on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.SubType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasTarget(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerEvent obj = (com.norbelio.common.proto.client.PlayerEvent)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasTarget");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasTarget on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasTarget);
		return 1;
	}

	/// <summary>
	/// Target is pushed as whatever value the property returns; that value is passed to
	/// LuaScriptMgr.Push unchanged.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Target(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerEvent obj = (com.norbelio.common.proto.client.PlayerEvent)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Target");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Target on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Target);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasIsAccept(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerEvent obj = (com.norbelio.common.proto.client.PlayerEvent)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasIsAccept");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasIsAccept on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasIsAccept);
		return 1;
	}

	/// <summary>
	/// IsAccept is paired with HasIsAccept, which a script can check first to tell an unset field
	/// from a set one.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsAccept(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerEvent obj = (com.norbelio.common.proto.client.PlayerEvent)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsAccept");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsAccept on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsAccept);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasIsVisible(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerEvent obj = (com.norbelio.common.proto.client.PlayerEvent)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasIsVisible");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasIsVisible on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasIsVisible);
		return 1;
	}

	/// <summary>
	/// Same pattern for IsVisible. Only the member name in the error messages changes.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsVisible(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerEvent obj = (com.norbelio.common.proto.client.PlayerEvent)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsVisible");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsVisible on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsVisible);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasEndTimeOffset(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerEvent obj = (com.norbelio.common.proto.client.PlayerEvent)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasEndTimeOffset");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasEndTimeOffset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasEndTimeOffset);
		return 1;
	}

	/// <summary>
	/// Pushes EndTimeOffset as the message stores it. No conversion or time arithmetic is done
	/// here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EndTimeOffset(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerEvent obj = (com.norbelio.common.proto.client.PlayerEvent)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name EndTimeOffset");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index EndTimeOffset on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.EndTimeOffset);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasSortedLine(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerEvent obj = (com.norbelio.common.proto.client.PlayerEvent)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasSortedLine");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasSortedLine on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HasSortedLine);
		return 1;
	}

	/// <summary>
	/// Last field getter. Like the others, it pushes exactly one value and returns 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SortedLine(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		com.norbelio.common.proto.client.PlayerEvent obj = (com.norbelio.common.proto.client.PlayerEvent)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SortedLine");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SortedLine on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.SortedLine);
		return 1;
	}

	/// <summary>
	/// Lua-visible GetHashCode. Unlike the field getters, it demands exactly one argument and
	/// fetches self by the full type name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		// Rejects a call whose argument count is not exactly 1 before touching the stack.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetNetObjectSelf is given the full type name of the expected self object for slot 1.
		com.norbelio.common.proto.client.PlayerEvent obj = (com.norbelio.common.proto.client.PlayerEvent)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.PlayerEvent");
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Lua-visible Equals, taking self and one other value as exactly two arguments.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The "as" cast turns a value of any other type into null instead of throwing.
		com.norbelio.common.proto.client.PlayerEvent obj = LuaScriptMgr.GetVarObject(L, 1) as com.norbelio.common.proto.client.PlayerEvent;
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		// When self is not a PlayerEvent, the result is true only if the second argument is null.
		// For example, Equals(nil, nil) gives true, and Equals(nil, event) gives false.
		bool o = obj != null? obj.Equals(arg0):arg0==null;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
