/*
 * Binds the NChangeIconItem Unity component to Lua with the methods LoadIcon and BtnChangeIcon, an
 * __eq handler, and the fields m_pUIDragScrollView and icon. Methods take the component from slot
 * 1 through GetUnityObjectSelf, forward to the C# instance and return no results. Field callbacks
 * check slot 1 for null before they read or assign the field. New is registered but always reports
 * an error.
 */
using System;
using LuaInterface;

public class NChangeIconItemWrap
{
	public NChangeIconItemWrap()
	{
	}

	private static Type classType = typeof(NChangeIconItem);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("LoadIcon", new LuaCSFunction(LoadIcon)),
			new LuaMethod("BtnChangeIcon", new LuaCSFunction(BtnChangeIcon)),
			new LuaMethod("New", new LuaCSFunction(_CreateNChangeIconItem)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType)),
			new LuaMethod("__eq", new LuaCSFunction(Lua_Eq))
		};
		LuaField[] fields = new LuaField[]
		{
			new LuaField("m_pUIDragScrollView", new LuaCSFunction(get_m_pUIDragScrollView), new LuaCSFunction(set_m_pUIDragScrollView)),
			new LuaField("icon", new LuaCSFunction(get_icon), new LuaCSFunction(set_icon))
		};
		LuaScriptMgr.RegisterLib(L, "NChangeIconItem", typeof(NChangeIconItem), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateNChangeIconItem(IntPtr L)
	{
		// Always errors, so Lua cannot construct this component through New.
		LuaDLL.luaL_error(L, "NChangeIconItem class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_m_pUIDragScrollView(IntPtr L)
	{
		// GetLuaObject fetches slot 1 as a C# object, and casting a non-null object of another
		// type throws InvalidCastException.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NChangeIconItem m1 = (NChangeIconItem)obj;
		if (m1 == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_pUIDragScrollView");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_pUIDragScrollView on a nil value");
			}
		}
		LuaScriptMgr.Push(L, m1.m_pUIDragScrollView);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_icon(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NChangeIconItem m1 = (NChangeIconItem)obj;
		if (m1 == null)
		{
			// The error text depends on the Lua type at slot 1: a table gives the unknown-member
			// message and anything else gives the nil-index message.
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name icon");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index icon on a nil value");
			}
		}
		LuaScriptMgr.Push(L, m1.icon);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_m_pUIDragScrollView(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NChangeIconItem m1 = (NChangeIconItem)obj;
		if (m1 == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_pUIDragScrollView");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_pUIDragScrollView on a nil value");
			}
		}
		// The assigned value at slot 3 must be fetchable as a UIDragScrollView, and slot 2 is not
		// read.
		m1.m_pUIDragScrollView = (UIDragScrollView)LuaScriptMgr.GetUnityObject(L, 3, typeof(UIDragScrollView));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_icon(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NChangeIconItem m1 = (NChangeIconItem)obj;
		if (m1 == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name icon");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index icon on a nil value");
			}
		}
		// icon is assigned a UITexture read from slot 3, the same way as the drag scroll view
		// setter.
		m1.icon = (UITexture)LuaScriptMgr.GetUnityObject(L, 3, typeof(UITexture));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int LoadIcon(IntPtr L)
	{
		// Two stack values are required: the component and the string in slot 2 that is passed to
		// LoadIcon.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NChangeIconItem m1 = (NChangeIconItem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NChangeIconItem");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		m1.LoadIcon(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int BtnChangeIcon(IntPtr L)
	{
		// Only the component itself is expected, since BtnChangeIcon takes no arguments.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NChangeIconItem m1 = (NChangeIconItem)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NChangeIconItem");
		m1.BtnChangeIcon();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Non-Unity values become null through as, and Unity's == treats destroyed objects as
		// null, so two different values can compare true.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
