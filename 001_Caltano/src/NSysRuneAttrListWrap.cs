/*
 * Makes NSysRuneAttrList callable from Lua under the same name, wiring a constructor, a class-type
 * lookup and four instance methods through LuaScriptMgr. Each method callback checks the exact
 * stack size and takes the list from index 1. It narrows the numeric arguments to Int32 and
 * forwards them. Each callback returns 1 or 0 to tell Lua how many results it pushed.
 */
using LuaInterface;

public class NSysRuneAttrListWrap
{
	private static System.Type classType = typeof(NSysRuneAttrList);

	public static void Register(System.IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetRuneAttrByItemId", GetRuneAttrByItemId), 
			new LuaMethod("AddRuneAttr", AddRuneAttr), 
			new LuaMethod("GetRuneRankByTotalExp", GetRuneRankByTotalExp), 
			new LuaMethod("GetAttrValueBySubType", GetAttrValueBySubType), 
			new LuaMethod("New", _CreateNSysRuneAttrList), 
			new LuaMethod("GetClassType", GetClassType), 
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "NSysRuneAttrList", typeof(NSysRuneAttrList), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateNSysRuneAttrList(System.IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NSysRuneAttrList obj = new NSysRuneAttrList();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: NSysRuneAttrList.New");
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
	private static int GetRuneAttrByItemId(System.IntPtr L)
	{
		// The count includes self: list:GetRuneAttrByItemId(id) leaves two values on the stack.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysRuneAttrList obj = (NSysRuneAttrList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysRuneAttrList");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		NSysRuneAttr o = obj.GetRuneAttrByItemId(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddRuneAttr(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NSysRuneAttrList obj = (NSysRuneAttrList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysRuneAttrList");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		// The third stack slot is read as an NSysRuneAttr object, not a number, so scripts pass an
		// instance, for example one made with NSysRuneAttr.New().
		NSysRuneAttr arg1 = (NSysRuneAttr)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysRuneAttr));
		obj.AddRuneAttr(arg0,arg1);
		// Nothing is pushed, so the Lua call yields no values.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetRuneRankByTotalExp(System.IntPtr L)
	{
		// Three stack values are required: self plus the two Int32 arguments, forwarded in order
		// to GetRuneRankByTotalExp.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NSysRuneAttrList obj = (NSysRuneAttrList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysRuneAttrList");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		System.Int32 o = obj.GetRuneRankByTotalExp(arg0,arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAttrValueBySubType(System.IntPtr L)
	{
		// Four values are required: self and three integers, passed positionally to
		// GetAttrValueBySubType.
		LuaScriptMgr.CheckArgsCount(L, 4);
		NSysRuneAttrList obj = (NSysRuneAttrList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysRuneAttrList");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		System.Int32 arg2 = (System.Int32)LuaScriptMgr.GetNumber(L, 4);
		System.Single o = obj.GetAttrValueBySubType(arg0,arg1,arg2);
		// The Single result is pushed as a Lua number.
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
