/*
 * Exposes the NManagerChannel MonoBehaviour to Lua by registering static C# callbacks under the
 * Lua library name "NManagerChannel". Each callback reads its arguments from the Lua stack of L,
 * forwards them to the static or instance member of the same name, and returns how many results it
 * pushed back. The first three entries in the method table (Initialize, ChannelId, ChannelName)
 * are static and take no arguments. Most of the others expect the channel object itself at stack
 * index 1, so Lua calls them with colon syntax. Register must run against a state before any of
 * these functions can be reached from Lua.
 */
using System;
using LuaInterface;

public class NManagerChannelWrap
{
	static Type classType = typeof(NManagerChannel);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Initialize", Initialize),
			new LuaMethod("ChannelId", ChannelId),
			new LuaMethod("ChannelName", ChannelName),
			new LuaMethod("IsLogined", IsLogined),
			new LuaMethod("Logout", Logout),
			new LuaMethod("Exit", Exit),
			new LuaMethod("HideToolBar", HideToolBar),
			new LuaMethod("AccountSwitch", AccountSwitch),
			new LuaMethod("SupportPlatform", SupportPlatform),
			new LuaMethod("EnterPlatform", EnterPlatform),
			new LuaMethod("IsFunctionSupported", IsFunctionSupported),
			new LuaMethod("CallFunc", CallFunc),
			new LuaMethod("SubmitLoginGameRole", SubmitLoginGameRole),
			new LuaMethod("PayOver", PayOver),
			new LuaMethod("OrderId", OrderId),
			new LuaMethod("UserExternalCall", UserExternalCall),
			new LuaMethod("IAPExternalCall", IAPExternalCall),
			new LuaMethod("BindingAccount", BindingAccount),
			new LuaMethod("CreateOrderId", CreateOrderId),
			new LuaMethod("New", _CreateNManagerChannel),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each field gets a getter and a null setter, so from Lua these four members can be read
		// but not assigned.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("Instance", get_Instance, null),
			new LuaField("Ext", get_Ext, null),
			new LuaField("UserId", get_UserId, null),
			new LuaField("IsGuest", get_IsGuest, null),
		};

		// Passing MonoBehaviour as the base type lets Lua code reach members inherited from it.
		LuaScriptMgr.RegisterLib(L, "NManagerChannel", typeof(NManagerChannel), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNManagerChannel(IntPtr L)
	{
		// "New" is bound only so that construction from Lua raises a clear error; instances have
		// to come from the C# side, for example through Instance.
		LuaDLL.luaL_error(L, "NManagerChannel class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		// Instance is read as a static member, so no object is taken from the stack.
		LuaScriptMgr.Push(L, NManagerChannel.Instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Ext(IntPtr L)
	{
		// The direct cast throws if slot 1 holds some other .NET type; only a null result reaches
		// the error branch below.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerChannel obj = (NManagerChannel)o;

		if(obj == null)
		{
			// The message tells apart a Lua table without this member from a nil or other
			// non-object receiver.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Ext");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Ext on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Ext);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerChannel obj = (NManagerChannel)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name UserId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index UserId on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.UserId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsGuest(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerChannel obj = (NManagerChannel)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsGuest");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsGuest on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsGuest);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Initialize(IntPtr L)
	{
		// Static method, so exactly zero arguments are accepted and nothing is pushed back.
		LuaScriptMgr.CheckArgsCount(L, 0);
		NManagerChannel.Initialize();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChannelId(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		string o = NManagerChannel.ChannelId();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChannelName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		string o = NManagerChannel.ChannelName();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsLogined(IntPtr L)
	{
		// The count of 1 is just the self object; GetUnityObjectSelf reads it from slot 1 and
		// checks it under the name "NManagerChannel".
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerChannel obj = (NManagerChannel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerChannel");
		bool o = obj.IsLogined();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Logout(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerChannel obj = (NManagerChannel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerChannel");
		obj.Logout();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Exit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerChannel obj = (NManagerChannel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerChannel");
		obj.Exit();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HideToolBar(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerChannel obj = (NManagerChannel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerChannel");
		obj.HideToolBar();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AccountSwitch(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerChannel obj = (NManagerChannel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerChannel");
		obj.AccountSwitch();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SupportPlatform(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerChannel obj = (NManagerChannel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerChannel");
		bool o = obj.SupportPlatform();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnterPlatform(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerChannel obj = (NManagerChannel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerChannel");
		obj.EnterPlatform();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsFunctionSupported(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerChannel obj = (NManagerChannel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerChannel");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		bool o = obj.IsFunctionSupported(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CallFunc(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerChannel obj = (NManagerChannel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerChannel");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.CallFunc(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SubmitLoginGameRole(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerChannel obj = (NManagerChannel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerChannel");
		// Lua numbers arrive as doubles, and the int cast truncates toward zero, so 3.9 becomes
		// role 3.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SubmitLoginGameRole(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PayOver(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerChannel obj = (NManagerChannel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerChannel");
		// The number is cast straight to the enum; C# accepts values that match no named member.
		EProductResult arg0 = (EProductResult)LuaScriptMgr.GetNumber(L, 2);
		obj.PayOver(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OrderId(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerChannel obj = (NManagerChannel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerChannel");
		string o = obj.OrderId();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UserExternalCall(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerChannel obj = (NManagerChannel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerChannel");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.UserExternalCall(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IAPExternalCall(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerChannel obj = (NManagerChannel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerChannel");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.IAPExternalCall(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BindingAccount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerChannel obj = (NManagerChannel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerChannel");
		// The callback may come either as a Lua function or as a .NET delegate that was already
		// pushed from C#.
		Callback<bool,string> arg0 = null;
		LuaTypes funcType = LuaDLL.lua_type(L, 2);

		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (Callback<bool,string>)LuaScriptMgr.GetNetObject(L, 2, typeof(Callback<bool,string>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			// Wraps the Lua function so C# can invoke it: the bool is pushed first and the string
			// second, then the call runs with 2 arguments. BeginPCall and EndPCall bracket the
			// call around the saved stack top. The closure keeps the state L captured at binding
			// time.
			arg0 = (bool param0,string param1) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				LuaScriptMgr.Push(L, param1);
				func.PCall(top, 2);
				func.EndPCall(top);
			};
		}

		obj.BindingAccount(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateOrderId(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerChannel obj = (NManagerChannel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerChannel");
		string o = obj.CreateOrderId();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as-casts turn any non-Unity value into null, so two such values compare equal.
		// Unity's == operator also treats a destroyed object as equal to null.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
