/*
 * Binds the NEventShader component to Lua as a MonoBehaviour subtype. It registers four fields,
 * each with a getter and a setter, plus New, GetClassType and an __eq metamethod. Getters find the
 * component at stack index 1 and push the field's value. Setters find it the same way and read the
 * new value from index 3, since index 2 holds the field name. Each accessor reports a Lua error
 * when the object is missing, and __eq gives scripts Unity's object equality rather than a raw
 * reference comparison.
 */
using System;
using LuaInterface;
using UnityEngine;

public class NEventShaderWrap
{
	public NEventShaderWrap()
	{

	}
	/// <summary>
	/// Type object returned to scripts by GetClassType.
	/// </summary>
	static Type classType = typeof(NEventShader);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateNEventShader),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};
		LuaField[] fields = new LuaField[]
		{
			new LuaField("m_texture", get_m_texture, set_m_texture),
			new LuaField("m_color", get_m_color, set_m_color),
			new LuaField("IsGray", get_IsGray, set_IsGray),
			new LuaField("IsColorGray", get_IsColorGray, set_IsColorGray),
		};

		LuaScriptMgr.RegisterLib(L, "NEventShader", typeof(NEventShader), regs, fields, typeof(MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNEventShader(IntPtr L)
	{
		// New only reports a Lua error, so scripts can't construct this component through it.
		LuaDLL.luaL_error(L, "NEventShader class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_texture(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NEventShader obj = (NEventShader)o;

		// GetLuaObject gave null for index 1. A table there produces the unknown-member message,
		// and any other value produces the nil-index message.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_texture");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_texture on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.m_texture);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_color(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NEventShader obj = (NEventShader)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_color");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_color on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.m_color);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsGray(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NEventShader obj = (NEventShader)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsGray");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsGray on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsGray);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsColorGray(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NEventShader obj = (NEventShader)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsColorGray");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsColorGray on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsColorGray);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_texture(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NEventShader obj = (NEventShader)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_texture");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_texture on a nil value");
			}
		}
		// GetUnityObject reads index 3 and asks for a UITexture, the field's declared type.
		obj.m_texture = (UITexture)LuaScriptMgr.GetUnityObject(L, 3, typeof(UITexture));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_color(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NEventShader obj = (NEventShader)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_color");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_color on a nil value");
			}
		}
		// GetColor turns the Lua value at index 3 into a UnityEngine Color.
		obj.m_color = LuaScriptMgr.GetColor(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsGray(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NEventShader obj = (NEventShader)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsGray");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsGray on a nil value");
			}
		}
		// GetBoolean reads index 3 as a Lua boolean.
		obj.IsGray = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsColorGray(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NEventShader obj = (NEventShader)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsColorGray");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsColorGray on a nil value");
			}
		}
		obj.IsColorGray = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		// CheckArgsCount requires exactly the two operands Lua passes to __eq.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as casts turn anything that isn't a UnityEngine.Object into null, so two such values
		// compare equal. Unity's overloaded == also treats a destroyed object as equal to null.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
