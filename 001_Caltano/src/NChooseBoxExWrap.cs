/*
 * Binds NChooseBoxEx components to Lua. Scripts can read and assign maxCount and the two UIButton
 * fields leftBtn and rightBtn. They can also call methods to register a Lua table with a function,
 * register a parameterless callback, read or set the current index, and step left or right.
 * Register passes both tables to LuaScriptMgr.RegisterLib, and each callback reads its receiver
 * from Lua stack slot 1 and returns the number of values it pushed. Field accessors report a bad
 * receiver with luaL_error, while method wrappers check the argument count and fetch the receiver
 * by class name.
 */
using System;
using LuaInterface;

public class NChooseBoxExWrap
{
	public NChooseBoxExWrap()
	{
	}
	private static Type classType = typeof(NChooseBoxEx);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("RegisterLuaFunction", RegisterLuaFunction),
			new LuaMethod("RegisterCallback", RegisterCallback),
			new LuaMethod("GetNowIndex", GetNowIndex),
			new LuaMethod("SetCurrentIndex", SetCurrentIndex),
			new LuaMethod("OnLeft", OnLeft),
			new LuaMethod("OnRight", OnRight),
			new LuaMethod("New", _CreateNChooseBoxEx),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("maxCount", get_maxCount, set_maxCount),
			new LuaField("leftBtn", get_leftBtn, set_leftBtn),
			new LuaField("rightBtn", get_rightBtn, set_rightBtn),
		};

		LuaScriptMgr.RegisterLib(L, "NChooseBoxEx", typeof(NChooseBoxEx), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNChooseBoxEx(IntPtr L)
	{
		// Construction from Lua is refused, so instances have to exist on the C# side before a
		// script can use them.
		LuaDLL.luaL_error(L, "NChooseBoxEx class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_maxCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NChooseBoxEx obj = (NChooseBoxEx)o;

		if (obj == null)
		{
			// A receiver that is not an NChooseBoxEx gets one of two messages: a Lua table means
			// the member name is unknown, and anything else is treated as a nil value.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name maxCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index maxCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.maxCount);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_leftBtn(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NChooseBoxEx obj = (NChooseBoxEx)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name leftBtn");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index leftBtn on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.leftBtn);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_rightBtn(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NChooseBoxEx obj = (NChooseBoxEx)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name rightBtn");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index rightBtn on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.rightBtn);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_maxCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NChooseBoxEx obj = (NChooseBoxEx)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name maxCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index maxCount on a nil value");
			}
		}

		// The Lua number in slot 3 is truncated by the int cast, so 2.7 becomes 2 and -1.5 becomes
		// -1.
		obj.maxCount = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_leftBtn(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NChooseBoxEx obj = (NChooseBoxEx)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name leftBtn");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index leftBtn on a nil value");
			}
		}

		// The value being assigned sits in slot 3. GetUnityObject is given UIButton as the
		// expected type, and the result is cast to UIButton before being stored.
		obj.leftBtn = (UIButton)LuaScriptMgr.GetUnityObject(L, 3, typeof(UIButton));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_rightBtn(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NChooseBoxEx obj = (NChooseBoxEx)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name rightBtn");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index rightBtn on a nil value");
			}
		}

		obj.rightBtn = (UIButton)LuaScriptMgr.GetUnityObject(L, 3, typeof(UIButton));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterLuaFunction(IntPtr L)
	{
		// Three arguments are required: the receiver, a Lua table in slot 2 and a Lua function in
		// slot 3. The table and function are forwarded in that order.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NChooseBoxEx obj = (NChooseBoxEx)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NChooseBoxEx");
		LuaTable arg0 = LuaScriptMgr.GetLuaTable(L, 2);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 3);
		obj.RegisterLuaFunction(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterCallback(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Method wrappers take their receiver through GetUnityObjectSelf with the class name,
		// unlike the field accessors, which use GetLuaObject and a cast.
		NChooseBoxEx obj = (NChooseBoxEx)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NChooseBoxEx");
		Callback arg0 = null;
		// The second argument may be a Lua function or a .NET Callback object. The Lua type of
		// slot 2 decides how it becomes a Callback.
		LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			 arg0 = (Callback)LuaScriptMgr.GetNetObject(L, 2, typeof(Callback));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
			// A Lua function is wrapped in a closure that calls it with no arguments, so each time
			// the Callback is invoked, the Lua function runs once.
			arg0 = ()=>{ func.Call(); };
		}

		obj.RegisterCallback(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNowIndex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NChooseBoxEx obj = (NChooseBoxEx)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NChooseBoxEx");
		int o = obj.GetNowIndex();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCurrentIndex(IntPtr L)
	{
		// The wrapper expects two arguments, the receiver and the new index. A fractional index is
		// truncated, so 3.9 selects 3.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NChooseBoxEx obj = (NChooseBoxEx)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NChooseBoxEx");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetCurrentIndex(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnLeft(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NChooseBoxEx obj = (NChooseBoxEx)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NChooseBoxEx");
		obj.OnLeft();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnRight(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NChooseBoxEx obj = (NChooseBoxEx)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NChooseBoxEx");
		obj.OnRight();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Equality follows UnityEngine.Object's == operator. An argument that is not a Unity
		// object becomes null through the as cast.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
