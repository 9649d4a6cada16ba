/*
 * Exposes NSysActivityInfoList to Lua, registered with NData<NSysActivityList> as its parent type
 * and with no fields. Besides New() and GetClassType, scripts can fetch one NSysActivityList by
 * index or get the activity ids for a numeric type. Both of these method callbacks take self plus
 * one number and push one object.
 */
using System;
using LuaInterface;
using UnityEngine;
using System.Collections.Generic;

public class NSysActivityInfoListWrap
{
	public NSysActivityInfoListWrap()
	{
	}
	
	static System.Type classType = typeof(NSysActivityInfoList);

	public static void Register(System.IntPtr L)
	{
		LuaMethod[] arrayFunction = new LuaMethod[]
		{
			new LuaMethod("GetItemByIndex", GetItemByIndex),
			new LuaMethod("ActivityIdsByType", ActivityIdsByType),
			new LuaMethod("New", _CreateNSysActivityInfoList),
			new LuaMethod("GetClassType", GetClassType),
		};
		// No fields are registered, so scripts reach this list only through the four methods
		// above.
		LuaField[] arrayField = new LuaField[0];
		LuaScriptMgr.RegisterLib(L, "NSysActivityInfoList", typeof(NSysActivityInfoList), arrayFunction, arrayField, typeof(NData<NSysActivityList>));
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateNSysActivityInfoList(IntPtr L)
    {
        int count = LuaDLL.lua_gettop(L);

        if (count == 0)
        {
            NSysActivityInfoList obj = new NSysActivityInfoList();
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }

        LuaDLL.luaL_error(L, "invalid arguments to method: NSysActivityInfoList.New");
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
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysActivityInfoList obj = (NSysActivityInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysActivityInfoList");
		// The cast truncates toward zero, so list:GetItemByIndex(1.5) asks for index 1.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		NSysActivityList o = obj.GetItemByIndex(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
	
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ActivityIdsByType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysActivityInfoList obj = (NSysActivityInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysActivityInfoList");
		// The type argument is truncated to an int in the same way before the lookup.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		List<int> o = obj.ActivityIdsByType(arg0);
		// The List<int> is pushed as one object through PushObject, rather than through PushArray
		// as the NSkillInfo id arrays are.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
}
