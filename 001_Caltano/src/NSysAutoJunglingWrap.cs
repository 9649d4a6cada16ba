/*
 * Exposes NSysAutoJungling to Lua as a record with twelve readable and writable members, plus New
 * and GetClassType. Register pairs every member name with a get_ and a set_ callback and passes
 * both tables to LuaScriptMgr.RegisterLib. Every accessor fetches the target object from stack
 * slot 1 and raises a Lua error when none is found. Getters then push one value, while setters
 * read the new value from slot 3 and push nothing. Numeric members are converted by truncating the
 * Lua number to int, the two resource members travel as strings, and Award travels as an
 * ArrayList.
 */
using System;
using System.Collections;
using LuaInterface;

public class NSysAutoJunglingWrap
{
	public NSysAutoJunglingWrap()
	{
	}

	/// <summary>
	/// Type object handed back by GetClassType; it is set once by the static initializer.
	/// </summary>
	private static Type classType = typeof(NSysAutoJungling);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod("New", _CreateNSysAutoJungling),
			new LuaMethod("GetClassType", GetClassType)
		};

		// Each entry binds one member name to its getter and setter. The error messages inside
		// those callbacks repeat the same names as literal strings, so renaming a member means
		// changing both places.
		LuaField[] fields = new LuaField[]{
			new LuaField("Award", get_Award, set_Award),
			new LuaField("JunglingID", get_JunglingID, set_JunglingID),
			new LuaField("JunglingType", get_JunglingType, set_JunglingType),
			new LuaField("FightNumUp", get_FightNumUp, set_FightNumUp),
			new LuaField("FightNumDown", get_FightNumDown, set_FightNumDown),
			new LuaField("FightNumRecommend", get_FightNumRecommend, set_FightNumRecommend),
			new LuaField("ResourceBg", get_ResourceBg, set_ResourceBg),
			new LuaField("ResourceBoss", get_ResourceBoss, set_ResourceBoss),
			new LuaField("AwardPercent", get_AwardPercent, set_AwardPercent),
			new LuaField("RankLimit", get_RankLimit, set_RankLimit),
			new LuaField("VipRankLimit", get_VipRankLimit, set_VipRankLimit),
			new LuaField("Level", get_Level, set_Level),
		};

		LuaScriptMgr.RegisterLib(L, "NSysAutoJungling", typeof(NSysAutoJungling), regs, fields, typeof(NDataElement));
	}

	/// <summary>
	/// Only a call with no arguments succeeds. NSysAutoJungling.New() pushes a fresh default object
	/// and reports one result, while passing anything at all raises the error and pushes nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNSysAutoJungling(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NSysAutoJungling obj = new NSysAutoJungling();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: NSysAutoJungling.New");
			return 0;
		}
	}

	/// <summary>
	/// Reads no argument and pushes the cached classType as its single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// The direct cast throws if slot 1 wraps an object of another type, so only a missing object
	/// reaches the null branch. luaL_error never returns, so the PushObject below runs only with a
	/// non-null object. Award uses PushObject because it holds an ArrayList.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Award(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysAutoJungling obj = (NSysAutoJungling)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// A table in slot 1 gets the unknown-member message. Nil and any other non-table value
			// get the nil-index message.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Award");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Award on a nil value");
			}
		}
		LuaScriptMgr.PushObject(L, obj.Award);
		return 1;
	}

	/// <summary>
	/// Uses the same lookup and error branches as get_Award, then pushes the int JunglingID as one
	/// result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_JunglingID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysAutoJungling obj = (NSysAutoJungling)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name JunglingID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index JunglingID on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.JunglingID);
		return 1;
	}

	/// <summary>
	/// Returns JunglingType of the slot-1 object. A missing object ends in the error branch with
	/// JunglingType named in the message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_JunglingType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysAutoJungling obj = (NSysAutoJungling)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name JunglingType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index JunglingType on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.JunglingType);
		return 1;
	}

	/// <summary>
	/// This is the first of three fight-number getters. Each names its own member in its errors, so
	/// a failing script points at the exact member it touched.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FightNumUp(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysAutoJungling obj = (NSysAutoJungling)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name FightNumUp");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index FightNumUp on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.FightNumUp);
		return 1;
	}

	/// <summary>
	/// Pushes FightNumDown as stored. Its value is not compared with FightNumUp anywhere in this
	/// wrapper.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FightNumDown(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysAutoJungling obj = (NSysAutoJungling)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name FightNumDown");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index FightNumDown on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.FightNumDown);
		return 1;
	}

	/// <summary>
	/// Pushes FightNumRecommend unchanged. Whether it lies between the up and down values is not
	/// checked here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FightNumRecommend(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysAutoJungling obj = (NSysAutoJungling)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name FightNumRecommend");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index FightNumRecommend on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.FightNumRecommend);
		return 1;
	}

	/// <summary>
	/// Hands the stored ResourceBg string to Push without conversion in this wrapper.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ResourceBg(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysAutoJungling obj = (NSysAutoJungling)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ResourceBg");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ResourceBg on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.ResourceBg);
		return 1;
	}

	/// <summary>
	/// Same as get_ResourceBg but for ResourceBoss. Both resource getters use Push, while Award
	/// uses PushObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ResourceBoss(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysAutoJungling obj = (NSysAutoJungling)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ResourceBoss");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ResourceBoss on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.ResourceBoss);
		return 1;
	}

	/// <summary>
	/// No scaling is applied, so the pushed value is exactly the stored int.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AwardPercent(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysAutoJungling obj = (NSysAutoJungling)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AwardPercent");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AwardPercent on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.AwardPercent);
		return 1;
	}

	/// <summary>
	/// Pushes RankLimit as stored. The null-object check is the same as in every other getter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RankLimit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysAutoJungling obj = (NSysAutoJungling)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name RankLimit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index RankLimit on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.RankLimit);
		return 1;
	}

	/// <summary>
	/// Reads VipRankLimit independently of RankLimit. The two limits are not related anywhere in
	/// this wrapper.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_VipRankLimit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysAutoJungling obj = (NSysAutoJungling)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name VipRankLimit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index VipRankLimit on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.VipRankLimit);
		return 1;
	}

	/// <summary>
	/// This is the last getter. It pushes Level as one result after the usual slot-1 check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Level(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysAutoJungling obj = (NSysAutoJungling)o;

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

	/// <summary>
	/// Setters read the new value from slot 3 and leave slot 2 unread. The object check mirrors the
	/// getter, so reads and writes raise identical messages. The value is fetched through
	/// GetNetObject as an ArrayList. The method returns 0 because a setter pushes no results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Award(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysAutoJungling obj = (NSysAutoJungling)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Award");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Award on a nil value");
			}
		}
		obj.Award = (System.Collections.ArrayList)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.ArrayList));
		return 0;
	}

	/// <summary>
	/// The GetNumber result is cast to int, which truncates toward zero: 7.9 stores 7 and -2.5
	/// stores -2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_JunglingID(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysAutoJungling obj = (NSysAutoJungling)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name JunglingID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index JunglingID on a nil value");
			}
		}
		obj.JunglingID = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Uses the same int conversion as set_JunglingID. There is no range check, so whatever int the
	/// cast yields is stored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_JunglingType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysAutoJungling obj = (NSysAutoJungling)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name JunglingType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index JunglingType on a nil value");
			}
		}
		obj.JunglingType = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Writes FightNumUp alone. No ordering against FightNumDown is enforced, so a script can store
	/// an up value below the down value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_FightNumUp(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysAutoJungling obj = (NSysAutoJungling)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name FightNumUp");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index FightNumUp on a nil value");
			}
		}
		obj.FightNumUp = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Writes FightNumDown independently of the other two fight numbers, truncating 3.6 to 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_FightNumDown(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysAutoJungling obj = (NSysAutoJungling)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name FightNumDown");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index FightNumDown on a nil value");
			}
		}
		obj.FightNumDown = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Stores the truncated number as FightNumRecommend without checking it against the up and down
	/// values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_FightNumRecommend(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysAutoJungling obj = (NSysAutoJungling)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name FightNumRecommend");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index FightNumRecommend on a nil value");
			}
		}
		obj.FightNumRecommend = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Takes the value with GetString and stores the result directly, with no length or format
	/// check in this wrapper.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ResourceBg(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysAutoJungling obj = (NSysAutoJungling)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ResourceBg");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ResourceBg on a nil value");
			}
		}
		obj.ResourceBg = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	/// <summary>
	/// Same as set_ResourceBg, but for the boss resource string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ResourceBoss(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysAutoJungling obj = (NSysAutoJungling)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ResourceBoss");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ResourceBoss on a nil value");
			}
		}
		obj.ResourceBoss = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	/// <summary>
	/// Truncates and stores the value without bounds: 12.5 stores 12 and 150 stays 150.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AwardPercent(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysAutoJungling obj = (NSysAutoJungling)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AwardPercent");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AwardPercent on a nil value");
			}
		}
		obj.AwardPercent = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Stores RankLimit as a truncated int after the same slot-1 object check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_RankLimit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysAutoJungling obj = (NSysAutoJungling)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name RankLimit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index RankLimit on a nil value");
			}
		}
		obj.RankLimit = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Written independently of RankLimit. The two limits are never compared here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_VipRankLimit(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysAutoJungling obj = (NSysAutoJungling)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name VipRankLimit");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index VipRankLimit on a nil value");
			}
		}
		obj.VipRankLimit = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// This is the last setter. Level gets the truncated number, so 10.99 stores 10, and nothing is
	/// pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Level(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysAutoJungling obj = (NSysAutoJungling)o;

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
		obj.Level = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
}
