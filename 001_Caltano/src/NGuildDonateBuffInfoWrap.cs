/*
 * Exposes NGuildDonateBuffInfo to Lua as a class with a no-argument constructor and four read-only
 * members: Step, DonateExpPercent, Rewards and AddActiveness. Register lists New and GetClassType
 * as methods and gives each member a getter callback. Every getter takes the object from slot 1
 * and pushes that member's value. If slot 1 does not resolve to an object, it picks a Lua error
 * message that depends on what the slot holds.
 */
using LuaInterface;

public class NGuildDonateBuffInfoWrap
{
	public NGuildDonateBuffInfoWrap()
	{
	}

	private static System.Type classType = typeof(NGuildDonateBuffInfo);

	public static void Register(System.IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateNGuildDonateBuffInfo),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Passing null as the setter leaves each member with no write path from Lua, only the
		// getter named beside it.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("Step", get_Step, null),
			new LuaField("DonateExpPercent", get_DonateExpPercent, null),
			new LuaField("Rewards", get_Rewards, null),
			new LuaField("AddActiveness", get_AddActiveness, null),
		};

		// NDataElement is passed as the parent type for this registration.
		LuaScriptMgr.RegisterLib(L, "NGuildDonateBuffInfo", typeof(NGuildDonateBuffInfo), regs, fields, typeof(NDataElement));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateNGuildDonateBuffInfo(System.IntPtr L)
	{
		// As with the list wrappers, only New() with no arguments builds an object, and any
		// argument raises the Lua error.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NGuildDonateBuffInfo obj = new NGuildDonateBuffInfo();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: NGuildDonateBuffInfo.New");
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Step(System.IntPtr L)
	{
		// GetLuaObject resolves slot 1 to a managed object, and a null result stays null through
		// the cast.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildDonateBuffInfo obj = (NGuildDonateBuffInfo)o;

		if (obj == null)
		{
			// The message depends on slot 1. A plain Lua table is reported as lacking the member
			// name, and anything else is reported as indexing a nil value.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Step");
			else
				LuaDLL.luaL_error(L, "attempt to index Step on a nil value");
		}

		LuaScriptMgr.Push(L, obj.Step);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_DonateExpPercent(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildDonateBuffInfo obj = (NGuildDonateBuffInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name DonateExpPercent");
			else
				LuaDLL.luaL_error(L, "attempt to index DonateExpPercent on a nil value");
		}

		LuaScriptMgr.Push(L, obj.DonateExpPercent);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Rewards(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildDonateBuffInfo obj = (NGuildDonateBuffInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Rewards");
			else
				LuaDLL.luaL_error(L, "attempt to index Rewards on a nil value");
		}

		// Rewards goes through PushObject, while the other three members go through Push.
		LuaScriptMgr.PushObject(L, obj.Rewards);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_AddActiveness(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildDonateBuffInfo obj = (NGuildDonateBuffInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name AddActiveness");
			else
				LuaDLL.luaL_error(L, "attempt to index AddActiveness on a nil value");
		}

		LuaScriptMgr.Push(L, obj.AddActiveness);
		return 1;
	}
}
