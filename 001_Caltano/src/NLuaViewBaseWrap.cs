/*
 * Exposes NLuaViewBase to Lua through LuaInterface. Register builds tables of callable methods and
 * property accessors and passes them to LuaScriptMgr.RegisterLib, which publishes them under the
 * name NLuaViewBase with NViewBase as the base type. Each callback reads its arguments from the
 * Lua stack L, calls into the managed object, pushes any result and returns the count of values
 * pushed. All property accessors share one pattern: resolve stack index 1 to the instance, raise a
 * Lua error if that fails, then read or write the member.
 */
using System;
using LuaInterface;

public class NLuaViewBaseWrap
{
	public NLuaViewBaseWrap()
	{
	}
	/// <summary>
	/// Cached Type that GetClassType hands back to Lua.
	/// </summary>
	private static Type classType = typeof(NLuaViewBase);

	public static void Register(IntPtr L)
	{
		// Lua-visible names mapped to callbacks; "__eq" is the Lua equality metamethod, so ==
		// between two wrapped values runs Lua_Eq.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Value", new LuaCSFunction(Value)), 
			new LuaMethod("RegisterEvent", new LuaCSFunction(RegisterEvent)), 
			new LuaMethod("New", new LuaCSFunction(_CreateNLuaViewBase)), 
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType)), 
			new LuaMethod("__eq", new LuaCSFunction(Lua_Eq))
		};
		// Each field pairs a getter with a setter; GameObjectsMap and LuaInstanceIDs pass null as
		// setter, so Lua can only read them.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("GameObjects", new LuaCSFunction(get_GameObjects), new LuaCSFunction(set_GameObjects)), 
			new LuaField("LuaScripts", new LuaCSFunction(get_LuaScripts), new LuaCSFunction(set_LuaScripts)), 
			new LuaField("GameObjectsMap", new LuaCSFunction(get_GameObjectsMap), null), 
			new LuaField("LuaInstanceIDs", new LuaCSFunction(get_LuaInstanceIDs), null)
		};
		// Registration must run on a state before scripts there touch these members.
		LuaScriptMgr.RegisterLib(L, "NLuaViewBase", typeof(NLuaViewBase), regs, fields, typeof(NViewBase));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateNLuaViewBase(IntPtr L)
	{
		// luaL_error raises a Lua error and unwinds out of the callback, so Lua's NLuaViewBase.New
		// never yields an object.
		LuaDLL.luaL_error(L, "NLuaViewBase class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, NLuaViewBaseWrap.classType);
		// Returning 1 tells Lua that exactly one value, the Type, was pushed.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_GameObjects(IntPtr L)
	{
		object obj = null;
		obj = LuaScriptMgr.GetLuaObject(L, 1);
		NLuaViewBase nLuaViewBase = (NLuaViewBase)obj;
		if (nLuaViewBase == null)
		{
			// With no instance, a table at index 1 means the member was looked up on a plain
			// table, otherwise the receiver was nil; both branches raise a Lua error, so the push
			// below runs only for a real instance.
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GameObjects");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GameObjects on a nil value");
			}
		}
		// The array goes to Lua through PushArray.
		LuaScriptMgr.PushArray(L, nLuaViewBase.GameObjects);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_LuaScripts(IntPtr L)
	{
		object obj = null;
		obj = LuaScriptMgr.GetLuaObject(L, 1);
		NLuaViewBase nLuaViewBase = (NLuaViewBase)obj;
		if (nLuaViewBase == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name LuaScripts");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index LuaScripts on a nil value");
			}
		}
		LuaScriptMgr.PushArray(L, nLuaViewBase.LuaScripts);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_GameObjectsMap(IntPtr L)
	{
		object obj = null;
		obj = LuaScriptMgr.GetLuaObject(L, 1);
		NLuaViewBase nLuaViewBase = (NLuaViewBase)obj;
		if (nLuaViewBase == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GameObjectsMap");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GameObjectsMap on a nil value");
			}
		}
		// GameObjectsMap is pushed with PushObject as one object, unlike the array members.
		LuaScriptMgr.PushObject(L, nLuaViewBase.GameObjectsMap);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_LuaInstanceIDs(IntPtr L)
	{
		object obj = null;
		obj = LuaScriptMgr.GetLuaObject(L, 1);
		NLuaViewBase nLuaViewBase = (NLuaViewBase)obj;
		if (nLuaViewBase == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name LuaInstanceIDs");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index LuaInstanceIDs on a nil value");
			}
		}
		LuaScriptMgr.PushArray(L, nLuaViewBase.LuaInstanceIDs);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_GameObjects(IntPtr L)
	{
		object obj = null;
		obj = LuaScriptMgr.GetLuaObject(L, 1);
		NLuaViewBase nLuaViewBase = (NLuaViewBase)obj;
		if (nLuaViewBase == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GameObjects");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GameObjects on a nil value");
			}
		}
		// The new value is read from stack index 3; index 2 is not read.
		nLuaViewBase.GameObjects = LuaScriptMgr.GetArrayObject<UnityEngine.GameObject>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_LuaScripts(IntPtr L)
	{
		object obj = null;
		obj = LuaScriptMgr.GetLuaObject(L, 1);
		NLuaViewBase nLuaViewBase = (NLuaViewBase)obj;
		if (nLuaViewBase == null)
		{
			LuaTypes luaTypes = LuaDLL.lua_type(L, 1);
			if (luaTypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name LuaScripts");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index LuaScripts on a nil value");
			}
		}
		nLuaViewBase.LuaScripts = LuaScriptMgr.GetArrayObject<NLuaWidgetBase>(L, 3);
		return 0;
	}


	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Value(IntPtr L)
	{
		// Two arguments: the instance plus the key string, as a Lua call view:Value(name)
		// supplies.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NLuaViewBase gen_to_be_invoked = (NLuaViewBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NLuaViewBase");
		string gen_arg0 = LuaScriptMgr.GetLuaString(L, 2);
		object o = gen_to_be_invoked.Value( gen_arg0 );
		// The result's type is not fixed, so PushVarObject picks how to push it from the runtime
		// value.
		LuaScriptMgr.PushVarObject(L,o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RegisterEvent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NLuaViewBase gen_to_be_invoked = (NLuaViewBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NLuaViewBase");
		string gen_arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// The Lua function passed as argument 3 is handed to the instance along with the event
		// name.
		LuaFunction gen_arg1 = LuaScriptMgr.GetLuaFunction(L, 3);
		gen_to_be_invoked.RegisterEvent( gen_arg0, gen_arg1 );
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as cast gives null for anything that is not a UnityEngine.Object, and Unity's
		// overloaded == then applies, so for example two non-Unity values both become null and
		// compare true.
		UnityEngine.Object gen_arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object gen_arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = (gen_arg0 == gen_arg1);
		LuaScriptMgr.Push(L,o);
		return 1;
	}
}
