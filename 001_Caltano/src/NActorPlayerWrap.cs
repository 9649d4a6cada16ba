/*
 * Binds the NActorPlayer Unity component to Lua. Scripts can call SetActorPlayer, compare two
 * values with ==, and read or assign the icon, iconquality, level and playerName fields, whose
 * setters take UITexture, UISprite and UILabel values. New always raises a Lua error, so scripts
 * cannot create an instance through this binding. Field callbacks take the component from slot 1,
 * raise an error when it is null, and otherwise push or assign the field. SetActorPlayer unpacks
 * its stack arguments and forwards them.
 */
using System;
using LuaInterface;

public class NActorPlayerWrap
{
	public NActorPlayerWrap()
	{
	}

	private static Type classType = typeof(NActorPlayer);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SetActorPlayer", new LuaCSFunction(SetActorPlayer)),
			new LuaMethod("New", new LuaCSFunction(_CreateNActorPlayer)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType)),
			new LuaMethod("__eq", new LuaCSFunction(Lua_Eq))
		};
		LuaField[] fields = new LuaField[]
		{
			new LuaField("icon", new LuaCSFunction(get_icon), new LuaCSFunction(set_icon)),
			new LuaField("iconquality", new LuaCSFunction(get_iconquality), new LuaCSFunction(set_iconquality)),
			new LuaField("level", new LuaCSFunction(get_level), new LuaCSFunction(set_level)),
			new LuaField("playerName", new LuaCSFunction(get_playerName), new LuaCSFunction(set_playerName))
		};
		LuaScriptMgr.RegisterLib(L, "NActorPlayer", typeof(NActorPlayer), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateNActorPlayer(IntPtr L)
	{
		// New never builds an object: it always reports this error and returns 0 results.
		LuaDLL.luaL_error(L, "NActorPlayer class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_icon(IntPtr L)
	{
		// GetLuaObject returns the C# object at slot 1. The cast throws InvalidCastException for a
		// non-null object of another type.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NActorPlayer m1 = (NActorPlayer)obj;
		if (m1 == null)
		{
			// A table in slot 1 yields the unknown-member message, and any other type, nil
			// included, yields the nil-index message.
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
	private static int get_iconquality(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NActorPlayer m1 = (NActorPlayer)obj;
		if (m1 == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name iconquality");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index iconquality on a nil value");
			}
		}
		LuaScriptMgr.Push(L, m1.iconquality);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_level(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NActorPlayer m1 = (NActorPlayer)obj;
		if (m1 == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name level");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index level on a nil value");
			}
		}
		LuaScriptMgr.Push(L, m1.level);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_playerName(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NActorPlayer m1 = (NActorPlayer)obj;
		if (m1 == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name playerName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index playerName on a nil value");
			}
		}
		LuaScriptMgr.Push(L, m1.playerName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_icon(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NActorPlayer m1 = (NActorPlayer)obj;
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
		// The value in slot 3 is fetched as a Unity object of type UITexture and cast, and slot 2
		// is skipped.
		m1.icon = (UITexture)LuaScriptMgr.GetUnityObject(L, 3, typeof(UITexture));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_iconquality(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NActorPlayer m1 = (NActorPlayer)obj;
		if (m1 == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name iconquality");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index iconquality on a nil value");
			}
		}
		// iconquality takes a UISprite, so a number or string assigned from Lua does not fit this
		// field.
		m1.iconquality = (UISprite)LuaScriptMgr.GetUnityObject(L, 3, typeof(UISprite));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_level(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NActorPlayer m1 = (NActorPlayer)obj;
		if (m1 == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name level");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index level on a nil value");
			}
		}
		// level takes a UILabel rather than a number, so Lua must assign a label component here.
		m1.level = (UILabel)LuaScriptMgr.GetUnityObject(L, 3, typeof(UILabel));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_playerName(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NActorPlayer m1 = (NActorPlayer)obj;
		if (m1 == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name playerName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index playerName on a nil value");
			}
		}
		m1.playerName = (UILabel)LuaScriptMgr.GetUnityObject(L, 3, typeof(UILabel));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetActorPlayer(IntPtr L)
	{
		// Exactly five stack values are required: the component in slot 1, strings in slots 2 and
		// 3, a number in slot 4 and a string in slot 5.
		LuaScriptMgr.CheckArgsCount(L, 5);
		NActorPlayer m1 = (NActorPlayer)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NActorPlayer");
		string o1 = LuaScriptMgr.GetLuaString(L, 2);
		string o2 = LuaScriptMgr.GetLuaString(L, 3);
		// Slot 4 is cast to int, so 12.6 arrives as 12.
		int o3 = (int)LuaScriptMgr.GetNumber(L, 4);
		string o4 = LuaScriptMgr.GetLuaString(L, 5);
		// The four values are forwarded in stack order and nothing is pushed back, hence the
		// return of 0.
		m1.SetActorPlayer(o1, o2, o3, o4);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as operator turns anything that is not a UnityEngine.Object into null, so two such
		// values compare equal. Unity's overloaded == also treats a destroyed object as equal to
		// null.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
