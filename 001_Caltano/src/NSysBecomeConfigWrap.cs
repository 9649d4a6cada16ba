/*
 * Binds NSysBecomeConfig to Lua. Register lists ten instance methods plus New and GetClassType,
 * and ten fields, then registers them under the NSysBecomeConfig name with NDataElement as the
 * base type. Field reads and writes from Lua go to get_ and set_ callbacks. These read the
 * instance from stack slot 1 and turn a null instance into a Lua error; setters also take the new
 * value from slot 3 and truncate it to int. Method callbacks require exactly one stack value, the
 * instance, then call the matching C# method and push its bool, int or string result. Each
 * callback returns how many values it left on the stack for Lua.
 */
using System;
using LuaInterface;

public class NSysBecomeConfigWrap
{
	public NSysBecomeConfigWrap()
	{
	}

	/// <summary>
	/// Type object returned to scripts by GetClassType; typeof is evaluated once, when the class is
	/// first used.
	/// </summary>
	private static Type classType = typeof(NSysBecomeConfig);

	public static void Register(IntPtr L)
	{
		// Each entry pairs the name scripts call with the static callback that serves it; New and
		// GetClassType are ordinary entries in the same table.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("IsComing", IsComing),
			new LuaMethod("IsOver", IsOver),
			new LuaMethod("IsOpen", IsOpen),
			new LuaMethod("IsToday", IsToday),
			new LuaMethod("IsTomorrow", IsTomorrow),
			new LuaMethod("OpenLeftTime", OpenLeftTime),
			new LuaMethod("OpenNextTime", OpenNextTime),
			new LuaMethod("BossId", BossId),
			new LuaMethod("StartHourAndMin", StartHourAndMin),
			new LuaMethod("EndHourAndMin", EndHourAndMin),
			new LuaMethod("New", _CreateNSysBecomeConfig),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Entries with a null setter (IsZhuBo, IsEmegent, SysLevelId, FirstLevelId, StartTime,
		// EndTime) can be read but not assigned from Lua. SortLine, Type, SubType and DailyCount
		// have both directions.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("SortLine", get_SortLine, set_SortLine),
			new LuaField("Type", get_Type, set_Type),
			new LuaField("SubType", get_SubType, set_SubType),
			new LuaField("IsZhuBo", get_IsZhuBo, null),
			new LuaField("IsEmegent", get_IsEmegent, null),
			new LuaField("SysLevelId", get_SysLevelId, null),
			new LuaField("FirstLevelId", get_FirstLevelId, null),
			new LuaField("StartTime", get_StartTime, null),
			new LuaField("EndTime", get_EndTime, null),
			new LuaField("DailyCount", get_DailyCount, set_DailyCount),
		};

		LuaScriptMgr.RegisterLib(L, "NSysBecomeConfig", typeof(NSysBecomeConfig), regs, fields, typeof(NDataElement));
	}

	/// <summary>
	/// Serves Lua's New. A call with zero arguments creates and pushes a fresh instance and returns
	/// 1; any other count raises a Lua error naming NSysBecomeConfig.New.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNSysBecomeConfig(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// lua_gettop counts every passed value, including nil, so New(nil) gives count 1 and is
		// rejected.
		if (count == 0)
		{
			NSysBecomeConfig obj = new NSysBecomeConfig();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: NSysBecomeConfig.New");
			return 0;
		}
	}

	/// <summary>
	/// Pushes the cached classType. The argument count is not checked, and exactly one value is
	/// returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Every get_ callback here follows this pattern. It takes the indexed object from slot 1; if
	/// that is null, it raises "unknown member" when slot 1 is a Lua table and "attempt to index
	/// ... on a nil value" otherwise. It then pushes the field value and returns 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SortLine(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysBecomeConfig obj = (NSysBecomeConfig)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SortLine");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SortLine on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.SortLine);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysBecomeConfig obj = (NSysBecomeConfig)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Type on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.Type);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SubType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysBecomeConfig obj = (NSysBecomeConfig)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SubType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SubType on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.SubType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsZhuBo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysBecomeConfig obj = (NSysBecomeConfig)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsZhuBo");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsZhuBo on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsZhuBo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsEmegent(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysBecomeConfig obj = (NSysBecomeConfig)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsEmegent");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsEmegent on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsEmegent);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysLevelId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysBecomeConfig obj = (NSysBecomeConfig)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SysLevelId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SysLevelId on a nil value");
			}
		}

		// Unlike the other getters, SysLevelId goes through PushObject, so it reaches Lua as a
		// wrapped C# object rather than through a Push overload.
		LuaScriptMgr.PushObject(L, obj.SysLevelId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FirstLevelId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysBecomeConfig obj = (NSysBecomeConfig)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name FirstLevelId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index FirstLevelId on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.FirstLevelId);
		return 1;
	}

	/// <summary>
	/// StartTime and EndTime can only be read from Lua; Push picks its overload from the field's C#
	/// type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_StartTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysBecomeConfig obj = (NSysBecomeConfig)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name StartTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index StartTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.StartTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EndTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysBecomeConfig obj = (NSysBecomeConfig)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name EndTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index EndTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.EndTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DailyCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysBecomeConfig obj = (NSysBecomeConfig)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name DailyCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index DailyCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.DailyCount);
		return 1;
	}

	/// <summary>
	/// SortLine, Type, SubType and DailyCount all use this setter pattern. Lua's assignment passes
	/// object, key and value, so the value sits at slot 3. GetNumber yields a number that the int
	/// cast truncates toward zero: 3.9 stores 3 and -3.9 stores -3. Returning 0 tells Lua nothing
	/// was pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SortLine(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysBecomeConfig obj = (NSysBecomeConfig)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SortLine");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SortLine on a nil value");
			}
		}

		obj.SortLine = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysBecomeConfig obj = (NSysBecomeConfig)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name Type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index Type on a nil value");
			}
		}

		obj.Type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SubType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysBecomeConfig obj = (NSysBecomeConfig)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SubType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SubType on a nil value");
			}
		}

		obj.SubType = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Same slot-3 read and toward-zero truncation as SortLine: assigning 2.5 stores 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DailyCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NSysBecomeConfig obj = (NSysBecomeConfig)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name DailyCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index DailyCount on a nil value");
			}
		}

		obj.DailyCount = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// The instance callbacks from here on share one shape. CheckArgsCount(L, 1) demands exactly
	/// the self argument, GetNetObjectSelf fetches it as NSysBecomeConfig, and the single result is
	/// pushed before returning 1. IsComing, IsOver, IsOpen, IsToday and IsTomorrow push booleans.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsComing(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NSysBecomeConfig obj = (NSysBecomeConfig)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysBecomeConfig");
		bool o = obj.IsComing();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsOver(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NSysBecomeConfig obj = (NSysBecomeConfig)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysBecomeConfig");
		bool o = obj.IsOver();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsOpen(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NSysBecomeConfig obj = (NSysBecomeConfig)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysBecomeConfig");
		bool o = obj.IsOpen();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsToday(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NSysBecomeConfig obj = (NSysBecomeConfig)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysBecomeConfig");
		bool o = obj.IsToday();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsTomorrow(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NSysBecomeConfig obj = (NSysBecomeConfig)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysBecomeConfig");
		bool o = obj.IsTomorrow();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// OpenLeftTime, OpenNextTime and BossId return int results, which are pushed through the int
	/// Push overload.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenLeftTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NSysBecomeConfig obj = (NSysBecomeConfig)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysBecomeConfig");
		int o = obj.OpenLeftTime();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenNextTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NSysBecomeConfig obj = (NSysBecomeConfig)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysBecomeConfig");
		int o = obj.OpenNextTime();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BossId(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NSysBecomeConfig obj = (NSysBecomeConfig)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysBecomeConfig");
		int o = obj.BossId();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// StartHourAndMin and EndHourAndMin return strings, which Push hands to Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StartHourAndMin(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NSysBecomeConfig obj = (NSysBecomeConfig)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysBecomeConfig");
		string o = obj.StartHourAndMin();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EndHourAndMin(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NSysBecomeConfig obj = (NSysBecomeConfig)LuaScriptMgr.GetNetObjectSelf(L, 1, "NSysBecomeConfig");
		string o = obj.EndHourAndMin();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
