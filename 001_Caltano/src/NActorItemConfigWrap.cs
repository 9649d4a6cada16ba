/*
 * Makes NActorItemConfig usable from Lua: scripts can create it with New, and its fields ActorID,
 * ItemID, Quality and Seq each get a getter and a setter callback. Every accessor first takes the
 * object at stack slot 1. If that object is null, the accessor reports a Lua error worded by the
 * Lua type of the slot. Otherwise the getter pushes the field and the setter writes a number from
 * slot 3 into it. Getters return 1 for their single pushed value and setters return 0.
 */
using System;
using LuaInterface;

public class NActorItemConfigWrap
{
	public NActorItemConfigWrap()
	{
	}

	private static Type classType = typeof(NActorItemConfig);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", new LuaCSFunction(_CreateNActorItemConfig)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType))
		};
		LuaField[] fields = new LuaField[]
		{
			new LuaField("ActorID", new LuaCSFunction(get_ActorID), new LuaCSFunction(set_ActorID)),
			new LuaField("ItemID", new LuaCSFunction(get_ItemID), new LuaCSFunction(set_ItemID)),
			new LuaField("Quality", new LuaCSFunction(get_Quality), new LuaCSFunction(set_Quality)),
			new LuaField("Seq", new LuaCSFunction(get_Seq), new LuaCSFunction(set_Seq))
		};
		LuaScriptMgr.RegisterLib(L, "NActorItemConfig", typeof(NActorItemConfig), regs, fields, typeof(NDataElement));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateNActorItemConfig(IntPtr L)
	{
		// Only the empty call builds an object: NActorItemConfig.New() works, while New(1) raises
		// the error below.
		int count = LuaDLL.lua_gettop(L);
		if (count == 0)
		{
			NActorItemConfig obj = new NActorItemConfig();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		LuaDLL.luaL_error(L, "invalid arguments to method: NActorItemConfig.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes the System.Type cached in classType when the class loads, not a new lookup per
		// call.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ActorID(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		// A non-null value of another type makes this cast throw InvalidCastException instead of
		// taking the error branch below.
		NActorItemConfig m1 = (NActorItemConfig)obj;
		if (m1 == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			// A table in slot 1 is reported as an unknown member, and anything else, nil included,
			// as indexing a nil value.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ActorID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ActorID on a nil value");
			}
		}
		LuaScriptMgr.Push(L, m1.ActorID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ItemID(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NActorItemConfig m1 = (NActorItemConfig)obj;
		if (m1 == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ItemID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ItemID on a nil value");
			}
		}
		LuaScriptMgr.Push(L, m1.ItemID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Quality(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NActorItemConfig m1 = (NActorItemConfig)obj;
		if (m1 == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Quality");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Quality on a nil value");
			}
		}
		LuaScriptMgr.Push(L, m1.Quality);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Seq(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NActorItemConfig m1 = (NActorItemConfig)obj;
		if (m1 == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Seq");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Seq on a nil value");
			}
		}
		LuaScriptMgr.Push(L, m1.Seq);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ActorID(IntPtr L)
	{
		// Setters begin with the same slot-1 lookup and null check as the getters.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NActorItemConfig m1 = (NActorItemConfig)obj;
		if (m1 == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ActorID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ActorID on a nil value");
			}
		}
		// Slot 3 holds the assigned value and slot 2 is not read. The number is cast to int,
		// dropping any fraction, so 7.9 is stored as 7 and -7.9 as -7.
		m1.ActorID = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_ItemID(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NActorItemConfig m1 = (NActorItemConfig)obj;
		if (m1 == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ItemID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ItemID on a nil value");
			}
		}
		m1.ItemID = (int)LuaScriptMgr.GetNumber(L, 3);
		// Setters push nothing, so they report zero results.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Quality(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NActorItemConfig m1 = (NActorItemConfig)obj;
		if (m1 == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Quality");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Quality on a nil value");
			}
		}
		m1.Quality = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Seq(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NActorItemConfig m1 = (NActorItemConfig)obj;
		if (m1 == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Seq");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Seq on a nil value");
			}
		}
		m1.Seq = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}
