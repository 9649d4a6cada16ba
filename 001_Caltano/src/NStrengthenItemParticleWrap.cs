/*
 * Binds the MonoBehaviour NStrengthenItemParticle to Lua, registered with
 * UnityEngine.MonoBehaviour as its parent type. Scripts cannot create one, because New only raises
 * an error, so instances must already exist on the Unity side and reach Lua as objects. Lua can
 * read and write movetime, waitTime and IsMove, call Init with an integer and a Vector3, and
 * compare two instances with ==, which the __eq entry routes to Lua_Eq. Every field accessor first
 * resolves the object at stack slot 1 and raises a Lua error when it comes back null.
 */
using System;
using LuaInterface;
using UnityEngine;

public class NStrengthenItemParticleWrap
{
	public NStrengthenItemParticleWrap()
	{
	}
	
	static System.Type classType = typeof(NStrengthenItemParticle);

	public static void Register(System.IntPtr L)
	{
		// The __eq entry is the Lua metamethod name, so == between two of these objects in a
		// script calls Lua_Eq.
		LuaMethod[] arrayFunction = new LuaMethod[]
		{
			new LuaMethod("Init", Init),
			new LuaMethod("New", _CreateNStrengthenItemParticle),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};
		LuaField[] arrayField = new LuaField[]
		{
			new LuaField("movetime", get_movetime, set_movetime),
			new LuaField("waitTime", get_waitTime, set_waitTime),
			new LuaField("IsMove", get_IsMove, set_IsMove),
		};

		// MonoBehaviour is passed as the parent type here, where the data bindings pass
		// NDataElement or NData<>.
		LuaScriptMgr.RegisterLib(L, "NStrengthenItemParticle", typeof(NStrengthenItemParticle), arrayFunction, arrayField, typeof(UnityEngine.MonoBehaviour));
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateNStrengthenItemParticle(IntPtr L)
    {
        // This raises an error whatever arguments are given; the return 0 follows the C-function
        // convention of pushing no results.
        LuaDLL.luaL_error(L, "NStrengthenItemParticle class does not have a constructor function");
        return 0;
    }
	
    [MonoPInvokeCallback(typeof(LuaCSFunction))]	
    static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	
    [MonoPInvokeCallback(typeof(LuaCSFunction))]	
    static int get_movetime(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NStrengthenItemParticle o = (NStrengthenItemParticle)obj;

		if(o == null) 
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
			   LuaDLL.luaL_error(L, "unknown member name movetime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index movetime on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, o.movetime);
		return 1;
	}
	
    [MonoPInvokeCallback(typeof(LuaCSFunction))]	
    static int get_waitTime(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NStrengthenItemParticle o = (NStrengthenItemParticle)obj;

		if(o == null) 
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
			   LuaDLL.luaL_error(L, "unknown member name waitTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index waitTime on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, o.waitTime);
		return 1;
	}
	
    [MonoPInvokeCallback(typeof(LuaCSFunction))]	
    static int get_IsMove(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NStrengthenItemParticle o = (NStrengthenItemParticle)obj;

		if(o == null) 
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
			   LuaDLL.luaL_error(L, "unknown member name IsMove");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsMove on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, o.IsMove);
		return 1;
	}
	
    [MonoPInvokeCallback(typeof(LuaCSFunction))]	
    static int set_movetime(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NStrengthenItemParticle o = (NStrengthenItemParticle)obj;

		if(o == null) 
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
			   LuaDLL.luaL_error(L, "unknown member name movetime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index movetime on a nil value");
			}
		}
		
		// The Lua number is a double that is narrowed to float here, so very precise values lose
		// digits; set_waitTime does the same.
		o.movetime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	
    [MonoPInvokeCallback(typeof(LuaCSFunction))]	
    static int set_waitTime(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NStrengthenItemParticle o = (NStrengthenItemParticle)obj;

		if(o == null) 
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
			   LuaDLL.luaL_error(L, "unknown member name waitTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index waitTime on a nil value");
			}
		}
		
		o.waitTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	
    [MonoPInvokeCallback(typeof(LuaCSFunction))]	
    static int set_IsMove(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NStrengthenItemParticle o = (NStrengthenItemParticle)obj;

		if(o == null) 
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
			   LuaDLL.luaL_error(L, "unknown member name IsMove");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsMove on a nil value");
			}
		}
		
		// IsMove reads a boolean from slot 3 through GetBoolean rather than a number.
		o.IsMove = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}
	
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		// Exactly three stack values are required: the component itself, the int and the Vector3,
		// as in particle:Init(2, pos).
		LuaScriptMgr.CheckArgsCount(L, 3);
		// This uses GetUnityObjectSelf, the Unity-object variant, where the list wrappers use
		// GetNetObjectSelf.
		NStrengthenItemParticle obj = (NStrengthenItemParticle)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NStrengthenItemParticle");
		// The cast truncates toward zero, so 2.9 becomes 2.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		Vector3 arg1 = LuaScriptMgr.GetVector3(L, 3);
		obj.Init(arg0,arg1);
		return 0;
	}
	
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as casts turn anything that is not a UnityEngine.Object into null instead of
		// throwing.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This is UnityEngine.Object's overloaded ==, so a destroyed component compares equal to
		// null and to another destroyed component, while two live components are equal only when
		// they are the same object.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
}
