/*
 * Exposes NSysTalentAttrInfo to Lua scripts through the LuaInterface bridge. Register builds a
 * table of nine callable methods and eleven fields and hands them to LuaScriptMgr.RegisterLib
 * under the name NSysTalentAttrInfo. Every other member is a static callback that Lua invokes with
 * the state pointer L. Field getters and setters take the target object from stack index 1 and
 * raise a Lua error when it is null. Method callbacks first check the argument count and fetch
 * self with GetNetObjectSelf, and each callback returns how many values it pushed back onto the
 * Lua stack.
 */
using System;
using LuaInterface;

public class NSysTalentAttrInfoWrap
{
	/// <summary>
	/// Cached once so that GetClassType pushes the same Type object on every call instead of
	/// evaluating typeof each time.
	/// </summary>
	static Type classType = typeof(NSysTalentAttrInfo);

	public static void Register(IntPtr L)
	{
		// Maps each Lua-visible name to its callback. "New" is bound to _CreateNSysTalentAttrInfo,
		// so scripts construct instances with NSysTalentAttrInfo.New() rather than by a method of
		// that name.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetLevelUpGoldCount", GetLevelUpGoldCount),
			new LuaMethod("GetQualityUpGoldCount", GetQualityUpGoldCount),
			new LuaMethod("GetLevelUpTalentPropCount", GetLevelUpTalentPropCount),
			new LuaMethod("GetQualityUpPropCount", GetQualityUpPropCount),
			new LuaMethod("GetQualityUpPropIDs", GetQualityUpPropIDs),
			new LuaMethod("GetPreTalentAddPointQuality", GetPreTalentAddPointQuality),
			new LuaMethod("GetPreTalentAdvancedQuality", GetPreTalentAdvancedQuality),
			new LuaMethod("New", _CreateNSysTalentAttrInfo),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each entry pairs a getter with a setter. A null setter makes the field read-only from
		// Lua, so only AddFightNum and TotalAddFightNum accept assignment here.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("AddFightNum", get_AddFightNum, set_AddFightNum),
			new LuaField("TotalAddFightNum", get_TotalAddFightNum, set_TotalAddFightNum),
			new LuaField("TalentAttrType", get_TalentAttrType, null),
			new LuaField("Quality", get_Quality, null),
			new LuaField("LevelUpDict", get_LevelUpDict, null),
			new LuaField("QualityUpDict", get_QualityUpDict, null),
			new LuaField("OpenCondition", get_OpenCondition, null),
			new LuaField("AttrDiscribe", get_AttrDiscribe, null),
			new LuaField("Level", get_Level, null),
			new LuaField("PreTalentAddPointQualityDict", get_PreTalentAddPointQualityDict, null),
			new LuaField("PreTalentAdvancedQualityDict", get_PreTalentAdvancedQualityDict, null),
		};

		// Publishes the method and field tables under the global name NSysTalentAttrInfo and
		// passes NDataElement as the base type argument for this library.
		LuaScriptMgr.RegisterLib(L, "NSysTalentAttrInfo", typeof(NSysTalentAttrInfo), regs, fields, typeof(NDataElement));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNSysTalentAttrInfo(IntPtr L)
	{
		// lua_gettop returns the number of values on the stack, which here equals the number of
		// arguments passed to New.
		int count = LuaDLL.lua_gettop(L);

		// Only a call with no arguments builds an object. For example, NSysTalentAttrInfo.New(5)
		// has a count of 1 and goes to the error branch.
		if (count == 0)
		{
			NSysTalentAttrInfo obj = new NSysTalentAttrInfo();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: NSysTalentAttrInfo.New");
		}

		// Zero means no result values were pushed; this is reached only if luaL_error hands
		// control back.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AddFightNum(IntPtr L)
	{
		// Index 1 holds the object being indexed. A non-null value of another type makes the cast
		// throw, so only a null result reaches the check below.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysTalentAttrInfo obj = (NSysTalentAttrInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// Separates the two failure messages: a Lua table at index 1 is reported as an unknown
			// member, and anything else is reported as indexing a nil value.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AddFightNum");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AddFightNum on a nil value");
			}
		}

		// Returning 1 tells Lua that exactly one value, the field's current number, was left on
		// the stack.
		LuaScriptMgr.Push(L, obj.AddFightNum);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TotalAddFightNum(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysTalentAttrInfo obj = (NSysTalentAttrInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TotalAddFightNum");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TotalAddFightNum on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.TotalAddFightNum);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TalentAttrType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysTalentAttrInfo obj = (NSysTalentAttrInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TalentAttrType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TalentAttrType on a nil value");
			}
		}

		// TalentAttrType is converted with an int cast before pushing, so Lua receives a plain
		// number instead of the field's own type.
		LuaScriptMgr.Push(L, (int)obj.TalentAttrType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Quality(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysTalentAttrInfo obj = (NSysTalentAttrInfo)o;

		if (obj == null)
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

		// Scalar fields such as Quality go through the Push overload for their value type.
		LuaScriptMgr.Push(L, obj.Quality);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LevelUpDict(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysTalentAttrInfo obj = (NSysTalentAttrInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name LevelUpDict");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index LevelUpDict on a nil value");
			}
		}

		// The dictionary fields are pushed with PushObject as a wrapped object, so Lua scripts
		// work with the dictionary through the bridge rather than a table built here.
		LuaScriptMgr.PushObject(L, obj.LevelUpDict);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_QualityUpDict(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysTalentAttrInfo obj = (NSysTalentAttrInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name QualityUpDict");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index QualityUpDict on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.QualityUpDict);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OpenCondition(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysTalentAttrInfo obj = (NSysTalentAttrInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OpenCondition");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OpenCondition on a nil value");
			}
		}

		// OpenCondition and AttrDiscribe follow the same null check and are pushed with the value
		// overload of Push.
		LuaScriptMgr.Push(L, obj.OpenCondition);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AttrDiscribe(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysTalentAttrInfo obj = (NSysTalentAttrInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AttrDiscribe");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AttrDiscribe on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.AttrDiscribe);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Level(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysTalentAttrInfo obj = (NSysTalentAttrInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Level");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Level on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Level);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PreTalentAddPointQualityDict(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysTalentAttrInfo obj = (NSysTalentAttrInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name PreTalentAddPointQualityDict");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index PreTalentAddPointQualityDict on a nil value");
			}
		}

		// Like the other dictionary getters, this pushes the object wrapper and returns one
		// result.
		LuaScriptMgr.PushObject(L, obj.PreTalentAddPointQualityDict);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PreTalentAdvancedQualityDict(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysTalentAttrInfo obj = (NSysTalentAttrInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name PreTalentAdvancedQualityDict");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index PreTalentAdvancedQualityDict on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.PreTalentAdvancedQualityDict);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AddFightNum(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysTalentAttrInfo obj = (NSysTalentAttrInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AddFightNum");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AddFightNum on a nil value");
			}
		}

		// The assigned value is read from stack index 3, with index 1 holding the object. A
		// fractional Lua number such as 2.9 is truncated to 2 by the int cast.
		obj.AddFightNum = (int)LuaScriptMgr.GetNumber(L, 3);
		// Setters push nothing, so they report zero results.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TotalAddFightNum(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysTalentAttrInfo obj = (NSysTalentAttrInfo)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TotalAddFightNum");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TotalAddFightNum on a nil value");
			}
		}

		// Uses the same index-3 read and int truncation as set_AddFightNum.
		obj.TotalAddFightNum = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLevelUpGoldCount(IntPtr L)
	{
		// A count of 1 means only self is accepted, as in obj:GetLevelUpGoldCount(), where the
		// colon syntax passes obj as argument 1.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Unlike the field accessors, methods fetch self through GetNetObjectSelf with the type
		// name, which that helper receives for its own checks.
		NSysTalentAttrInfo obj = (NSysTalentAttrInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysTalentAttrInfo");
		int o = obj.GetLevelUpGoldCount();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetQualityUpGoldCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NSysTalentAttrInfo obj = (NSysTalentAttrInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysTalentAttrInfo");
		int o = obj.GetQualityUpGoldCount();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLevelUpTalentPropCount(IntPtr L)
	{
		// A count of 2 means self plus one number. For example, obj:GetLevelUpTalentPropCount(3)
		// puts obj at index 1 and 3 at index 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysTalentAttrInfo obj = (NSysTalentAttrInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysTalentAttrInfo");
		// The argument is narrowed with an int cast before the call, so 3.7 arrives as 3.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetLevelUpTalentPropCount(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetQualityUpPropCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysTalentAttrInfo obj = (NSysTalentAttrInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysTalentAttrInfo");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The count returned by the instance method is pushed as the single result.
		int o = obj.GetQualityUpPropCount(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetQualityUpPropIDs(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NSysTalentAttrInfo obj = (NSysTalentAttrInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysTalentAttrInfo");
		int[] o = obj.GetQualityUpPropIDs();
		// The int array result is pushed with PushArray, so Lua receives the whole array as one
		// value.
		LuaScriptMgr.PushArray(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPreTalentAddPointQuality(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysTalentAttrInfo obj = (NSysTalentAttrInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysTalentAttrInfo");
		// Reads the one number argument at index 2, narrowed to int like the other single-argument
		// methods.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetPreTalentAddPointQuality(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPreTalentAdvancedQuality(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysTalentAttrInfo obj = (NSysTalentAttrInfo)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysTalentAttrInfo");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The quality returned for the given argument becomes the single value on the Lua stack.
		int o = obj.GetPreTalentAdvancedQuality(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
