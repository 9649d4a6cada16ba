/*
 * Exposes NSysRuneOpenSlotList to Lua. Scripts can store OneActorSlotInfo entries under an integer
 * and read them back. They can also fetch a OneSlotInfo from three integers and get an ArrayList
 * from GetAllFetterActorIdForOneQualityRune. Register must be called on the Lua state before the
 * name NSysRuneOpenSlotList is usable there. Every callback takes the list from stack index 1, and
 * GetAllFetterActorIdForOneQualityRune alone picks its C# overload by argument count instead of
 * requiring a fixed one.
 */
using LuaInterface;

public class NSysRuneOpenSlotListWrap
{
	private static System.Type classType = typeof(NSysRuneOpenSlotList);

	public static void Register(System.IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetSlotInfoByActorId", GetSlotInfoByActorId), 
			new LuaMethod("GetSlotInfo", GetSlotInfo), 
			new LuaMethod("AddOneActorSlotInfo", AddOneActorSlotInfo), 
			new LuaMethod("GetAllFetterActorIdForOneQualityRune", GetAllFetterActorIdForOneQualityRune), 
			new LuaMethod("New", _CreateNSysRuneOpenSlotList), 
			new LuaMethod("GetClassType", GetClassType), 
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "NSysRuneOpenSlotList", typeof(NSysRuneOpenSlotList), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateNSysRuneOpenSlotList(System.IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NSysRuneOpenSlotList obj = new NSysRuneOpenSlotList();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: NSysRuneOpenSlotList.New");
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
	private static int GetSlotInfoByActorId(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysRuneOpenSlotList obj = (NSysRuneOpenSlotList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysRuneOpenSlotList");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		OneActorSlotInfo o = obj.GetSlotInfoByActorId(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetSlotInfo(System.IntPtr L)
	{
		// Four stack values are required: self and three integers, forwarded to GetSlotInfo in the
		// same order.
		LuaScriptMgr.CheckArgsCount(L, 4);
		NSysRuneOpenSlotList obj = (NSysRuneOpenSlotList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysRuneOpenSlotList");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		System.Int32 arg2 = (System.Int32)LuaScriptMgr.GetNumber(L, 4);
		OneSlotInfo o = obj.GetSlotInfo(arg0,arg1,arg2);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddOneActorSlotInfo(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NSysRuneOpenSlotList obj = (NSysRuneOpenSlotList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysRuneOpenSlotList");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		// Slot 3 must hold a OneActorSlotInfo object, and slot 2 supplies the integer passed
		// first.
		OneActorSlotInfo arg1 = (OneActorSlotInfo)LuaScriptMgr.GetNetObject(L, 3, typeof(OneActorSlotInfo));
		obj.AddOneActorSlotInfo(arg0,arg1);
		// Nothing is pushed, so the Lua call returns no values.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetAllFetterActorIdForOneQualityRune(System.IntPtr L)
	{
		// Here the stack size, checked by hand instead of with CheckArgsCount, selects which C#
		// overload runs.
		int count = LuaDLL.lua_gettop(L);

		// Two values, as in list:GetAllFetterActorIdForOneQualityRune(3), call the one-argument
		// overload with 3.
		if (count == 2)
		{
			NSysRuneOpenSlotList obj = (NSysRuneOpenSlotList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysRuneOpenSlotList");
			System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
			System.Collections.ArrayList o = obj.GetAllFetterActorIdForOneQualityRune(arg0);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else if (count == 3)
		{
			NSysRuneOpenSlotList obj = (NSysRuneOpenSlotList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysRuneOpenSlotList");
			System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
			System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
			System.Collections.ArrayList o = obj.GetAllFetterActorIdForOneQualityRune(arg0,arg1);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else
		{
			// Any other count, such as self alone, raises a Lua error naming this method.
			LuaDLL.luaL_error(L, "invalid arguments to method: NSysRuneOpenSlotList.GetAllFetterActorIdForOneQualityRune");
		}

		// Reached only if luaL_error returns, and reports zero results.
		return 0;
	}
}
