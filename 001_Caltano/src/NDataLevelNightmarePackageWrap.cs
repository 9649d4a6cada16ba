/*
 * Exposes NDataLevelNightmarePackage to Lua with one method, a constructor, a type query and two
 * fields, registering NDataLevelPackage as the base type. NightmareDailyCount can be read and
 * written, while levelType has only a getter and is pushed as an int. Getters read the instance at
 * stack index 1 and setters take the new value from index 3. Each accessor first checks for a null
 * object and raises a Lua error that tells a plain table apart from nil.
 */
using System;
using LuaInterface;

public class NDataLevelNightmarePackageWrap
{
	public NDataLevelNightmarePackageWrap()
	{
	}

	private static Type classType = typeof(NDataLevelNightmarePackage);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("IsChapterFinish", IsChapterFinish),
			new LuaMethod("New", _CreateNDataLevelNightmarePackage),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("NightmareDailyCount", get_NightmareDailyCount, set_NightmareDailyCount),
			new LuaField("levelType", get_levelType, null),
		};

		LuaScriptMgr.RegisterLib(L, "NDataLevelNightmarePackage", typeof(NDataLevelNightmarePackage), regs, fields, typeof(NDataLevelPackage));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNDataLevelNightmarePackage(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NDataLevelNightmarePackage obj = new NDataLevelNightmarePackage();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: NDataLevelNightmarePackage.New");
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
	static int get_NightmareDailyCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataLevelNightmarePackage obj = (NDataLevelNightmarePackage)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name NightmareDailyCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index NightmareDailyCount on a nil value");
			}
		}
		
		// The count is pushed as a plain Lua number and returns one value to the script.
		LuaScriptMgr.Push(L, obj.NightmareDailyCount);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_levelType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataLevelNightmarePackage obj = (NDataLevelNightmarePackage)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name levelType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index levelType on a nil value");
			}
		}
		
		// levelType is pushed as its enum integer and has no setter in the field table, so
		// assigning it from Lua is not routed to C#.
		LuaScriptMgr.Push(L, (int)obj.levelType);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_NightmareDailyCount(IntPtr L)
	{
		// For an assignment the stack holds the object at index 1, the key at index 2 and the new
		// value at index 3.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataLevelNightmarePackage obj = (NDataLevelNightmarePackage)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name NightmareDailyCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index NightmareDailyCount on a nil value");
			}
		}
		
		// The assigned Lua number is truncated toward zero, so setting 2.7 stores 2.
		obj.NightmareDailyCount = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsChapterFinish(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The instance must resolve as NDataLevelNightmarePackage under that name; a plain
		// NDataLevelPackage passed as self would not match this wrapper's cast.
		NDataLevelNightmarePackage obj = (NDataLevelNightmarePackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLevelNightmarePackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.IsChapterFinish(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
