/*
 * Exposes NChangeTextAnimation components to Lua through LuaInterface. Register builds a method
 * table and a field table and hands both to LuaScriptMgr.RegisterLib under the Lua name
 * NChangeTextAnimation. Each callback then runs against the Lua stack L, reads its receiver from
 * slot 1, and returns how many values it pushed. Lua can read and write startTime and endTime, but
 * can only write InitText and TargetText. Lua cannot construct instances, so scripts have to work
 * with existing components.
 */
using System;
using LuaInterface;

public class NChangeTextAnimationWrap
{
	public NChangeTextAnimationWrap()
	{
	}
	private static Type classType = typeof(NChangeTextAnimation);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateNChangeTextAnimation),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// A null getter leaves InitText and TargetText write-only from Lua, because only their
		// setters are bound.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("startTime", get_startTime, set_startTime),
			new LuaField("endTime", get_endTime, set_endTime),
			new LuaField("InitText", null, set_InitText),
			new LuaField("TargetText", null, set_TargetText),
		};

		// The last argument names MonoBehaviour as the base type registered for this class.
		LuaScriptMgr.RegisterLib(L, "NChangeTextAnimation", typeof(NChangeTextAnimation), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNChangeTextAnimation(IntPtr L)
	{
		// New is registered only to report that construction is not supported, so a component has
		// to come from the C# side.
		LuaDLL.luaL_error(L, "NChangeTextAnimation class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_startTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NChangeTextAnimation obj = (NChangeTextAnimation)o;

		if (obj == null)
		{
			// When slot 1 does not give an NChangeTextAnimation, the Lua type of that slot picks
			// the message: a table means the member was not found on a Lua table, and any other
			// value is reported as indexing nil.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name startTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index startTime on a nil value");
			}
		}

		// This pushes one number, so the method returns 1 as its count of Lua results.
		LuaScriptMgr.Push(L, obj.startTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_endTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NChangeTextAnimation obj = (NChangeTextAnimation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name endTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index endTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.endTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_startTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NChangeTextAnimation obj = (NChangeTextAnimation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name startTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index startTime on a nil value");
			}
		}

		// The new value comes from slot 3, after the receiver in slot 1. The float cast narrows
		// the Lua number, so any precision beyond single precision is lost.
		obj.startTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_endTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NChangeTextAnimation obj = (NChangeTextAnimation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name endTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index endTime on a nil value");
			}
		}

		obj.endTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_InitText(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NChangeTextAnimation obj = (NChangeTextAnimation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name InitText");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index InitText on a nil value");
			}
		}

		// The string from slot 3 is stored as it is. No getter is bound, so Lua cannot read it
		// back through this wrapper.
		obj.InitText = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TargetText(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NChangeTextAnimation obj = (NChangeTextAnimation)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TargetText");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TargetText on a nil value");
			}
		}

		obj.TargetText = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This uses UnityEngine.Object's == operator. The as casts turn any argument that is not a
		// UnityEngine.Object into null, so two such arguments compare equal.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
