/*
 * Exposes NDataCompetitionPackage to Lua scripts: Register builds one table of callable methods
 * and one of fields with getter and setter callbacks, then hands both to LuaScriptMgr.RegisterLib
 * under the Lua name NDataCompetitionPackage, naming NDataPackage as the base type. Each callback
 * receives the Lua state L, reads its arguments from the Lua stack, forwards the work to the
 * wrapped C# object, pushes any result and returns how many values it pushed. Field callbacks take
 * the instance from stack slot 1 and raise a Lua error when it does not resolve to an object,
 * while method callbacks check the argument count first. The only state the class holds is the
 * cached classType.
 */
using System;
using LuaInterface;

public class NDataCompetitionPackageWrap
{
	public static void Register(IntPtr L)
	{
		// Maps each Lua-visible method name to its static callback; New is the Lua-side
		// constructor and GetClassType hands back the System.Type of the wrapped class.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("ClearData", ClearData),
			new LuaMethod("GetAwardStateById", GetAwardStateById),
			new LuaMethod("SetAllMoney", SetAllMoney),
			new LuaMethod("GetAwardBtnPoint", GetAwardBtnPoint),
			new LuaMethod("New", _CreateNDataCompetitionPackage),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each entry pairs a Lua field name with its getter and setter callbacks;
		// SyncCompetitionTimer and HistoryMaxRanking pass null as the setter, so Lua scripts can
		// read those two fields but get no setter for them.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("SyncAwardsId", get_SyncAwardsId, set_SyncAwardsId),
			new LuaField("CompletionTaskComplete", get_CompletionTaskComplete, set_CompletionTaskComplete),
			new LuaField("CurRank", get_CurRank, set_CurRank),
			new LuaField("CurCompetionCount", get_CurCompetionCount, set_CurCompetionCount),
			new LuaField("SyncCompetitionTimer", get_SyncCompetitionTimer, null),
			new LuaField("SyncCompetion", get_SyncCompetion, set_SyncCompetion),
			new LuaField("HistoryMaxRanking", get_HistoryMaxRanking, null),
			new LuaField("TodayBuyCount", get_TodayBuyCount, set_TodayBuyCount),
			new LuaField("FreshCount", get_FreshCount, set_FreshCount),
			new LuaField("MaxRankingDepth", get_MaxRankingDepth, set_MaxRankingDepth),
			new LuaField("CompetitionHistoryListRes", get_CompetitionHistoryListRes, set_CompetitionHistoryListRes),
			new LuaField("AddGlod", get_AddGlod, set_AddGlod),
			new LuaField("AddRmb", get_AddRmb, set_AddRmb),
			new LuaField("AddCurrency", get_AddCurrency, set_AddCurrency),
			new LuaField("ViewIndex", get_ViewIndex, set_ViewIndex),
		};

		// Registers both tables at once with NDataPackage passed as the base type, so the Lua-side
		// type is declared as deriving from NDataPackage.
		LuaScriptMgr.RegisterLib(L, "NDataCompetitionPackage", typeof(NDataCompetitionPackage), methods, fields, typeof(NDataPackage));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateNDataCompetitionPackage(IntPtr L)
	{
		// lua_gettop gives the number of values on the stack, which for this callback is the
		// number of arguments passed to New.
		int count = LuaDLL.lua_gettop(L);

		// Only the argument-free form is accepted: NDataCompetitionPackage.New() gives a count of
		// 0 and pushes one new instance, returning 1, while New(5) gives a count of 1 and goes to
		// the error branch.
		if (count == 0)
		{
			NDataCompetitionPackage obj = new NDataCompetitionPackage();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else 
		{
			// luaL_error raises a Lua error naming the method, so the caller sees which
			// constructor rejected its arguments.
			LuaDLL.luaL_error(L, "invalid arguments to method: NDataCompetitionPackage.New");
		}

		// Reached only if the error call hands control back; 0 tells Lua that nothing was pushed.
		return 0;
	}
	
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the Type stored in the static classType field at the end of the class; no stack
		// arguments are read, so calling it with or without the instance gives the same result.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SyncAwardsId(IntPtr L)
	{
		// Stack slot 1 holds the receiver of the field access; GetLuaObject turns it into the C#
		// object, and a non-null object of another type makes the following cast throw
		// InvalidCastException.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataCompetitionPackage obj = (NDataCompetitionPackage)o;

		// A null object covers two cases that get different messages: a plain Lua table in slot 1
		// means the name was looked up on something that has no such member, while any other type,
		// such as nil, means the access was made on a nil value.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name SyncAwardsId");
			else
				LuaDLL.luaL_error(L, "attempt to index SyncAwardsId on a nil value");
		}

		// SyncAwardsId is a Dictionary<int, int>, so it goes through PushObject, which passes the
		// reference to Lua rather than a number or boolean.
		LuaScriptMgr.PushObject(L, obj.SyncAwardsId);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CompletionTaskComplete(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataCompetitionPackage obj = (NDataCompetitionPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name CompletionTaskComplete");
			else
				LuaDLL.luaL_error(L, "attempt to index CompletionTaskComplete on a nil value");
		}

		// CompletionTaskComplete is pushed through Push, which places a value on the Lua stack
		// rather than an object reference.
		LuaScriptMgr.Push(L, obj.CompletionTaskComplete);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CurRank(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataCompetitionPackage obj = (NDataCompetitionPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name CurRank");
			else
				LuaDLL.luaL_error(L, "attempt to index CurRank on a nil value");
		}

		// Returning 1 tells Lua that exactly one value, the current CurRank, is on the stack as
		// the result.
		LuaScriptMgr.Push(L, obj.CurRank);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CurCompetionCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataCompetitionPackage obj = (NDataCompetitionPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name CurCompetionCount");
			else
				LuaDLL.luaL_error(L, "attempt to index CurCompetionCount on a nil value");
		}

		LuaScriptMgr.Push(L, obj.CurCompetionCount);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SyncCompetitionTimer(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataCompetitionPackage obj = (NDataCompetitionPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name SyncCompetitionTimer");
			else
				LuaDLL.luaL_error(L, "attempt to index SyncCompetitionTimer on a nil value");
		}

		// SyncCompetitionTimer is pushed as an object reference; it has only this getter, so Lua
		// scripts read it but have no setter for it.
		LuaScriptMgr.PushObject(L, obj.SyncCompetitionTimer);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SyncCompetion(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataCompetitionPackage obj = (NDataCompetitionPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name SyncCompetion");
			else
				LuaDLL.luaL_error(L, "attempt to index SyncCompetion on a nil value");
		}

		LuaScriptMgr.Push(L, obj.SyncCompetion);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_HistoryMaxRanking(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataCompetitionPackage obj = (NDataCompetitionPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HistoryMaxRanking");
			else
				LuaDLL.luaL_error(L, "attempt to index HistoryMaxRanking on a nil value");
		}

		// HistoryMaxRanking is likewise getter-only in the field table.
		LuaScriptMgr.Push(L, obj.HistoryMaxRanking);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_TodayBuyCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataCompetitionPackage obj = (NDataCompetitionPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name TodayBuyCount");
			else
				LuaDLL.luaL_error(L, "attempt to index TodayBuyCount on a nil value");
		}

		LuaScriptMgr.Push(L, obj.TodayBuyCount);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_FreshCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataCompetitionPackage obj = (NDataCompetitionPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name FreshCount");
			else
				LuaDLL.luaL_error(L, "attempt to index FreshCount on a nil value");
		}

		LuaScriptMgr.Push(L, obj.FreshCount);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_MaxRankingDepth(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataCompetitionPackage obj = (NDataCompetitionPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name MaxRankingDepth");
			else
				LuaDLL.luaL_error(L, "attempt to index MaxRankingDepth on a nil value");
		}

		LuaScriptMgr.Push(L, obj.MaxRankingDepth);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CompetitionHistoryListRes(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataCompetitionPackage obj = (NDataCompetitionPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name CompetitionHistoryListRes");
			else
				LuaDLL.luaL_error(L, "attempt to index CompetitionHistoryListRes on a nil value");
		}

		// CompetitionHistoryListRes holds a CompetitionHistoryListResponse and is pushed as an
		// object reference through PushObject.
		LuaScriptMgr.PushObject(L, obj.CompetitionHistoryListRes);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_AddGlod(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataCompetitionPackage obj = (NDataCompetitionPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name AddGlod");
			else
				LuaDLL.luaL_error(L, "attempt to index AddGlod on a nil value");
		}

		LuaScriptMgr.Push(L, obj.AddGlod);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_AddRmb(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataCompetitionPackage obj = (NDataCompetitionPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name AddRmb");
			else
				LuaDLL.luaL_error(L, "attempt to index AddRmb on a nil value");
		}

		LuaScriptMgr.Push(L, obj.AddRmb);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_AddCurrency(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataCompetitionPackage obj = (NDataCompetitionPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name AddCurrency");
			else
				LuaDLL.luaL_error(L, "attempt to index AddCurrency on a nil value");
		}

		LuaScriptMgr.Push(L, obj.AddCurrency);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ViewIndex(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataCompetitionPackage obj = (NDataCompetitionPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ViewIndex");
			else
				LuaDLL.luaL_error(L, "attempt to index ViewIndex on a nil value");
		}

		LuaScriptMgr.Push(L, obj.ViewIndex);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_SyncAwardsId(IntPtr L)
	{
		// Setters follow the same receiver lookup and error messages as the getters, so a
		// misspelled or nil target fails before any assignment.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataCompetitionPackage obj = (NDataCompetitionPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name SyncAwardsId");
			else
				LuaDLL.luaL_error(L, "attempt to index SyncAwardsId on a nil value");
		}

		// For an assignment the stack holds the object in slot 1, the field name in slot 2 and the
		// new value in slot 3; GetNetObject converts slot 3 to a Dictionary<int, int>, and the
		// result replaces the whole dictionary rather than merging into it.
		obj.SyncAwardsId = (System.Collections.Generic.Dictionary<int, int>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<int, int>));
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_CompletionTaskComplete(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataCompetitionPackage obj = (NDataCompetitionPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name CompletionTaskComplete");
			else
				LuaDLL.luaL_error(L, "attempt to index CompletionTaskComplete on a nil value");
		}

		// GetBoolean reads slot 3 as the new flag value.
		obj.CompletionTaskComplete = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_CurRank(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataCompetitionPackage obj = (NDataCompetitionPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name CurRank");
			else
				LuaDLL.luaL_error(L, "attempt to index CurRank on a nil value");
		}

		// Lua numbers arrive as double and the int cast truncates toward zero: assigning 3.7
		// stores 3 and assigning -2.5 stores -2.
		obj.CurRank = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_CurCompetionCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataCompetitionPackage obj = (NDataCompetitionPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name CurCompetionCount");
			else
				LuaDLL.luaL_error(L, "attempt to index CurCompetionCount on a nil value");
		}

		// Same truncation as CurRank: 10.9 stores 10.
		obj.CurCompetionCount = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_SyncCompetion(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataCompetitionPackage obj = (NDataCompetitionPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name SyncCompetion");
			else
				LuaDLL.luaL_error(L, "attempt to index SyncCompetion on a nil value");
		}

		// Stored as an int through the same numeric conversion from slot 3.
		obj.SyncCompetion = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_TodayBuyCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataCompetitionPackage obj = (NDataCompetitionPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name TodayBuyCount");
			else
				LuaDLL.luaL_error(L, "attempt to index TodayBuyCount on a nil value");
		}

		// A fractional value from Lua is cut to its integer part before TodayBuyCount is set.
		obj.TodayBuyCount = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_FreshCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataCompetitionPackage obj = (NDataCompetitionPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name FreshCount");
			else
				LuaDLL.luaL_error(L, "attempt to index FreshCount on a nil value");
		}

		// Reads the number in slot 3 and stores its integer part in FreshCount.
		obj.FreshCount = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_MaxRankingDepth(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataCompetitionPackage obj = (NDataCompetitionPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name MaxRankingDepth");
			else
				LuaDLL.luaL_error(L, "attempt to index MaxRankingDepth on a nil value");
		}

		// Reads the number in slot 3 and stores its integer part in MaxRankingDepth.
		obj.MaxRankingDepth = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_CompetitionHistoryListRes(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataCompetitionPackage obj = (NDataCompetitionPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name CompetitionHistoryListRes");
			else
				LuaDLL.luaL_error(L, "attempt to index CompetitionHistoryListRes on a nil value");
		}

		// Slot 3 must resolve to a CompetitionHistoryListResponse object; GetNetObject performs
		// the conversion with that type before the field is replaced.
		obj.CompetitionHistoryListRes = (com.norbelio.common.proto.client.CompetitionHistoryListResponse)LuaScriptMgr.GetNetObject(L, 3, typeof(com.norbelio.common.proto.client.CompetitionHistoryListResponse));
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_AddGlod(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataCompetitionPackage obj = (NDataCompetitionPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name AddGlod");
			else
				LuaDLL.luaL_error(L, "attempt to index AddGlod on a nil value");
		}

		// AddGlod, AddRmb and AddCurrency below are each set independently from slot 3; none of
		// these setters touches the others.
		obj.AddGlod = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_AddRmb(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataCompetitionPackage obj = (NDataCompetitionPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name AddRmb");
			else
				LuaDLL.luaL_error(L, "attempt to index AddRmb on a nil value");
		}

		obj.AddRmb = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_AddCurrency(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataCompetitionPackage obj = (NDataCompetitionPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name AddCurrency");
			else
				LuaDLL.luaL_error(L, "attempt to index AddCurrency on a nil value");
		}

		obj.AddCurrency = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ViewIndex(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataCompetitionPackage obj = (NDataCompetitionPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ViewIndex");
			else
				LuaDLL.luaL_error(L, "attempt to index ViewIndex on a nil value");
		}

		// ViewIndex gets the truncated integer as well, e.g. 2.0 and 2.9 both store 2.
		obj.ViewIndex = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int ClearData(IntPtr L)
	{
		// The count includes the receiver, so 1 means the call takes no arguments beyond the
		// instance, as in obj:ClearData().
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetNetObjectSelf reads the receiver from slot 1; the type name passed here lets errors
		// about a wrong or missing receiver name the expected class.
		NDataCompetitionPackage obj = (NDataCompetitionPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCompetitionPackage");
		obj.ClearData();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetAwardStateById(IntPtr L)
	{
		// Three stack values are expected: the receiver followed by two numbers, as in
		// obj:GetAwardStateById(a, b).
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataCompetitionPackage obj = (NDataCompetitionPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCompetitionPackage");
		// Arguments are read in stack order, slot 2 into arg0 and slot 3 into arg1, and each is
		// truncated to int, so 4.6 becomes 4.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int o = obj.GetAwardStateById(arg0,arg1);
		// The int result is pushed as a Lua number, and returning 1 makes it the single return
		// value seen by the script.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int SetAllMoney(IntPtr L)
	{
		// Two stack values: the receiver and the single number that SetAllMoney receives.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataCompetitionPackage obj = (NDataCompetitionPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCompetitionPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// SetAllMoney returns nothing, so the callback pushes nothing and returns 0.
		obj.SetAllMoney(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetAwardBtnPoint(IntPtr L)
	{
		// Only the receiver is expected; any extra argument fails the count check before the
		// method runs.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataCompetitionPackage obj = (NDataCompetitionPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataCompetitionPackage");
		System.Boolean o = obj.GetAwardBtnPoint();
		// The boolean result becomes a Lua boolean, and 1 is returned because exactly one value
		// was pushed.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Cached once per class and pushed by GetClassType, so each call reuses the same Type object.
	/// </summary>
	static Type classType = typeof(NDataCompetitionPackage);
}
