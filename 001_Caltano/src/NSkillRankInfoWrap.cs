/*
 * Binds NSkillRankInfo to Lua with NDataElement as the registered parent type, offering a
 * no-argument New, GetClassType, and two integer fields, RankId and Gold. Unlike the NSkillInfo
 * binding, each field has both a getter and a setter. Both kinds of accessor run the same null
 * check on the object at stack slot 1 before touching it.
 */
using System;
using LuaInterface;
using UnityEngine;

public class NSkillRankInfoWrap
{
	public NSkillRankInfoWrap()
	{
	}
	
	static System.Type classType = typeof(NSkillRankInfo);

	public static void Register(System.IntPtr L)
	{
		LuaMethod[] arrayFunction = new LuaMethod[]
		{
			new LuaMethod("New", _CreateNSkillRankInfo),
			new LuaMethod("GetClassType", GetClassType),
		};
		// Both fields register a setter, so scripts may write info.RankId = 3 as well as read the
		// value.
		LuaField[] arrayField = new LuaField[]
		{
			new LuaField("RankId", get_RankId, set_RankId),
			new LuaField("Gold", get_Gold, set_Gold),
		};

		LuaScriptMgr.RegisterLib(L, "NSkillRankInfo", typeof(NSkillRankInfo), arrayFunction, arrayField, typeof(NDataElement));
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateNSkillRankInfo(IntPtr L)
    {
        int count = LuaDLL.lua_gettop(L);

        if (count == 0)
        {
            NSkillRankInfo obj = new NSkillRankInfo();
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }

        LuaDLL.luaL_error(L, "invalid arguments to method: NSkillRankInfo.New");
        return 0;
    }
	
    [MonoPInvokeCallback(typeof(LuaCSFunction))]	
    static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	
    /// <summary>
    /// Returns 1 because exactly one value, the current RankId, is pushed; get_Gold mirrors this.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]	
    static int get_RankId(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NSkillRankInfo o = (NSkillRankInfo)obj;

		// The message depends on what slot 1 holds: a Lua table is reported as lacking the member,
		// anything else as nil being indexed.
		if(o == null) 
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
			   LuaDLL.luaL_error(L, "unknown member name RankId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index RankId on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, o.RankId);
		return 1;
	}
	
    [MonoPInvokeCallback(typeof(LuaCSFunction))]	
    static int get_Gold(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NSkillRankInfo o = (NSkillRankInfo)obj;

		if(o == null) 
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
			   LuaDLL.luaL_error(L, "unknown member name Gold");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Gold on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, o.Gold);
		return 1;
	}
	
    /// <summary>
    /// Setters return 0 because they push nothing. The object sits at slot 1 and the new value is
    /// read from slot 3; slot 2 is not read.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]	
    static int set_RankId(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NSkillRankInfo o = (NSkillRankInfo)obj;

		if(o == null) 
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
			   LuaDLL.luaL_error(L, "unknown member name RankId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index RankId on a nil value");
			}
		}
		
		// The cast truncates toward zero: assigning 4.8 stores 4 and -1.5 stores -1. set_Gold
		// converts the same way.
		o.RankId = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	
    [MonoPInvokeCallback(typeof(LuaCSFunction))]	
    static int set_Gold(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NSkillRankInfo o = (NSkillRankInfo)obj;

		if(o == null) 
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
			   LuaDLL.luaL_error(L, "unknown member name Gold");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Gold on a nil value");
			}
		}
		
		o.Gold = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}
