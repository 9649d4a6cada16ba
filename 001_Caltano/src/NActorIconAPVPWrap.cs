/// <summary>
/// Exposes NActorIconAPVP to Lua scripts through the LuaInterface bridge. Register collects the
/// method callbacks and two field accessor pairs and passes them to LuaScriptMgr.RegisterLib under
/// the name NActorIconAPVP, with NActorIcon given as the base type. Each callback reads its
/// arguments from the Lua stack, works on the C# object, and returns the number of values it pushed
/// back to Lua. Scripts can reach these members only after Register has run on their Lua state.
/// </summary>
public class NActorIconAPVPWrap
{
	public NActorIconAPVPWrap()
	{
	}

	/// <summary>
	/// Cached once so GetClassType can push the Type without calling typeof on each call.
	/// </summary>
	private static System.Type classType = typeof(NActorIconAPVP);

	public static void Register(System.IntPtr L)
	{
		LuaMethod[] reg = new LuaMethod[]
		{
			new LuaMethod("SetSelect", new LuaInterface.LuaCSFunction(NActorIconAPVPWrap.SetSelect)), 
			new LuaMethod("New", new LuaInterface.LuaCSFunction(NActorIconAPVPWrap._CreateNActorIconAPVP)), 
			new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(NActorIconAPVPWrap.GetClassType)), 
			new LuaMethod("__eq", new LuaInterface.LuaCSFunction(NActorIconAPVPWrap.Lua_Eq))
		};
		LuaField[] field = new LuaField[]
		{
			new LuaField("m_teamPic", new LuaInterface.LuaCSFunction(NActorIconAPVPWrap.get_m_teamPic), new LuaInterface.LuaCSFunction(NActorIconAPVPWrap.set_m_teamPic)), 
			new LuaField("m_teamIndex", new LuaInterface.LuaCSFunction(NActorIconAPVPWrap.get_m_teamIndex), new LuaInterface.LuaCSFunction(NActorIconAPVPWrap.set_m_teamIndex))
		};
		// typeof(NActorIcon) is handed over as the parent type of this library, alongside the
		// method and field tables built above.
		LuaScriptMgr.RegisterLib(L, "NActorIconAPVP", typeof(NActorIconAPVP), reg, field, typeof(NActorIcon));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateNActorIconAPVP(System.IntPtr L)
	{
		// Calling New from Lua always raises a Lua error, so scripts cannot create instances this
		// way.
		LuaInterface.LuaDLL.luaL_error(L, "NActorIconAPVP class does not have a constructor function");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, NActorIconAPVPWrap.classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_m_teamPic(System.IntPtr L)
	{
		// Stack slot 1 holds the object being indexed; a value that is not an NActorIconAPVP makes
		// the cast throw before the null check.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorIconAPVP nActorIconAPVP = (NActorIconAPVP)o;
		if (nActorIconAPVP == null)
		{
			// The type of slot 1 only chooses the error text: a plain table gets "unknown member",
			// and anything else gets the nil message.
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name m_teamPic");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index m_teamPic on a nil value");
			}
		}
		LuaScriptMgr.Push(L, nActorIconAPVP.m_teamPic);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_m_teamIndex(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorIconAPVP nActorIconAPVP = (NActorIconAPVP)o;
		if (nActorIconAPVP == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name m_teamIndex");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index m_teamIndex on a nil value");
			}
		}
		LuaScriptMgr.Push(L, nActorIconAPVP.m_teamIndex);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_m_teamPic(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorIconAPVP nActorIconAPVP = (NActorIconAPVP)o;
		if (nActorIconAPVP == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name m_teamPic");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index m_teamPic on a nil value");
			}
		}
		// Slot 2 holds the field name and slot 3 the assigned value, which is read as a UISprite.
		nActorIconAPVP.m_teamPic = (UISprite)LuaScriptMgr.GetUnityObject(L, 3, typeof(UISprite));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_m_teamIndex(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NActorIconAPVP nActorIconAPVP = (NActorIconAPVP)o;
		if (nActorIconAPVP == null)
		{
			LuaInterface.LuaTypes luaTypes = LuaInterface.LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name m_teamIndex");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index m_teamIndex on a nil value");
			}
		}
		// Same as the sprite setter, except that the value in slot 3 is read as a UILabel.
		nActorIconAPVP.m_teamIndex = (UILabel)LuaScriptMgr.GetUnityObject(L, 3, typeof(UILabel));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SetSelect(System.IntPtr L)
	{
		// Exactly three arguments are required: the object itself, a boolean and a number.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NActorIconAPVP nActorIconAPVP = (NActorIconAPVP)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NActorIconAPVP");
		bool isSelect = LuaScriptMgr.GetBoolean(L, 2);
		// Lua numbers are doubles, so the cast drops the fraction; for example, 1.7 becomes 1 and
		// -1.7 becomes -1.
		int isEnemy = (int)LuaScriptMgr.GetNumber(L, 3);
		nActorIconAPVP.SetSelect(isSelect, isEnemy);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The "as" cast gives null for any value that is not a UnityEngine.Object.
		UnityEngine.Object obj = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This uses UnityEngine.Object's == operator, so a destroyed object counts as equal to
		// null.
		bool o = obj == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
