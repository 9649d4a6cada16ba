/*
 * Exposes NSkillRankInfoList to Lua under that global name, registered with NData<NSkillRankInfo>
 * as its parent type. Scripts can create an empty list with New(), get its Type, or fetch one
 * NSkillRankInfo by index, and no fields are registered.
 */
using System;
using LuaInterface;
using UnityEngine;

public class NSkillRankInfoListWrap
{
	public NSkillRankInfoListWrap()
	{
	}
	
	static System.Type classType = typeof(NSkillRankInfoList);

	public static void Register(System.IntPtr L)
	{
		LuaMethod[] arrayFunction = new LuaMethod[]
		{
			new LuaMethod("GetItemByIndex", GetItemByIndex),
			new LuaMethod("New", _CreateNSkillRankInfoList),
			new LuaMethod("GetClassType", GetClassType),
		};
		// This is a zero-length array, so only the three methods above are listed for this type.
		LuaField[] arrayField = new LuaField[0];
		LuaScriptMgr.RegisterLib(L, "NSkillRankInfoList", typeof(NSkillRankInfoList), arrayFunction, arrayField, typeof(NData<NSkillRankInfo>));
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateNSkillRankInfoList(IntPtr L)
    {
        int count = LuaDLL.lua_gettop(L);

        if (count == 0)
        {
            NSkillRankInfoList obj = new NSkillRankInfoList();
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }

        LuaDLL.luaL_error(L, "invalid arguments to method: NSkillRankInfoList.New");
        return 0;
    }
	
    [MonoPInvokeCallback(typeof(LuaCSFunction))]	
    static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetItemByIndex(IntPtr L)
	{
		// Exactly two stack values are required: the list itself at slot 1 and the index at slot
		// 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSkillRankInfoList obj = (NSkillRankInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSkillRankInfoList");
		// The cast truncates toward zero, so list:GetItemByIndex(2.9) asks for index 2; range
		// handling is left to NSkillRankInfoList.GetItemByIndex.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		NSkillRankInfo o = obj.GetItemByIndex(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
}
