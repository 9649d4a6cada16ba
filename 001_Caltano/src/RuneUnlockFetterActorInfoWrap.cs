/*
 * Exposes RuneUnlockFetterActorInfo objects to Lua by registering a library table of the same name
 * with a zero-argument constructor, a type query and six integer fields. After Register has run on
 * a Lua state, each field access from a script calls one of the static getter or setter callbacks
 * below. Each callback takes the receiver from stack index 1. If the receiver is not a wrapped
 * object, the callback raises a Lua error whose wording depends on the receiver's type. Otherwise
 * it reads or writes a single field, and getters push one value while setters push none.
 */
using System;
using LuaInterface;

public class RuneUnlockFetterActorInfoWrap
{
	/// <summary>
	/// Held once and pushed by GetClassType, so scripts always receive the same Type instance.
	/// </summary>
	static Type classType = typeof(RuneUnlockFetterActorInfo);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateRuneUnlockFetterActorInfo),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Unlike a read-only entry, every one of these six fields registers both a getter and a
		// setter, so all of them can be assigned from Lua.
		LuaField[] fields =
		{
			new LuaField("FetterActorId", get_FetterActorId, set_FetterActorId),
			new LuaField("FetterActorQuality", get_FetterActorQuality, set_FetterActorQuality),
			new LuaField("ActorId", get_ActorId, set_ActorId),
			new LuaField("RuneQuality", get_RuneQuality, set_RuneQuality),
			new LuaField("RuneSeq", get_RuneSeq, set_RuneSeq),
			new LuaField("RuneType", get_RuneType, set_RuneType),
		};

		// Until this call runs, scripts cannot resolve the RuneUnlockFetterActorInfo name on this
		// state.
		LuaScriptMgr.RegisterLib(L, "RuneUnlockFetterActorInfo", typeof(RuneUnlockFetterActorInfo), regs, fields, typeof(object));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateRuneUnlockFetterActorInfo(IntPtr L)
	{
		// lua_gettop returns the number of arguments, and only a call with none creates a new
		// object.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			RuneUnlockFetterActorInfo obj = new RuneUnlockFetterActorInfo();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// Any argument, nil included, counts toward the stack top and ends up here.
			LuaDLL.luaL_error(L, "invalid arguments to method: RuneUnlockFetterActorInfo.New");
		}

		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type, so Lua code can identify the exact class of an object it holds.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_FetterActorId(IntPtr L)
	{
		// Index 1 is the receiver passed by the field access; null here means no wrapped object
		// was found for that value.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		RuneUnlockFetterActorInfo o = (RuneUnlockFetterActorInfo)obj;

		if (o == null)
		{
			// A table receiver is reported as an unknown member, and any other type as indexing
			// nil, so the message shows which kind of value was indexed.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name FetterActorId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index FetterActorId on a nil value");
			}
		}

		// Pushes the current int value and returns 1, the count of results Lua receives.
		LuaScriptMgr.Push(L, o.FetterActorId);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_FetterActorQuality(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		RuneUnlockFetterActorInfo o = (RuneUnlockFetterActorInfo)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name FetterActorQuality");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index FetterActorQuality on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.FetterActorQuality);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ActorId(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		RuneUnlockFetterActorInfo o = (RuneUnlockFetterActorInfo)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ActorId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ActorId on a nil value");
			}
		}

		// Reads ActorId only; FetterActorId is a separate field, and this wrapper keeps no link
		// between the two.
		LuaScriptMgr.Push(L, o.ActorId);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_RuneQuality(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		RuneUnlockFetterActorInfo o = (RuneUnlockFetterActorInfo)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name RuneQuality");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index RuneQuality on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.RuneQuality);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_RuneSeq(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		RuneUnlockFetterActorInfo o = (RuneUnlockFetterActorInfo)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name RuneSeq");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index RuneSeq on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.RuneSeq);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_RuneType(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		RuneUnlockFetterActorInfo o = (RuneUnlockFetterActorInfo)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name RuneType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index RuneType on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.RuneType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_FetterActorId(IntPtr L)
	{
		// Setters repeat the getters' receiver check, so assigning to a field of a non-wrapped
		// value fails with the same messages.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		RuneUnlockFetterActorInfo o = (RuneUnlockFetterActorInfo)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name FetterActorId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index FetterActorId on a nil value");
			}
		}

		// The value comes from index 3 because index 2 holds the key; the cast truncates toward
		// zero, so 7.9 becomes 7 and -1.5 becomes -1.
		o.FetterActorId = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_FetterActorQuality(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		RuneUnlockFetterActorInfo o = (RuneUnlockFetterActorInfo)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name FetterActorQuality");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index FetterActorQuality on a nil value");
			}
		}

		// Stored exactly as given, with no range check, so zero or negative qualities from Lua are
		// kept.
		o.FetterActorQuality = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ActorId(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		RuneUnlockFetterActorInfo o = (RuneUnlockFetterActorInfo)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ActorId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ActorId on a nil value");
			}
		}

		o.ActorId = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_RuneQuality(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		RuneUnlockFetterActorInfo o = (RuneUnlockFetterActorInfo)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name RuneQuality");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index RuneQuality on a nil value");
			}
		}

		o.RuneQuality = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_RuneSeq(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		RuneUnlockFetterActorInfo o = (RuneUnlockFetterActorInfo)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name RuneSeq");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index RuneSeq on a nil value");
			}
		}

		// No results are pushed after an assignment, hence the 0 return.
		o.RuneSeq = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_RuneType(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		RuneUnlockFetterActorInfo o = (RuneUnlockFetterActorInfo)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name RuneType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index RuneType on a nil value");
			}
		}

		// Any field added to the fields array needs a matching getter and setter pair written the
		// same way as these.
		o.RuneType = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}
