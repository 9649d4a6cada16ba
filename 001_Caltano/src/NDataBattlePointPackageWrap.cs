/*
 * Exposes NDataBattlePointPackage to Lua scripts through the LuaInterface binding layer. Register
 * builds tables of Lua-callable static functions and property accessors and hands them to
 * LuaScriptMgr.RegisterLib, which publishes them under the name "NDataBattlePointPackage" with
 * NDataPackage as the base type. Each callback reads the receiver from Lua stack index 1 and its
 * parameters from the following slots, forwards them to the matching instance member, pushes any
 * result and returns how many values it pushed. Apart from the cached Type, nothing is stored
 * here, and Register must run on a Lua state before scripts there can use these names.
 */
using System;
using LuaInterface;

public class NDataBattlePointPackageWrap
{
	public NDataBattlePointPackageWrap() { }

	/// <summary>
	/// Cached once and handed back unchanged by GetClassType.
	/// </summary>
	static Type classType = typeof(NDataBattlePointPackage);

	public static void Register(System.IntPtr L)
	{
		 // The string on each entry is the name Lua code calls; "New" is bound to the constructor
		 // callback, not to an instance method.
		 LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("CallFunction", 	CallFunction),
			new LuaMethod("SetData", 	SetData),
			new LuaMethod("GetOneGarrisonTeamState", 	GetOneGarrisonTeamState),
			new LuaMethod("RegisterPush", 	RegisterPush),
			new LuaMethod("UnRegisterPush", 	UnRegisterPush),
			new LuaMethod("GetPointsInfo", 	GetPointsInfo),
			new LuaMethod("GetPointInfoById", 	GetPointInfoById),
			new LuaMethod("GetPointState", 	GetPointState),
			new LuaMethod("GetGarrisonsInfo", 	GetGarrisonsInfo),
			new LuaMethod("GetGarrisonsCount", 	GetGarrisonsCount),
			new LuaMethod("ClearData", 	ClearData),
			new LuaMethod("CreateMap", 	CreateMap),
			new LuaMethod("AddPointData", 	AddPointData),
			new LuaMethod("OnFight", 	OnFight),
			new LuaMethod("OnArrange", 	OnArrange),
			new LuaMethod("OnRecall", 	OnRecall),
			new LuaMethod("GuildBattleGetOnePointFullInfoReq", 	GuildBattleGetOnePointFullInfoReq),
			new LuaMethod("RequestGuildBattleRequestSupport", 	RequestGuildBattleRequestSupport),
			new LuaMethod("New", 	_CreateNDataBattlePointPackage),
			new LuaMethod("GetClassType", 	GetClassType),
		};

		// Each entry pairs a getter and a setter callback, so Lua reads and assignments of these
		// three names reach the instance's properties.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("MyBornPoint", get_MyBornPoint, set_MyBornPoint),
			new LuaField("EnemyBornPoint", get_EnemyBornPoint, set_EnemyBornPoint),
			new LuaField("SelectPointId", get_SelectPointId, set_SelectPointId),
		};

		// Until this runs on a given state, Lua code in it cannot see any of the names above.
		LuaScriptMgr.RegisterLib(L, "NDataBattlePointPackage", typeof(NDataBattlePointPackage), regs, fields, typeof(NDataPackage));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNDataBattlePointPackage(IntPtr L)
	{
		// Number of values Lua passed, used below to allow only the argument-free form of New.
		int count = LuaDLL.lua_gettop(L);

		// Any argument at all makes New raise a Lua error instead of constructing an object.
		if (count == 0)
		{
			NDataBattlePointPackage obj = new NDataBattlePointPackage();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: NDataBattlePointPackage.New");
		}

		// Reached only if luaL_error returns control to C#; it reports that nothing was pushed.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MyBornPoint(IntPtr L)
	{
		// Index 1 holds the object being indexed.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataBattlePointPackage obj = (NDataBattlePointPackage)o;

		// When index 1 is not a package instance, the error text tells a plain Lua table (no such
		// member) apart from any other value (indexing nil).
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MyBornPoint");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MyBornPoint on a nil value");
			}
		}

		// Pushes the current value as a Lua number and reports one result.
		LuaScriptMgr.Push(L, obj.MyBornPoint);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EnemyBornPoint(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataBattlePointPackage obj = (NDataBattlePointPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name EnemyBornPoint");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index EnemyBornPoint on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.EnemyBornPoint);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SelectPointId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataBattlePointPackage obj = (NDataBattlePointPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SelectPointId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SelectPointId on a nil value");
			}
		}

		// Same pattern as the other getters: receiver at index 1, one value pushed.
		LuaScriptMgr.Push(L, obj.SelectPointId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MyBornPoint(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NDataBattlePointPackage selfobj = (NDataBattlePointPackage)obj;

		if (selfobj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MyBornPoint");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MyBornPoint on a nil value");
			}
		}

		// Lua's __newindex passes object, key and value, so the new value sits at index 3; the
		// cast drops any fraction, so 2.7 stores 2.
		selfobj.MyBornPoint = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_EnemyBornPoint(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NDataBattlePointPackage selfobj = (NDataBattlePointPackage)obj;

		if (selfobj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name EnemyBornPoint");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index EnemyBornPoint on a nil value");
			}
		}

		// Same as the MyBornPoint setter: value from index 3, truncated to an integer, and nothing
		// pushed back.
		selfobj.EnemyBornPoint = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SelectPointId(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		NDataBattlePointPackage selfobj = (NDataBattlePointPackage)obj;

		if (selfobj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SelectPointId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SelectPointId on a nil value");
			}
		}

		// Nothing is pushed, so the setter returns 0.
		selfobj.SelectPointId = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CallFunction(IntPtr L)
	{
		// No CheckArgsCount here, because CallFunction accepts any number of extra arguments.
		int count = LuaDLL.lua_gettop(L);
		NDataBattlePointPackage obj = (NDataBattlePointPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataBattlePointPackage");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// Collects everything after the receiver and the name: a call with self, "Foo", 10, "x"
		// gives count 4, so 4 - 2 = 2 values starting at index 3.
		System.Object[] arg1 = LuaScriptMgr.GetParamsObject(L, 3, count - 2);
		System.Object o = obj.CallFunction(arg0,arg1);
		// The result is pushed according to its runtime type, so one callback can return numbers,
		// strings or objects.
		LuaScriptMgr.PushVarObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetData(IntPtr L)
	{
		// The count includes the receiver, so this demands exactly one argument after self.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Checks that index 1 is an instance of the named type before the cast.
		NDataBattlePointPackage obj = (NDataBattlePointPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataBattlePointPackage");
		// Accepts any Lua value and converts it to a C# object for SetData.
		System.Object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		obj.SetData(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOneGarrisonTeamState(IntPtr L)
	{
		// Receiver plus three integer arguments.
		LuaScriptMgr.CheckArgsCount(L, 4);
		NDataBattlePointPackage obj = (NDataBattlePointPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataBattlePointPackage");
		// Each Lua number is truncated to Int32, so fractional ids lose their fraction.
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		System.Int32 arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		System.Int32 o = obj.GetOneGarrisonTeamState(arg0,arg1,arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RegisterPush(IntPtr L)
	{
		// Takes only the receiver; pairs with UnRegisterPush below.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataBattlePointPackage obj = (NDataBattlePointPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataBattlePointPackage");
		obj.RegisterPush();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnRegisterPush(IntPtr L)
	{
		// Like RegisterPush, it rejects any argument beyond self.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataBattlePointPackage obj = (NDataBattlePointPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataBattlePointPackage");
		obj.UnRegisterPush();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPointsInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataBattlePointPackage obj = (NDataBattlePointPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataBattlePointPackage");
		// The ArrayList is pushed as a C# object, not turned into a Lua table.
		System.Collections.ArrayList o = obj.GetPointsInfo();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPointInfoById(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataBattlePointPackage obj = (NDataBattlePointPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataBattlePointPackage");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The point id from index 2 selects the record, which is pushed as a C# object.
		com.norbelio.common.proto.client.GuildBattleOnePointInfo o = obj.GetPointInfoById(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPointState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataBattlePointPackage obj = (NDataBattlePointPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataBattlePointPackage");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The state comes back to Lua as a number.
		System.Int32 o = obj.GetPointState(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGarrisonsInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataBattlePointPackage obj = (NDataBattlePointPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataBattlePointPackage");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// Takes the same single integer argument as GetGarrisonsCount and returns the list as a C#
		// object.
		System.Collections.ArrayList o = obj.GetGarrisonsInfo(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGarrisonsCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataBattlePointPackage obj = (NDataBattlePointPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataBattlePointPackage");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 o = obj.GetGarrisonsCount(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataBattlePointPackage obj = (NDataBattlePointPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataBattlePointPackage");
		// Takes no arguments besides the receiver and pushes nothing.
		obj.ClearData();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateMap(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataBattlePointPackage obj = (NDataBattlePointPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataBattlePointPackage");
		// Same shape as ClearData: receiver only, no result.
		obj.CreateMap();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddPointData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataBattlePointPackage obj = (NDataBattlePointPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataBattlePointPackage");
		// Index 2 must hold a GuildBattleOnePointInfo object; it is checked against that type
		// before the cast.
		com.norbelio.common.proto.client.GuildBattleOnePointInfo arg0 = (com.norbelio.common.proto.client.GuildBattleOnePointInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.GuildBattleOnePointInfo));
		obj.AddPointData(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnFight(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataBattlePointPackage obj = (NDataBattlePointPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataBattlePointPackage");
		// OnFight, OnArrange and OnRecall share one shape: one typed event object at index 2
		// passed to the instance handler, nothing returned.
		com.norbelio.common.proto.client.GuildBattleEventFight arg0 = (com.norbelio.common.proto.client.GuildBattleEventFight)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.GuildBattleEventFight));
		obj.OnFight(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnArrange(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataBattlePointPackage obj = (NDataBattlePointPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataBattlePointPackage");
		com.norbelio.common.proto.client.GuildBattleEventArrange arg0 = (com.norbelio.common.proto.client.GuildBattleEventArrange)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.GuildBattleEventArrange));
		obj.OnArrange(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnRecall(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataBattlePointPackage obj = (NDataBattlePointPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataBattlePointPackage");
		com.norbelio.common.proto.client.GuildBattleEventRecallArmy arg0 = (com.norbelio.common.proto.client.GuildBattleEventRecallArmy)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.GuildBattleEventRecallArmy));
		obj.OnRecall(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GuildBattleGetOnePointFullInfoReq(IntPtr L)
	{
		// Receiver, an integer id and a Lua callback.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataBattlePointPackage obj = (NDataBattlePointPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataBattlePointPackage");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The Lua function is handed to the instance as a callback; when it runs is decided by the
		// instance method, not here.
		LuaInterface.LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 3);
		obj.GuildBattleGetOnePointFullInfoReq(arg0,arg1);
		// Returns 0 because any reply reaches Lua through the callback, not through this call.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestGuildBattleRequestSupport(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataBattlePointPackage obj = (NDataBattlePointPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataBattlePointPackage");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// As above, the second argument must be a Lua function that the instance method receives
		// along with the truncated id.
		LuaInterface.LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 3);
		obj.RequestGuildBattleRequestSupport(arg0,arg1);
		// Nothing is pushed, so Lua gets no immediate result from the call.
		return 0;
	}
}
