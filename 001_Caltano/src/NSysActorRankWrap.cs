/// <summary>
/// Lets Lua create NSysActorRank values and both read and write their actor_Level and exp members.
/// Each accessor first resolves the wrapped object in stack slot 1 and raises a Lua error when
/// there is none. Setters take the new value from slot 3.
/// </summary>
public class NSysActorRankWrap
{
	public NSysActorRankWrap()
	{
	}

	private static System.Type classType = typeof(NSysActorRank);

	public static void Register(System.IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", new LuaInterface.LuaCSFunction(_CreateNSysActorRank)),
			new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType)),
		};

		// Both fields carry a getter and a setter, so Lua can assign them as well as read them.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("actor_Level", new LuaInterface.LuaCSFunction(get_actor_Level), new LuaInterface.LuaCSFunction(set_actor_Level)),
			new LuaField("exp", new LuaInterface.LuaCSFunction(get_exp), new LuaInterface.LuaCSFunction(set_exp)),
		};

		// NDataElement is given as the base type of the registered library.
		LuaScriptMgr.RegisterLib(L, "NSysActorRank", typeof(NSysActorRank), methods, fields, typeof(NDataElement));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateNSysActorRank(System.IntPtr L)
	{
		// lua_gettop gives the number of arguments the call passed, and only zero builds a new
		// instance.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NSysActorRank obj = new NSysActorRank();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: NSysActorRank.New");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		// Pushes the cached System.Type rather than an instance.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_actor_Level(System.IntPtr L)
	{
		// When GetLuaObject gives null, the cast yields a null NSysActorRank and the error branch
		// below runs.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NSysActorRank o = (NSysActorRank)obj;

		if (o == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			// A plain Lua table in slot 1 means the member was looked up on a table that is not a
			// wrapped object, so the message reports an unknown member. Any other type gets the
			// nil-index wording.
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name actor_Level");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index actor_Level on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.actor_Level);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_exp(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NSysActorRank o = (NSysActorRank)obj;

		if (o == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name exp");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index exp on a nil value");
			}
		}

		// exp passes the same null check as actor_Level before its value is pushed.
		LuaScriptMgr.Push(L, o.exp);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_actor_Level(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NSysActorRank o = (NSysActorRank)obj;

		if (o == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name actor_Level");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index actor_Level on a nil value");
			}
		}

		// In Lua's assignment call layout (object, key, value), slot 2 holds the member name, so
		// the new value is read from slot 3. The cast truncates toward zero, so 7.8 stores 7 and
		// -1.5 stores -1.
		o.actor_Level = (int)LuaScriptMgr.GetNumber(L, 3);
		// Returning 0 tells Lua that the assignment leaves no results on the stack.
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_exp(System.IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NSysActorRank o = (NSysActorRank)obj;

		if (o == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name exp");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index exp on a nil value");
			}
		}

		// This uses the same slot-3 read and truncation as set_actor_Level, applied to exp.
		o.exp = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}
