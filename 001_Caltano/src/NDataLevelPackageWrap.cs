/*
 * Exposes NDataLevelPackage to Lua, registering its level and star queries, data setters, a
 * constructor, a type query, and three fields, with NDataPackage as the base type. Scripts can
 * read and write lastaddLevelId and oldLevel, but levelType has only a getter. Every method
 * callback checks the argument count, resolves self at stack index 1, and converts the arguments.
 * Numbers are truncated to int, protocol messages are read as typed objects, and SetData accepts
 * any value. The callback then calls the instance and pushes at most one result. The field
 * accessors share one null-check pattern that raises a Lua error before the member is touched.
 */
using System;
using LuaInterface;

public class NDataLevelPackageWrap
{
	public NDataLevelPackageWrap()
	{
	}

	private static Type classType = typeof(NDataLevelPackage);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("InitLevel3StarData", InitLevel3StarData),
			new LuaMethod("AddLevel3Star", AddLevel3Star),
			new LuaMethod("IsLevel3Star", IsLevel3Star),
			new LuaMethod("SetData", SetData),
			new LuaMethod("LevelIsComplete", LevelIsComplete),
			new LuaMethod("LevelCompleteCount", LevelCompleteCount),
			new LuaMethod("LevelCompleteStarCount", LevelCompleteStarCount),
			new LuaMethod("GetLevelData", GetLevelData),
			new LuaMethod("ReplaceLevelData", ReplaceLevelData),
			new LuaMethod("IsChapterFinish", IsChapterFinish),
			new LuaMethod("GetCurLevelId", GetCurLevelId),
			new LuaMethod("New", _CreateNDataLevelPackage),
			new LuaMethod("GetClassType", GetClassType),
		};

		// A null third argument marks levelType as read-only, while the other two entries supply
		// both accessors so they can be assigned from scripts.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("lastaddLevelId", get_lastaddLevelId, set_lastaddLevelId),
			new LuaField("oldLevel", get_oldLevel, set_oldLevel),
			new LuaField("levelType", get_levelType, null),
		};

		// The Lua name, the C# type and the base type must agree with the names that the
		// GetNetObjectSelf calls below use to resolve self.
		LuaScriptMgr.RegisterLib(L, "NDataLevelPackage", typeof(NDataLevelPackage), regs, fields, typeof(NDataPackage));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNDataLevelPackage(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// As with other constructors here, any argument to New causes a Lua error instead of an
		// overload lookup.
		if (count == 0)
		{
			NDataLevelPackage obj = new NDataLevelPackage();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: NDataLevelPackage.New");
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
	static int get_lastaddLevelId(IntPtr L)
	{
		// During field access Lua passes the indexed object at stack index 1, and the cast fails
		// with InvalidCastException for an object of an unrelated type.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataLevelPackage obj = (NDataLevelPackage)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			// A table that reaches here has no such member, whereas a nil receiver means the
			// script indexed nothing, so each case gets its own error text.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name lastaddLevelId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index lastaddLevelId on a nil value");
			}
		}
		
		LuaScriptMgr.Push(L, obj.lastaddLevelId);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_oldLevel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataLevelPackage obj = (NDataLevelPackage)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name oldLevel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index oldLevel on a nil value");
			}
		}
		
		// PushObject is used because oldLevel is a TempLevelData object, not a number or bool, so
		// scripts receive it as a wrapped C# object.
		LuaScriptMgr.PushObject(L, obj.oldLevel);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_levelType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataLevelPackage obj = (NDataLevelPackage)o;
		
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
		
		// The enum is pushed as its underlying integer value.
		LuaScriptMgr.Push(L, (int)obj.levelType);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_lastaddLevelId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataLevelPackage obj = (NDataLevelPackage)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name lastaddLevelId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index lastaddLevelId on a nil value");
			}
		}
		
		// The new value sits at stack index 3, after the object and the key, and is truncated
		// toward zero, so 12.9 stores 12.
		obj.lastaddLevelId = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_oldLevel(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataLevelPackage obj = (NDataLevelPackage)o;
		
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name oldLevel");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index oldLevel on a nil value");
			}
		}
		
		// GetNetObject asks for a TempLevelData at index 3, so the assigned value must be that C#
		// object rather than a plain Lua table.
		obj.oldLevel = (TempLevelData)LuaScriptMgr.GetNetObject(L, 3, typeof(TempLevelData));
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitLevel3StarData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataLevelPackage obj = (NDataLevelPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLevelPackage");
		// The argument must already be a Level3StarData object on the Lua side, and it is read
		// from index 2 with that expected type.
		com.norbelio.common.proto.client.Level3StarData arg0 = (com.norbelio.common.proto.client.Level3StarData)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.Level3StarData));
		obj.InitLevel3StarData(arg0);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddLevel3Star(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataLevelPackage obj = (NDataLevelPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLevelPackage");
		// The level id is truncated to int before the call, so 1001.5 is recorded as 1001.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.AddLevel3Star(arg0);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsLevel3Star(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataLevelPackage obj = (NDataLevelPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLevelPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.IsLevel3Star(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataLevelPackage obj = (NDataLevelPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLevelPackage");
		// GetVarObject reads index 2 without naming a type, so any Lua value is passed through to
		// SetData as an object.
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		obj.SetData(arg0);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LevelIsComplete(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataLevelPackage obj = (NDataLevelPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLevelPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.LevelIsComplete(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LevelCompleteCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataLevelPackage obj = (NDataLevelPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLevelPackage");
		// A count of 1 means only self is expected, so obj:LevelCompleteCount() passes, while any
		// extra argument fails the check.
		int o = obj.LevelCompleteCount();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LevelCompleteStarCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataLevelPackage obj = (NDataLevelPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLevelPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.LevelCompleteStarCount(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLevelData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataLevelPackage obj = (NDataLevelPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLevelPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The LevelData message is pushed with PushObject, so scripts receive the C# object itself
		// and not a converted table.
		com.norbelio.common.proto.client.LevelData o = obj.GetLevelData(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReplaceLevelData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataLevelPackage obj = (NDataLevelPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLevelPackage");
		// The replacement is read as a LevelData object from index 2, so callers pass a value
		// obtained from C# such as the result of GetLevelData.
		com.norbelio.common.proto.client.LevelData arg0 = (com.norbelio.common.proto.client.LevelData)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.LevelData));
		obj.ReplaceLevelData(arg0);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsChapterFinish(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataLevelPackage obj = (NDataLevelPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLevelPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.IsChapterFinish(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurLevelId(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataLevelPackage obj = (NDataLevelPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataLevelPackage");
		// This takes no arguments beyond self and pushes the current level id as a Lua number.
		int o = obj.GetCurLevelId();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
