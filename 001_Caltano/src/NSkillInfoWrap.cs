/*
 * Exposes NSkillInfo to Lua. Register builds a method table (New, GetClassType) and a table of
 * seven field getters, then passes both to LuaScriptMgr.RegisterLib under the global name
 * NSkillInfo, with NDataElement given as the parent type. Each callback receives the Lua state
 * pointer, reads its arguments from the Lua stack and returns how many results it pushed back. All
 * the getters have one shape: take the object at stack slot 1, raise a Lua error when it resolves
 * to null, and otherwise push the member's value. The only shared state is the static classType.
 */
using System;
using LuaInterface;
using UnityEngine;

public class NSkillInfoWrap
{
	public NSkillInfoWrap()
	{
	}
	
	/// <summary>
	/// The Type handed back to Lua by GetClassType, set once by the static initializer.
	/// </summary>
	static System.Type classType = typeof(NSkillInfo);

	/// <summary>
	/// The string names in these arrays are the exact keys scripts use, so renaming one here
	/// changes the Lua-side API.
	/// </summary>
	public static void Register(System.IntPtr L)
	{
		LuaMethod[] arrayFunction = new LuaMethod[]
		{
			new LuaMethod("New", _CreateNSkillInfo),
			new LuaMethod("GetClassType", GetClassType),
		};
		// Every field passes null as its setter, so this table gives Lua a way to read these seven
		// members but no way to assign them.
		LuaField[] arrayField = new LuaField[]
		{
			new LuaField("UI", get_UI, null),
			new LuaField("NameID", get_NameID, null),
			new LuaField("IntroduceID", get_IntroduceID, null),
			new LuaField("SkillAddTextId", get_SkillAddTextId, null),
			new LuaField("SkillPropertyTextId", get_SkillPropertyTextId, null),
			new LuaField("BuffIDs", get_BuffIDs, null),
			new LuaField("SkillIDs", get_SkillIDs, null),
		};

		LuaScriptMgr.RegisterLib(L, "NSkillInfo", typeof(NSkillInfo), arrayFunction, arrayField, typeof(NDataElement));
	}

    /// <summary>
    /// The attribute lets an ahead-of-time compiled runtime hand this static method to native Lua
    /// as a C function; every callback in these files carries it.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateNSkillInfo(IntPtr L)
    {
        int count = LuaDLL.lua_gettop(L);

        // New accepts only an empty argument list: NSkillInfo.New() pushes a fresh instance and
        // returns 1, while NSkillInfo.New(5) has count 1 and falls through to the error.
        if (count == 0)
        {
            NSkillInfo obj = new NSkillInfo();
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }

        LuaDLL.luaL_error(L, "invalid arguments to method: NSkillInfo.New");
        return 0;
    }
	
    [MonoPInvokeCallback(typeof(LuaCSFunction))]	
    static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	
    /// <summary>
    /// All seven getters share this pattern: slot 1 holds the indexed object, and the return value
    /// 1 tells Lua that one value was pushed.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]	
    static int get_UI(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NSkillInfo o = (NSkillInfo)obj;

		// A null object gets one of two messages: if slot 1 is a plain Lua table, the member is
		// reported as unknown; otherwise the error says nil was indexed.
		if(o == null) 
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
			   LuaDLL.luaL_error(L, "unknown member name UI");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index UI on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, o.UI);
		return 1;
	}
	
    [MonoPInvokeCallback(typeof(LuaCSFunction))]	
    static int get_NameID(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NSkillInfo o = (NSkillInfo)obj;

		if(o == null) 
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
			   LuaDLL.luaL_error(L, "unknown member name NameID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index NameID on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, o.NameID);
		return 1;
	}
	
    [MonoPInvokeCallback(typeof(LuaCSFunction))]	
    static int get_IntroduceID(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NSkillInfo o = (NSkillInfo)obj;

		if(o == null) 
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
			   LuaDLL.luaL_error(L, "unknown member name IntroduceID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IntroduceID on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, o.IntroduceID);
		return 1;
	}
	
    [MonoPInvokeCallback(typeof(LuaCSFunction))]	
    static int get_SkillAddTextId(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NSkillInfo o = (NSkillInfo)obj;

		if(o == null) 
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
			   LuaDLL.luaL_error(L, "unknown member name SkillAddTextId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SkillAddTextId on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, o.SkillAddTextId);
		return 1;
	}
	
    [MonoPInvokeCallback(typeof(LuaCSFunction))]	
    static int get_SkillPropertyTextId(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NSkillInfo o = (NSkillInfo)obj;

		if(o == null) 
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
			   LuaDLL.luaL_error(L, "unknown member name SkillPropertyTextId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SkillPropertyTextId on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, o.SkillPropertyTextId);
		return 1;
	}
	
    [MonoPInvokeCallback(typeof(LuaCSFunction))]	
    static int get_BuffIDs(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NSkillInfo o = (NSkillInfo)obj;

		if(o == null) 
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
			   LuaDLL.luaL_error(L, "unknown member name BuffIDs");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index BuffIDs on a nil value");
			}
		}
		
		// BuffIDs goes through PushArray rather than Push, so the array uses the array-specific
		// push path; SkillIDs below does the same.
		LuaScriptMgr.PushArray(L, o.BuffIDs);
		return 1;
	}
	
    [MonoPInvokeCallback(typeof(LuaCSFunction))]	
    static int get_SkillIDs(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NSkillInfo o = (NSkillInfo)obj;

		if(o == null) 
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
			   LuaDLL.luaL_error(L, "unknown member name SkillIDs");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SkillIDs on a nil value");
			}
		}
		
		LuaScriptMgr.PushArray(L, o.SkillIDs);
		return 1;
	}
}
