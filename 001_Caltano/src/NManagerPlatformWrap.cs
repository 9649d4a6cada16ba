/*
 * Exposes the NManagerPlatform component to Lua scripts. Register hands the method table and the
 * read-only field table to LuaScriptMgr.RegisterLib, after which each Lua call lands in one static
 * handler here. Most handlers check the argument count, take the instance from stack slot 1,
 * convert the remaining slots to C# values, call the matching member, and push any result back.
 * Each handler returns how many values it left on the Lua stack. Callback parameters accept either
 * a Lua function, wrapped in a C# delegate that calls back into Lua, or an existing delegate
 * object.
 */
using System;
using LuaInterface;

public class NManagerPlatformWrap
{
	/// <summary>
	/// Maps each Lua-visible name to its static handler. Scripts call the string, not the C# method
	/// name, so changing a string breaks every script that uses it while renaming the handler does
	/// not. New is bound to a handler that only raises an error, so scripts cannot construct the
	/// type.
	/// </summary>
	static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("Initialize", Initialize),
		new LuaMethod("KeyBack", KeyBack),
		new LuaMethod("GetAudioPermission", GetAudioPermission),
		new LuaMethod("SaveToDCIM", SaveToDCIM),
		new LuaMethod("CopyTextToDevice", CopyTextToDevice),
		new LuaMethod("GetPushStatus", GetPushStatus),
		new LuaMethod("SetPushStatus", SetPushStatus),
		new LuaMethod("GetUUId", GetUUId),
		new LuaMethod("ClearUUId", ClearUUId),
		new LuaMethod("SetUUId", SetUUId),
		new LuaMethod("GetDeviceId", GetDeviceId),
		new LuaMethod("OpenWebView", OpenWebView),
		new LuaMethod("CloseWebView", CloseWebView),
		new LuaMethod("ChannelId", ChannelId),
		new LuaMethod("MD5", MD5),
		new LuaMethod("Decode90km", Decode90km),
		new LuaMethod("OpenWWW", OpenWWW),
		new LuaMethod("LoadWWW", LoadWWW),
		new LuaMethod("LoadWWWByTime", LoadWWWByTime),
		new LuaMethod("LoginLeanCloud", LoginLeanCloud),
		new LuaMethod("LogoutLeanCloud", LogoutLeanCloud),
		new LuaMethod("EnterConversation", EnterConversation),
		new LuaMethod("LeaveConversation", LeaveConversation),
		new LuaMethod("SendTextMsgToPublicChatRoom", SendTextMsgToPublicChatRoom),
		new LuaMethod("sendTextMsgToGuildBattleRoom", sendTextMsgToGuildBattleRoom),
		new LuaMethod("GetHistoryMsg", GetHistoryMsg),
		new LuaMethod("GetProductLocalePrice", GetProductLocalePrice),
		new LuaMethod("RatedGame", RatedGame),
		new LuaMethod("SaveRatedStatus", SaveRatedStatus),
		new LuaMethod("LoadAssetBundle", LoadAssetBundle),
		new LuaMethod("QueryPurchased", QueryPurchased),
		new LuaMethod("ConsumePurchased", ConsumePurchased),
		new LuaMethod("PurchaseProduct", PurchaseProduct),
		new LuaMethod("GetLocalUserInfo", GetLocalUserInfo),
		new LuaMethod("SetLocalUserInfo", SetLocalUserInfo),
		new LuaMethod("New", _CreateNManagerPlatform),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	/// <summary>
	/// The null setter slot leaves Instance and PlatformImpl readable from Lua with no setter
	/// registered.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("Instance", get_Instance, null),
		new LuaField("PlatformImpl", get_PlatformImpl, null),
	};

	/// <summary>
	/// Pushed to Lua as the Type object by GetClassType.
	/// </summary>
	static Type classType = typeof(NManagerPlatform);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNManagerPlatform(IntPtr L)
	{
		// In standard Lua, luaL_error raises an error and does not return to the caller, so the
		// return 0 below exists only to satisfy the C# compiler.
		LuaDLL.luaL_error(L, "NManagerPlatform class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Must run against a Lua state before any script touches NManagerPlatform. The last argument
	/// names MonoBehaviour as the base type passed to RegisterLib.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "NManagerPlatform", typeof(NManagerPlatform), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		// The cast to UnityEngine.Object selects the Push overload for Unity objects rather than
		// the general object overload.
		LuaScriptMgr.Push(L, (UnityEngine.Object)NManagerPlatform.Instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PlatformImpl(IntPtr L)
	{
		// PlatformImpl goes through PushObject, the general object path, rather than the
		// Unity-object Push used for Instance.
		LuaScriptMgr.PushObject(L, NManagerPlatform.PlatformImpl);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Initialize(IntPtr L)
	{
		// Initialize is static, so it takes no self argument. A script calls it as
		// NManagerPlatform.Initialize() with dot syntax, and any extra argument fails this check.
		LuaScriptMgr.CheckArgsCount(L, 0);
		NManagerPlatform.Initialize();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int KeyBack(IntPtr L)
	{
		// A count of 1 means only the self argument. Scripts call this with colon syntax,
		// obj:KeyBack(), which puts the instance in slot 1.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Reads slot 1 as the NManagerPlatform instance; every instance handler below repeats this
		// same step before reading its other arguments.
		NManagerPlatform obj = (NManagerPlatform)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerPlatform");
		obj.KeyBack();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAudioPermission(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerPlatform obj = (NManagerPlatform)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerPlatform");
		bool o = obj.GetAudioPermission();
		// The C# bool becomes a Lua boolean, and return 1 tells Lua that one result is on the
		// stack.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SaveToDCIM(IntPtr L)
	{
		// Four slots are expected: self, two strings, and a byte array supplied as a Lua value in
		// slot 4.
		LuaScriptMgr.CheckArgsCount(L, 4);
		NManagerPlatform obj = (NManagerPlatform)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerPlatform");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		// GetArrayNumber<byte> converts slot 4 into a C# byte array before the instance call.
		byte[] arg2 = LuaScriptMgr.GetArrayNumber<byte>(L, 4);
		bool o = obj.SaveToDCIM(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CopyTextToDevice(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerPlatform obj = (NManagerPlatform)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerPlatform");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		bool o = obj.CopyTextToDevice(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPushStatus(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerPlatform obj = (NManagerPlatform)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerPlatform");
		bool o = obj.GetPushStatus();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPushStatus(IntPtr L)
	{
		// Only the self argument is accepted, and nothing is passed to the instance, so a script
		// cannot hand a value to SetPushStatus through this binding.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerPlatform obj = (NManagerPlatform)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerPlatform");
		obj.SetPushStatus();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetUUId(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerPlatform obj = (NManagerPlatform)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerPlatform");
		string o = obj.GetUUId();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearUUId(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerPlatform obj = (NManagerPlatform)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerPlatform");
		obj.ClearUUId();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUUId(IntPtr L)
	{
		// Two slots: self and the string forwarded to SetUUId.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerPlatform obj = (NManagerPlatform)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerPlatform");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.SetUUId(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDeviceId(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerPlatform obj = (NManagerPlatform)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerPlatform");
		string o = obj.GetDeviceId();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenWebView(IntPtr L)
	{
		// Six slots: self, one string, then four numbers in slots 3 through 6.
		LuaScriptMgr.CheckArgsCount(L, 6);
		NManagerPlatform obj = (NManagerPlatform)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerPlatform");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// Lua numbers arrive as doubles, and the int cast truncates toward zero; for example, 10.7
		// becomes 10 and -2.5 becomes -2.
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
		int arg4 = (int)LuaScriptMgr.GetNumber(L, 6);
		obj.OpenWebView(arg0, arg1, arg2, arg3, arg4);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseWebView(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerPlatform obj = (NManagerPlatform)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerPlatform");
		obj.CloseWebView();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChannelId(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerPlatform obj = (NManagerPlatform)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerPlatform");
		string o = obj.ChannelId();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MD5(IntPtr L)
	{
		// Reads the raw stack size instead of calling CheckArgsCount, because the overload is
		// chosen from the argument types below.
		int count = LuaDLL.lua_gettop(L);

		// The string overload is tried first. A call with self plus a string returns the string
		// result of obj.MD5(string).
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(NManagerPlatform), typeof(string)))
		{
			NManagerPlatform obj = (NManagerPlatform)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerPlatform");
			string arg0 = LuaScriptMgr.GetString(L, 2);
			string o = obj.MD5(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(NManagerPlatform), typeof(byte[])))
		{
			NManagerPlatform obj = (NManagerPlatform)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerPlatform");
			byte[] arg0 = LuaScriptMgr.GetArrayNumber<byte>(L, 2);
			string o = obj.MD5(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}

		// Any other shape, such as three arguments or a table in slot 1, ends in a Lua error
		// naming this method.
		LuaDLL.luaL_error(L, "invalid arguments to method: NManagerPlatform.MD5");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Decode90km(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerPlatform obj = (NManagerPlatform)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerPlatform");
		// Slot 2 is converted to a byte array. The byte array returned by Decode90km is pushed
		// back with PushArray as a single result.
		byte[] arg0 = LuaScriptMgr.GetArrayNumber<byte>(L, 2);
		byte[] o = obj.Decode90km(arg0);
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenWWW(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NManagerPlatform obj = (NManagerPlatform)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerPlatform");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		Callback<int, string> arg1 = null;
		// Slot 3 is inspected to decide how the completion callback is built.
		LuaTypes funcType = LuaDLL.lua_type(L, 3);

		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			 // A value that is not a Lua function is fetched as an existing .NET delegate of the
			 // exact type Callback<int, string>.
			 arg1 = (Callback<int, string>)LuaScriptMgr.GetNetObject(L, 3, typeof(Callback<int, string>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			// Wraps the Lua function in a delegate that captures func and L. Each invocation
			// records the stack top, pushes both parameters, calls the function with 2 arguments,
			// and restores the stack with EndPCall.
			arg1 = (param0, param1) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				LuaScriptMgr.Push(L, param1);
				// The 2 must match the number of values pushed just above; pushing a third value
				// without raising this count would shift the arguments the Lua function receives.
				func.PCall(top, 2);
				func.EndPCall(top);
			};
		}

		// The handler returns 0 right after handing over the delegate, so results reach Lua only
		// through the callback, not as return values.
		obj.OpenWWW(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadWWW(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NManagerPlatform obj = (NManagerPlatform)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerPlatform");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// Same callback conversion as OpenWWW, but the delegate's first parameter is a bool, which
		// reaches the Lua function as a boolean.
		Callback<bool, string> arg1 = null;
		LuaTypes funcType = LuaDLL.lua_type(L, 3);

		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			 arg1 = (Callback<bool, string>)LuaScriptMgr.GetNetObject(L, 3, typeof(Callback<bool, string>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			arg1 = (param0, param1) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				LuaScriptMgr.Push(L, param1);
				func.PCall(top, 2);
				func.EndPCall(top);
			};
		}

		obj.LoadWWW(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadWWWByTime(IntPtr L)
	{
		// Four slots: self, URL string, callback in slot 3, and a number in slot 4.
		LuaScriptMgr.CheckArgsCount(L, 4);
		NManagerPlatform obj = (NManagerPlatform)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerPlatform");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		Callback<bool, string> arg1 = null;
		LuaTypes funcType = LuaDLL.lua_type(L, 3);

		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			 arg1 = (Callback<bool, string>)LuaScriptMgr.GetNetObject(L, 3, typeof(Callback<bool, string>));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
			arg1 = (param0, param1) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				LuaScriptMgr.Push(L, param1);
				func.PCall(top, 2);
				func.EndPCall(top);
			};
		}

		// Read after the callback conversion; slot 4 becomes a float, so the double from Lua is
		// narrowed to single precision.
		float arg2 = (float)LuaScriptMgr.GetNumber(L, 4);
		obj.LoadWWWByTime(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoginLeanCloud(IntPtr L)
	{
		// Five slots: self and four strings, forwarded in order.
		LuaScriptMgr.CheckArgsCount(L, 5);
		NManagerPlatform obj = (NManagerPlatform)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerPlatform");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		string arg2 = LuaScriptMgr.GetLuaString(L, 4);
		string arg3 = LuaScriptMgr.GetLuaString(L, 5);
		obj.LoginLeanCloud(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LogoutLeanCloud(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerPlatform obj = (NManagerPlatform)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerPlatform");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.LogoutLeanCloud(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnterConversation(IntPtr L)
	{
		// Same shape as LoginLeanCloud: self plus four strings, with no result pushed.
		LuaScriptMgr.CheckArgsCount(L, 5);
		NManagerPlatform obj = (NManagerPlatform)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerPlatform");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		string arg2 = LuaScriptMgr.GetLuaString(L, 4);
		string arg3 = LuaScriptMgr.GetLuaString(L, 5);
		obj.EnterConversation(arg0, arg1, arg2, arg3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LeaveConversation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerPlatform obj = (NManagerPlatform)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerPlatform");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.LeaveConversation(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendTextMsgToPublicChatRoom(IntPtr L)
	{
		// Ten slots: self, eight strings in slots 2 through 9, and an int in slot 10.
		LuaScriptMgr.CheckArgsCount(L, 10);
		NManagerPlatform obj = (NManagerPlatform)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerPlatform");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		string arg2 = LuaScriptMgr.GetLuaString(L, 4);
		string arg3 = LuaScriptMgr.GetLuaString(L, 5);
		string arg4 = LuaScriptMgr.GetLuaString(L, 6);
		string arg5 = LuaScriptMgr.GetLuaString(L, 7);
		string arg6 = LuaScriptMgr.GetLuaString(L, 8);
		string arg7 = LuaScriptMgr.GetLuaString(L, 9);
		int arg8 = (int)LuaScriptMgr.GetNumber(L, 10);
		obj.SendTextMsgToPublicChatRoom(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int sendTextMsgToGuildBattleRoom(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 8);
		NManagerPlatform obj = (NManagerPlatform)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerPlatform");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		// Slot 5 is a double cast to long. Doubles represent integers exactly only up to 2^53, so
		// larger values may already differ before the cast.
		long arg3 = (long)LuaScriptMgr.GetNumber(L, 5);
		int arg4 = (int)LuaScriptMgr.GetNumber(L, 6);
		string arg5 = LuaScriptMgr.GetLuaString(L, 7);
		int arg6 = (int)LuaScriptMgr.GetNumber(L, 8);
		obj.sendTextMsgToGuildBattleRoom(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetHistoryMsg(IntPtr L)
	{
		// Three slots: self, a string, and an int. Nothing is pushed back to Lua.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NManagerPlatform obj = (NManagerPlatform)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerPlatform");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.GetHistoryMsg(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetProductLocalePrice(IntPtr L)
	{
		// Returns the string from GetProductLocalePrice for the product id in slot 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerPlatform obj = (NManagerPlatform)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerPlatform");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string o = obj.GetProductLocalePrice(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RatedGame(IntPtr L)
	{
		// Three slots: self, a string, and a number truncated to int.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NManagerPlatform obj = (NManagerPlatform)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerPlatform");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.RatedGame(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SaveRatedStatus(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerPlatform obj = (NManagerPlatform)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerPlatform");
		obj.SaveRatedStatus();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadAssetBundle(IntPtr L)
	{
		// The byte array returned by LoadAssetBundle is pushed back to Lua through PushArray.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerPlatform obj = (NManagerPlatform)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerPlatform");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		byte[] o = obj.LoadAssetBundle(arg0);
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int QueryPurchased(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerPlatform obj = (NManagerPlatform)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerPlatform");
		obj.QueryPurchased();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ConsumePurchased(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerPlatform obj = (NManagerPlatform)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerPlatform");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.ConsumePurchased(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PurchaseProduct(IntPtr L)
	{
		// Three slots: self and two strings forwarded to PurchaseProduct. Nothing is pushed back.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NManagerPlatform obj = (NManagerPlatform)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerPlatform");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.PurchaseProduct(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLocalUserInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NManagerPlatform obj = (NManagerPlatform)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerPlatform");
		string o = obj.GetLocalUserInfo();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLocalUserInfo(IntPtr L)
	{
		// Two slots: self and the string passed to SetLocalUserInfo.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NManagerPlatform obj = (NManagerPlatform)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NManagerPlatform");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.SetLocalUserInfo(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as conversion turns any value that is not a UnityEngine.Object into null rather than
		// failing.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Unity's overloaded == compares the two references. Under it, two non-Unity values both
		// count as null and compare equal, and a destroyed Unity object also compares equal to
		// null.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
