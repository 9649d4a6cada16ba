/// <summary>
/// Registers NMoveInfoList with Lua, with NData&lt;NMoveInfo&gt; passed as the last argument.
/// Scripts can create a list with a no-argument New, get its Type, and fetch items by index.
/// </summary>
public class NMoveInfoListWrap
{
	public NMoveInfoListWrap()
	{
	}

	private static System.Type classType = typeof(NMoveInfoList);

	public static void Register(System.IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("GetItemByIndex", new LuaInterface.LuaCSFunction(GetItemByIndex)),
			new LuaMethod("New", new LuaInterface.LuaCSFunction(_CreateNMoveInfoList)),
			new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType)),
		};

		// No fields are exposed, so scripts reach the list only through its three methods.
		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "NMoveInfoList", typeof(NMoveInfoList), methods, fields, typeof(NData<NMoveInfo>));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateNMoveInfoList(System.IntPtr L)
	{
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NMoveInfoList obj = new NMoveInfoList();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: NMoveInfoList.New");
		}

		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetItemByIndex(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NMoveInfoList obj = (NMoveInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NMoveInfoList");
		// The cast to int truncates a fractional Lua number, so 1.9 becomes 1, before the index is
		// passed unchanged to GetItemByIndex.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		NMoveInfo o = obj.GetItemByIndex(arg0);
		// PushObject wraps the NMoveInfo so its fields are readable through NMoveInfoWrap.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
}
