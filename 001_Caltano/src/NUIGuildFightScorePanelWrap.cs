/*
 * Exposes NUIGuildFightScorePanel to Lua through LuaInterface, registering three label fields and
 * three instance methods under the Lua name NUIGuildFightScorePanel, with NLuaViewBase as the base
 * type. Method wrappers check the stack size, read the receiver from slot 1 and any integer
 * argument from slot 2, then call the panel. Field accessors read slot 1 directly and take new
 * values from slot 3. New only raises a Lua error, so scripts cannot construct panels through it.
 */
using System;
using LuaInterface;

public class NUIGuildFightScorePanelWrap 
{
	public static void Register(System.IntPtr L)
	{
		LuaMethod[] funcs = new LuaMethod[]
		{
			new LuaMethod("DoMyBonusAnim", DoMyBonusAnim), 
			new LuaMethod("ResetTime", ResetTime), 
			new LuaMethod("DoEnmeyBonusAnim", DoEnmeyBonusAnim), 
			new LuaMethod("New", _CreateNUIGuildFightScorePanel), 
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("myBonusLabel", get_myBonusLabel, set_myBonusLabel),
			new LuaField("enemyBonusLabel", get_enemyBonusLabel, set_enemyBonusLabel),
			new LuaField("timeLabel", get_timeLabel, set_timeLabel),
		};

		// Passing NLuaViewBase as the base type places this panel under that class in the Lua
		// registration.
		LuaScriptMgr.RegisterLib(L, "NUIGuildFightScorePanel", typeof(NUIGuildFightScorePanel), funcs, fields, typeof(NLuaViewBase));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNUIGuildFightScorePanel(System.IntPtr L)
	{
		LuaDLL.luaL_error(L, "NUIGuildFightScorePanel class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Cached Type pushed by GetClassType on every call.
	/// </summary>
	static Type classType = typeof(NUIGuildFightScorePanel);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// A non-panel object in slot 1 throws InvalidCastException on the cast. A null receiver raises
	/// "unknown member name" when slot 1 is a table and the nil-index message otherwise. The other
	/// getters repeat this.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_myBonusLabel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NUIGuildFightScorePanel obj = (NUIGuildFightScorePanel)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name myBonusLabel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index myBonusLabel on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.myBonusLabel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_enemyBonusLabel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NUIGuildFightScorePanel obj = (NUIGuildFightScorePanel)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name enemyBonusLabel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index enemyBonusLabel on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.enemyBonusLabel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_timeLabel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NUIGuildFightScorePanel obj = (NUIGuildFightScorePanel)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name timeLabel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index timeLabel on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.timeLabel);
		return 1;
	}

	/// <summary>
	/// Slot 2 holds the field name and the UILabel comes from slot 3. Setters share the getters'
	/// null handling.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_myBonusLabel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NUIGuildFightScorePanel obj = (NUIGuildFightScorePanel)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name myBonusLabel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index myBonusLabel on a nil value");
			}
		}

		obj.myBonusLabel = (UILabel)LuaScriptMgr.GetUnityObject(L, 3, typeof(UILabel));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_enemyBonusLabel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NUIGuildFightScorePanel obj = (NUIGuildFightScorePanel)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name enemyBonusLabel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index enemyBonusLabel on a nil value");
			}
		}

		obj.enemyBonusLabel = (UILabel)LuaScriptMgr.GetUnityObject(L, 3, typeof(UILabel));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_timeLabel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NUIGuildFightScorePanel obj = (NUIGuildFightScorePanel)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name timeLabel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index timeLabel on a nil value");
			}
		}

		obj.timeLabel = (UILabel)LuaScriptMgr.GetUnityObject(L, 3, typeof(UILabel));
		return 0;
	}

	/// <summary>
	/// CheckArgsCount(L, 2) allows the receiver plus one number. The (int) cast truncates toward
	/// zero, so a bonus of 7.8 passed from Lua reaches DoMyBonusAnim as 7.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoMyBonusAnim(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NUIGuildFightScorePanel obj = (NUIGuildFightScorePanel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIGuildFightScorePanel");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.DoMyBonusAnim(arg0);
		return 0;
	}

	/// <summary>
	/// Takes only the receiver and pushes nothing, so it returns 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NUIGuildFightScorePanel obj = (NUIGuildFightScorePanel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIGuildFightScorePanel");
		obj.ResetTime();
		return 0;
	}

	/// <summary>
	/// Same argument handling as DoMyBonusAnim. The Lua name matches the C# method name exactly, so
	/// scripts must use the same spelling.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoEnmeyBonusAnim(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NUIGuildFightScorePanel obj = (NUIGuildFightScorePanel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NUIGuildFightScorePanel");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.DoEnmeyBonusAnim(arg0);
		return 0;
	}

	/// <summary>
	/// Operands that are not UnityEngine.Object become null through as, and UnityEngine.Object's
	/// overloaded == then decides equality, treating destroyed objects as null.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
