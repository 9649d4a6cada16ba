/*
 * Exposes NLottoAwardNoticeList to Lua with a zero-argument New, GetClassType and one instance
 * method, GetShowLottoAwardsByType. The class is registered with NData<NLottoAwardNotice> as its
 * base type and no fields of its own.
 */
using System;
using LuaInterface;

public class NLottoAwardNoticeListWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[3]
		{
			new LuaMethod("GetShowLottoAwardsByType", GetShowLottoAwardsByType),
			new LuaMethod("New", _CreateNLottoAwardNoticeList),
			new LuaMethod("GetClassType", GetClassType)
		};
		// No fields are exposed directly on this class.
		LuaField[] fields = new LuaField[0];
		LuaScriptMgr.RegisterLib(L, "NLottoAwardNoticeList", typeof(NLottoAwardNoticeList), methods, fields, typeof(NData<NLottoAwardNotice>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateNLottoAwardNoticeList(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);
		if (count == 0)
		{
			NLottoAwardNoticeList list = new NLottoAwardNoticeList();
			LuaScriptMgr.PushObject(L, list);
			return 1;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: NLottoAwardNoticeList.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetShowLottoAwardsByType(IntPtr L)
	{
		// Expects exactly two stack values: the list as self, then the award type. The type is
		// cast to int, so 2.0 and 2.7 both select type 2. The returned ArrayList is pushed as a
		// single object result.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NLottoAwardNoticeList list = (NLottoAwardNoticeList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NLottoAwardNoticeList");
		int awardType = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Collections.ArrayList result = list.GetShowLottoAwardsByType(awardType);
		LuaScriptMgr.PushObject(L, result);
		return 1;
	}

	private static Type classType = typeof(NLottoAwardNoticeList);
}
