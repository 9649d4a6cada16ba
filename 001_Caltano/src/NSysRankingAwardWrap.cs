/*
 * Maps NSysRankingAward into Lua so scripts can read and write its rank_up, rank_down and
 * ranking_type values, read its AwardList and call AwardCountByType. Register pairs each field
 * name with a getter and setter callback, and the library extends NDataElement. Every accessor
 * resolves the object in slot 1 and raises a Lua error when it is absent. The message says
 * "unknown member name" if slot 1 holds a Lua table and "attempt to index ... on a nil value"
 * otherwise.
 */
using System;
using LuaInterface;

public class NSysRankingAwardWrap
{
	public NSysRankingAwardWrap() {}

	private static Type classType = typeof(NSysRankingAward);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("AwardCountByType", AwardCountByType),
			new LuaMethod("New", _CreateNSysRankingAward),
			new LuaMethod("GetClassType", GetClassType),
		};

		// AwardList has a getter only, so Lua can read the list and modify its contents but cannot
		// assign a new one.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("rank_up", get_rank_up, set_rank_up),
			new LuaField("rank_down", get_rank_down, set_rank_down),
			new LuaField("ranking_type", get_ranking_type, set_ranking_type),
			new LuaField("AwardList", get_AwardList, null),
		};

		LuaScriptMgr.RegisterLib(L, "NSysRankingAward", typeof(NSysRankingAward), regs, fields, typeof(NDataElement));
	}


	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNSysRankingAward(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NSysRankingAward obj = new NSysRankingAward();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: NSysRankingAward.New");
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_rank_up(IntPtr L)
	{
		// GetLuaObject returns the C# object behind slot 1, and the cast yields null when that
		// slot holds no wrapped object.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysRankingAward obj = (NSysRankingAward)o;

		if (obj == null)
		{
			// The Lua type of slot 1 picks the error message, so a plain table with a missing
			// member is told apart from indexing nil.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name rank_up");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index rank_up on a nil value");
			}
		}

		// The value is pushed as a Lua number, and the getter returns 1 for that single result.
		LuaScriptMgr.Push(L, obj.rank_up);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_rank_down(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysRankingAward obj = (NSysRankingAward)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name rank_down");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index rank_down on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.rank_down);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ranking_type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysRankingAward obj = (NSysRankingAward)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ranking_type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ranking_type on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ranking_type);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AwardList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysRankingAward obj = (NSysRankingAward)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name AwardList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index AwardList on a nil value");
			}
		}

		// PushObject hands Lua a reference to the object's AwardList, so changes to its contents
		// made from Lua affect this award.
		LuaScriptMgr.PushObject(L, obj.AwardList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_rank_up(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysRankingAward obj = (NSysRankingAward)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name rank_up");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index rank_up on a nil value");
			}
		}

		// In a field assignment the key sits in slot 2 and the new value in slot 3. Storing 4.6
		// this way leaves rank_up at 4 after the int cast.
		obj.rank_up = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_rank_down(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysRankingAward obj = (NSysRankingAward)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name rank_down");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index rank_down on a nil value");
			}
		}

		obj.rank_down = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ranking_type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysRankingAward obj = (NSysRankingAward)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ranking_type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ranking_type on a nil value");
			}
		}

		obj.ranking_type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AwardCountByType(IntPtr L)
	{
		// The count of 2 covers the award in slot 1 and the type number in slot 2, and the int
		// result is pushed as a Lua number.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NSysRankingAward obj = (NSysRankingAward)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysRankingAward");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.AwardCountByType(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
