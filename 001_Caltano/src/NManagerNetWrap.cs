/*
 * Exposes the NManagerNet class to Lua scripts through LuaInterface, as a table of static
 * callbacks that the Lua runtime calls with a raw state pointer. Every callback reads its
 * arguments from Lua stack slots, with the NManagerNet instance in slot 1 for instance calls. It
 * converts them to C# values, forwards the call, pushes any result and returns how many values it
 * pushed. When a callback argument is a plain Lua function, it is wrapped in a C# delegate that
 * calls back into Lua later. Register must run against a state before any of these callbacks can
 * be reached from script.
 */
using System;
using LuaInterface;

public class NManagerNetWrap
{
	/// <summary>
	/// Cached Type object for NManagerNet, handed to Lua by GetClassType.
	/// </summary>
	static Type classType = typeof(NManagerNet);

	/// <summary>
	/// Backs the Lua name "New". It accepts only an empty stack, so it works when called with dot
	/// syntax, NManagerNet.New(). Colon syntax also passes the class table, which makes the count 1
	/// and ends in the error branch.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNManagerNet(IntPtr L)
	{
		// lua_gettop gives the number of arguments on the stack. Zero is the only count that
		// builds an object.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NManagerNet obj = new NManagerNet();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: NManagerNet.New");
			return 0;
		}
	}

	/// <summary>
	/// Returns the cached Type as one result. The return value of each callback tells Lua how many
	/// pushed values are results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getter for the static Instance field. No instance is read from the stack, and Register gives
	/// it a null setter, so scripts can read Instance but not assign it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		LuaScriptMgr.PushObject(L,NManagerNet.Instance);
		return 1;
	}

	/// <summary>
	/// Getter for HandleError. Slot 1 is expected to hold the NManagerNet userdata being indexed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HandleError(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerNet self = (NManagerNet)obj;

		// When slot 1 does not resolve to an NManagerNet, the message depends on the Lua type. A
		// table gets the unknown-member text. Anything else, such as nil, gets the nil-index text.
		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HandleError");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HandleError on a nil value");
			}
		}

		// The handler object is pushed as a generic object, so Lua receives whatever object
		// HandleError currently holds.
		LuaScriptMgr.PushObject(L,self.HandleError);
		return 1;
	}

	/// <summary>
	/// Setter for HandleError. It performs the same slot 1 check and error selection as the getter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_HandleError(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerNet self = (NManagerNet)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HandleError");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HandleError on a nil value");
			}
		}

		// The assigned value is read from slot 3, and slot 2 is not read. The value is converted
		// to IHandleNetError before it is stored.
		self.HandleError = (IHandleNetError)LuaScriptMgr.GetNetObject(L, 3, typeof(IHandleNetError));
		return 0;
	}

	/// <summary>
	/// Calls that take no arguments besides self require exactly one stack slot. The string result
	/// is pushed as the single return value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ServerIp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerNet obj = (NManagerNet)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerNet");
		System.String o = obj.ServerIp();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Init(IntPtr L)
	{
		// The expected count includes the self slot. For example, obj:Init() puts one value on the
		// stack, and obj:Init(x) fails this check.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerNet obj = (NManagerNet)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerNet");
		obj.Init();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReInit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerNet obj = (NManagerNet)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerNet");
		obj.ReInit();
		return 0;
	}

	/// <summary>
	/// Expects self, a string and a number, three slots in all.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitNetGame(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NManagerNet obj = (NManagerNet)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerNet");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// Lua numbers arrive as doubles, and the cast to int truncates toward zero. For example,
		// 12.9 becomes 12 and -3.5 becomes -3.
		System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.InitNetGame(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitNetLobby(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerNet obj = (NManagerNet)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerNet");
		obj.InitNetLobby();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRpcNet(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerNet obj = (NManagerNet)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerNet");
		// The Lua number is cast to the ENetType enum. For example, passing 1 or 1.7 both select
		// the enum value whose underlying number is 1. No range check is made here, so any number
		// is cast.
		NManagerNet.ENetType arg0 = (NManagerNet.ENetType)LuaScriptMgr.GetNumber(L, 2);
		NRpcNetwork o = obj.GetRpcNet(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetRpcNet(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NManagerNet obj = (NManagerNet)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerNet");
		NManagerNet.ENetType arg0 = (NManagerNet.ENetType)LuaScriptMgr.GetNumber(L, 2);
		// The network object is read from slot 3 and converted to NRpcNetwork before being stored
		// for the enum key taken from slot 2.
		NRpcNetwork arg1 = (NRpcNetwork)LuaScriptMgr.GetNetObject(L, 3, typeof(NRpcNetwork));
		obj.SetRpcNet(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsHandleGameSocketClose(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerNet obj = (NManagerNet)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerNet");
		System.Boolean o = obj.IsHandleGameSocketClose();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Registers a push handler from four slots: self, a string key, a handler and a network type.
	/// The handler may be a C# DelegatePushRPC or a Lua function.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterPush(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		NManagerNet obj = (NManagerNet)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerNet");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		DelegatePushRPC arg1 = null;
		LuaTypes funcType2 = LuaDLL.lua_type(L, 3);

		// Anything other than a Lua function in slot 3 is taken as an existing DelegatePushRPC
		// object.
		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 arg1 = (DelegatePushRPC)LuaScriptMgr.GetNetObject(L, 3, typeof(DelegatePushRPC));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			// A Lua function is wrapped in a closure that captures it together with this state
			// pointer L. The closure runs only when NManagerNet later invokes the delegate.
			arg1 = (param0,param1) =>
			{
				// The value from BeginPCall is passed to both PCall and EndPCall. The argument
				// count given to PCall, here 2, must equal the number of values pushed between
				// them.
				int top = func.BeginPCall();
				// The first delegate argument goes through the typed Push overload. The second is
				// pushed as a generic object.
				LuaScriptMgr.Push(L, param0);
				LuaScriptMgr.PushObject(L, param1);
				func.PCall(top, 2);
				func.EndPCall(top);
			};
		}

		// The network type comes last, in slot 4, after the handler has been converted.
		NManagerNet.ENetType arg2 = (NManagerNet.ENetType)LuaScriptMgr.GetNumber(L, 4);
		obj.RegisterPush(arg0,arg1,arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemovePush(IntPtr L)
	{
		// Takes the same string key and network type that RegisterPush was given, in slots 2 and
		// 3.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NManagerNet obj = (NManagerNet)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerNet");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		NManagerNet.ENetType arg1 = (NManagerNet.ENetType)LuaScriptMgr.GetNumber(L, 3);
		obj.RemovePush(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PushNetEvent(IntPtr L)
	{
		// Takes self, an event key, a network type and an NRpcParams object, four slots in all.
		LuaScriptMgr.CheckArgsCount(L, 4);
		NManagerNet obj = (NManagerNet)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerNet");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		NManagerNet.ENetType arg1 = (NManagerNet.ENetType)LuaScriptMgr.GetNumber(L, 3);
		// Slot 4 must convert to NRpcParams.
		NRpcParams arg2 = (NRpcParams)LuaScriptMgr.GetNetObject(L, 4, typeof(NRpcParams));
		obj.PushNetEvent(arg0,arg1,arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CleanAllPush(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerNet obj = (NManagerNet)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerNet");
		obj.CleanAllPush();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CleanPush(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerNet obj = (NManagerNet)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerNet");
		// Takes only a network type. CleanAllPush above takes no argument besides self.
		NManagerNet.ENetType arg0 = (NManagerNet.ENetType)LuaScriptMgr.GetNumber(L, 2);
		obj.CleanPush(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Update(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerNet obj = (NManagerNet)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerNet");
		obj.Update();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateCommonData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerNet obj = (NManagerNet)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerNet");
		obj.UpdateCommonData();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearCommonData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerNet obj = (NManagerNet)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerNet");
		obj.ClearCommonData();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateGuidData(IntPtr L)
	{
		// Takes self plus one string.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerNet obj = (NManagerNet)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerNet");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.UpdateGuidData(arg0);
		return 0;
	}

	/// <summary>
	/// Resolves four SendMessage overloads by checking argument types rather than count alone. Each
	/// form ends in a variable run of IMessageLite values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendMessage(IntPtr L)
	{
		// The total stack size determines how many trailing message arguments there are.
		int count = LuaDLL.lua_gettop(L);

		// First form: self, string, number and a NetCallbackMessage in slots 1 to 4, then every
		// slot from 5 to count must be IMessageLite. Branches are tried in order, so a slot 4
		// value that passes both callback checks takes this NetCallbackMessage form.
		if(LuaScriptMgr.CheckTypes(L, 1, typeof(NManagerNet), typeof(System.String), typeof(System.Double), typeof(NetCallbackMessage)) &&
			LuaScriptMgr.CheckParamsType(L, typeof(Google.ProtocolBuffers.IMessageLite),5, count - 4))
		{
			NManagerNet obj = (NManagerNet)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerNet");
			System.String arg0 = LuaScriptMgr.GetString(L, 2);
			System.Double arg1 = LuaDLL.lua_tonumber(L, 3);
			NetCallbackMessage arg2 = null;
			LuaTypes funcType4 = LuaDLL.lua_type(L, 4);

			if (funcType4 != LuaTypes.LUA_TFUNCTION)
			{
				// A non-function value in slot 4 is cast directly to NetCallbackMessage.
				arg2 = (NetCallbackMessage)LuaScriptMgr.GetLuaObject(L, 4);
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
				// The one-argument callback pushes its parameter as an object and calls the Lua
				// function with a count of 1.
				arg2 = (param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(top, 1);
					func.EndPCall(top);
				};
			}

			// Collects count - 4 messages starting at slot 5. For example, a stack of 6 gives the
			// two messages in slots 5 and 6.
			Google.ProtocolBuffers.IMessageLite[] objs5 = LuaScriptMgr.GetParamsObject<Google.ProtocolBuffers.IMessageLite>(L, 5, count - 4);
			obj.SendMessage(arg0,arg1,arg2,objs5);
			return 0;
		}
		else if(LuaScriptMgr.CheckTypes(L, 1, typeof(NManagerNet), typeof(System.String), typeof(System.Double), typeof(DelegateRPC)) &&
			LuaScriptMgr.CheckParamsType(L, typeof(Google.ProtocolBuffers.IMessageLite),5, count - 4))
		{
			// Second form: the same four leading types, but slot 4 is a DelegateRPC whose wrapper
			// forwards two values to Lua. It is reached only when the NetCallbackMessage check
			// above fails.
			NManagerNet obj = (NManagerNet)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerNet");
			System.String arg0 = LuaScriptMgr.GetString(L, 2);
			System.Double arg1 = LuaDLL.lua_tonumber(L, 3);
			DelegateRPC arg2 = null;
			LuaTypes funcType4 = LuaDLL.lua_type(L, 4);

			if (funcType4 != LuaTypes.LUA_TFUNCTION)
			{
				arg2 = (DelegateRPC)LuaScriptMgr.GetLuaObject(L, 4);
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
				arg2 = (param0,param1) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.Push(L, param0);
					LuaScriptMgr.PushObject(L, param1);
					func.PCall(top, 2);
					func.EndPCall(top);
				};
			}

			Google.ProtocolBuffers.IMessageLite[] objs5 = LuaScriptMgr.GetParamsObject<Google.ProtocolBuffers.IMessageLite>(L, 5, count - 4);
			obj.SendMessage(arg0,arg1,arg2,objs5);
			return 0;
		}
		else if(LuaScriptMgr.CheckTypes(L, 1, typeof(NManagerNet), typeof(System.String), typeof(DelegateRPC)) &&
			LuaScriptMgr.CheckParamsType(L, typeof(Google.ProtocolBuffers.IMessageLite),4, count - 3))
		{
			// Third form, which has no number argument: self, string and a DelegateRPC in slots 1
			// to 3. Messages start at slot 4, so count - 3 are read. For example, a stack of 5
			// yields two messages.
			NManagerNet obj = (NManagerNet)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerNet");
			System.String arg0 = LuaScriptMgr.GetString(L, 2);
			DelegateRPC arg1 = null;
			LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

			if (funcType3 != LuaTypes.LUA_TFUNCTION)
			{
				arg1 = (DelegateRPC)LuaScriptMgr.GetLuaObject(L, 3);
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
				arg1 = (param0,param1) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.Push(L, param0);
					LuaScriptMgr.PushObject(L, param1);
					func.PCall(top, 2);
					func.EndPCall(top);
				};
			}

			Google.ProtocolBuffers.IMessageLite[] objs4 = LuaScriptMgr.GetParamsObject<Google.ProtocolBuffers.IMessageLite>(L, 4, count - 3);
			obj.SendMessage(arg0,arg1,objs4);
			return 0;
		}
		else if(LuaScriptMgr.CheckTypes(L, 1, typeof(NManagerNet), typeof(System.String), typeof(NetCallbackMessage)) &&
			LuaScriptMgr.CheckParamsType(L, typeof(Google.ProtocolBuffers.IMessageLite),4, count - 3))
		{
			// Fourth form: self, string and a NetCallbackMessage, with messages from slot 4.
			// Because the DelegateRPC three-slot form is tested first, this is used only when that
			// check fails.
			NManagerNet obj = (NManagerNet)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerNet");
			System.String arg0 = LuaScriptMgr.GetString(L, 2);
			NetCallbackMessage arg1 = null;
			LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

			if (funcType3 != LuaTypes.LUA_TFUNCTION)
			{
				arg1 = (NetCallbackMessage)LuaScriptMgr.GetLuaObject(L, 3);
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
				arg1 = (param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(top, 1);
					func.EndPCall(top);
				};
			}

			Google.ProtocolBuffers.IMessageLite[] objs4 = LuaScriptMgr.GetParamsObject<Google.ProtocolBuffers.IMessageLite>(L, 4, count - 3);
			obj.SendMessage(arg0,arg1,objs4);
			return 0;
		}
		else
		{
			// Reached when no form's type checks match the stack.
			LuaDLL.luaL_error(L, "invalid arguments to method: NManagerNet.SendMessage");
			return 0;
		}
	}

	/// <summary>
	/// Unlike SendMessage, this chooses its overload by stack size alone and does no type checks. A
	/// 4-slot call is self, string, callback, string. A 5-slot call adds a number in slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendLuaMessage(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 4)
		{
			NManagerNet obj = (NManagerNet)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerNet");
			System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
			NetCallbackMessage arg1 = null;
			// A non-function callback here is converted with GetNetObject against
			// NetCallbackMessage, rather than cast from GetLuaObject as in SendMessage.
			LuaTypes funcType2 = LuaDLL.lua_type(L, 3);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				arg1 = (NetCallbackMessage)LuaScriptMgr.GetNetObject(L, 3, typeof(NetCallbackMessage));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
				arg1 = (param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(top, 1);
					func.EndPCall(top);
				};
			}

			// The trailing string sits in slot 4 for the short form.
			System.String arg2 = LuaScriptMgr.GetLuaString(L, 4);
			obj.SendLuaMessage(arg0,arg1,arg2);
			return 0;
		}
		else if(count == 5)
		{
			// Five-slot form: the number in slot 3 shifts the callback to slot 4 and the trailing
			// string to slot 5.
			NManagerNet obj = (NManagerNet)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerNet");
			System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.Double arg1 = LuaScriptMgr.GetNumber(L, 3);
			NetCallbackMessage arg2 = null;
			LuaTypes funcType4 = LuaDLL.lua_type(L, 4);

			if (funcType4 != LuaTypes.LUA_TFUNCTION)
			{
				arg2 = (NetCallbackMessage)LuaScriptMgr.GetNetObject(L, 4, typeof(NetCallbackMessage));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
				arg2 = (param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(top, 1);
					func.EndPCall(top);
				};
			}

			System.String arg3 = LuaScriptMgr.GetLuaString(L, 5);
			obj.SendLuaMessage(arg0,arg1,arg2,arg3);
			return 0;
		}

		// Any stack size other than 4 or 5 ends here.
		LuaDLL.luaL_error(L, "invalid arguments to method: NManagerNet.SendLuaMessage");
		return 0;
	}

	/// <summary>
	/// Same four shapes as SendMessage, but tried in a different order. The DelegateRPC forms come
	/// before the NetCallbackMessage forms, so a slot value that passes both checks takes the
	/// DelegateRPC overload here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendGameMessage(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if(LuaScriptMgr.CheckTypes(L, 1, typeof(NManagerNet), typeof(System.String), typeof(System.Double), typeof(DelegateRPC)) &&
			LuaScriptMgr.CheckParamsType(L, typeof(Google.ProtocolBuffers.IMessageLite),5, count - 4))
		{
			NManagerNet obj = (NManagerNet)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerNet");
			System.String arg0 = LuaScriptMgr.GetString(L, 2);
			System.Double arg1 = LuaDLL.lua_tonumber(L, 3);
			DelegateRPC arg2 = null;
			LuaTypes funcType4 = LuaDLL.lua_type(L, 4);

			if (funcType4 != LuaTypes.LUA_TFUNCTION)
			{
				arg2 = (DelegateRPC)LuaScriptMgr.GetLuaObject(L, 4);
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
				arg2 = (param0,param1) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.Push(L, param0);
					LuaScriptMgr.PushObject(L, param1);
					func.PCall(top, 2);
					func.EndPCall(top);
				};
			}

			// Messages run from slot 5 to the top, so count - 4 of them are gathered.
			Google.ProtocolBuffers.IMessageLite[] objs5 = LuaScriptMgr.GetParamsObject<Google.ProtocolBuffers.IMessageLite>(L, 5, count - 4);
			obj.SendGameMessage(arg0,arg1,arg2,objs5);
			return 0;
		}
		else if(LuaScriptMgr.CheckTypes(L, 1, typeof(NManagerNet), typeof(System.String), typeof(System.Double), typeof(NetCallbackMessage)) &&
			LuaScriptMgr.CheckParamsType(L, typeof(Google.ProtocolBuffers.IMessageLite),5, count - 4))
		{
			NManagerNet obj = (NManagerNet)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerNet");
			System.String arg0 = LuaScriptMgr.GetString(L, 2);
			System.Double arg1 = LuaDLL.lua_tonumber(L, 3);
			NetCallbackMessage arg2 = null;
			LuaTypes funcType4 = LuaDLL.lua_type(L, 4);

			if (funcType4 != LuaTypes.LUA_TFUNCTION)
			{
				arg2 = (NetCallbackMessage)LuaScriptMgr.GetLuaObject(L, 4);
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
				arg2 = (param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(top, 1);
					func.EndPCall(top);
				};
			}

			Google.ProtocolBuffers.IMessageLite[] objs5 = LuaScriptMgr.GetParamsObject<Google.ProtocolBuffers.IMessageLite>(L, 5, count - 4);
			obj.SendGameMessage(arg0,arg1,arg2,objs5);
			return 0;
		}
		else if(LuaScriptMgr.CheckTypes(L, 1, typeof(NManagerNet), typeof(System.String), typeof(DelegateRPC)) &&
			LuaScriptMgr.CheckParamsType(L, typeof(Google.ProtocolBuffers.IMessageLite),4, count - 3))
		{
			NManagerNet obj = (NManagerNet)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerNet");
			System.String arg0 = LuaScriptMgr.GetString(L, 2);
			DelegateRPC arg1 = null;
			LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

			if (funcType3 != LuaTypes.LUA_TFUNCTION)
			{
				arg1 = (DelegateRPC)LuaScriptMgr.GetLuaObject(L, 3);
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
				arg1 = (param0,param1) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.Push(L, param0);
					LuaScriptMgr.PushObject(L, param1);
					func.PCall(top, 2);
					func.EndPCall(top);
				};
			}

			Google.ProtocolBuffers.IMessageLite[] objs4 = LuaScriptMgr.GetParamsObject<Google.ProtocolBuffers.IMessageLite>(L, 4, count - 3);
			obj.SendGameMessage(arg0,arg1,objs4);
			return 0;
		}
		else if(LuaScriptMgr.CheckTypes(L, 1, typeof(NManagerNet), typeof(System.String), typeof(NetCallbackMessage)) &&
			LuaScriptMgr.CheckParamsType(L, typeof(Google.ProtocolBuffers.IMessageLite),4, count - 3))
		{
			NManagerNet obj = (NManagerNet)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerNet");
			System.String arg0 = LuaScriptMgr.GetString(L, 2);
			NetCallbackMessage arg1 = null;
			LuaTypes funcType3 = LuaDLL.lua_type(L, 3);

			if (funcType3 != LuaTypes.LUA_TFUNCTION)
			{
				arg1 = (NetCallbackMessage)LuaScriptMgr.GetLuaObject(L, 3);
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
				arg1 = (param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.PushObject(L, param0);
					func.PCall(top, 1);
					func.EndPCall(top);
				};
			}

			Google.ProtocolBuffers.IMessageLite[] objs4 = LuaScriptMgr.GetParamsObject<Google.ProtocolBuffers.IMessageLite>(L, 4, count - 3);
			obj.SendGameMessage(arg0,arg1,objs4);
			return 0;
		}
		else
		{
			// Reached when none of the four type patterns match.
			LuaDLL.luaL_error(L, "invalid arguments to method: NManagerNet.SendGameMessage");
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendHeartBeat(IntPtr L)
	{
		// Takes self plus a network type as a number.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerNet obj = (NManagerNet)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerNet");
		NManagerNet.ENetType arg0 = (NManagerNet.ENetType)LuaScriptMgr.GetNumber(L, 2);
		obj.SendHeartBeat(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendPushFinish(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NManagerNet obj = (NManagerNet)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerNet");
		// Slot 2 must convert to MessageReceivePush, and slot 3 supplies the network type.
		com.norbelio.common.proto.client.MessageReceivePush arg0 = (com.norbelio.common.proto.client.MessageReceivePush)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.MessageReceivePush));
		NManagerNet.ENetType arg1 = (NManagerNet.ENetType)LuaScriptMgr.GetNumber(L, 3);
		obj.SendPushFinish(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReworkSendMessage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerNet obj = (NManagerNet)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerNet");
		obj.ReworkSendMessage();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Open(IntPtr L)
	{
		// Open, Close and CloseConnect each take self and one network type number, which is cast
		// to ENetType.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerNet obj = (NManagerNet)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerNet");
		NManagerNet.ENetType arg0 = (NManagerNet.ENetType)LuaScriptMgr.GetNumber(L, 2);
		obj.Open(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Close(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerNet obj = (NManagerNet)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerNet");
		NManagerNet.ENetType arg0 = (NManagerNet.ENetType)LuaScriptMgr.GetNumber(L, 2);
		obj.Close(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseConnect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerNet obj = (NManagerNet)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerNet");
		NManagerNet.ENetType arg0 = (NManagerNet.ENetType)LuaScriptMgr.GetNumber(L, 2);
		obj.CloseConnect(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsSocketOnLine(IntPtr L)
	{
		// Takes self and a network type, and pushes the boolean result as one return value.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerNet obj = (NManagerNet)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerNet");
		NManagerNet.ENetType arg0 = (NManagerNet.ENetType)LuaScriptMgr.GetNumber(L, 2);
		System.Boolean o = obj.IsSocketOnLine(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsNetSending(IntPtr L)
	{
		// Same shape as IsSocketOnLine: self and a network type in, one boolean out.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerNet obj = (NManagerNet)LuaScriptMgr.GetNetObjectSelf(L, 1, "NManagerNet");
		NManagerNet.ENetType arg0 = (NManagerNet.ENetType)LuaScriptMgr.GetNumber(L, 2);
		System.Boolean o = obj.IsNetSending(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}


	/// <summary>
	/// Builds the method and field tables and installs them under the Lua name NManagerNet. This
	/// must run before scripts use any of the callbacks above.
	/// </summary>
	public static void Register(IntPtr L)
	{
        // Each entry pairs the name scripts use with its static callback. Most names match the C#
        // member. The exception is "New", which maps to _CreateNManagerNet.
        LuaMethod[] regs = new LuaMethod[]
        {
			new LuaMethod("ServerIp", ServerIp),
            new LuaMethod("Init", Init),
            new LuaMethod("ReInit", ReInit),
            new LuaMethod("InitNetGame", InitNetGame),
            new LuaMethod("InitNetLobby", InitNetLobby),
            new LuaMethod("GetRpcNet", GetRpcNet),
            new LuaMethod("SetRpcNet", SetRpcNet),
            new LuaMethod("IsHandleGameSocketClose", IsHandleGameSocketClose),
            new LuaMethod("RegisterPush", RegisterPush),
            new LuaMethod("RemovePush", RemovePush),
            new LuaMethod("PushNetEvent", PushNetEvent),
            new LuaMethod("CleanAllPush", CleanAllPush),
            new LuaMethod("CleanPush", CleanPush),
            new LuaMethod("Update", Update),
            new LuaMethod("UpdateCommonData", UpdateCommonData),
            new LuaMethod("ClearCommonData", ClearCommonData),
            new LuaMethod("UpdateGuidData", UpdateGuidData),
            new LuaMethod("SendMessage", SendMessage),
            new LuaMethod("SendLuaMessage", SendLuaMessage),
            new LuaMethod("SendGameMessage", SendGameMessage),
            new LuaMethod("SendHeartBeat", SendHeartBeat),
            new LuaMethod("SendPushFinish", SendPushFinish),
            new LuaMethod("ReworkSendMessage", ReworkSendMessage),
            new LuaMethod("Open", Open),
            new LuaMethod("Close", Close),
            new LuaMethod("CloseConnect", CloseConnect),
            new LuaMethod("IsSocketOnLine", IsSocketOnLine),
            new LuaMethod("IsNetSending", IsNetSending),
			new LuaMethod("New", _CreateNManagerNet),
            new LuaMethod("GetClassType", GetClassType),
        };

        // Fields pair a getter with an optional setter. Instance has a null setter, while
        // HandleError has both.
        LuaField[] fields = new LuaField[]
        {
            new LuaField("Instance", get_Instance, null),
            new LuaField("HandleError", get_HandleError, set_HandleError),            
        };

        // Registers the library with typeof(object) as its base type, passing the tables and the
        // NManagerNet type.
        LuaScriptMgr.RegisterLib(L, "NManagerNet", typeof(NManagerNet), regs, fields, typeof(object));
	}
}
