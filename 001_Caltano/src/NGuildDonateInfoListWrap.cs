/// <summary>
/// Exposes NGuildDonateInfoList to Lua in the same way as the buff list wrapper. Register binds
/// seven method names to static callbacks, and each callback works on the list found in stack slot
/// 1. The callbacks check the argument count, forward to the list's own method and return the
/// number of values pushed.
/// </summary>
public class NGuildDonateInfoListWrap
{
	public NGuildDonateInfoListWrap()
	{
	}

	private static System.Type classType = typeof(NGuildDonateInfoList);

	public static void Register(System.IntPtr L)
	{
		// Scripts reach these through the registered name NGuildDonateInfoList, and New maps to
		// _CreateNGuildDonateInfoList.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetFileName", GetFileName),
			new LuaMethod("GetElementTagName", GetElementTagName),
			new LuaMethod("Load", Load),
			new LuaMethod("GetItemByIndex", GetItemByIndex),
			new LuaMethod("GetItemByStep", GetItemByStep),
			new LuaMethod("New", _CreateNGuildDonateInfoList),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// The field array is empty because the list exposes only methods, and
		// NData<NGuildDonateInfo> is given as the parent type.
		LuaScriptMgr.RegisterLib(L, "NGuildDonateInfoList", typeof(NGuildDonateInfoList), regs, fields, typeof(NData<NGuildDonateInfo>));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateNGuildDonateInfoList(System.IntPtr L)
	{
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		// A call with no arguments is the only accepted form of New, and any argument count above
		// zero raises the Lua error instead.
		if (count == 0)
		{
			NGuildDonateInfoList obj = new NGuildDonateInfoList();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: NGuildDonateInfoList.New");
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetFileName(System.IntPtr L)
	{
		// CheckArgsCount requires exactly one value, the list itself, before GetNetObjectSelf
		// converts slot 1 to the managed list.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NGuildDonateInfoList obj = (NGuildDonateInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NGuildDonateInfoList");
		string o = obj.GetFileName();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetElementTagName(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NGuildDonateInfoList obj = (NGuildDonateInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NGuildDonateInfoList");
		string o = obj.GetElementTagName();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Load(System.IntPtr L)
	{
		// Two values are required: the list and a string, which is passed unchanged to the list's
		// Load.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NGuildDonateInfoList obj = (NGuildDonateInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NGuildDonateInfoList");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.Load(arg0);
		// Returning 0 tells Lua the call produced no results.
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetItemByIndex(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NGuildDonateInfoList obj = (NGuildDonateInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NGuildDonateInfoList");
		// The Lua number is cast to int, so 2.9 becomes 2 before the index lookup.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		NGuildDonateInfo o = obj.GetItemByIndex(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetItemByStep(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NGuildDonateInfoList obj = (NGuildDonateInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NGuildDonateInfoList");
		// The step number is truncated in the same way, and the matching NGuildDonateInfo is
		// pushed back as an object.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		NGuildDonateInfo o = obj.GetItemByStep(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
}
