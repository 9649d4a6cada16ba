/*
 * Exposes the generated protobuf message CompetitorActor to Lua under the table name
 * NetCompetitorActor. Register must run against a Lua state before any script uses that name. It
 * hands LuaScriptMgr a table of callable methods and a table of read-only properties, each backed
 * by a static callback in this class. Every callback reads its target from Lua stack slot 1 (and
 * slot 2 for Equals), calls the matching C# member, pushes one result and returns 1, the count of
 * values Lua receives. Construction from Lua raises an error instead of building an object.
 */
using System;
using LuaInterface;

public class NetCompetitorActorWrap
{
	public static void Register(IntPtr L)
	{
		// Methods callable through the Lua table; "New" is bound to a callback that raises an
		// error rather than creating an instance.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetHashCode", GetHashCode),
			new LuaMethod("Equals", Equals),
			new LuaMethod("New", _CreateNetCompetitorActor),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each property pairs a getter with a null setter, so Lua gets read access only. The Has
		// entries report whether the optional field was set, which tells a script whether the
		// value beside it was actually present or is just the default.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("HasPlayerActorId", get_HasPlayerActorId, null),
			new LuaField("PlayerActorId", get_PlayerActorId, null),
			new LuaField("HasActorId", get_HasActorId, null),
			new LuaField("ActorId", get_ActorId, null),
			new LuaField("HasQuality", get_HasQuality, null),
			new LuaField("Quality", get_Quality, null),
			new LuaField("HasStar", get_HasStar, null),
			new LuaField("Star", get_Star, null),
			new LuaField("HasLevel", get_HasLevel, null),
			new LuaField("Level", get_Level, null),
		};

		// The final argument is the generic message type CompetitorActor derives from, registered
		// as its base type.
		LuaScriptMgr.RegisterLib(L, "NetCompetitorActor", typeof(global::com.norbelio.common.proto.client.CompetitorActor), regs, fields, typeof(global::Google.ProtocolBuffers.GeneratedMessageLite<global::com.norbelio.common.proto.client.CompetitorActor, global::com.norbelio.common.proto.client.CompetitorActor.Builder>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetCompetitorActor(IntPtr L)
	{
		// The message names the full type, so the script author sees which class refused
		// construction.
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.CompetitorActor class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// One return value: the cached Type object.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

    /// <summary>
    /// Read only by GetClassType and initialised once when the class is first used.
    /// </summary>
    static Type classType = typeof(global::com.norbelio.common.proto.client.CompetitorActor);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasPlayerActorId(IntPtr L)
	{
		// Slot 1 holds the object being indexed for a property read such as
		// actor.HasPlayerActorId.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		global::com.norbelio.common.proto.client.CompetitorActor obj = (global::com.norbelio.common.proto.client.CompetitorActor)o;

		// A null object means slot 1 did not hold a CompetitorActor. A plain Lua table gets an
		// "unknown member" error, because the name was looked up on the wrong kind of value.
		// Anything else gets a "nil value" error.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasPlayerActorId");
			else
				LuaDLL.luaL_error(L, "attempt to index HasPlayerActorId on a nil value");
		}
		
		// Pushes the bool presence flag. Every getter below repeats this check-then-push pattern,
		// differing only in the member read and the name in the error text.
		LuaScriptMgr.Push(L, obj.HasPlayerActorId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PlayerActorId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		global::com.norbelio.common.proto.client.CompetitorActor obj = (global::com.norbelio.common.proto.client.CompetitorActor)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name PlayerActorId");
			else
				LuaDLL.luaL_error(L, "attempt to index PlayerActorId on a nil value");
		}
		
		// If HasPlayerActorId is false, this pushes the field's default value and raises no error.
		LuaScriptMgr.Push(L, obj.PlayerActorId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasActorId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		global::com.norbelio.common.proto.client.CompetitorActor obj = (global::com.norbelio.common.proto.client.CompetitorActor)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasActorId");
			else
				LuaDLL.luaL_error(L, "attempt to index HasActorId on a nil value");
		}
		
		LuaScriptMgr.Push(L, obj.HasActorId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ActorId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		global::com.norbelio.common.proto.client.CompetitorActor obj = (global::com.norbelio.common.proto.client.CompetitorActor)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ActorId");
			else
				LuaDLL.luaL_error(L, "attempt to index ActorId on a nil value");
		}
		
		// Read ActorId together with HasActorId to tell an unset field from a real default value.
		LuaScriptMgr.Push(L, obj.ActorId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasQuality(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		global::com.norbelio.common.proto.client.CompetitorActor obj = (global::com.norbelio.common.proto.client.CompetitorActor)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasQuality");
			else
				LuaDLL.luaL_error(L, "attempt to index HasQuality on a nil value");
		}
		
		LuaScriptMgr.Push(L, obj.HasQuality);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Quality(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		global::com.norbelio.common.proto.client.CompetitorActor obj = (global::com.norbelio.common.proto.client.CompetitorActor)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Quality");
			else
				LuaDLL.luaL_error(L, "attempt to index Quality on a nil value");
		}
		
		// Same rule as the other value getters: an unset Quality comes back as its default.
		LuaScriptMgr.Push(L, obj.Quality);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasStar(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		global::com.norbelio.common.proto.client.CompetitorActor obj = (global::com.norbelio.common.proto.client.CompetitorActor)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasStar");
			else
				LuaDLL.luaL_error(L, "attempt to index HasStar on a nil value");
		}
		
		LuaScriptMgr.Push(L, obj.HasStar);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Star(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		global::com.norbelio.common.proto.client.CompetitorActor obj = (global::com.norbelio.common.proto.client.CompetitorActor)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Star");
			else
				LuaDLL.luaL_error(L, "attempt to index Star on a nil value");
		}
		
		// Star follows the same presence-plus-value pairing as Quality and Level.
		LuaScriptMgr.Push(L, obj.Star);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasLevel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		global::com.norbelio.common.proto.client.CompetitorActor obj = (global::com.norbelio.common.proto.client.CompetitorActor)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HasLevel");
			else
				LuaDLL.luaL_error(L, "attempt to index HasLevel on a nil value");
		}
		
		LuaScriptMgr.Push(L, obj.HasLevel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Level(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		global::com.norbelio.common.proto.client.CompetitorActor obj = (global::com.norbelio.common.proto.client.CompetitorActor)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Level");
			else
				LuaDLL.luaL_error(L, "attempt to index Level on a nil value");
		}
		
		// Last value getter; Level's presence is reported separately by HasLevel.
		LuaScriptMgr.Push(L, obj.Level);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHashCode(IntPtr L)
	{
		// Requires exactly one argument, the object whose hash is returned as a Lua number.
		LuaScriptMgr.CheckArgsCount(L, 1);
		global::com.norbelio.common.proto.client.CompetitorActor obj = (global::com.norbelio.common.proto.client.CompetitorActor)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.CompetitorActor");
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The "as" cast turns a slot-1 value of another type into null without throwing, so the
		// null branch below also covers a non-CompetitorActor receiver.
		global::com.norbelio.common.proto.client.CompetitorActor obj = LuaScriptMgr.GetVarObject(L,1) as global::com.norbelio.common.proto.client.CompetitorActor;
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		bool o;

		// With a null receiver, equality holds only when the other side is null too. Equals(nil,
		// nil) pushes true, and Equals(nil, actor) pushes false. Otherwise CompetitorActor's own
		// Equals decides.
		if (obj != null)
			o = obj.Equals(arg0);
		else
			o = (arg0 == null);

		// The result reaches Lua as a boolean, the single return value.
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
