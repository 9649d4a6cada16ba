/*
 * Lets Lua scripts create and use NDataGuildBufferPackage objects through LuaInterface. Each
 * private static method is a Lua C function: it reads self and arguments from the Lua stack at L,
 * calls the matching member of the package, pushes any result and returns how many values it
 * pushed. Register hands the regs method table and the fields property table to
 * LuaScriptMgr.RegisterLib, so the names in those tables are the names Lua sees, and each entry
 * must point at the callback for the same member. Instance calls expect the package itself in
 * stack slot 1, as Lua's colon syntax supplies.
 */
using LuaInterface;

public class NDataGuildBufferPackageWrap{
	public NDataGuildBufferPackageWrap(){}

	/// <summary>
	/// Cached Type of the wrapped class, returned unchanged by GetClassType so Lua can obtain it
	/// without needing an instance.
	/// </summary>
	static System.Type classType = typeof(NDataGuildBufferPackage);

	/// <summary>
	/// MonoPInvokeCallback marks the method as a native LuaCSFunction callback, which ahead-of-time
	/// compiled Mono builds require before a static method can be handed to native Lua code; each
	/// callback in this class carries the same attribute.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateNDataGuildBufferPackage(System.IntPtr L)
	{
		// lua_gettop returns the number of values on the stack, which for this constructor
		// callback is the number of arguments passed to New.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		// Only the argument-free form is supported; New(x) or any call with arguments takes the
		// error branch instead of creating an object.
		if (count == 0)
		{
			NDataGuildBufferPackage obj = new NDataGuildBufferPackage();
			// The new instance is pushed as one object, and the 1 returned tells Lua that exactly
			// one result is on the stack.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: NDataGuildBufferPackage.New");
			return 0;
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		// Reads no stack arguments, so anything passed is ignored and only the cached Type is
		// pushed.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MaxDonateBuffExp(System.IntPtr L)
	{
		// GetLuaObject fetches whatever sits in slot 1; the cast on the next line throws
		// InvalidCastException if that value is a CLR object of another type, so only a missing or
		// non-object value reaches the null branch.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildBufferPackage obj = (NDataGuildBufferPackage)o;
		
		if (obj == null) 
		{
			LuaTypes  types = LuaDLL.lua_type(L, 1);
			
			// The message depends on what was indexed: a Lua table gets an unknown-member error,
			// while nil or any other non-table value gets an attempt-to-index-nil error.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MaxDonateBuffExp");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MaxDonateBuffExp on a nil value");
			}
		}
		// The int is pushed with Push, while the two message-object getters below use PushObject,
		// the overload this class uses for every reference result except string and Type.
		LuaScriptMgr.Push(L, obj.MaxDonateBuffExp);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_GuildBuffInfo(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildBufferPackage obj = (NDataGuildBufferPackage)o;
		
		if (obj == null) 
		{
			LuaTypes  types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GuildBuffInfo");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GuildBuffInfo on a nil value");
			}
		}
		LuaScriptMgr.PushObject(L, obj.GuildBuffInfo);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MyGuildBuffInfo(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildBufferPackage obj = (NDataGuildBufferPackage)o;
		
		if (obj == null) 
		{
			LuaTypes  types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MyGuildBuffInfo");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MyGuildBuffInfo on a nil value");
			}
		}
		LuaScriptMgr.PushObject(L, obj.MyGuildBuffInfo);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_MyGuildBuffInfo(System.IntPtr L)
	{
		// Same null handling as the getters, with the error naming MyGuildBuffInfo.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataGuildBufferPackage obj = (NDataGuildBufferPackage)o;
		
		if (obj == null) 
		{
			LuaTypes  types = LuaDLL.lua_type(L, 1);
			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MyGuildBuffInfo");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MyGuildBuffInfo on a nil value");
			}
		}
		// The new value is read from slot 3, not slot 2, so the caller must place the object in
		// slot 1 and the value in slot 3; GetNetObject is given the expected message type and its
		// result is cast to that type.
		obj.MyGuildBuffInfo = (com.norbelio.common.proto.client.MyGuildBuffInfo)LuaScriptMgr.GetNetObject(L, 3, typeof(com.norbelio.common.proto.client.MyGuildBuffInfo));
		// Returning 0 pushes nothing back, so an assignment yields no value in Lua.
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Init(System.IntPtr L)
	{
		// CheckArgsCount counts self, so the 1 here means Init takes no Lua arguments beyond the
		// object; GetNetObjectSelf then fetches slot 1 as the named type.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataGuildBufferPackage obj = (NDataGuildBufferPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildBufferPackage");
		obj.Init();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsBufferUnlock(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataGuildBufferPackage obj = (NDataGuildBufferPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildBufferPackage");
		// Lua numbers become Int32 through an explicit cast; if GetNumber yields a floating value
		// the fraction is dropped toward zero, so 3.9 becomes 3 and -1.5 becomes -1, and that
		// truncated value is what IsBufferUnlock receives.
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Boolean o = obj.IsBufferUnlock(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetBufferPercentByTypeAndStep(System.IntPtr L)
	{
		// Three slots are required: self, then two integers passed in stack order, slot 2 as the
		// first parameter and slot 3 as the second.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataGuildBufferPackage obj = (NDataGuildBufferPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildBufferPackage");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		System.Int32 o = obj.GetBufferPercentByTypeAndStep(arg0,arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsBufferMeetCondition(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataGuildBufferPackage obj = (NDataGuildBufferPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildBufferPackage");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Boolean o = obj.IsBufferMeetCondition(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetNeedPlayerLevelByType(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataGuildBufferPackage obj = (NDataGuildBufferPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildBufferPackage");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 o = obj.GetNeedPlayerLevelByType(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsBufferPropertyUnlock(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataGuildBufferPackage obj = (NDataGuildBufferPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildBufferPackage");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		System.Boolean o = obj.IsBufferPropertyUnlock(arg0,arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsBufferAccomplish(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataGuildBufferPackage obj = (NDataGuildBufferPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildBufferPackage");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Boolean o = obj.IsBufferAccomplish(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetBufferDevelopType(System.IntPtr L)
	{
		// Takes nothing beyond self, so CheckArgsCount expects exactly one slot.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataGuildBufferPackage obj = (NDataGuildBufferPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildBufferPackage");
		System.Int32 o = obj.GetBufferDevelopType();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetBufferMaxExp(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataGuildBufferPackage obj = (NDataGuildBufferPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildBufferPackage");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 o = obj.GetBufferMaxExp(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetBufferExp(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataGuildBufferPackage obj = (NDataGuildBufferPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildBufferPackage");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 o = obj.GetBufferExp(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetValidPropertys(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataGuildBufferPackage obj = (NDataGuildBufferPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildBufferPackage");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		// The string result is pushed with Push, the path used here for primitive and string
		// results rather than PushObject.
		System.String o = obj.GetValidPropertys(arg0,arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetDonateLogs(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataGuildBufferPackage obj = (NDataGuildBufferPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildBufferPackage");
		System.Collections.ArrayList o = obj.GetDonateLogs();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetLastDonateLog(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataGuildBufferPackage obj = (NDataGuildBufferPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildBufferPackage");
		// Whatever GetLastDonateLog returns, null included, goes straight to PushObject without
		// any check in this wrapper.
		NGuildLogExtension o = obj.GetLastDonateLog();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsDonateBufferAccomplish(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataGuildBufferPackage obj = (NDataGuildBufferPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildBufferPackage");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Boolean o = obj.IsDonateBufferAccomplish(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int IsDonateBufferAccomplishByStepAndExp(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataGuildBufferPackage obj = (NDataGuildBufferPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildBufferPackage");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		System.Boolean o = obj.IsDonateBufferAccomplishByStepAndExp(arg0,arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetDonateBufferPercent(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataGuildBufferPackage obj = (NDataGuildBufferPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildBufferPackage");
		// The Single result is pushed with Push like the integer and boolean results; this is the
		// only float-valued method in the table.
		System.Single o = obj.GetDonateBufferPercent();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetQuickDonateRMB(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataGuildBufferPackage obj = (NDataGuildBufferPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildBufferPackage");
		System.Int32 o = obj.GetQuickDonateRMB();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetDonateBuffRewardByStep(System.IntPtr L)
	{
		// Two slots: self and one integer, truncated like the others before
		// GetDonateBuffRewardByStep sees it; the reward object comes back through PushObject.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataGuildBufferPackage obj = (NDataGuildBufferPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildBufferPackage");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		NRewardItemData o = obj.GetDonateBuffRewardByStep(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetDonateBuffExpPercentByStep(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataGuildBufferPackage obj = (NDataGuildBufferPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildBufferPackage");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 o = obj.GetDonateBuffExpPercentByStep(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetDonateBuffExp(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataGuildBufferPackage obj = (NDataGuildBufferPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildBufferPackage");
		System.Int32 o = obj.GetDonateBuffExp();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestGuildBuffInfo(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataGuildBufferPackage obj = (NDataGuildBufferPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildBufferPackage");
		// Slot 2 must hold a Lua function, fetched as a LuaFunction and handed to the package; the
		// wrapper returns 0, so nothing comes back directly and that function is the only channel
		// this call offers Lua for any later result.
		LuaInterface.LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 2);
		obj.RequestGuildBuffInfo(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestGuildDonateBuff(System.IntPtr L)
	{
		// Four slots: self, two ArrayLists in slots 2 and 3, and a Lua function in slot 4, passed
		// to RequestGuildDonateBuff in that order.
		LuaScriptMgr.CheckArgsCount(L, 4);
		NDataGuildBufferPackage obj = (NDataGuildBufferPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildBufferPackage");
		// Both lists are fetched with ArrayList as the expected type and then cast to it.
		System.Collections.ArrayList arg0 = (System.Collections.ArrayList)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Collections.ArrayList));
		System.Collections.ArrayList arg1 = (System.Collections.ArrayList)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.ArrayList));
		LuaInterface.LuaFunction arg2 = LuaScriptMgr.GetLuaFunction(L, 4);
		obj.RequestGuildDonateBuff(arg0,arg1,arg2);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestGuildQuickDonateBuff(System.IntPtr L)
	{
		// Same shape as RequestGuildBuffInfo: self plus a Lua function in slot 2, with nothing
		// returned to Lua directly.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataGuildBufferPackage obj = (NDataGuildBufferPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataGuildBufferPackage");
		LuaInterface.LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 2);
		obj.RequestGuildQuickDonateBuff(arg0);
		return 0;
	}
	/// <summary>
	/// Type of NDataPackage, passed as the last argument of RegisterLib alongside the wrapped type.
	/// </summary>
	static System.Type _gt = typeof(NDataPackage);

	public static void Register(System.IntPtr L)
	{
		// Registers the class under the Lua name NDataGuildBufferPackage with its method table,
		// field table and _gt; scripts can use that name only after this has run on their Lua
		// state.
		LuaScriptMgr.RegisterLib(L, "NDataGuildBufferPackage", typeof(NDataGuildBufferPackage), regs, fields, _gt);
	}

	/// <summary>
	/// Maps each Lua-visible method name to its callback; New is the Lua name for the constructor
	/// callback, GetClassType returns the cached type, and every other name matches a package
	/// member one to one.
	/// </summary>
	static LuaMethod[] regs = new LuaMethod[]{
		new LuaMethod("Init", Init),
		new LuaMethod("IsBufferUnlock", IsBufferUnlock),
		new LuaMethod("GetBufferPercentByTypeAndStep", GetBufferPercentByTypeAndStep),
		new LuaMethod("IsBufferMeetCondition", IsBufferMeetCondition),
		new LuaMethod("GetNeedPlayerLevelByType", GetNeedPlayerLevelByType),
		new LuaMethod("IsBufferPropertyUnlock", IsBufferPropertyUnlock),
		new LuaMethod("IsBufferAccomplish", IsBufferAccomplish),
		new LuaMethod("GetBufferDevelopType", GetBufferDevelopType),
		new LuaMethod("GetBufferMaxExp", GetBufferMaxExp),
		new LuaMethod("GetBufferExp", GetBufferExp),
		new LuaMethod("GetValidPropertys", GetValidPropertys),
		new LuaMethod("GetDonateLogs", GetDonateLogs),
		new LuaMethod("GetLastDonateLog", GetLastDonateLog),
		new LuaMethod("IsDonateBufferAccomplish", IsDonateBufferAccomplish),
		new LuaMethod("IsDonateBufferAccomplishByStepAndExp", IsDonateBufferAccomplishByStepAndExp),
		new LuaMethod("GetDonateBufferPercent", GetDonateBufferPercent),
		new LuaMethod("GetQuickDonateRMB", GetQuickDonateRMB),
		new LuaMethod("GetDonateBuffRewardByStep", GetDonateBuffRewardByStep),
		new LuaMethod("GetDonateBuffExpPercentByStep", GetDonateBuffExpPercentByStep),
		new LuaMethod("GetDonateBuffExp", GetDonateBuffExp),
		new LuaMethod("RequestGuildBuffInfo", RequestGuildBuffInfo),
		new LuaMethod("RequestGuildDonateBuff", RequestGuildDonateBuff),
		new LuaMethod("RequestGuildQuickDonateBuff", RequestGuildQuickDonateBuff),
		new LuaMethod("New", _CreateNDataGuildBufferPackage),
		new LuaMethod("GetClassType", GetClassType),
	};
	
	/// <summary>
	/// Each entry pairs a getter with a setter; MaxDonateBuffExp and GuildBuffInfo have a null
	/// setter and so no Lua assignment callback, leaving MyGuildBuffInfo as the only field Lua can
	/// set.
	/// </summary>
	static LuaField[] fields = new LuaField[]{
		new LuaField("MaxDonateBuffExp", get_MaxDonateBuffExp, null),
		new LuaField("GuildBuffInfo", get_GuildBuffInfo, null),
		new LuaField("MyGuildBuffInfo", get_MyGuildBuffInfo, set_MyGuildBuffInfo),
	};
}
