/*
 * Exposes NMapInfoList to Lua by registering a table of static callbacks under the name
 * "NMapInfoList". Register must run on a Lua state before any script calls these names. Each
 * instance callback checks the argument count, reads the receiver from stack slot 1 and its
 * arguments from slot 2 onward, calls the NMapInfoList method of the same name, and pushes one
 * result. The only shared state is the cached classType.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class NMapInfoListWrap
{
    public NMapInfoListWrap() { }
    /// <summary>
    /// Computed once and returned by GetClassType, so Lua can obtain the Type object without
    /// creating an instance.
    /// </summary>
    private static Type classType = typeof(NMapInfoList);

    public static void Register(IntPtr L)
    {
        // The strings are the names Lua scripts call. Renaming one here breaks scripts that use
        // the old name, even though the C# method is unchanged.
        LuaMethod[] regs = new LuaMethod[]
        {
            new LuaMethod("GetItemByIndex", GetItemByIndex),
            new LuaMethod("GetMapChatperByType", GetMapChatperByType),
            new LuaMethod("GetBeforeMapByLevelId", GetBeforeMapByLevelId),
            new LuaMethod("GetLastMapByChapter", GetLastMapByChapter),
            new LuaMethod("GetMapListByLevelId", GetMapListByLevelId),
            new LuaMethod("GetMapListByTypeAndChatper", GetMapListByTypeAndChatper),
            new LuaMethod("GetMapListByType", GetMapListByType),
            new LuaMethod("GetFirstByType", GetFirstByType),
            new LuaMethod("GetLastByType", GetLastByType),
            new LuaMethod("RandomGetMap", RandomGetMap),
			new LuaMethod("New", _CreateNMapInfoList),
			new LuaMethod("GetClassType", GetClassType),
		};

        LuaField[] fields = new LuaField[0];

        // There are no exposed fields, so the array is empty. typeof(NData<NMapInfo>) is passed to
        // RegisterLib as the last argument, alongside the class's own type.
        LuaScriptMgr.RegisterLib(L, "NMapInfoList", typeof(NMapInfoList), regs, fields, typeof(NData<NMapInfo>));
    }

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateNMapInfoList(IntPtr L)
	{
		// Counts every value passed to New. Only a call with no arguments builds an object; any
		// argument at all takes the error branch.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NMapInfoList obj = new NMapInfoList();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
            // luaL_error raises a Lua error instead of returning normally. The trailing return 0
            // only gives this path a result count.
            LuaDLL.luaL_error(L, "invalid arguments to method: NMapInfoList.New");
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
	static int GetItemByIndex(IntPtr L)
	{
		// The expected count of 2 includes the receiver in slot 1, so a script passes one real
		// argument, for example list:GetItemByIndex(3).
		LuaScriptMgr.CheckArgsCount(L, 2);
		NMapInfoList obj = (NMapInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NMapInfoList");
		// Lua numbers arrive as doubles and the cast truncates toward zero, so 2.9 becomes index
		// 2.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		NMapInfo o = obj.GetItemByIndex(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetMapChatperByType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NMapInfoList obj = (NMapInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NMapInfoList");
		// The enum is built by first truncating the number to int, so a Lua value of 1 maps to the
		// LevelType member whose value is 1. A number with no matching member is still cast
		// without a check.
		com.norbelio.common.proto.client.LevelType arg0 = (com.norbelio.common.proto.client.LevelType)(int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetMapChatperByType(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetBeforeMapByLevelId(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NMapInfoList obj = (NMapInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NMapInfoList");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		NMapInfo o = obj.GetBeforeMapByLevelId(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetLastMapByChapter(IntPtr L)
	{
		// A count of 3 means the receiver plus a level type and a chapter number, in that order.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NMapInfoList obj = (NMapInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NMapInfoList");
		com.norbelio.common.proto.client.LevelType arg0 = (com.norbelio.common.proto.client.LevelType)(int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		NMapInfo o = obj.GetLastMapByChapter(arg0,arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetMapListByLevelId(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NMapInfoList obj = (NMapInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NMapInfoList");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		NMapInfo o = obj.GetMapListByLevelId(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetMapListByTypeAndChatper(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NMapInfoList obj = (NMapInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NMapInfoList");
		com.norbelio.common.proto.client.LevelType arg0 = (com.norbelio.common.proto.client.LevelType)(int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		List<NMapInfo> o = obj.GetMapListByTypeAndChatper(arg0,arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetMapListByType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NMapInfoList obj = (NMapInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NMapInfoList");
		// Unlike its neighbours, this argument is passed on as a plain int, not cast to LevelType.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		List<NMapInfo> o = obj.GetMapListByType(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetFirstByType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NMapInfoList obj = (NMapInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NMapInfoList");
		com.norbelio.common.proto.client.LevelType arg0 = (com.norbelio.common.proto.client.LevelType)(int)LuaScriptMgr.GetNumber(L, 2);
		NMapInfo o = obj.GetFirstByType(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetLastByType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NMapInfoList obj = (NMapInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NMapInfoList");
		com.norbelio.common.proto.client.LevelType arg0 = (com.norbelio.common.proto.client.LevelType)(int)LuaScriptMgr.GetNumber(L, 2);
		NMapInfo o = obj.GetLastByType(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int RandomGetMap(IntPtr L)
	{
		// Only the receiver is expected, so any extra argument fails the count check.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NMapInfoList obj = (NMapInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NMapInfoList");
		NMapInfo o = obj.RandomGetMap(  );
		// The selected map is pushed as an object reference. One result is reported to Lua even if
		// the returned value is null.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
}
