/*
 * Exposes NDataLevelElitePackage to Lua, registering one method, a constructor, a type query and a
 * read-only levelType field, with NDataLevelPackage given to RegisterLib as the base type. The
 * field getter reads the instance from stack index 1 and pushes the enum as an int, while the
 * method callback checks the argument count, reads self and an int chapter id, and pushes the bool
 * result.
 */
using System;
using LuaInterface;

public class NDataLevelElitePackageWrap
{
	public NDataLevelElitePackageWrap()
	{
	}

	private static Type classType = typeof(NDataLevelElitePackage);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("IsChapterFinish", IsChapterFinish),
			new LuaMethod("New", _CreateNDataLevelElitePackage),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("levelType", get_levelType, null),
		};

		// The base type passed here is NDataLevelPackage rather than NDataPackage, and
		// IsChapterFinish and levelType are registered again on this type.
		LuaScriptMgr.RegisterLib(L, "NDataLevelElitePackage", typeof(NDataLevelElitePackage), regs, fields, typeof(NDataLevelPackage));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNDataLevelElitePackage(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NDataLevelElitePackage obj = new NDataLevelElitePackage();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: NDataLevelElitePackage.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_levelType(IntPtr L)
	{
		// For a field read, Lua places the indexed object at stack index 1; a non-null object of
		// another type would make the cast below throw InvalidCastException.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataLevelElitePackage obj = (NDataLevelElitePackage)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			// A null object that is still a Lua table means the key was not a known member, while
			// anything else means the script indexed nil, so the two cases get different messages.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name levelType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index levelType on a nil value");
			}
		}
		
		// The enum is converted to its integer value because Lua has no enum type, and the null
		// setter in the field table keeps this field read-only from scripts.
		LuaScriptMgr.Push(L, (int)obj.levelType);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsChapterFinish(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataLevelElitePackage obj = (NDataLevelElitePackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLevelElitePackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.IsChapterFinish(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
