/// <summary>
/// Exposes NSysActorRankList to Lua scripts by registering a no-argument constructor, a class-type
/// query and an indexed item lookup under the Lua name NSysActorRankList. Each callback reads its
/// arguments from the Lua stack and pushes one result.
/// </summary>
public class NSysActorRankListWrap
{
	public NSysActorRankListWrap()
	{
	}

	private static System.Type classType = typeof(NSysActorRankList);

	public static void Register(System.IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("GetItemByIndex", new LuaInterface.LuaCSFunction(GetItemByIndex)),
			new LuaMethod("New", new LuaInterface.LuaCSFunction(_CreateNSysActorRankList)),
			new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType)),
		};

		LuaField[] fields = new LuaField[0];

		// NData<NSysActorRank> is passed as the base type, and the empty field array adds no
		// properties.
		LuaScriptMgr.RegisterLib(L, "NSysActorRankList", typeof(NSysActorRankList), methods, fields, typeof(NData<NSysActorRank>));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateNSysActorRankList(System.IntPtr L)
	{
		// New accepts only a bare call, so any argument count above zero falls through to the
		// error.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NSysActorRankList obj = new NSysActorRankList();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: NSysActorRankList.New");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetItemByIndex(System.IntPtr L)
	{
		// Exactly two stack values are expected: the list in slot 1 and the index in slot 2, as a
		// colon call such as list:GetItemByIndex(i) supplies.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysActorRankList obj = (NSysActorRankList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysActorRankList");
		// The Lua number is truncated toward zero, so 2.9 selects item 2.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		NSysActorRank o = obj.GetItemByIndex(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
}
