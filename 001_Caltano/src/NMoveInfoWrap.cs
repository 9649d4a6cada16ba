/// <summary>
/// Exposes NMoveInfo to Lua as a read-only record of movement settings: type, type name, speed,
/// radius, side, speed-ratio falloff and threshold, stiffness radius and speeds, and friction.
/// Register passes a no-argument New, GetClassType and eleven field getters to
/// LuaScriptMgr.RegisterLib with NDataElement as the last argument. Each getter fetches the object
/// at stack index 1 and pushes one value. If no NMoveInfo is found there, it raises a Lua error
/// that names the field and reports either an unknown member, when the slot holds a table, or a nil
/// value.
/// </summary>
public class NMoveInfoWrap
{
	public NMoveInfoWrap()
	{
	}

	private static System.Type classType = typeof(NMoveInfo);

	public static void Register(System.IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", new LuaInterface.LuaCSFunction(_CreateNMoveInfo)),
			new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType)),
		};

		// Each entry has a getter and a null setter, so Lua can read every movement setting but
		// cannot write any of them through this wrapper.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("MoveType", new LuaInterface.LuaCSFunction(get_MoveType), null),
			new LuaField("MoveTypeName", new LuaInterface.LuaCSFunction(get_MoveTypeName), null),
			new LuaField("Speed", new LuaInterface.LuaCSFunction(get_Speed), null),
			new LuaField("Radius", new LuaInterface.LuaCSFunction(get_Radius), null),
			new LuaField("Side", new LuaInterface.LuaCSFunction(get_Side), null),
			new LuaField("RatioSpeedFallOff", new LuaInterface.LuaCSFunction(get_RatioSpeedFallOff), null),
			new LuaField("RatioSpeedThreshold", new LuaInterface.LuaCSFunction(get_RatioSpeedThreshold), null),
			new LuaField("StiffRadius", new LuaInterface.LuaCSFunction(get_StiffRadius), null),
			new LuaField("StiffBounceSpeed", new LuaInterface.LuaCSFunction(get_StiffBounceSpeed), null),
			new LuaField("StiffIntersectSpeed", new LuaInterface.LuaCSFunction(get_StiffIntersectSpeed), null),
			new LuaField("Friction", new LuaInterface.LuaCSFunction(get_Friction), null),
		};

		LuaScriptMgr.RegisterLib(L, "NMoveInfo", typeof(NMoveInfo), methods, fields, typeof(NDataElement));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateNMoveInfo(System.IntPtr L)
	{
		// The only accepted form is New() with no arguments. It pushes one new NMoveInfo, and any
		// argument count above zero raises a Lua error.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NMoveInfo obj = new NMoveInfo();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: NMoveInfo.New");
		}

		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		// Pushes the cached typeof(NMoveInfo). No arguments are checked, so the call works with or
		// without self.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_MoveType(System.IntPtr L)
	{
		// The object at index 1 is the receiver of a field read such as info.MoveType. It is cast
		// straight to NMoveInfo, and the null test below decides between returning the value and
		// raising an error.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NMoveInfo obj = (NMoveInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			// A table at index 1 means the lookup reached this getter on a table rather than on a
			// wrapped object, so the error calls the name an unknown member. Other values, such as
			// nil, are reported as indexing a nil value.
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name MoveType");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index MoveType on a nil value");
			}
		}

		// MoveType is cast to int before pushing, so it goes through the int overload of Push and
		// Lua receives a number.
		LuaScriptMgr.Push(L, (int)obj.MoveType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_MoveTypeName(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NMoveInfo obj = (NMoveInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name MoveTypeName");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index MoveTypeName on a nil value");
			}
		}

		// The name is pushed as a string, alongside the numeric MoveType above.
		LuaScriptMgr.Push(L, obj.MoveTypeName);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Speed(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NMoveInfo obj = (NMoveInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name Speed");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Speed on a nil value");
			}
		}

		// Reaching this line means obj is non-null, since both error branches end in luaL_error,
		// which raises a Lua error.
		LuaScriptMgr.Push(L, obj.Speed);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Radius(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NMoveInfo obj = (NMoveInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name Radius");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Radius on a nil value");
			}
		}

		// Returns 1 because exactly one value, the radius, is left on the stack for the field
		// read.
		LuaScriptMgr.Push(L, obj.Radius);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Side(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NMoveInfo obj = (NMoveInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name Side");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Side on a nil value");
			}
		}

		// Side is pushed through the Push overload that matches its declared type.
		LuaScriptMgr.Push(L, obj.Side);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_RatioSpeedFallOff(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NMoveInfo obj = (NMoveInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name RatioSpeedFallOff");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index RatioSpeedFallOff on a nil value");
			}
		}

		// The falloff value is pushed with no conversion, unlike MoveType, which needs an int
		// cast.
		LuaScriptMgr.Push(L, obj.RatioSpeedFallOff);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_RatioSpeedThreshold(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NMoveInfo obj = (NMoveInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name RatioSpeedThreshold");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index RatioSpeedThreshold on a nil value");
			}
		}

		// The threshold is read only after the null check, so indexing nil in Lua gives the
		// "attempt to index RatioSpeedThreshold" error rather than a C# exception.
		LuaScriptMgr.Push(L, obj.RatioSpeedThreshold);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_StiffRadius(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NMoveInfo obj = (NMoveInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name StiffRadius");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index StiffRadius on a nil value");
			}
		}

		// The same read path as Radius, but for the stiffness radius field.
		LuaScriptMgr.Push(L, obj.StiffRadius);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_StiffBounceSpeed(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NMoveInfo obj = (NMoveInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name StiffBounceSpeed");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index StiffBounceSpeed on a nil value");
			}
		}

		// One value is pushed, and no setter exists, so script changes cannot flow back into this
		// field.
		LuaScriptMgr.Push(L, obj.StiffBounceSpeed);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_StiffIntersectSpeed(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NMoveInfo obj = (NMoveInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name StiffIntersectSpeed");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index StiffIntersectSpeed on a nil value");
			}
		}

		// The intersection speed is pushed with the same single-value pattern as the other
		// stiffness getters.
		LuaScriptMgr.Push(L, obj.StiffIntersectSpeed);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Friction(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NMoveInfo obj = (NMoveInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name Friction");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Friction on a nil value");
			}
		}

		// Friction is the last field in the table that Register built, and like the others it
		// yields exactly one value.
		LuaScriptMgr.Push(L, obj.Friction);
		return 1;
	}
}
