/// <summary>
/// Exposes NGuildDonateBuffInfoList to Lua by giving RegisterLib a table of callbacks under the
/// name NGuildDonateBuffInfoList. Each callback reads its arguments from the Lua stack L, with the
/// list itself in slot 1, calls the matching list method, pushes any result and returns how many
/// values it pushed. Register has to run on a state before scripts can call New or any instance
/// method.
/// </summary>
public class NGuildDonateBuffInfoListWrap
{
	public NGuildDonateBuffInfoListWrap()
	{
	}

	private static System.Type classType = typeof(NGuildDonateBuffInfoList);

	public static void Register(System.IntPtr L)
	{
		// Each entry binds the name Lua scripts use to a static callback below, so New in Lua runs
		// _CreateNGuildDonateBuffInfoList.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetFileName", GetFileName),
			new LuaMethod("GetElementTagName", GetElementTagName),
			new LuaMethod("Load", Load),
			new LuaMethod("GetItemByIndex", GetItemByIndex),
			new LuaMethod("GetItemByStep", GetItemByStep),
			new LuaMethod("New", _CreateNGuildDonateBuffInfoList),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		// No fields are exposed, so the field array stays empty, and NData<NGuildDonateBuffInfo>
		// goes in as the parent type argument.
		LuaScriptMgr.RegisterLib(L, "NGuildDonateBuffInfoList", typeof(NGuildDonateBuffInfoList), regs, fields, typeof(NData<NGuildDonateBuffInfo>));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateNGuildDonateBuffInfoList(System.IntPtr L)
	{
		// lua_gettop counts the arguments Lua passed, and New accepts only a bare call: New()
		// pushes a fresh list, while New(x) raises the error below.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NGuildDonateBuffInfoList obj = new NGuildDonateBuffInfoList();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: NGuildDonateBuffInfoList.New");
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
		// Only the instance itself is expected, as in list:GetFileName(), and GetNetObjectSelf
		// maps slot 1 back to the managed list.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NGuildDonateBuffInfoList obj = (NGuildDonateBuffInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NGuildDonateBuffInfoList");
		string o = obj.GetFileName();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetElementTagName(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NGuildDonateBuffInfoList obj = (NGuildDonateBuffInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NGuildDonateBuffInfoList");
		string o = obj.GetElementTagName();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Load(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NGuildDonateBuffInfoList obj = (NGuildDonateBuffInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NGuildDonateBuffInfoList");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.Load(arg0);
		// Nothing is pushed back, so zero results are reported to Lua.
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetItemByIndex(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NGuildDonateBuffInfoList obj = (NGuildDonateBuffInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NGuildDonateBuffInfoList");
		// The cast to int drops any fraction, so a Lua 3.7 reaches GetItemByIndex as 3.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		NGuildDonateBuffInfo o = obj.GetItemByIndex(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetItemByStep(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NGuildDonateBuffInfoList obj = (NGuildDonateBuffInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NGuildDonateBuffInfoList");
		// The step number is truncated to int in the same way before the lookup, and the element
		// found is pushed as an object.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		NGuildDonateBuffInfo o = obj.GetItemByStep(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
}
