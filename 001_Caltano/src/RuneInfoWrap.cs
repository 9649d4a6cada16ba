/*
 * Exposes RuneInfo objects to Lua scripts by registering a library table named RuneInfo with a
 * constructor, a type query and four fields. Register must run on a Lua state before scripts use
 * the name; it wires the static callbacks below into LuaScriptMgr.RegisterLib. Each callback reads
 * its arguments from the Lua stack and returns how many values it pushed. ItemId, Rank and
 * TotalExp can be read and written as ints, while RuneStar is only readable.
 */
using System;
using LuaInterface;

public class RuneInfoWrap
{
	/// <summary>
	/// Cached once per class, so every GetClassType call pushes the same Type instance without
	/// calling typeof again.
	/// </summary>
	static Type classType = typeof(RuneInfo);

	public static void Register(IntPtr L)
	{
		// These become static functions on the Lua table: scripts call RuneInfo.New() and
		// RuneInfo.GetClassType().
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateRuneInfo),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each entry maps a Lua field name to its getter and setter callbacks; RuneStar has a null
		// setter, so no write path is registered for it.
		LuaField[] fields =
		{
			new LuaField("ItemId", get_ItemId, set_ItemId),
			new LuaField("Rank", get_Rank, set_Rank),
			new LuaField("TotalExp", get_TotalExp, set_TotalExp),
			new LuaField("RuneStar", get_RuneStar, null),
		};

		LuaScriptMgr.RegisterLib(L, "RuneInfo", typeof(RuneInfo), regs, fields, typeof(object));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateRuneInfo(IntPtr L)
	{
		// The top index equals the argument count, so only the zero-argument form builds an
		// object; RuneInfo.New(5) or even RuneInfo.New(nil) takes the error branch.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			RuneInfo obj = new RuneInfo();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: RuneInfo.New");
		}

		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ItemId(IntPtr L)
	{
		// Stack index 1 holds the receiver; a null result passes through the cast as null, but a
		// non-null object of another class would throw InvalidCastException here.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		RuneInfo o = (RuneInfo)obj;

		// The message depends on the receiver's raw Lua type: a plain table means the key is not a
		// known member, and anything else is reported as indexing a nil value.
		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ItemId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ItemId on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.ItemId);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Rank(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		RuneInfo o = (RuneInfo)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Rank");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Rank on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.Rank);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_TotalExp(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		RuneInfo o = (RuneInfo)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TotalExp");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TotalExp on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.TotalExp);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_RuneStar(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		RuneInfo o = (RuneInfo)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name RuneStar");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index RuneStar on a nil value");
			}
		}

		// Pushes whatever RuneStar currently returns on the object; it is never stored from Lua
		// through this wrapper.
		LuaScriptMgr.Push(L, o.RuneStar);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ItemId(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		RuneInfo o = (RuneInfo)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ItemId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ItemId on a nil value");
			}
		}

		// Index 2 holds the field name, so the new value sits at index 3; the int cast drops any
		// fraction, so 4.8 is stored as 4.
		o.ItemId = (int)LuaScriptMgr.GetNumber(L, 3);
		// An assignment yields no Lua results, so the setter returns 0.
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Rank(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		RuneInfo o = (RuneInfo)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Rank");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Rank on a nil value");
			}
		}

		o.Rank = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_TotalExp(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		RuneInfo o = (RuneInfo)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TotalExp");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TotalExp on a nil value");
			}
		}

		o.TotalExp = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}
