/*
 * Exposes a protobuf garrison message to Lua as the library NetGuildBattleOneGarrisonInfo, with
 * read-only properties and a few methods. Register builds a method table and a field table and
 * hands both to LuaScriptMgr.RegisterLib, together with the CLR type and its message base type.
 * Each callback reads its receiver from Lua stack slot 1, pushes one result and returns the number
 * of values pushed, as the Lua C function convention requires. Creating an instance from Lua is
 * refused, so instances reach scripts only when C# code pushes them.
 */
using System;
using com.norbelio.common.proto.client;
using LuaInterface;
using Google.ProtocolBuffers;

public class NetGuildBattleOneGarrisonInfoWrap
{
	/// <summary>
	/// Cached once per class load, so GetClassType pushes the same Type object on every call.
	/// </summary>
	private static Type classType = typeof(GuildBattleOneGarrisonInfo);
	public static void Register(IntPtr L)
	{
		// These are the methods Lua can call. New is listed, but it only raises an error;
		// GetClassType gives scripts the wrapped Type.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetHashCode", _GetHashCode),
			new LuaMethod("Equals", _Equals),
			new LuaMethod("New", _CreateNetGuildBattleOneGarrisonInfo),
			new LuaMethod("GetClassType", GetClassType),
		};
		
		// Every field has a getter and a null setter, so no assignment path is registered. Each
		// Has* entry pairs with the value after it, so a script can tell an unset field from one
		// that holds a default.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("HasUserInfo", get_HasUserInfo, null),
			new LuaField("UserInfo", get_UserInfo, null),
			new LuaField("HasArmyInfo", get_HasArmyInfo, null),
			new LuaField("ArmyInfo", get_ArmyInfo, null),
			new LuaField("HasArmyId", get_HasArmyId, null),
			new LuaField("ArmyId", get_ArmyId, null),
		};

		LuaScriptMgr.RegisterLib(L, "NetGuildBattleOneGarrisonInfo", typeof(GuildBattleOneGarrisonInfo), regs, fields, typeof(GeneratedMessageLite<GuildBattleOneGarrisonInfo, GuildBattleOneGarrisonInfo.Builder>));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNetGuildBattleOneGarrisonInfo(IntPtr L)
	{
		// luaL_error raises a Lua error, so New never yields an object; the 0 return means no
		// values were pushed.
		LuaDLL.luaL_error(L, "com.norbelio.common.proto.client.GuildBattleOneGarrisonInfo class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasUserInfo(IntPtr L)
	{
		// The object in slot 1 is hard-cast, so a non-null object of another type throws
		// InvalidCastException instead of reaching the null branch.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GuildBattleOneGarrisonInfo obj = (GuildBattleOneGarrisonInfo)o;
		if(obj == null)
		{
			// The Lua type of slot 1 chooses the message. A table means the script indexed a name
			// this wrapper does not register; anything else, typically nil, means the receiver
			// itself is missing.
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasUserInfo");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasUserInfo on a nil value");
			}
		}
		// Reached only with a non-null receiver, because luaL_error does not return in the Lua C
		// API.
		LuaScriptMgr.Push(L, obj.HasUserInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UserInfo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GuildBattleOneGarrisonInfo obj = (GuildBattleOneGarrisonInfo)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name UserInfo");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index UserInfo on a nil value");
			}
		}
		// The nested message goes through PushObject rather than a value overload of Push, so Lua
		// receives an object it can index further.
		LuaScriptMgr.PushObject(L, obj.UserInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasArmyInfo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GuildBattleOneGarrisonInfo obj = (GuildBattleOneGarrisonInfo)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasArmyInfo");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasArmyInfo on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.HasArmyInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ArmyInfo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GuildBattleOneGarrisonInfo obj = (GuildBattleOneGarrisonInfo)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ArmyInfo");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ArmyInfo on a nil value");
			}
		}
		LuaScriptMgr.PushObject(L, obj.ArmyInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HasArmyId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GuildBattleOneGarrisonInfo obj = (GuildBattleOneGarrisonInfo)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HasArmyId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HasArmyId on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.HasArmyId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ArmyId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GuildBattleOneGarrisonInfo obj = (GuildBattleOneGarrisonInfo)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ArmyId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ArmyId on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.ArmyId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _GetHashCode(IntPtr L)
	{
		// CheckArgsCount enforces exactly one argument, the receiver, before that receiver is
		// fetched.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GuildBattleOneGarrisonInfo obj = (GuildBattleOneGarrisonInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "com.norbelio.common.proto.client.GuildBattleOneGarrisonInfo");
		int o = obj.GetHashCode();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _Equals(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as-cast turns a receiver of any other type into null instead of throwing.
		GuildBattleOneGarrisonInfo obj = LuaScriptMgr.GetVarObject(L, 1) as GuildBattleOneGarrisonInfo;
		System.Object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		// With a null receiver, the result is whether the argument is also null: Equals(nil, nil)
		// gives true and Equals(nil, msg) gives false. Otherwise the message's own Equals decides.
		bool o = obj != null ? obj.Equals(arg0) : arg0 == null;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
