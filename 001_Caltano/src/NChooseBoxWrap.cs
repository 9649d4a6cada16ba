/*
 * Makes NChooseBox components usable from Lua. Register exposes three fields: the UILabel showText
 * and the UIButtons leftBtn and rightBtn. It also exposes methods to read the current index and
 * text, set the index, initialise the list, add a text entry and step left or right.
 * LuaScriptMgr.RegisterLib installs all of these under the name NChooseBox, with MonoBehaviour as
 * the base type. Every callback takes the Lua stack L, treats slot 1 as the component, and returns
 * how many results it pushed.
 */
using System;
using LuaInterface;

public class NChooseBoxWrap
{
	public NChooseBoxWrap()
	{
	}
	private static Type classType = typeof(NChooseBox);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetNowIndex", GetNowIndex),
			new LuaMethod("GetNowText", GetNowText),
			new LuaMethod("SetCurrentIndex", SetCurrentIndex),
			new LuaMethod("InitList", InitList),
			new LuaMethod("AddText", AddText),
			new LuaMethod("OnLeft", OnLeft),
			new LuaMethod("OnRight", OnRight),
			new LuaMethod("New", _CreateNChooseBox),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("showText", get_showText, set_showText),
			new LuaField("leftBtn", get_leftBtn, set_leftBtn),
			new LuaField("rightBtn", get_rightBtn, set_rightBtn),
		};

		LuaScriptMgr.RegisterLib(L, "NChooseBox", typeof(NChooseBox), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNChooseBox(IntPtr L)
	{
		// New only raises a Lua error, so scripts cannot create an NChooseBox directly and must
		// get one from the C# side.
		LuaDLL.luaL_error(L, "NChooseBox class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_showText(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NChooseBox obj = (NChooseBox)o;

		// A failed receiver lookup is split by Lua type: a table gets the unknown-member message,
		// and any other value gets the nil-index message.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name showText");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index showText on a nil value");
			}
		}

		// The UILabel is pushed as a single result, which is why the method returns 1.
		LuaScriptMgr.Push(L, obj.showText);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_leftBtn(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NChooseBox obj = (NChooseBox)o;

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
		NChooseBox obj = (NChooseBox)o;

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
	static int set_showText(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NChooseBox obj = (NChooseBox)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name showText");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index showText on a nil value");
			}
		}

		// Slot 3 holds the value being assigned. It is fetched with UILabel as the expected type
		// and cast before being stored.
		obj.showText = (UILabel)LuaScriptMgr.GetUnityObject(L, 3, typeof(UILabel));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_leftBtn(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NChooseBox obj = (NChooseBox)o;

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

		obj.leftBtn = (UIButton)LuaScriptMgr.GetUnityObject(L, 3, typeof(UIButton));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_rightBtn(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NChooseBox obj = (NChooseBox)o;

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
	static int GetNowIndex(IntPtr L)
	{
		// Only the receiver is expected, so a call with any other argument count fails the check
		// before the component is touched.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NChooseBox obj = (NChooseBox)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NChooseBox");
		int o = obj.GetNowIndex();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetNowText(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NChooseBox obj = (NChooseBox)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NChooseBox");
		// GetNowText's string is pushed as the single result returned to Lua.
		string o = obj.GetNowText();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetCurrentIndex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NChooseBox obj = (NChooseBox)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NChooseBox");
		// The Lua number is cast to int, which drops any fraction: 1.5 gives index 1 and -0.5
		// gives 0.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetCurrentIndex(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitList(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NChooseBox obj = (NChooseBox)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NChooseBox");
		obj.InitList();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddText(IntPtr L)
	{
		// AddText needs the receiver and one string. The string is read from slot 2 with
		// GetLuaString and forwarded unchanged.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NChooseBox obj = (NChooseBox)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NChooseBox");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.AddText(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnLeft(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NChooseBox obj = (NChooseBox)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NChooseBox");
		// Stepping goes straight to the component's own OnLeft and OnRight. The wrapper adds only
		// the argument check and returns no values.
		obj.OnLeft();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnRight(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NChooseBox obj = (NChooseBox)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NChooseBox");
		obj.OnRight();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Unity's overloaded == treats a destroyed object as equal to null. Any argument that is
		// not a UnityEngine.Object also becomes null through the as casts.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
