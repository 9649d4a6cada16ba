/// <summary>
/// Exposes NMonsterInfo to Lua. It offers a no-argument New, GetClassType and three read-only array
/// fields holding the skill cooldowns, icons and IDs. Register passes everything to
/// LuaScriptMgr.RegisterLib with NActorInfo as the last argument. Each getter reads the object from
/// stack index 1 and pushes the requested array. If that slot does not hold an NMonsterInfo, the
/// getter raises a Lua error, and the message depends on whether the slot held a table.
/// </summary>
public class NMonsterInfoWrap
{
	public NMonsterInfoWrap()
	{
	}

	private static System.Type classType = typeof(NMonsterInfo);

	public static void Register(System.IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", new LuaInterface.LuaCSFunction(_CreateNMonsterInfo)),
			new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType)),
		};

		// Each field has a getter and null in the setter position, so scripts can read these
		// arrays but cannot assign them through this wrapper.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("FSkillCDs", new LuaInterface.LuaCSFunction(get_FSkillCDs), null),
			new LuaField("FSkillIcons", new LuaInterface.LuaCSFunction(get_FSkillIcons), null),
			new LuaField("FSkillIDs", new LuaInterface.LuaCSFunction(get_FSkillIDs), null),
		};

		LuaScriptMgr.RegisterLib(L, "NMonsterInfo", typeof(NMonsterInfo), methods, fields, typeof(NActorInfo));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateNMonsterInfo(System.IntPtr L)
	{
		// With zero arguments New pushes a fresh NMonsterInfo and returns 1. Any argument raises
		// "invalid arguments" instead.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NMonsterInfo obj = new NMonsterInfo();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: NMonsterInfo.New");
		}

		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_FSkillCDs(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NMonsterInfo obj = (NMonsterInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			// A table at index 1 gets "unknown member name", and anything else, such as nil, gets
			// the "nil value" message. luaL_error raises a Lua error either way, so the array
			// below is not read from a null obj.
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name FSkillCDs");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index FSkillCDs on a nil value");
			}
		}

		// The array overload PushArray is used, and the getter reports one pushed value.
		LuaScriptMgr.PushArray(L, obj.FSkillCDs);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_FSkillIcons(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NMonsterInfo obj = (NMonsterInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name FSkillIcons");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index FSkillIcons on a nil value");
			}
		}

		// The same pattern as the cooldown getter: a null object errors out before this line,
		// otherwise the icon array is pushed as one value.
		LuaScriptMgr.PushArray(L, obj.FSkillIcons);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_FSkillIDs(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NMonsterInfo obj = (NMonsterInfo)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name FSkillIDs");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index FSkillIDs on a nil value");
			}
		}

		// A single value, the skill ID array, is left on the stack for the Lua caller.
		LuaScriptMgr.PushArray(L, obj.FSkillIDs);
		return 1;
	}
}
