/*
 * Exposes NGuildRankInfoList objects to Lua scripts. Register publishes a constructor, a type
 * query and fourteen named fields; every field has a get_ callback, and eleven of them also have a
 * set_ callback. Each field callback takes the object from Lua stack slot 1. A getter pushes one
 * value and returns 1. A setter stores the value found in slot 3 and returns 0. When slot 1 does
 * not yield an object, the callback raises a Lua error and leaves the object untouched.
 */
using System;
using LuaInterface;
using System.Collections;

public class NGuildRankInfoListWrap
{
	/// <summary>
	/// Cached Type object that GetClassType hands back to Lua.
	/// </summary>
	private static Type classType = typeof(NGuildRankInfoList);

	/// <summary>
	/// Builds the method and field tables that describe this type to Lua, then passes both to
	/// RegisterLib in one call.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] funcs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateNGuildRankInfoList),
			new LuaMethod("GetClassType", GetClassType),
		};

		// A null setter makes a field read-only from Lua. FunctionId, Weafare1AwardList and
		// Weafare2AwardList can be read but not assigned. Weafare3AwardList has both a getter and
		// a setter.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("rank", get_rank, set_rank),
			new LuaField("exp", get_exp, set_exp),
			new LuaField("functionOpen", get_functionOpen, set_functionOpen),
			new LuaField("FunctionId", get_FunctionId, null),
			new LuaField("level_Open", get_level_Open, set_level_Open),
			new LuaField("weafare1_need_activeness", get_weafare1_need_activeness, set_weafare1_need_activeness),
			new LuaField("weafare2_need_activeness", get_weafare2_need_activeness, set_weafare2_need_activeness),
			new LuaField("weafare3_need_activeness", get_weafare3_need_activeness, set_weafare3_need_activeness),
			new LuaField("Weafare1AwardList", get_Weafare1AwardList, null),
			new LuaField("weafare1_rewards", get_weafare1_rewards, set_weafare1_rewards),
			new LuaField("Weafare2AwardList", get_Weafare2AwardList, null),
			new LuaField("weafare2_rewards", get_weafare2_rewards, set_weafare2_rewards),
			new LuaField("Weafare3AwardList", get_Weafare3AwardList, set_Weafare3AwardList),
			new LuaField("weafare3_rewards", get_weafare3_rewards, set_weafare3_rewards),
		};

		// Registers the tables under the Lua name NGuildRankInfoList and passes NDataElement as
		// the base type argument.
		LuaScriptMgr.RegisterLib(L, "NGuildRankInfoList", typeof(NGuildRankInfoList), funcs, fields, typeof(NDataElement));
	}

	/// <summary>
	/// Lua-side constructor. It accepts only a call with no arguments, pushes a new instance and
	/// reports one result. Any argument makes it raise an error, so NGuildRankInfoList.New(5)
	/// fails.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNGuildRankInfoList(IntPtr L)
	{
		// lua_gettop gives the number of values on the stack, which is the number of arguments
		// passed to New.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NGuildRankInfoList obj = new NGuildRankInfoList();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// luaL_error raises a Lua error. Its int result is returned here only to satisfy the
			// callback signature.
			return LuaDLL.luaL_error(L, "invalid arguments to method: NGuildRankInfoList.New");
		}
	}

	/// <summary>
	/// Pushes the cached Type, letting scripts work with the System.Type of NGuildRankInfoList.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// All get_ callbacks follow this pattern: take the value in slot 1, cast it to
	/// NGuildRankInfoList, push one field, and return 1 as the count of pushed values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_rank(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildRankInfoList obj = (NGuildRankInfoList)o;

		// A null object is reported in one of two ways. If slot 1 holds a plain Lua table, the
		// field name is reported as unknown. For any other Lua type, the error reads as indexing a
		// nil value.
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				 return LuaDLL.luaL_error(L, "unknown member name rank");
			else
				return LuaDLL.luaL_error(L, "attempt to index rank on a nil value");
		}

		// rank goes to Lua through Push, the same call the other numeric fields use.
		LuaScriptMgr.Push(L, obj.rank);
		return 1;
	}

	/// <summary>
	/// Reads exp; the null handling is the same as in get_rank.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_exp(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildRankInfoList obj = (NGuildRankInfoList)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				 return LuaDLL.luaL_error(L, "unknown member name exp");
			else
				return LuaDLL.luaL_error(L, "attempt to index exp on a nil value");
		}

		// exp is pushed with Push and arrives in Lua as a plain value.
		LuaScriptMgr.Push(L, obj.exp);
		return 1;
	}

	/// <summary>
	/// Reads functionOpen. The setter writes this field from a string, and here it is pushed back
	/// the same way.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_functionOpen(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildRankInfoList obj = (NGuildRankInfoList)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				 return LuaDLL.luaL_error(L, "unknown member name functionOpen");
			else
				return LuaDLL.luaL_error(L, "attempt to index functionOpen on a nil value");
		}

		LuaScriptMgr.Push(L, obj.functionOpen);
		return 1;
	}

	/// <summary>
	/// Read-only field: no setter is registered for FunctionId in Register.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FunctionId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildRankInfoList obj = (NGuildRankInfoList)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				 return LuaDLL.luaL_error(L, "unknown member name FunctionId");
			else
				return LuaDLL.luaL_error(L, "attempt to index FunctionId on a nil value");
		}

		// FunctionId is pushed with PushObject rather than Push, unlike the numeric and string
		// fields.
		LuaScriptMgr.PushObject(L, obj.FunctionId);
		return 1;
	}

	/// <summary>
	/// Reads level_Open, which set_level_Open fills from a Lua string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_level_Open(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildRankInfoList obj = (NGuildRankInfoList)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				 return LuaDLL.luaL_error(L, "unknown member name level_Open");
			else
				return LuaDLL.luaL_error(L, "attempt to index level_Open on a nil value");
		}

		LuaScriptMgr.Push(L, obj.level_Open);
		return 1;
	}

	/// <summary>
	/// The three weafareN_need_activeness getters differ only in the field they push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_weafare1_need_activeness(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildRankInfoList obj = (NGuildRankInfoList)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				 return LuaDLL.luaL_error(L, "unknown member name weafare1_need_activeness");
			else
				return LuaDLL.luaL_error(L, "attempt to index weafare1_need_activeness on a nil value");
		}

		// Pushes weafare1_need_activeness; set_weafare1_need_activeness stores it from slot 3 as
		// an Int32.
		LuaScriptMgr.Push(L, obj.weafare1_need_activeness);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_weafare2_need_activeness(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildRankInfoList obj = (NGuildRankInfoList)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				 return LuaDLL.luaL_error(L, "unknown member name weafare2_need_activeness");
			else
				return LuaDLL.luaL_error(L, "attempt to index weafare2_need_activeness on a nil value");
		}

		// Pushes weafare2_need_activeness in the same way as the first one.
		LuaScriptMgr.Push(L, obj.weafare2_need_activeness);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_weafare3_need_activeness(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildRankInfoList obj = (NGuildRankInfoList)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				 return LuaDLL.luaL_error(L, "unknown member name weafare3_need_activeness");
			else
				return LuaDLL.luaL_error(L, "attempt to index weafare3_need_activeness on a nil value");
		}

		// Pushes weafare3_need_activeness in the same way as the first one.
		LuaScriptMgr.Push(L, obj.weafare3_need_activeness);
		return 1;
	}

	/// <summary>
	/// Read-only list field: Register gives Weafare1AwardList no setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Weafare1AwardList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildRankInfoList obj = (NGuildRankInfoList)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				 return LuaDLL.luaL_error(L, "unknown member name Weafare1AwardList");
			else
				return LuaDLL.luaL_error(L, "attempt to index Weafare1AwardList on a nil value");
		}

		// The award lists go through PushObject, the same path as FunctionId.
		LuaScriptMgr.PushObject(L, obj.Weafare1AwardList);
		return 1;
	}

	/// <summary>
	/// Reads weafare1_rewards, the string counterpart stored by set_weafare1_rewards.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_weafare1_rewards(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildRankInfoList obj = (NGuildRankInfoList)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				 return LuaDLL.luaL_error(L, "unknown member name weafare1_rewards");
			else
				return LuaDLL.luaL_error(L, "attempt to index weafare1_rewards on a nil value");
		}

		LuaScriptMgr.Push(L, obj.weafare1_rewards);
		return 1;
	}

	/// <summary>
	/// Read-only list field: Register gives Weafare2AwardList no setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Weafare2AwardList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildRankInfoList obj = (NGuildRankInfoList)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				 return LuaDLL.luaL_error(L, "unknown member name Weafare2AwardList");
			else
				return LuaDLL.luaL_error(L, "attempt to index Weafare2AwardList on a nil value");
		}

		// Weafare2AwardList is pushed with PushObject, like Weafare1AwardList.
		LuaScriptMgr.PushObject(L, obj.Weafare2AwardList);
		return 1;
	}

	/// <summary>
	/// Reads weafare2_rewards; the null checks repeat those of the other getters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_weafare2_rewards(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildRankInfoList obj = (NGuildRankInfoList)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				 return LuaDLL.luaL_error(L, "unknown member name weafare2_rewards");
			else
				return LuaDLL.luaL_error(L, "attempt to index weafare2_rewards on a nil value");
		}

		LuaScriptMgr.Push(L, obj.weafare2_rewards);
		return 1;
	}

	/// <summary>
	/// Weafare3AwardList getter. This list field, unlike the other two, also has a setter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Weafare3AwardList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildRankInfoList obj = (NGuildRankInfoList)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				 return LuaDLL.luaL_error(L, "unknown member name Weafare3AwardList");
			else
				return LuaDLL.luaL_error(L, "attempt to index Weafare3AwardList on a nil value");
		}

		// Weafare3AwardList is pushed with PushObject.
		LuaScriptMgr.PushObject(L, obj.Weafare3AwardList);
		return 1;
	}

	/// <summary>
	/// Reads weafare3_rewards, the last getter listed in Register.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_weafare3_rewards(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildRankInfoList obj = (NGuildRankInfoList)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				 return LuaDLL.luaL_error(L, "unknown member name weafare3_rewards");
			else
				return LuaDLL.luaL_error(L, "attempt to index weafare3_rewards on a nil value");
		}

		LuaScriptMgr.Push(L, obj.weafare3_rewards);
		return 1;
	}

	/// <summary>
	/// All set_ callbacks follow this pattern: the same null checks as the getters, then the value
	/// in slot 3 is written to the field, and 0 is returned because nothing is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_rank(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildRankInfoList obj = (NGuildRankInfoList)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				 return LuaDLL.luaL_error(L, "unknown member name rank");
			else
				return LuaDLL.luaL_error(L, "attempt to index rank on a nil value");
		}

		// The Int32 cast drops any fractional part of the Lua number. For example, assigning 2.7
		// stores 2 and assigning -2.7 stores -2.
		obj.rank = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_exp(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildRankInfoList obj = (NGuildRankInfoList)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				 return LuaDLL.luaL_error(L, "unknown member name exp");
			else
				return LuaDLL.luaL_error(L, "attempt to index exp on a nil value");
		}

		// exp is converted the same way as rank, so 10.9 is stored as 10.
		obj.exp = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_functionOpen(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildRankInfoList obj = (NGuildRankInfoList)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				 return LuaDLL.luaL_error(L, "unknown member name functionOpen");
			else
				return LuaDLL.luaL_error(L, "attempt to index functionOpen on a nil value");
		}

		// functionOpen is taken from slot 3 as a string with GetString.
		obj.functionOpen = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_level_Open(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildRankInfoList obj = (NGuildRankInfoList)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				 return LuaDLL.luaL_error(L, "unknown member name level_Open");
			else
				return LuaDLL.luaL_error(L, "attempt to index level_Open on a nil value");
		}

		// level_Open is stored as a string, although its name reads like a level.
		obj.level_Open = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_weafare1_need_activeness(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildRankInfoList obj = (NGuildRankInfoList)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				 return LuaDLL.luaL_error(L, "unknown member name weafare1_need_activeness");
			else
				return LuaDLL.luaL_error(L, "attempt to index weafare1_need_activeness on a nil value");
		}

		// weafare1_need_activeness uses the same Int32 truncation as rank.
		obj.weafare1_need_activeness = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_weafare2_need_activeness(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildRankInfoList obj = (NGuildRankInfoList)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				 return LuaDLL.luaL_error(L, "unknown member name weafare2_need_activeness");
			else
				return LuaDLL.luaL_error(L, "attempt to index weafare2_need_activeness on a nil value");
		}

		// The weafare2 and weafare3 activeness setters repeat the weafare1 conversion exactly.
		obj.weafare2_need_activeness = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_weafare3_need_activeness(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildRankInfoList obj = (NGuildRankInfoList)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				 return LuaDLL.luaL_error(L, "unknown member name weafare3_need_activeness");
			else
				return LuaDLL.luaL_error(L, "attempt to index weafare3_need_activeness on a nil value");
		}

		// Stores weafare3_need_activeness, the last of the three numeric activeness fields.
		obj.weafare3_need_activeness = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_weafare1_rewards(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildRankInfoList obj = (NGuildRankInfoList)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				 return LuaDLL.luaL_error(L, "unknown member name weafare1_rewards");
			else
				return LuaDLL.luaL_error(L, "attempt to index weafare1_rewards on a nil value");
		}

		// weafare1_rewards is stored as a string with GetString.
		obj.weafare1_rewards = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_weafare2_rewards(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildRankInfoList obj = (NGuildRankInfoList)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				 return LuaDLL.luaL_error(L, "unknown member name weafare2_rewards");
			else
				return LuaDLL.luaL_error(L, "attempt to index weafare2_rewards on a nil value");
		}

		// weafare2_rewards is stored in the same way as weafare1_rewards.
		obj.weafare2_rewards = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for the only list field that Register makes writable from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Weafare3AwardList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildRankInfoList obj = (NGuildRankInfoList)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				 return LuaDLL.luaL_error(L, "unknown member name Weafare3AwardList");
			else
				return LuaDLL.luaL_error(L, "attempt to index Weafare3AwardList on a nil value");
		}

		// GetNetObject is asked for an ArrayList from slot 3, and the result is cast to ArrayList
		// before it is assigned.
		obj.Weafare3AwardList = (System.Collections.ArrayList)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.ArrayList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_weafare3_rewards(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGuildRankInfoList obj = (NGuildRankInfoList)o;

		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				 return LuaDLL.luaL_error(L, "unknown member name weafare3_rewards");
			else
				return LuaDLL.luaL_error(L, "attempt to index weafare3_rewards on a nil value");
		}

		// weafare3_rewards is stored as a string, matching the other two reward setters.
		obj.weafare3_rewards = LuaScriptMgr.GetString(L, 3);
		return 0;
	}
}
