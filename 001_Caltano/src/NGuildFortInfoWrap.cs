/*
 * Exposes NGuildFortInfo objects to Lua scripts. Register builds a method table (constructor and
 * type query) and a field table that pairs each member name with a getter and an optional setter,
 * then passes both to LuaScriptMgr.RegisterLib under the name NGuildFortInfo. Every accessor
 * follows the same path: it fetches the object at Lua stack slot 1 and raises a Lua error if none
 * is there. A getter then pushes the member and returns one result; a setter converts stack slot
 * 3, assigns it and returns none. Register must run on a Lua state before scripts can use these
 * names.
 */
using System;
using LuaInterface;

public class NGuildFortInfoWrap
{
	public NGuildFortInfoWrap() {}

	/// <summary>
	/// Cached Type object that GetClassType pushes back to Lua; the static initializer sets it
	/// before the class is first used.
	/// </summary>
	private static Type classType = typeof(NGuildFortInfo);

	/// <summary>
	/// Each LuaMethod and LuaField pairs the name scripts use with a static callback below. The int
	/// each callback returns is the number of values it left on the Lua stack, following the Lua C
	/// function convention.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateNGuildFortInfo),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Names here are exactly what scripts write, including the lowercase type. Desc has a null
		// setter, so this table gives Lua no way to assign it.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("MapID", get_MapID, set_MapID),
			new LuaField("FortID", get_FortID, set_FortID),
			new LuaField("Name", get_Name, set_Name),
			new LuaField("type", get_type, set_type),
			new LuaField("BloodBuff", get_BloodBuff, set_BloodBuff),
			new LuaField("ScoreOccupy", get_ScoreOccupy, set_ScoreOccupy),
			new LuaField("ScoreGain", get_ScoreGain, set_ScoreGain),
			new LuaField("ArmyCount", get_ArmyCount, set_ArmyCount),
			new LuaField("ViewRange", get_ViewRange, set_ViewRange),
			new LuaField("Desc", get_Desc, null),
		};

		LuaScriptMgr.RegisterLib(L, "NGuildFortInfo", typeof(NGuildFortInfo), regs, fields, typeof(NDataElement));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNGuildFortInfo(IntPtr L)
	{
		// lua_gettop gives the number of values on the stack, which are the arguments passed. Only
		// a call with none builds an object, so NGuildFortInfo.New(5) falls through to the error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NGuildFortInfo obj = new NGuildFortInfo();
			// The new object is left as the single return value, matching the return of 1.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		// Under the Lua C API, luaL_error raises a Lua error and does not return, so the return 0
		// below exists only because C# requires a return on this path.
		LuaDLL.luaL_error(L, "invalid arguments to method: NGuildFortInfo.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MapID(IntPtr L)
	{
		// The null check below covers GetLuaObject giving nothing for slot 1. A non-null object of
		// another type makes the cast on the next line throw InvalidCastException before that
		// check is reached.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildFortInfo obj = (NGuildFortInfo)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// A plain Lua table in slot 1 reports the member as unknown. Nil, or any other
			// non-table value, reports indexing a nil value.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MapID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MapID on a nil value");
			}
		}

        // Reached only with a real object, because luaL_error above does not return. It pushes the
        // current MapID as the single result.
        LuaScriptMgr.Push(L, obj.MapID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FortID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildFortInfo obj = (NGuildFortInfo)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name FortID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index FortID on a nil value");
			}
		}

        LuaScriptMgr.Push(L, obj.FortID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Name(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildFortInfo obj = (NGuildFortInfo)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Name");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Name on a nil value");
			}
		}

        // Name goes to Lua as a string, the same kind of value set_Name reads back with GetString.
        LuaScriptMgr.Push(L, obj.Name);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildFortInfo obj = (NGuildFortInfo)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index type on a nil value");
			}
		}

        // The member really is named type in lowercase, and the field table and error texts keep
        // that spelling.
        LuaScriptMgr.Push(L, obj.type);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BloodBuff(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildFortInfo obj = (NGuildFortInfo)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name BloodBuff");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index BloodBuff on a nil value");
			}
		}

        // BloodBuff is the one numeric member the setter stores as float rather than int, so the
        // value read here can carry a fraction.
        LuaScriptMgr.Push(L, obj.BloodBuff);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ScoreOccupy(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildFortInfo obj = (NGuildFortInfo)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ScoreOccupy");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ScoreOccupy on a nil value");
			}
		}

        LuaScriptMgr.Push(L, obj.ScoreOccupy);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ScoreGain(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildFortInfo obj = (NGuildFortInfo)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ScoreGain");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ScoreGain on a nil value");
			}
		}

        LuaScriptMgr.Push(L, obj.ScoreGain);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ArmyCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildFortInfo obj = (NGuildFortInfo)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ArmyCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ArmyCount on a nil value");
			}
		}

        LuaScriptMgr.Push(L, obj.ArmyCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ViewRange(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildFortInfo obj = (NGuildFortInfo)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ViewRange");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ViewRange on a nil value");
			}
		}

        LuaScriptMgr.Push(L, obj.ViewRange);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Desc(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildFortInfo obj = (NGuildFortInfo)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Desc");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Desc on a nil value");
			}
		}

        // Desc has a getter only; any change to it must come from the C# side.
        LuaScriptMgr.Push(L, obj.Desc);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MapID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildFortInfo obj = (NGuildFortInfo)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MapID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MapID on a nil value");
			}
		}

        // Slot 1 is the target object, slot 3 the assigned value, and slot 2 is not read. The cast
        // truncates the Lua number toward zero, so 12.9 becomes 12 and -3.7 becomes -3. Values
        // outside the int range give an unspecified result in unchecked C#.
        obj.MapID = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_FortID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildFortInfo obj = (NGuildFortInfo)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name FortID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index FortID on a nil value");
			}
		}

        // FortID uses the same truncating conversion as MapID: 4.99 stores 4.
        obj.FortID = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Name(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildFortInfo obj = (NGuildFortInfo)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Name");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Name on a nil value");
			}
		}

        // GetString reads slot 3 as text, so no numeric conversion applies to Name.
        obj.Name = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildFortInfo obj = (NGuildFortInfo)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index type on a nil value");
			}
		}

        // type truncates like the other int members: 2.5 stores 2.
        obj.type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BloodBuff(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildFortInfo obj = (NGuildFortInfo)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name BloodBuff");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index BloodBuff on a nil value");
			}
		}

        // BloodBuff narrows to float instead of int, so fractions survive (0.25 stays 0.25).
        // Digits beyond float precision are rounded off.
        obj.BloodBuff = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ScoreOccupy(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildFortInfo obj = (NGuildFortInfo)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ScoreOccupy");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ScoreOccupy on a nil value");
			}
		}

        // ScoreOccupy truncates toward zero: 99.9 stores 99.
        obj.ScoreOccupy = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ScoreGain(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildFortInfo obj = (NGuildFortInfo)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ScoreGain");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ScoreGain on a nil value");
			}
		}

        // ScoreGain follows the same int truncation as ScoreOccupy.
        obj.ScoreGain = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ArmyCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildFortInfo obj = (NGuildFortInfo)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ArmyCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ArmyCount on a nil value");
			}
		}

        // ArmyCount truncates toward zero, so a Lua value of 3.6 stores 3 units.
        obj.ArmyCount = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ViewRange(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildFortInfo obj = (NGuildFortInfo)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ViewRange");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ViewRange on a nil value");
			}
		}

        // ViewRange truncates like the other int members: 7.2 stores 7.
        obj.ViewRange = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}
