/*
 * Exposes the static loading and caching calls of NManagerResources2 to Lua scripts. Register
 * builds one entry per bridge function under its Lua name and registers them as the library
 * "NManagerResources2", with MonoBehaviour as base type and no fields, so it must run on a Lua
 * state before scripts use that table. No instance is passed to these functions, so each one reads
 * its arguments from the Lua stack starting at index 1. It forwards them to the matching static
 * method, pushes any result and returns how many values it pushed.
 */
using System;

public class NManagerResources2Wrap
{
	public NManagerResources2Wrap()
	{
	}

	/// <summary>
	/// Handed back to scripts unchanged by GetClassType.
	/// </summary>
	private static System.Type classType = typeof(NManagerResources2);

	public static void Register(System.IntPtr L)
	{
		// Lua names map one-to-one onto the bridge functions below; "__eq" is the metamethod Lua
		// consults for == between two wrapped values.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Initialize", new LuaInterface.LuaCSFunction(Initialize)),
			new LuaMethod("ReInitLoad", new LuaInterface.LuaCSFunction(ReInitLoad)),
			new LuaMethod("ClearCached", new LuaInterface.LuaCSFunction(ClearCached)),
			new LuaMethod("ClearPathCached", new LuaInterface.LuaCSFunction(ClearPathCached)),
			new LuaMethod("LoadOne", new LuaInterface.LuaCSFunction(LoadOne)),
			new LuaMethod("LoadOverseasOne", new LuaInterface.LuaCSFunction(LoadOverseasOne)),
			new LuaMethod("LoadAsyncOne", new LuaInterface.LuaCSFunction(LoadAsyncOne)),
			new LuaMethod("Load", new LuaInterface.LuaCSFunction(Load)),
			new LuaMethod("HasCached", new LuaInterface.LuaCSFunction(HasCached)),
			new LuaMethod("LoadAsync", new LuaInterface.LuaCSFunction(LoadAsync)),
			new LuaMethod("New", new LuaInterface.LuaCSFunction(_CreateNManagerResources2)),
			new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType)),
			new LuaMethod("__eq", new LuaInterface.LuaCSFunction(Lua_Eq)),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "NManagerResources2", typeof(NManagerResources2), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateNManagerResources2(IntPtr L)
	{
		// Scripts cannot create instances: calling New raises a Lua error with this message
		// instead of pushing an object.
		LuaInterface.LuaDLL.luaL_error(L, "NManagerResources2 class does not have a constructor function");
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Initialize(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		NManagerResources2.Initialize();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ReInitLoad(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		NManagerResources2.ReInitLoad();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ClearCached(IntPtr L)
	{
		// The overload is chosen by the number of values on the stack. With 0 the parameterless
		// ClearCached is called, with 1 the value at index 1 is passed as a string, and anything
		// else, such as two arguments, raises a Lua error.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NManagerResources2.ClearCached();
			return 0;
		}
		else if (count == 1)
		{
			System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
			NManagerResources2.ClearCached(arg0);
			return 0;
		}
		else
		{
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: NManagerResources2.ClearCached");
		}

		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int ClearPathCached(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		NManagerResources2.ClearPathCached();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int LoadOne(IntPtr L)
	{
		// Exactly one value must be passed, the string read next; any other count is rejected
		// before loading starts.
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		UnityEngine.Object o = NManagerResources2.LoadOne(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int LoadOverseasOne(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Boolean arg1 = LuaScriptMgr.GetBoolean(L, 2);
		UnityEngine.Object o = NManagerResources2.LoadOverseasOne(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int LoadAsyncOne(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		Callback<UnityEngine.Object> arg1 = null;
		// The callback may arrive either as a .NET Callback object already wrapped for Lua or as a
		// plain Lua function, and the type at index 2 decides which.
		LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
		{
			arg1 = (Callback<UnityEngine.Object>)LuaScriptMgr.GetNetObject(L, 2, typeof(Callback<UnityEngine.Object>));
		}
		else
		{
			LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			// A Lua function is wrapped in a delegate that captures the state L and the function.
			// When NManagerResources2 invokes it, the delegate pushes the loaded object and calls
			// the function with it as the single argument, and BeginPCall and EndPCall restore the
			// stack to the saved top.
			arg1 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		NManagerResources2.LoadAsyncOne(arg0, arg1);
		// Nothing is pushed, so the loaded object reaches the script only through the callback.
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Load(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		UnityEngine.Object o = NManagerResources2.Load(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int HasCached(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Boolean o = NManagerResources2.HasCached(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int LoadAsync(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// The callback is handled the same way as in LoadAsyncOne, either a wrapped Callback
		// object or a Lua function turned into a delegate.
		Callback<UnityEngine.Object> arg1 = null;
		LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
		{
			arg1 = (Callback<UnityEngine.Object>)LuaScriptMgr.GetNetObject(L, 2, typeof(Callback<UnityEngine.Object>));
		}
		else
		{
			LuaInterface.LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			arg1 = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		NManagerResources2.LoadAsync(arg0, arg1);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Values that are not UnityEngine.Object become null through the as cast, so two such
		// values compare equal. The == used is Unity's overload, under which a destroyed object
		// also equals null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
