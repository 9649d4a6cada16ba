/*
 * Exposes the `NViewContainerBase` component to Lua scripts through LuaInterface. `Register` pairs
 * each Lua-visible name with a static callback, plus one field accessor, and hands them to
 * `LuaScriptMgr.RegisterLib`. Each callback reads its arguments off the Lua stack: the instance
 * from slot 1 for instance members, then the remaining arguments in order. It converts numbers to
 * ints or enums, wraps Lua functions passed as callbacks into `InfoDelegate` closures, and calls
 * the C# member. It then pushes any result and returns how many values it pushed. Overloads are
 * told apart only by the number of stack entries, and the count always includes the self slot for
 * instance methods.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class NViewContainerBaseWrap
{
	/// <summary>
	/// Builds the name-to-callback tables Lua sees. A new wrapper is reachable from Lua only once
	/// it has an entry here, and the string is the name Lua scripts must use, spelling included.
	/// </summary>
	public static void Register(IntPtr L)
	{

		// `New` is mapped to a callback that always raises an error, and `__eq` installs the
		// equality metamethod used by Lua's == on these objects.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("RegisterViewBaseByPerfabPath", RegisterViewBaseByPerfabPath),
			new LuaMethod("RegisterViewBaseByPerfabBundlePath", RegisterViewBaseByPerfabBundlePath),
			new LuaMethod("AddNextViewData", AddNextViewData),
			new LuaMethod("ChangeViewDepth", ChangeViewDepth),
			new LuaMethod("TopViewName", TopViewName),
			new LuaMethod("OverLayerView", OverLayerView),
			new LuaMethod("ReplaceView", ReplaceView),
			new LuaMethod("TapView", TapView),
			new LuaMethod("DestroyView", DestroyView),
			new LuaMethod("BackView", BackView),
			new LuaMethod("BackTwoView", BackTwoView),
			new LuaMethod("BackMoreView", BackMoreView),
			new LuaMethod("ReturnHomePage", ReturnHomePage),
			new LuaMethod("IsRunView", IsRunView),
			new LuaMethod("RunView", RunView),
			new LuaMethod("OldViewHaveDirect", OldViewHaveDirect),
			new LuaMethod("StartWait", StartWait),
			new LuaMethod("StopWait", StopWait),
			new LuaMethod("SetWaitState", SetWaitState),
			new LuaMethod("RunWait", RunWait),
			new LuaMethod("CloseWait", CloseWait),
			new LuaMethod("Waitting", Waitting),
			new LuaMethod("OpenLoading", OpenLoading),
			new LuaMethod("CloseLoading", CloseLoading),
			new LuaMethod("OpenTips", OpenTips),
			new LuaMethod("OpenCNFormatTips", OpenCNFormatTips),
			new LuaMethod("CreateInfo", CreateInfo),
			new LuaMethod("CreateError", CreateError),
			new LuaMethod("CreateWarning", CreateWarning),
			new LuaMethod("CreateCustomInfo", CreateCustomInfo),
			new LuaMethod("IsMessageOpen", IsMessageOpen),
			new LuaMethod("CloseMessage", CloseMessage),
			new LuaMethod("OpenIntro", OpenIntro),
			new LuaMethod("GameSocketCloseLocalPush", GameSocketCloseLocalPush),
			new LuaMethod("CanKeyBackPanel", CanKeyBackPanel),
			new LuaMethod("Set3DActorMark", Set3DActorMark),
			new LuaMethod("ClearMarked3D", ClearMarked3D),
			new LuaMethod("Get3DActor", Get3DActor),
			new LuaMethod("GetPreview3DActor", GetPreview3DActor),
			new LuaMethod("Create3DActor", Create3DActor),
			new LuaMethod("Delete3DActor", Delete3DActor),
			new LuaMethod("Have3DActor", Have3DActor),
			new LuaMethod("CheckCacheActor", CheckCacheActor),
			new LuaMethod("New", _CreateNViewContainerBase),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// The single field, `Instance`, maps to the static getter and setter below, so Lua can
		// both read and replace it.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("Instance", get_Instance, set_Instance),
		};

		// Registers the tables under the global name `NViewContainerBase`, with
		// `UnityEngine.MonoBehaviour` passed as the base type.
		LuaScriptMgr.RegisterLib(L, "NViewContainerBase", typeof(NViewContainerBase), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNViewContainerBase(IntPtr L)
	{
		// luaL_error raises a Lua error and does not return normally, so the return below only
		// satisfies the compiler; calling `NViewContainerBase.New()` from Lua always fails.
		LuaDLL.luaL_error(L, "NViewContainerBase class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Cached once per process so `GetClassType` pushes the same `Type` object on every call.
	/// </summary>
	static Type classType = typeof(NViewContainerBase);

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		// Pushes the static instance as-is; if it is null, Lua receives whatever `Push` produces
		// for a null Unity object.
		LuaScriptMgr.Push(L, NViewContainerBase.Instance);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Instance(IntPtr L)
	{
		// The new value is read from slot 3, with slots 1 and 2 holding the target and field name
		// of the Lua assignment.
		NViewContainerBase.Instance = (NViewContainerBase)LuaScriptMgr.GetUnityObject(L, 3, typeof(NViewContainerBase));
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterViewBaseByPerfabPath(IntPtr L)
	{
		// The overload is picked from the raw stack size rather than `CheckArgsCount`, because two
		// signatures share this name.
		int count = LuaDLL.lua_gettop(L);

		// Five entries means self plus (path, position, int, anchor side); for example
		// `obj:RegisterViewBaseByPerfabPath("p", v, 2, 1)` puts five values on the stack and
		// returns the created `GameObject` to Lua.
		if (count == 5)
		{
			NViewContainerBase obj = (NViewContainerBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NViewContainerBase");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 3);
			// The cast to int truncates toward zero, so a Lua value of 2.7 arrives as 2 and -1.5
			// as -1.
			int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
			// Casting an int to an enum never fails in C#, so a number with no matching
			// `EViewAnchorSide` member still passes through unchanged.
			EViewAnchorSide arg3 = (EViewAnchorSide)(int)LuaScriptMgr.GetNumber(L, 5);
			UnityEngine.GameObject o = obj.RegisterViewBaseByPerfabPath(arg0, arg1, arg2, arg3);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 6)
		{
			// Six entries selects the overload with two leading strings; that call returns
			// nothing, so zero results are reported to Lua.
			NViewContainerBase obj = (NViewContainerBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NViewContainerBase");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			string arg1 = LuaScriptMgr.GetLuaString(L, 3);
			UnityEngine.Vector3 arg2 = LuaScriptMgr.GetVector3(L, 4);
			int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
			EViewAnchorSide arg4 = (EViewAnchorSide)(int)LuaScriptMgr.GetNumber(L, 6);
			obj.RegisterViewBaseByPerfabPath(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		// Any other count, such as 4 or 7, ends here with a Lua error naming the method.
		LuaDLL.luaL_error(L, "invalid arguments to method: NViewContainerBase.RegisterViewBaseByPerfabPath");
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterViewBaseByPerfabBundlePath(IntPtr L)
	{
		// Exactly five entries are required: self, a string, a `Vector3`, an int and an anchor
		// side; the created `GameObject` is pushed back.
		LuaScriptMgr.CheckArgsCount(L, 5);
		NViewContainerBase obj = (NViewContainerBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NViewContainerBase");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		UnityEngine.Vector3 arg1 = LuaScriptMgr.GetVector3(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		EViewAnchorSide arg3 = (EViewAnchorSide)(int)LuaScriptMgr.GetNumber(L, 5);
		UnityEngine.GameObject o = obj.RegisterViewBaseByPerfabBundlePath(arg0, arg1, arg2, arg3);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddNextViewData(IntPtr L)
	{
		// Static member: there is no self slot, so the two intents sit in slots 1 and 2 and the
		// function must be called with a dot, not a colon.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NIntent arg0 = (NIntent)LuaScriptMgr.GetNetObject(L, 1, typeof(NIntent));
		NIntent arg1 = (NIntent)LuaScriptMgr.GetNetObject(L, 2, typeof(NIntent));
		// The returned intent is pushed with `PushObject` rather than `Push`, so Lua gets it as a
		// wrapped .NET object.
		NIntent o = NViewContainerBase.AddNextViewData(arg0, arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeViewDepth(IntPtr L)
	{
		// Self, a view name and a depth; the depth is truncated to int as in the other numeric
		// reads.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NViewContainerBase obj = (NViewContainerBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NViewContainerBase");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.ChangeViewDepth(arg0, arg1);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TopViewName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NViewContainerBase obj = (NViewContainerBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NViewContainerBase");
		string o = obj.TopViewName();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OverLayerView(IntPtr L)
	{
		// `OverLayerView`, `ReplaceView` and `TapView` share one shape: self, a view name in slot
		// 2 and an `NIntent` in slot 3; none pushes a result.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NViewContainerBase obj = (NViewContainerBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NViewContainerBase");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		NIntent arg1 = (NIntent)LuaScriptMgr.GetNetObject(L, 3, typeof(NIntent));
		obj.OverLayerView(arg0, arg1);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReplaceView(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NViewContainerBase obj = (NViewContainerBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NViewContainerBase");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		NIntent arg1 = (NIntent)LuaScriptMgr.GetNetObject(L, 3, typeof(NIntent));
		obj.ReplaceView(arg0, arg1);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TapView(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NViewContainerBase obj = (NViewContainerBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NViewContainerBase");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		NIntent arg1 = (NIntent)LuaScriptMgr.GetNetObject(L, 3, typeof(NIntent));
		obj.TapView(arg0, arg1);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DestroyView(IntPtr L)
	{
		// `DestroyView`, `BackView`, `BackTwoView`, `ReturnHomePage` and the other one-argument
		// wrappers take only self, so a colon call with no arguments matches the count of 1.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NViewContainerBase obj = (NViewContainerBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NViewContainerBase");
		obj.DestroyView();
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BackView(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NViewContainerBase obj = (NViewContainerBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NViewContainerBase");
		obj.BackView();
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BackTwoView(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NViewContainerBase obj = (NViewContainerBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NViewContainerBase");
		obj.BackTwoView();
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BackMoreView(IntPtr L)
	{
		// Unlike the other back wrappers, this one also takes a string in slot 2, which is passed
		// straight to `BackMoreView`.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NViewContainerBase obj = (NViewContainerBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NViewContainerBase");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.BackMoreView(arg0);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReturnHomePage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NViewContainerBase obj = (NViewContainerBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NViewContainerBase");
		obj.ReturnHomePage();
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsRunView(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NViewContainerBase obj = (NViewContainerBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NViewContainerBase");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// The bool result is pushed as a Lua boolean, so scripts can test it directly in an if.
		bool o = obj.IsRunView(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RunView(IntPtr L)
	{
		// The mode comes first, as a number converted to `EViewRunMode`, followed by the view name
		// and the intent; argument order differs from the other view wrappers, where the name
		// leads.
		LuaScriptMgr.CheckArgsCount(L, 4);
		NViewContainerBase obj = (NViewContainerBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NViewContainerBase");
		EViewRunMode arg0 = (EViewRunMode)(int)LuaScriptMgr.GetNumber(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		NIntent arg2 = (NIntent)LuaScriptMgr.GetNetObject(L, 4, typeof(NIntent));
		obj.RunView(arg0, arg1, arg2);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OldViewHaveDirect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NViewContainerBase obj = (NViewContainerBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NViewContainerBase");
		bool o = obj.OldViewHaveDirect();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartWait(IntPtr L)
	{
		// `StartWait` and `StopWait` are static and expect zero stack entries, so they must be
		// called as `NViewContainerBase.StartWait()`. A colon call would pass the table as self
		// and fail the count check.
		LuaScriptMgr.CheckArgsCount(L, 0);
		NViewContainerBase.StartWait();
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StopWait(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		NViewContainerBase.StopWait();
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetWaitState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NViewContainerBase obj = (NViewContainerBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NViewContainerBase");
		// Slot 2 is read as a Lua boolean and handed to the instance's `SetWaitState`.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetWaitState(arg0);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RunWait(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NViewContainerBase obj = (NViewContainerBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NViewContainerBase");
		obj.RunWait();
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseWait(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NViewContainerBase obj = (NViewContainerBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NViewContainerBase");
		obj.CloseWait();
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Waitting(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NViewContainerBase obj = (NViewContainerBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NViewContainerBase");
		// Reports the instance's wait state back to Lua as a boolean.
		bool o = obj.Waitting();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenLoading(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NViewContainerBase obj = (NViewContainerBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NViewContainerBase");
		// Slot 2 must hold an `NIntent` userdata, which is passed through to `OpenLoading`.
		NIntent arg0 = (NIntent)LuaScriptMgr.GetNetObject(L, 2, typeof(NIntent));
		obj.OpenLoading(arg0);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseLoading(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NViewContainerBase obj = (NViewContainerBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NViewContainerBase");
		obj.CloseLoading();
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenTips(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NViewContainerBase obj = (NViewContainerBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NViewContainerBase");
		// A single message string follows self.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.OpenTips(arg0);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenCNFormatTips(IntPtr L)
	{
		// No count check here: everything after the format string is gathered into the params
		// array, so any number of extra arguments is accepted.
		int count = LuaDLL.lua_gettop(L);
		NViewContainerBase obj = (NViewContainerBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NViewContainerBase");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// `count - 2` skips self and the format string. For example, `obj:OpenCNFormatTips("f", 1,
		// "x")` gives count 4 and an array of 2 values taken from slots 3 and 4; with no extras
		// the requested length is 0.
		object[] arg1 = LuaScriptMgr.GetParamsObject(L, 3, count - 2);
		obj.OpenCNFormatTips(arg0, arg1);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateInfo(IntPtr L)
	{
		// Two overloads, chosen by stack size: 5 entries for (string, message type, two callbacks)
		// and 7 for (three strings, message type, two callbacks).
		int count = LuaDLL.lua_gettop(L);

		if (count == 5)
		{
			NViewContainerBase obj = (NViewContainerBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NViewContainerBase");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			EMessageType arg1 = (EMessageType)(int)LuaScriptMgr.GetNumber(L, 3);
			InfoDelegate arg2 = null;
			// Each callback slot may hold either a Lua function or an existing .NET
			// `InfoDelegate`; the Lua type decides which path is taken.
			LuaTypes funcType2 = LuaDLL.lua_type(L, 4);

			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				// Anything that is not a Lua function, nil included, is handed to `GetNetObject`
				// and cast to `InfoDelegate`.
				arg2 = (InfoDelegate)LuaScriptMgr.GetNetObject(L, 4, typeof(InfoDelegate));
			}
			else
			{
				// A Lua function is wrapped in a C# closure. The closure keeps the `LuaFunction`
				// reference alive as long as the delegate is held.
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
				arg2 = () =>
				{
					// The Lua function is called with no arguments, and anything it returns is
					// discarded.
					func.Call();
				};
			}

			InfoDelegate arg3 = null;
			// The second callback goes through the same Lua-function-or-delegate choice, read from
			// slot 5.
			LuaTypes funcType3 = LuaDLL.lua_type(L, 5);

			if (funcType3 != LuaTypes.LUA_TFUNCTION)
			{
				arg3 = (InfoDelegate)LuaScriptMgr.GetNetObject(L, 5, typeof(InfoDelegate));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 5);
				arg3 = () =>
				{
					func.Call();
				};
			}

			obj.CreateInfo(arg0, arg1, arg2, arg3);
			return 0;
		}
		else if (count == 7)
		{
			// Seven entries: three strings in slots 2–4, the message type in slot 5, and callbacks
			// in slots 6 and 7.
			NViewContainerBase obj = (NViewContainerBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NViewContainerBase");
			string arg0 = LuaScriptMgr.GetLuaString(L, 2);
			string arg1 = LuaScriptMgr.GetLuaString(L, 3);
			string arg2 = LuaScriptMgr.GetLuaString(L, 4);
			EMessageType arg3 = (EMessageType)(int)LuaScriptMgr.GetNumber(L, 5);
			InfoDelegate arg4 = null;
			// Same callback conversion as in the five-argument branch, shifted two slots to the
			// right.
			LuaTypes funcType4 = LuaDLL.lua_type(L, 6);

			if (funcType4 != LuaTypes.LUA_TFUNCTION)
			{
				arg4 = (InfoDelegate)LuaScriptMgr.GetNetObject(L, 6, typeof(InfoDelegate));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 6);
				arg4 = () =>
				{
					func.Call();
				};
			}

			InfoDelegate arg5 = null;
			// Last callback slot of the seven-argument form.
			LuaTypes funcType5 = LuaDLL.lua_type(L, 7);

			if (funcType5 != LuaTypes.LUA_TFUNCTION)
			{
				arg5 = (InfoDelegate)LuaScriptMgr.GetNetObject(L, 7, typeof(InfoDelegate));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 7);
				arg5 = () =>
				{
					func.Call();
				};
			}

			obj.CreateInfo(arg0, arg1, arg2, arg3, arg4, arg5);
			return 0;
		}
		// Counts other than 5 or 7 raise a Lua error.
		LuaDLL.luaL_error(L, "invalid arguments to method: NViewContainerBase.CreateInfo");
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateError(IntPtr L)
	{
		// Same stack layout and callback conversion as the five-argument `CreateInfo`, forwarded
		// to `CreateError` instead.
		LuaScriptMgr.CheckArgsCount(L, 5);
		NViewContainerBase obj = (NViewContainerBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NViewContainerBase");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		EMessageType arg1 = (EMessageType)(int)LuaScriptMgr.GetNumber(L, 3);
		InfoDelegate arg2 = null;
		// Slot 4 becomes the first callback, through the same function-or-delegate test.
		LuaTypes funcType2 = LuaDLL.lua_type(L, 4);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			arg2 = (InfoDelegate)LuaScriptMgr.GetNetObject(L, 4, typeof(InfoDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
			arg2 = () =>
			{
				func.Call();
			};
		}

		InfoDelegate arg3 = null;
		// Slot 5 becomes the second callback.
		LuaTypes funcType3 = LuaDLL.lua_type(L, 5);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			arg3 = (InfoDelegate)LuaScriptMgr.GetNetObject(L, 5, typeof(InfoDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 5);
			arg3 = () =>
			{
				func.Call();
			};
		}

		obj.CreateError(arg0, arg1, arg2, arg3);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateWarning(IntPtr L)
	{
		// Same layout as `CreateError`, forwarded to `CreateWarning`.
		LuaScriptMgr.CheckArgsCount(L, 5);
		NViewContainerBase obj = (NViewContainerBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NViewContainerBase");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		EMessageType arg1 = (EMessageType)(int)LuaScriptMgr.GetNumber(L, 3);
		InfoDelegate arg2 = null;
		// First callback, slot 4.
		LuaTypes funcType2 = LuaDLL.lua_type(L, 4);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			arg2 = (InfoDelegate)LuaScriptMgr.GetNetObject(L, 4, typeof(InfoDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 4);
			arg2 = () =>
			{
				func.Call();
			};
		}

		InfoDelegate arg3 = null;
		// Second callback, slot 5.
		LuaTypes funcType3 = LuaDLL.lua_type(L, 5);

		if (funcType3 != LuaTypes.LUA_TFUNCTION)
		{
			arg3 = (InfoDelegate)LuaScriptMgr.GetNetObject(L, 5, typeof(InfoDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 5);
			arg3 = () =>
			{
				func.Call();
			};
		}

		obj.CreateWarning(arg0, arg1, arg2, arg3);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateCustomInfo(IntPtr L)
	{
		// Same layout as the seven-argument `CreateInfo`: three strings, a message type, then two
		// callbacks; exactly seven entries are required.
		LuaScriptMgr.CheckArgsCount(L, 7);
		NViewContainerBase obj = (NViewContainerBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NViewContainerBase");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		string arg2 = LuaScriptMgr.GetLuaString(L, 4);
		EMessageType arg3 = (EMessageType)(int)LuaScriptMgr.GetNumber(L, 5);
		InfoDelegate arg4 = null;
		// First callback, slot 6.
		LuaTypes funcType4 = LuaDLL.lua_type(L, 6);

		if (funcType4 != LuaTypes.LUA_TFUNCTION)
		{
			arg4 = (InfoDelegate)LuaScriptMgr.GetNetObject(L, 6, typeof(InfoDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 6);
			arg4 = () =>
			{
				func.Call();
			};
		}

		InfoDelegate arg5 = null;
		// Second callback, slot 7.
		LuaTypes funcType5 = LuaDLL.lua_type(L, 7);

		if (funcType5 != LuaTypes.LUA_TFUNCTION)
		{
			arg5 = (InfoDelegate)LuaScriptMgr.GetNetObject(L, 7, typeof(InfoDelegate));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 7);
			arg5 = () =>
			{
				func.Call();
			};
		}

		obj.CreateCustomInfo(arg0, arg1, arg2, arg3, arg4, arg5);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsMessageOpen(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NViewContainerBase obj = (NViewContainerBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NViewContainerBase");
		// Reports to Lua whether the instance says a message is open.
		bool o = obj.IsMessageOpen();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseMessage(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NViewContainerBase obj = (NViewContainerBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NViewContainerBase");
		obj.CloseMessage();
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenIntro(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NViewContainerBase obj = (NViewContainerBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NViewContainerBase");
		// Slot 2 is truncated to an int and slot 3 must be a `GameObject`; both go to `OpenIntro`.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		UnityEngine.GameObject arg1 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		obj.OpenIntro(arg0, arg1);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GameSocketCloseLocalPush(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NViewContainerBase obj = (NViewContainerBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NViewContainerBase");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// Slot 3 must be an `NRpcParams` userdata; the string in slot 2 is passed unchanged.
		NRpcParams arg1 = (NRpcParams)LuaScriptMgr.GetNetObject(L, 3, typeof(NRpcParams));
		obj.GameSocketCloseLocalPush(arg0, arg1);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CanKeyBackPanel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NViewContainerBase obj = (NViewContainerBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NViewContainerBase");
		// Pushes the instance's answer as a Lua boolean.
		bool o = obj.CanKeyBackPanel();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Set3DActorMark(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NViewContainerBase obj = (NViewContainerBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NViewContainerBase");
		// Slot 2 is fetched as a `GameObject` and slot 3 as the boolean flag passed to
		// `Set3DActorMark`.
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.Set3DActorMark(arg0, arg1);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearMarked3D(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NViewContainerBase obj = (NViewContainerBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NViewContainerBase");
		// Takes only self and returns nothing to Lua.
		obj.ClearMarked3D();
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Get3DActor(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NViewContainerBase obj = (NViewContainerBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NViewContainerBase");
		// An int key and a boolean flag go in, and the resulting `GameObject` is pushed back.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		UnityEngine.GameObject o = obj.Get3DActor(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPreview3DActor(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		NViewContainerBase obj = (NViewContainerBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NViewContainerBase");
		// Two int values and a flag; the `GameObject` returned by `GetPreview3DActor` is pushed to
		// Lua.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		bool arg2 = LuaScriptMgr.GetBoolean(L, 4);
		UnityEngine.GameObject o = obj.GetPreview3DActor(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Create3DActor(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NViewContainerBase obj = (NViewContainerBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NViewContainerBase");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		// Only the `IEnumerator` is pushed back; nothing here advances it, so any stepping is left
		// to the Lua caller.
		System.Collections.IEnumerator o = obj.Create3DActor(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Delete3DActor(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NViewContainerBase obj = (NViewContainerBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NViewContainerBase");
		// Slot 2 must be a `GameObject`, which is handed to `Delete3DActor`.
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		obj.Delete3DActor(arg0);
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Have3DActor(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NViewContainerBase obj = (NViewContainerBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NViewContainerBase");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		// Same int-and-flag arguments as `Get3DActor`, but the result is a boolean.
		bool o = obj.Have3DActor(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckCacheActor(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NViewContainerBase obj = (NViewContainerBase)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NViewContainerBase");
		// Takes only self and forwards to `CheckCacheActor` with no result.
		obj.CheckCacheActor();
		return 0;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Casting with `as` turns any non-Unity operand into null, so comparing two non-Unity
		// values yields true.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// `UnityEngine.Object`'s == operator is used, which also counts a destroyed Unity object
		// as equal to null.
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
