/*
 * Exposes NGuildLogExtension to Lua. Its constructor chooses among three C# constructors by
 * argument count and type, and NickName and Step are exposed as read-write fields. The accessors
 * follow the shared wrapper path: fetch slot 1 and raise a Lua error if it holds no object. A
 * getter then pushes the member; a setter assigns the value from slot 3.
 */
using System;
using LuaInterface;

public class NGuildLogExtensionWrap
{
	public NGuildLogExtensionWrap() {}

	private static Type classType = typeof(NGuildLogExtension);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateNGuildLogExtension),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("NickName", get_NickName, set_NickName),
			new LuaField("Step", get_Step, set_Step),
		};

		LuaScriptMgr.RegisterLib(L, "NGuildLogExtension", typeof(NGuildLogExtension), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNGuildLogExtension(IntPtr L)
	{
		// Overloads are tried in this order: no arguments, then one GuildOneDonateExpLog, then one
		// GuildOneDonateBuffLog. The first test that matches wins. Any other shape, such as two
		// arguments or a single string, ends in the error below.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NGuildLogExtension obj = new NGuildLogExtension();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(com.norbelio.common.proto.client.GuildOneDonateExpLog)))
		{
			// CheckTypes has already confirmed the type of slot 1, so the cast on what
			// GetNetObject returns matches it.
			com.norbelio.common.proto.client.GuildOneDonateExpLog arg0 = (com.norbelio.common.proto.client.GuildOneDonateExpLog)LuaScriptMgr.GetNetObject(L, 1, typeof(com.norbelio.common.proto.client.GuildOneDonateExpLog));
			NGuildLogExtension obj = new NGuildLogExtension(arg0);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else if (count == 1 && LuaScriptMgr.CheckTypes(L, 1, typeof(com.norbelio.common.proto.client.GuildOneDonateBuffLog)))
		{
			// The static type of arg0 selects a different NGuildLogExtension constructor overload
			// from the ExpLog branch.
			com.norbelio.common.proto.client.GuildOneDonateBuffLog arg0 = (com.norbelio.common.proto.client.GuildOneDonateBuffLog)LuaScriptMgr.GetNetObject(L, 1, typeof(com.norbelio.common.proto.client.GuildOneDonateBuffLog));
			NGuildLogExtension obj = new NGuildLogExtension(arg0);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		// As in the other wrappers, luaL_error does not return, so return 0 only satisfies C#.
		LuaDLL.luaL_error(L, "invalid arguments to method: NGuildLogExtension.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NickName(IntPtr L)
	{
		// A non-null object of another type makes the cast throw InvalidCastException before the
		// null check.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildLogExtension obj = (NGuildLogExtension)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name NickName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index NickName on a nil value");
			}
		}

        LuaScriptMgr.Push(L, obj.NickName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Step(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildLogExtension obj = (NGuildLogExtension)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Step");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Step on a nil value");
			}
		}

        LuaScriptMgr.Push(L, obj.Step);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_NickName(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildLogExtension obj = (NGuildLogExtension)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name NickName");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index NickName on a nil value");
			}
		}

        // NickName takes slot 3 as a string, the same way NGuildFortInfo's Name setter does.
        obj.NickName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Step(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildLogExtension obj = (NGuildLogExtension)o;
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Step");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Step on a nil value");
			}
		}

        // Step truncates the Lua number toward zero, so 2.9 stores 2 and -1.5 stores -1.
        obj.Step = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}
