/*
 * Exposes NGuildDonateInfo to Lua as a class with a no-argument constructor and six read-only
 * members: Step, AddGuildExp, ConsumeType, ConsumeCount, Rewards and AddActiveness. Register
 * passes New and GetClassType as methods and the six members as fields with getters only. Each
 * getter resolves stack slot 1 to an NGuildDonateInfo and pushes one member. When slot 1 does not
 * resolve to an object, the getter chooses a Lua error message by the slot's Lua type.
 */
using LuaInterface;

public class NGuildDonateInfoWrap
{
	public NGuildDonateInfoWrap()
	{
	}

	private static System.Type classType = typeof(NGuildDonateInfo);

	public static void Register(System.IntPtr L)
	{
		// GetClassType returns the cached System.Type of NGuildDonateInfo, and New builds an empty
		// instance.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateNGuildDonateInfo),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each field pairs its Lua name with a getter and a null setter, so scripts can read these
		// members but have no way to assign them.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("Step", get_Step, null),
			new LuaField("AddGuildExp", get_AddGuildExp, null),
			new LuaField("ConsumeType", get_ConsumeType, null),
			new LuaField("ConsumeCount", get_ConsumeCount, null),
			new LuaField("Rewards", get_Rewards, null),
			new LuaField("AddActiveness", get_AddActiveness, null),
		};

		// NDataElement is given as the parent type, as for the buff element wrapper.
		LuaScriptMgr.RegisterLib(L, "NGuildDonateInfo", typeof(NGuildDonateInfo), regs, fields, typeof(NDataElement));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateNGuildDonateInfo(System.IntPtr L)
	{
		// Any argument count other than zero is rejected, so New(1) raises the error message below
		// rather than building an object.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NGuildDonateInfo obj = new NGuildDonateInfo();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: NGuildDonateInfo.New");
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
		// Slot 1 holds the object being indexed, and GetLuaObject returns the managed object tied
		// to it.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildDonateInfo obj = (NGuildDonateInfo)o;

		if (obj == null)
		{
			// A table in slot 1 yields the unknown member message, and any other Lua type, nil
			// included, yields the nil value message.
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
	static int get_AddGuildExp(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildDonateInfo obj = (NGuildDonateInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name AddGuildExp");
			else
				LuaDLL.luaL_error(L, "attempt to index AddGuildExp on a nil value");
		}

		// Push sends the value back as the single result, and the return of 1 tells Lua to take
		// it.
		LuaScriptMgr.Push(L, obj.AddGuildExp);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ConsumeType(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildDonateInfo obj = (NGuildDonateInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ConsumeType");
			else
				LuaDLL.luaL_error(L, "attempt to index ConsumeType on a nil value");
		}

		// ConsumeType and ConsumeCount are read the same way, and each pushes one value.
		LuaScriptMgr.Push(L, obj.ConsumeType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ConsumeCount(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildDonateInfo obj = (NGuildDonateInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ConsumeCount");
			else
				LuaDLL.luaL_error(L, "attempt to index ConsumeCount on a nil value");
		}

		LuaScriptMgr.Push(L, obj.ConsumeCount);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Rewards(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildDonateInfo obj = (NGuildDonateInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Rewards");
			else
				LuaDLL.luaL_error(L, "attempt to index Rewards on a nil value");
		}

		// Only Rewards is pushed with PushObject, and the other five members use Push.
		LuaScriptMgr.PushObject(L, obj.Rewards);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_AddActiveness(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildDonateInfo obj = (NGuildDonateInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name AddActiveness");
			else
				LuaDLL.luaL_error(L, "attempt to index AddActiveness on a nil value");
		}

		// The same lookup and error choice as in every other getter comes before this push of
		// AddActiveness.
		LuaScriptMgr.Push(L, obj.AddActiveness);
		return 1;
	}
}
