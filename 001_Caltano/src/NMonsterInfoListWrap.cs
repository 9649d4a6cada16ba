/// <summary>
/// Exposes NMonsterInfoList to Lua scripts. Register builds a table of static callbacks and passes
/// it to LuaScriptMgr.RegisterLib under the name "NMonsterInfoList", with NData&lt;NMonsterInfo&gt;
/// as the last argument. Each callback takes the list passed as self at stack index 1, calls the
/// matching instance method, pushes any result and returns how many values it pushed. Register must
/// run on a Lua state before scripts there can call New or the methods.
/// </summary>
public class NMonsterInfoListWrap
{
	public NMonsterInfoListWrap()
	{
	}

	/// <summary>
	/// Set once for the class, so every GetClassType call pushes the same Type object.
	/// </summary>
	private static System.Type classType = typeof(NMonsterInfoList);

	public static void Register(System.IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("GetFileName", new LuaInterface.LuaCSFunction(GetFileName)),
			new LuaMethod("GetElementTagName", new LuaInterface.LuaCSFunction(GetElementTagName)),
			new LuaMethod("Load", new LuaInterface.LuaCSFunction(Load)),
			new LuaMethod("GetItemByIndex", new LuaInterface.LuaCSFunction(GetItemByIndex)),
			new LuaMethod("New", new LuaInterface.LuaCSFunction(_CreateNMonsterInfoList)),
			new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType)),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "NMonsterInfoList", typeof(NMonsterInfoList), methods, fields, typeof(NData<NMonsterInfo>));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateNMonsterInfoList(System.IntPtr L)
	{
		// lua_gettop gives the argument count. Only New() with no arguments builds a list; New(5)
		// or any other argument raises a Lua error instead.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NMonsterInfoList obj = new NMonsterInfoList();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: NMonsterInfoList.New");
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
	static int GetFileName(System.IntPtr L)
	{
		// One argument is required, the list itself, which the colon call list:GetFileName()
		// places at index 1.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NMonsterInfoList obj = (NMonsterInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NMonsterInfoList");
		string o = obj.GetFileName();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetElementTagName(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NMonsterInfoList obj = (NMonsterInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NMonsterInfoList");
		string o = obj.GetElementTagName();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Load(System.IntPtr L)
	{
		// Self and a path string are expected. Nothing is pushed and 0 is returned, so the Lua
		// call yields no values.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NMonsterInfoList obj = (NMonsterInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NMonsterInfoList");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.Load(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetItemByIndex(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NMonsterInfoList obj = (NMonsterInfoList)LuaScriptMgr.GetNetObjectSelf(L, 1, "NMonsterInfoList");
		// The Lua number is cast to int, which truncates toward zero, so an index of 2.7 reaches
		// GetItemByIndex as 2.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		NMonsterInfo o = obj.GetItemByIndex(arg0);
		// PushObject wraps the returned NMonsterInfo, so scripts can read its fields through the
		// NMonsterInfo wrapper.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
}
