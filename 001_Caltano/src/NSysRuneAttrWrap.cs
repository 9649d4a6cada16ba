/*
 * Binds NSysRuneAttr to Lua. Scripts can create one with New and add a OneRankRuneInfo under an
 * integer. They can read one back by integer and query GetMaxRank, and each call forwards to the
 * C# method of the same name.
 */
using LuaInterface;

public class NSysRuneAttrWrap
{
	private static System.Type classType = typeof(NSysRuneAttr);

	public static void Register(System.IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("AddOneRankRuneInfo", AddOneRankRuneInfo), 
			new LuaMethod("GetOneRankRuneAttr", GetOneRankRuneAttr), 
			new LuaMethod("GetMaxRank", GetMaxRank), 
			new LuaMethod("New", _CreateNSysRuneAttr), 
			new LuaMethod("GetClassType", GetClassType), 
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "NSysRuneAttr", typeof(NSysRuneAttr), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateNSysRuneAttr(System.IntPtr L)
	{
		// lua_gettop gives the argument count, and a new instance is built only when there are
		// zero arguments.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NSysRuneAttr obj = new NSysRuneAttr();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: NSysRuneAttr.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddOneRankRuneInfo(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NSysRuneAttr obj = (NSysRuneAttr)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysRuneAttr");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		// Slot 3 is read as a OneRankRuneInfo object, alongside the integer from slot 2.
		OneRankRuneInfo arg1 = (OneRankRuneInfo)LuaScriptMgr.GetNetObject(L, 3, typeof(OneRankRuneInfo));
		obj.AddOneRankRuneInfo(arg0,arg1);
		// Pushes nothing, so Lua receives no return values.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetOneRankRuneAttr(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysRuneAttr obj = (NSysRuneAttr)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysRuneAttr");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		OneRankRuneInfo o = obj.GetOneRankRuneAttr(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMaxRank(System.IntPtr L)
	{
		// Only self is expected, so rune:GetMaxRank() passes the check with a stack of 1.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NSysRuneAttr obj = (NSysRuneAttr)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysRuneAttr");
		System.Int32 o = obj.GetMaxRank();
		// The Int32 result is pushed as a Lua number.
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
