/*
 * Makes NDataActivityPackage objects usable from Lua scripts through a Lua library of the same
 * name. Each entry in that library is a static callback that reads its arguments from the Lua
 * stack, calls into the C# object and pushes any result back. Register builds a table of method
 * names and a table of field names, each field paired with a getter and a setter, and hands both
 * to LuaScriptMgr.RegisterLib with NDataPackage named as the base type. Field getters find the
 * instance at stack slot 1 and push one value, while setters take the instance at slot 1 and the
 * new value at slot 3. The instance-method callbacks first check the exact argument count, with
 * the instance counted as the first argument, then convert the remaining slots in order. Every
 * callback returns the number of values it left on the Lua stack for the caller.
 */
using System;
using LuaInterface;

public class NDataActivityPackageWrap
{
	/// <summary>
	/// Cached once per type, so GetClassType pushes this stored Type object instead of evaluating
	/// typeof on each call.
	/// </summary>
	static Type classType = typeof(NDataActivityPackage);

	/// <summary>
	/// Binds the whole library into the Lua state L, and must run before any script refers to
	/// NDataActivityPackage. Lua finds entries by the string names given here, not by the C#
	/// callback names. A script must therefore use the exact spelling shown, for example
	/// UpdateGroethFoundsCountData, and changing one of these strings changes the name scripts must
	/// use.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each LuaMethod pairs the name a script calls with the static callback below it. "New"
		// and "GetClassType" do not forward to an instance; the others expect the instance as
		// their first Lua argument, so they are meant for colon-call syntax such as
		// pkg:GetIsEventPoint().
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetIsEventPoint", GetIsEventPoint),
			new LuaMethod("GetLocalEventPoint", GetLocalEventPoint),
			new LuaMethod("GetLocalEventPointForType2", GetLocalEventPointForType2),
			new LuaMethod("GetLocalEventShowForType2", GetLocalEventShowForType2),
			new LuaMethod("GetLocalEventPointForType7", GetLocalEventPointForType7),
			new LuaMethod("GetSeverEventPoint", GetSeverEventPoint),
			new LuaMethod("GetPlayerEventByType", GetPlayerEventByType),
			new LuaMethod("GetAddUpPurchaseGetHero", GetAddUpPurchaseGetHero),
			new LuaMethod("GetSyncEventContinueDay0", GetSyncEventContinueDay0),
			new LuaMethod("GetSyncWeekContinuePurchaseItem", GetSyncWeekContinuePurchaseItem),
			new LuaMethod("ReplaceSyncEventContinueDay0", ReplaceSyncEventContinueDay0),
			new LuaMethod("ReplaceSyncEventItem0", ReplaceSyncEventItem0),
			new LuaMethod("ReplaceContinuePurchaseItem", ReplaceContinuePurchaseItem),
			new LuaMethod("GetSyncEventItem0", GetSyncEventItem0),
			new LuaMethod("GetAllPlayerEvent", GetAllPlayerEvent),
			new LuaMethod("GetDoubleValueByLevelType", GetDoubleValueByLevelType),
			new LuaMethod("RefreshMonthCardActivity", RefreshMonthCardActivity),
			new LuaMethod("GetOperLimitTimeActivityInfo", GetOperLimitTimeActivityInfo),
			new LuaMethod("GetOperLimitTimeActivityInfo2", GetOperLimitTimeActivityInfo2),
			new LuaMethod("GetActorIdByOperLimitTime2", GetActorIdByOperLimitTime2),
			new LuaMethod("SetLottoInfo", SetLottoInfo),
			new LuaMethod("GetLottoInfo", GetLottoInfo),
			new LuaMethod("SetLottoInfo2", SetLottoInfo2),
			new LuaMethod("GetLottoInfo2", GetLottoInfo2),
			new LuaMethod("IsOpenOperLimitTimeActivity", IsOpenOperLimitTimeActivity),
			new LuaMethod("IsOpenOperLimitTimeActivity2", IsOpenOperLimitTimeActivity2),
			new LuaMethod("StepRewardSubInfos", StepRewardSubInfos),
			new LuaMethod("StepRewardSubInfos2", StepRewardSubInfos2),
			new LuaMethod("GetIsLimitTimePoint", GetIsLimitTimePoint),
			new LuaMethod("GetIsLimitTimePoint2", GetIsLimitTimePoint2),
			new LuaMethod("SetIsGetReward", SetIsGetReward),
			new LuaMethod("SetIsGetReward2", SetIsGetReward2),
			new LuaMethod("GetScoreList", GetScoreList),
			new LuaMethod("GetScoreList2", GetScoreList2),
			new LuaMethod("GetStepRewardsByStep", GetStepRewardsByStep),
			new LuaMethod("GetStepRewardsByStep2", GetStepRewardsByStep2),
			new LuaMethod("ActivityRankingListInfos", ActivityRankingListInfos),
			new LuaMethod("ActivityRanking2ListInfos", ActivityRanking2ListInfos),
			new LuaMethod("LeftTime", LeftTime),
			new LuaMethod("FreeTimerIsOver", FreeTimerIsOver),
			new LuaMethod("LeftTime2", LeftTime2),
			new LuaMethod("FreeTimerIsOver2", FreeTimerIsOver2),
			new LuaMethod("SetShowNewCard", SetShowNewCard),
			new LuaMethod("GetFacebookRewardsList", GetFacebookRewardsList),
			new LuaMethod("InitGrowthPlan", InitGrowthPlan),
			new LuaMethod("IsGrowthPlanOver", IsGrowthPlanOver),
			new LuaMethod("CanGetGrowthPlan", CanGetGrowthPlan),
			new LuaMethod("GetCanGetGrowthPlanIndex", GetCanGetGrowthPlanIndex),
			new LuaMethod("GetCurTargetIndex", GetCurTargetIndex),
			new LuaMethod("IsGrowthPlanCompleted", IsGrowthPlanCompleted),
			new LuaMethod("IsGrowthPlanGeted", IsGrowthPlanGeted),
			new LuaMethod("GetGrowthPlanVipItemCount", GetGrowthPlanVipItemCount),
			new LuaMethod("GetGrowthPlanVipItemId", GetGrowthPlanVipItemId),
			new LuaMethod("IsGrowthPlanContainsVipItem", IsGrowthPlanContainsVipItem),
			new LuaMethod("RequestGetGrowthPlan", RequestGetGrowthPlan),
			new LuaMethod("UpdateGroethFoundsCountData", UpdateGroethFoundsCountData),
			new LuaMethod("InitGrowingFunds", InitGrowingFunds),
			new LuaMethod("GetFoundsState", GetFoundsState),
			new LuaMethod("GetFoundsBtnShow", GetFoundsBtnShow),
			new LuaMethod("GetFoundsBtnPointByLobby", GetFoundsBtnPointByLobby),
			new LuaMethod("GetFoundsBtnPoint", GetFoundsBtnPoint),
			new LuaMethod("GetFoundsBtnByHeroPoint", GetFoundsBtnByHeroPoint),
			new LuaMethod("New", _CreateNDataActivityPackage),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each LuaField routes reads of a name to a get_ callback and assignments to a set_
		// callback. TotalLoginDays is registered with null in the setter position, so no
		// assignment callback exists for it and scripts can only read it.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("IsFirstPurchaseIsShow", get_IsFirstPurchaseIsShow, set_IsFirstPurchaseIsShow),
			new LuaField("ChargePanelIndex", get_ChargePanelIndex, set_ChargePanelIndex),
			new LuaField("IsAddUpPurchaseIsShow", get_IsAddUpPurchaseIsShow, set_IsAddUpPurchaseIsShow),
			new LuaField("IsOpened", get_IsOpened, set_IsOpened),
			new LuaField("IsPointForType9", get_IsPointForType9, set_IsPointForType9),
			new LuaField("IsPointForType11", get_IsPointForType11, set_IsPointForType11),
			new LuaField("IsPointForType12", get_IsPointForType12, set_IsPointForType12),
			new LuaField("IsPointForType8", get_IsPointForType8, set_IsPointForType8),
			new LuaField("IsTodayFinish", get_IsTodayFinish, set_IsTodayFinish),
			new LuaField("TabIndex", get_TabIndex, set_TabIndex),
			new LuaField("MonthPlayerEvent", get_MonthPlayerEvent, set_MonthPlayerEvent),
			new LuaField("HeroIndex", get_HeroIndex, set_HeroIndex),
			new LuaField("SelectIndex", get_SelectIndex, set_SelectIndex),
			new LuaField("IsShowLimitTimeBtn", get_IsShowLimitTimeBtn, set_IsShowLimitTimeBtn),
			new LuaField("IsLimitTimePoint", get_IsLimitTimePoint, set_IsLimitTimePoint),
			new LuaField("IsLimitTimePoint2", get_IsLimitTimePoint2, set_IsLimitTimePoint2),
			new LuaField("MyScore", get_MyScore, set_MyScore),
			new LuaField("MyScore2", get_MyScore2, set_MyScore2),
			new LuaField("MyRank", get_MyRank, set_MyRank),
			new LuaField("MyRank2", get_MyRank2, set_MyRank2),
			new LuaField("FreeTime", get_FreeTime, set_FreeTime),
			new LuaField("FreeTime2", get_FreeTime2, set_FreeTime2),
			new LuaField("IsNotFree", get_IsNotFree, set_IsNotFree),
			new LuaField("IsNotFree2", get_IsNotFree2, set_IsNotFree2),
			new LuaField("ShowNewcards", get_ShowNewcards, set_ShowNewcards),
			new LuaField("IsSharedThisWeek", get_IsSharedThisWeek, set_IsSharedThisWeek),
			new LuaField("IsGainThisWeek", get_IsGainThisWeek, set_IsGainThisWeek),
			new LuaField("TotalLoginDays", get_TotalLoginDays, null),
			new LuaField("GrowthFoundsCountData", get_GrowthFoundsCountData, set_GrowthFoundsCountData),
			new LuaField("GrowthFoundsCountDataByHero", get_GrowthFoundsCountDataByHero, set_GrowthFoundsCountDataByHero),
			new LuaField("OverTime", get_OverTime, set_OverTime),
			new LuaField("OverTimeByHero", get_OverTimeByHero, set_OverTimeByHero),
			new LuaField("CanbuyCount", get_CanbuyCount, set_CanbuyCount),
			new LuaField("CanbuyCountByHero", get_CanbuyCountByHero, set_CanbuyCountByHero),
			new LuaField("FoundsProductId", get_FoundsProductId, set_FoundsProductId),
			new LuaField("FoundsProductIdByHero", get_FoundsProductIdByHero, set_FoundsProductIdByHero),
		};

		// The library is registered under the string "NDataActivityPackage", which is also the
		// type name every method callback passes to GetNetObjectSelf, so the two strings need to
		// stay in step. The C# type ties instances of NDataActivityPackage to this library, and
		// typeof(NDataPackage) is passed in the base-type position.
		LuaScriptMgr.RegisterLib(L, "NDataActivityPackage", typeof(NDataActivityPackage), regs, fields, typeof(NDataPackage));
	}

	/// <summary>
	/// MonoPInvokeCallback marks the static method as a native callback, which Mono and IL2CPP
	/// ahead-of-time builds need before a managed method can be handed to native Lua code. This
	/// constructor is the one bound as "New" and accepts only an empty call.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNDataActivityPackage(IntPtr L)
	{
		// lua_gettop returns the number of values in this call's own stack frame, which for a C
		// function is the number of arguments it received.
		int count = LuaDLL.lua_gettop(L);

		// Only a zero-argument call creates an object. For example, NDataActivityPackage.New() has
		// a count of 0 and takes this branch. NDataActivityPackage:New() passes the class table as
		// a hidden first argument, so its count is 1 and it falls through to the error.
		if (count == 0)
		{
			NDataActivityPackage obj = new NDataActivityPackage();
			// The new instance is the single value left on the stack, and returning 1 tells Lua to
			// hand exactly that value back to the caller.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		// luaL_error raises a Lua error and does not return, so the return statement after it is
		// not reached. Any argument count other than zero ends here.
		LuaDLL.luaL_error(L, "invalid arguments to method: NDataActivityPackage.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// No argument is read and no count is checked, so extra arguments passed to GetClassType
		// are ignored and the cached Type is always the one value pushed.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getter for IsFirstPurchaseIsShow and the pattern for every get_ callback below. It takes the
	/// instance from slot 1, raises a Lua error if there is none, and otherwise pushes exactly one
	/// value. Slot 2 is never read, so which field is returned depends only on which callback was
	/// registered for the name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsFirstPurchaseIsShow(IntPtr L)
	{
		// GetLuaObject gives the C# object bound to slot 1, or null when that slot holds none. The
		// C# cast lets null through unchanged, but a bound object of an unrelated type makes the
		// cast throw InvalidCastException before the null check is reached.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		// A null object covers nil, numbers, strings and plain tables at slot 1. The branch below
		// only chooses which wording the error uses.
		if (obj == null)
		{
			// lua_type reads the type tag of slot 1 without converting or popping it, so the stack
			// is left as it was.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// A table at slot 1 means the name was looked up on a table that carries no C# object,
			// such as the library table itself. In that case the error reports the member name as
			// unknown rather than as an index on nil.
			if (types == LuaTypes.LUA_TTABLE)
			{
				// luaL_error does not return; this is what keeps the dereference of obj after the
				// if block from running when obj is null.
				LuaDLL.luaL_error(L, "unknown member name IsFirstPurchaseIsShow");
			}
			else
			{
				// Every other value that is not a bound instance gets this message, which follows
				// the wording Lua itself uses for indexing nil.
				LuaDLL.luaL_error(L, "attempt to index IsFirstPurchaseIsShow on a nil value");
			}
		}

		// Push picks its overload from the member's C# type. The setter stores this member from
		// GetBoolean, so scripts read it back as a Lua boolean.
		LuaScriptMgr.Push(L, obj.IsFirstPurchaseIsShow);
		return 1;
	}

	/// <summary>
	/// Getter for ChargePanelIndex. Because its setter truncates the assigned number to int, a
	/// script that assigned 3.7 reads back 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ChargePanelIndex(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ChargePanelIndex");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ChargePanelIndex on a nil value");
			}
		}

		// The value was stored through an int conversion, so a whole number is pushed back.
		LuaScriptMgr.Push(L, obj.ChargePanelIndex);
		return 1;
	}

	/// <summary>
	/// Getter for IsAddUpPurchaseIsShow, a flag that its setter fills from GetBoolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsAddUpPurchaseIsShow(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsAddUpPurchaseIsShow");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsAddUpPurchaseIsShow on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsAddUpPurchaseIsShow);
		return 1;
	}

	/// <summary>
	/// Getter for IsOpened. Despite the Is prefix, its setter converts the incoming value to int,
	/// so scripts see a number here, not a boolean. In Lua only nil and false count as false, so a
	/// test such as if pkg.IsOpened then is true even when the value is 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsOpened(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsOpened");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsOpened on a nil value");
			}
		}

		// Scripts need to compare this pushed number with a specific value rather than test its
		// truth.
		LuaScriptMgr.Push(L, obj.IsOpened);
		return 1;
	}

	/// <summary>
	/// Getter for IsPointForType9. It is one of four flags (8, 9, 11 and 12) with identical
	/// handling; each reads back whatever its GetBoolean-based setter stored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsPointForType9(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsPointForType9");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsPointForType9 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsPointForType9);
		return 1;
	}

	/// <summary>
	/// Getter for IsPointForType11. It has the same null handling as the other getters; only the
	/// member named in the messages and the field pushed differ.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsPointForType11(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsPointForType11");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsPointForType11 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsPointForType11);
		return 1;
	}

	/// <summary>
	/// Getter for IsPointForType12, another boolean flag set through GetBoolean at slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsPointForType12(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsPointForType12");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsPointForType12 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsPointForType12);
		return 1;
	}

	/// <summary>
	/// Getter for IsPointForType8. It is listed after 9, 11 and 12 in the field table, and that
	/// order has no effect on how the name is looked up.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsPointForType8(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsPointForType8");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsPointForType8 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsPointForType8);
		return 1;
	}

	/// <summary>
	/// Getter for IsTodayFinish, a boolean flag exposed for both reading and assignment.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsTodayFinish(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsTodayFinish");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsTodayFinish on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsTodayFinish);
		return 1;
	}

	/// <summary>
	/// Getter for TabIndex. Its setter converts to int, so fractional values assigned from Lua come
	/// back truncated.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TabIndex(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TabIndex");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TabIndex on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.TabIndex);
		return 1;
	}

	/// <summary>
	/// Getter for MonthPlayerEvent. It uses PushObject rather than Push because the member holds a
	/// PlayerEvent proto object, which is the type its setter asks GetNetObject for, not a number,
	/// string or boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MonthPlayerEvent(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MonthPlayerEvent");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MonthPlayerEvent on a nil value");
			}
		}

		// The PlayerEvent object is pushed through PushObject, the same call used for the other
		// object-typed members.
		LuaScriptMgr.PushObject(L, obj.MonthPlayerEvent);
		return 1;
	}

	/// <summary>
	/// Getter for HeroIndex. The value is stored through an int conversion, so it reads back as a
	/// whole number.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HeroIndex(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HeroIndex");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HeroIndex on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.HeroIndex);
		return 1;
	}

	/// <summary>
	/// Getter for SelectIndex, another member whose setter truncates the assigned number toward
	/// zero.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SelectIndex(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SelectIndex");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SelectIndex on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.SelectIndex);
		return 1;
	}

	/// <summary>
	/// Getter for IsShowLimitTimeBtn, a boolean flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsShowLimitTimeBtn(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsShowLimitTimeBtn");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsShowLimitTimeBtn on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsShowLimitTimeBtn);
		return 1;
	}

	/// <summary>
	/// Getter for the IsLimitTimePoint field. It differs from the GetIsLimitTimePoint method, which
	/// takes an int argument and is called with parentheses; this one is read as a plain member
	/// without parentheses.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsLimitTimePoint(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsLimitTimePoint");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsLimitTimePoint on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsLimitTimePoint);
		return 1;
	}

	/// <summary>
	/// Getter for IsLimitTimePoint2, the second boolean of the pair, with the same handling as
	/// IsLimitTimePoint.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsLimitTimePoint2(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsLimitTimePoint2");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsLimitTimePoint2 on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsLimitTimePoint2);
		return 1;
	}

	/// <summary>
	/// Getter for MyScore. This plain member holds a number stored through an int conversion, while
	/// MyScore2 below holds an ArrayList.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MyScore(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MyScore");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MyScore on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.MyScore);
		return 1;
	}

	/// <summary>
	/// Getter for MyScore2. Its setter asks GetNetObject for an ArrayList, so PushObject is used
	/// here instead of Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MyScore2(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MyScore2");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MyScore2 on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.MyScore2);
		return 1;
	}

	/// <summary>
	/// Getter for MyRank, a number stored through an int conversion, in contrast with the ArrayList
	/// in MyRank2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MyRank(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MyRank");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MyRank on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.MyRank);
		return 1;
	}

	/// <summary>
	/// Getter for MyRank2, an ArrayList pushed through PushObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MyRank2(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MyRank2");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MyRank2 on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.MyRank2);
		return 1;
	}

	/// <summary>
	/// Getter for FreeTime, a number stored through an int conversion. The related method LeftTime
	/// takes no argument.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FreeTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name FreeTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index FreeTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.FreeTime);
		return 1;
	}

	/// <summary>
	/// Getter for FreeTime2. Unlike the ArrayList members, its setter asks for a List&lt;int&gt;,
	/// and the value is pushed as an object.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FreeTime2(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name FreeTime2");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index FreeTime2 on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.FreeTime2);
		return 1;
	}

	/// <summary>
	/// Getter for IsNotFree, a boolean; the paired IsNotFree2 holds an ArrayList instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsNotFree(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsNotFree");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsNotFree on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsNotFree);
		return 1;
	}

	/// <summary>
	/// Getter for IsNotFree2. Although its name reads like a flag, its setter stores an ArrayList,
	/// so the value is pushed through PushObject.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsNotFree2(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsNotFree2");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsNotFree2 on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.IsNotFree2);
		return 1;
	}

	/// <summary>
	/// Getter for ShowNewcards, an ArrayList member. The SetShowNewCard method also takes an
	/// ArrayList argument.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ShowNewcards(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ShowNewcards");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ShowNewcards on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.ShowNewcards);
		return 1;
	}

	/// <summary>
	/// Getter for IsSharedThisWeek, a boolean flag.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsSharedThisWeek(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsSharedThisWeek");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsSharedThisWeek on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsSharedThisWeek);
		return 1;
	}

	/// <summary>
	/// Getter for IsGainThisWeek, a boolean flag with the same handling as IsSharedThisWeek.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsGainThisWeek(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsGainThisWeek");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsGainThisWeek on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.IsGainThisWeek);
		return 1;
	}

	/// <summary>
	/// Getter for TotalLoginDays, the only field registered with a null setter, so this getter is
	/// the only Lua access to it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TotalLoginDays(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TotalLoginDays");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TotalLoginDays on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.TotalLoginDays);
		return 1;
	}

	/// <summary>
	/// Getter for GrowthFoundsCountData, an ArrayList pushed as an object.
	/// UpdateGroethFoundsCountData is a separate method that also returns an ArrayList.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GrowthFoundsCountData(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GrowthFoundsCountData");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GrowthFoundsCountData on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.GrowthFoundsCountData);
		return 1;
	}

	/// <summary>
	/// Getter for GrowthFoundsCountDataByHero, the ByHero counterpart of GrowthFoundsCountData,
	/// with identical handling.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GrowthFoundsCountDataByHero(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GrowthFoundsCountDataByHero");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GrowthFoundsCountDataByHero on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.GrowthFoundsCountDataByHero);
		return 1;
	}

	/// <summary>
	/// Getter for OverTime. Its setter converts the assigned number to long rather than int, so
	/// whole values beyond the int range are kept.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OverTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OverTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OverTime on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.OverTime);
		return 1;
	}

	/// <summary>
	/// Getter for OverTimeByHero, the ByHero counterpart of OverTime, also stored as a long.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OverTimeByHero(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OverTimeByHero");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OverTimeByHero on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.OverTimeByHero);
		return 1;
	}

	/// <summary>
	/// Getter for CanbuyCount, a number stored through an int conversion.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CanbuyCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CanbuyCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CanbuyCount on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.CanbuyCount);
		return 1;
	}

	/// <summary>
	/// Getter for CanbuyCountByHero, the ByHero counterpart of CanbuyCount.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CanbuyCountByHero(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CanbuyCountByHero");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CanbuyCountByHero on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.CanbuyCountByHero);
		return 1;
	}

	/// <summary>
	/// Getter for FoundsProductId. Its setter reads a string, so a Lua string is pushed back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FoundsProductId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name FoundsProductId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index FoundsProductId on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.FoundsProductId);
		return 1;
	}

	/// <summary>
	/// Getter for FoundsProductIdByHero, the string member paired with FoundsProductId.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FoundsProductIdByHero(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name FoundsProductIdByHero");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index FoundsProductIdByHero on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.FoundsProductIdByHero);
		return 1;
	}

	/// <summary>
	/// Setter for IsFirstPurchaseIsShow and the pattern for every set_ callback below. An
	/// assignment such as pkg.IsFirstPurchaseIsShow = v arrives as object, key, value, so the
	/// object is at slot 1, the key at slot 2, and the new value at slot 3. Slot 2 is not read.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsFirstPurchaseIsShow(IntPtr L)
	{
		// The instance lookup and the error branch match the getters exactly. A setter called on
		// the class table or on nil raises the same two messages.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsFirstPurchaseIsShow");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsFirstPurchaseIsShow on a nil value");
			}
		}

		// GetBoolean converts the value at slot 3 to a C# bool for the flag.
		obj.IsFirstPurchaseIsShow = LuaScriptMgr.GetBoolean(L, 3);
		// An assignment yields no values in Lua, so the setter returns 0.
		return 0;
	}

	/// <summary>
	/// Setter for ChargePanelIndex.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ChargePanelIndex(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ChargePanelIndex");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ChargePanelIndex on a nil value");
			}
		}

		// The cast to int truncates toward zero. For example, 2.9 is stored as 2 and -2.9 as -2.
		obj.ChargePanelIndex = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsAddUpPurchaseIsShow(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsAddUpPurchaseIsShow");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsAddUpPurchaseIsShow on a nil value");
			}
		}

		obj.IsAddUpPurchaseIsShow = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for IsOpened.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsOpened(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsOpened");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsOpened on a nil value");
			}
		}

		// The value is converted to int, not read as a boolean. Assigning true from Lua therefore
		// goes through GetNumber rather than GetBoolean.
		obj.IsOpened = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsPointForType9(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsPointForType9");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsPointForType9 on a nil value");
			}
		}

		// IsPointForType9 takes its value from GetBoolean at slot 3.
		obj.IsPointForType9 = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsPointForType11(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsPointForType11");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsPointForType11 on a nil value");
			}
		}

		// IsPointForType11 takes its value from GetBoolean at slot 3.
		obj.IsPointForType11 = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsPointForType12(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsPointForType12");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsPointForType12 on a nil value");
			}
		}

		// IsPointForType12 takes its value from GetBoolean at slot 3.
		obj.IsPointForType12 = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsPointForType8(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsPointForType8");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsPointForType8 on a nil value");
			}
		}

		// IsPointForType8 takes its value from GetBoolean at slot 3.
		obj.IsPointForType8 = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsTodayFinish(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsTodayFinish");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsTodayFinish on a nil value");
			}
		}

		// IsTodayFinish takes its value from GetBoolean at slot 3.
		obj.IsTodayFinish = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TabIndex(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name TabIndex");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index TabIndex on a nil value");
			}
		}

		// TabIndex is stored after truncating the number to int; 1.5 becomes 1.
		obj.TabIndex = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// Setter for MonthPlayerEvent.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MonthPlayerEvent(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MonthPlayerEvent");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MonthPlayerEvent on a nil value");
			}
		}

		// GetNetObject is given the expected PlayerEvent type for slot 3, and the result is cast
		// to PlayerEvent before it is assigned to the member.
		obj.MonthPlayerEvent = (com.norbelio.common.proto.client.PlayerEvent)LuaScriptMgr.GetNetObject(L, 3, typeof(com.norbelio.common.proto.client.PlayerEvent));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_HeroIndex(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name HeroIndex");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index HeroIndex on a nil value");
			}
		}

		// HeroIndex is stored after truncation to int.
		obj.HeroIndex = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SelectIndex(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name SelectIndex");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index SelectIndex on a nil value");
			}
		}

		// SelectIndex is stored after truncation to int.
		obj.SelectIndex = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsShowLimitTimeBtn(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsShowLimitTimeBtn");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsShowLimitTimeBtn on a nil value");
			}
		}

		// IsShowLimitTimeBtn takes its value from GetBoolean at slot 3.
		obj.IsShowLimitTimeBtn = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsLimitTimePoint(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsLimitTimePoint");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsLimitTimePoint on a nil value");
			}
		}

		// IsLimitTimePoint is assigned directly here; the SetIsGetReward methods further down are
		// separate calls with their own int argument.
		obj.IsLimitTimePoint = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsLimitTimePoint2(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsLimitTimePoint2");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsLimitTimePoint2 on a nil value");
			}
		}

		// IsLimitTimePoint2 takes its value from GetBoolean at slot 3.
		obj.IsLimitTimePoint2 = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MyScore(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MyScore");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MyScore on a nil value");
			}
		}

		// MyScore is stored after truncation to int.
		obj.MyScore = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MyScore2(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MyScore2");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MyScore2 on a nil value");
			}
		}

		// MyScore2 expects an ArrayList at slot 3, obtained through GetNetObject with that type
		// and then cast.
		obj.MyScore2 = (System.Collections.ArrayList)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.ArrayList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MyRank(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MyRank");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MyRank on a nil value");
			}
		}

		// MyRank is stored after truncation to int.
		obj.MyRank = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MyRank2(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MyRank2");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MyRank2 on a nil value");
			}
		}

		// MyRank2 expects an ArrayList at slot 3.
		obj.MyRank2 = (System.Collections.ArrayList)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.ArrayList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_FreeTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name FreeTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index FreeTime on a nil value");
			}
		}

		// FreeTime is stored after truncation to int.
		obj.FreeTime = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_FreeTime2(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name FreeTime2");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index FreeTime2 on a nil value");
			}
		}

		// Unlike the ArrayList-typed members, FreeTime2 asks GetNetObject for a List<int>, and the
		// cast succeeds only for a List<int> or a type derived from it.
		obj.FreeTime2 = (System.Collections.Generic.List<int>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<int>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsNotFree(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsNotFree");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsNotFree on a nil value");
			}
		}

		// IsNotFree takes its value from GetBoolean at slot 3.
		obj.IsNotFree = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsNotFree2(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsNotFree2");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsNotFree2 on a nil value");
			}
		}

		// IsNotFree2 expects an ArrayList at slot 3, not a boolean.
		obj.IsNotFree2 = (System.Collections.ArrayList)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.ArrayList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ShowNewcards(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ShowNewcards");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ShowNewcards on a nil value");
			}
		}

		// ShowNewcards expects an ArrayList at slot 3.
		obj.ShowNewcards = (System.Collections.ArrayList)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.ArrayList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsSharedThisWeek(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsSharedThisWeek");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsSharedThisWeek on a nil value");
			}
		}

		// IsSharedThisWeek takes its value from GetBoolean at slot 3.
		obj.IsSharedThisWeek = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsGainThisWeek(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsGainThisWeek");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsGainThisWeek on a nil value");
			}
		}

		// IsGainThisWeek takes its value from GetBoolean at slot 3.
		obj.IsGainThisWeek = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GrowthFoundsCountData(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GrowthFoundsCountData");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GrowthFoundsCountData on a nil value");
			}
		}

		// GrowthFoundsCountData expects an ArrayList at slot 3.
		obj.GrowthFoundsCountData = (System.Collections.ArrayList)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.ArrayList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GrowthFoundsCountDataByHero(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name GrowthFoundsCountDataByHero");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index GrowthFoundsCountDataByHero on a nil value");
			}
		}

		// GrowthFoundsCountDataByHero expects an ArrayList at slot 3.
		obj.GrowthFoundsCountDataByHero = (System.Collections.ArrayList)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.ArrayList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OverTime(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OverTime");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OverTime on a nil value");
			}
		}

		// OverTime is truncated toward zero into a long; for example 1.9 becomes 1.
		obj.OverTime = (long)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OverTimeByHero(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name OverTimeByHero");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index OverTimeByHero on a nil value");
			}
		}

		// OverTimeByHero uses the same long conversion as OverTime.
		obj.OverTimeByHero = (long)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CanbuyCount(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CanbuyCount");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CanbuyCount on a nil value");
			}
		}

		// CanbuyCount is stored after truncation to int.
		obj.CanbuyCount = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CanbuyCountByHero(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name CanbuyCountByHero");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index CanbuyCountByHero on a nil value");
			}
		}

		// CanbuyCountByHero is stored after truncation to int.
		obj.CanbuyCountByHero = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_FoundsProductId(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name FoundsProductId");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index FoundsProductId on a nil value");
			}
		}

		// FoundsProductId is read from slot 3 with GetString.
		obj.FoundsProductId = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_FoundsProductIdByHero(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name FoundsProductIdByHero");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index FoundsProductIdByHero on a nil value");
			}
		}

		// FoundsProductIdByHero is read from slot 3 with GetString.
		obj.FoundsProductIdByHero = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	/// <summary>
	/// First of the instance-method callbacks. Each one checks the argument count, takes the
	/// instance from slot 1, converts any further slots in order, calls the C# method, and pushes
	/// at most one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetIsEventPoint(IntPtr L)
	{
		// A count of 1 means only the instance. pkg:GetIsEventPoint() passes exactly that, while
		// pkg.GetIsEventPoint() passes nothing and does not match the expected count.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetNetObjectSelf fetches the instance at slot 1 using the same type name the library was
		// registered under.
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		bool o = obj.GetIsEventPoint();
		// The bool result becomes a Lua boolean, and returning 1 hands that single value back.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLocalEventPoint(IntPtr L)
	{
		// Two arguments: the instance plus one number.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// The number at slot 2 is truncated to int before the call; pkg:GetLocalEventPoint(3.8)
		// passes 3.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.GetLocalEventPoint(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLocalEventPointForType2(IntPtr L)
	{
		// Only the instance is expected; the result is a single boolean.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		bool o = obj.GetLocalEventPointForType2();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLocalEventShowForType2(IntPtr L)
	{
		// Same shape as GetLocalEventPointForType2: no extra arguments and a boolean result.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		bool o = obj.GetLocalEventShowForType2();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLocalEventPointForType7(IntPtr L)
	{
		// Only the instance is expected.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		bool o = obj.GetLocalEventPointForType7();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSeverEventPoint(IntPtr L)
	{
		// Three arguments: the instance and two numbers.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// Slots map to parameters in order, so pkg:GetSeverEventPoint(4, 7) calls
		// GetSeverEventPoint(4, 7), with each number truncated to int first.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		bool o = obj.GetSeverEventPoint(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPlayerEventByType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The ArrayList result is pushed with PushObject rather than converted into a Lua table.
		System.Collections.ArrayList o = obj.GetPlayerEventByType(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAddUpPurchaseGetHero(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// Returns a SyncEventContinueDay proto object, which is pushed as an object.
		com.norbelio.common.proto.client.SyncEventContinueDay o = obj.GetAddUpPurchaseGetHero();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSyncEventContinueDay0(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// This callback asks for a SyncEventContinueDay, while ReplaceSyncEventContinueDay0 below
		// asks for the different type SyncEventContinueDay0, so a value meant for one is not the
		// type the other expects.
		com.norbelio.common.proto.client.SyncEventContinueDay arg0 = (com.norbelio.common.proto.client.SyncEventContinueDay)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.SyncEventContinueDay));
		System.Collections.ArrayList o = obj.GetSyncEventContinueDay0(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSyncWeekContinuePurchaseItem(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// Expects a SyncWeekContinuePurchase object at slot 2 and returns an ArrayList.
		com.norbelio.common.proto.client.SyncWeekContinuePurchase arg0 = (com.norbelio.common.proto.client.SyncWeekContinuePurchase)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.SyncWeekContinuePurchase));
		System.Collections.ArrayList o = obj.GetSyncWeekContinuePurchaseItem(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReplaceSyncEventContinueDay0(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		com.norbelio.common.proto.client.SyncEventContinueDay0 arg0 = (com.norbelio.common.proto.client.SyncEventContinueDay0)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.SyncEventContinueDay0));
		// The C# method returns nothing, so nothing is pushed and the callback returns 0.
		obj.ReplaceSyncEventContinueDay0(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReplaceSyncEventItem0(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// Takes a SyncEventItem0 object, which is a different type from the SyncEventItem that
		// GetSyncEventItem0 takes.
		com.norbelio.common.proto.client.SyncEventItem0 arg0 = (com.norbelio.common.proto.client.SyncEventItem0)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.SyncEventItem0));
		obj.ReplaceSyncEventItem0(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReplaceContinuePurchaseItem(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// The item is identified by a number that is truncated to int.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.ReplaceContinuePurchaseItem(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSyncEventItem0(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// Expects a SyncEventItem at slot 2, despite the 0 in the method name, and returns an
		// ArrayList.
		com.norbelio.common.proto.client.SyncEventItem arg0 = (com.norbelio.common.proto.client.SyncEventItem)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.SyncEventItem));
		System.Collections.ArrayList o = obj.GetSyncEventItem0(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAllPlayerEvent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// Only the instance is expected; the ArrayList result is pushed as an object.
		System.Collections.ArrayList o = obj.GetAllPlayerEvent();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDoubleValueByLevelType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// The number at slot 2 is truncated to int, and the int result is pushed back as a Lua
		// number.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetDoubleValueByLevelType(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RefreshMonthCardActivity(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// Called only for its effect on the instance; no value is returned to Lua.
		obj.RefreshMonthCardActivity();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOperLimitTimeActivityInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// Returns an ArrayList for the first variant; GetOperLimitTimeActivityInfo2 below has the
		// same shape.
		System.Collections.ArrayList o = obj.GetOperLimitTimeActivityInfo();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOperLimitTimeActivityInfo2(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// Second variant of GetOperLimitTimeActivityInfo, also taking only the instance.
		System.Collections.ArrayList o = obj.GetOperLimitTimeActivityInfo2();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetActorIdByOperLimitTime2(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// The int result is pushed as a Lua number.
		int o = obj.GetActorIdByOperLimitTime2();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLottoInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// Stores a FreeLottoInfo object taken from slot 2; GetLottoInfo is its reading
		// counterpart.
		com.norbelio.common.proto.client.FreeLottoInfo arg0 = (com.norbelio.common.proto.client.FreeLottoInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.FreeLottoInfo));
		obj.SetLottoInfo(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLottoInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// The FreeLottoInfo result is pushed as an object.
		com.norbelio.common.proto.client.FreeLottoInfo o = obj.GetLottoInfo();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLottoInfo2(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// The second variant takes the same FreeLottoInfo type as SetLottoInfo.
		com.norbelio.common.proto.client.FreeLottoInfo arg0 = (com.norbelio.common.proto.client.FreeLottoInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.FreeLottoInfo));
		obj.SetLottoInfo2(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLottoInfo2(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// Returns the FreeLottoInfo for the second variant.
		com.norbelio.common.proto.client.FreeLottoInfo o = obj.GetLottoInfo2();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsOpenOperLimitTimeActivity(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// Boolean check that takes only the instance.
		bool o = obj.IsOpenOperLimitTimeActivity();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsOpenOperLimitTimeActivity2(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// Boolean check for the second variant; its shape matches IsOpenOperLimitTimeActivity.
		bool o = obj.IsOpenOperLimitTimeActivity2();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StepRewardSubInfos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// ArrayList result pushed as an object.
		System.Collections.ArrayList o = obj.StepRewardSubInfos();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int StepRewardSubInfos2(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// ArrayList result for the second variant.
		System.Collections.ArrayList o = obj.StepRewardSubInfos2();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetIsLimitTimePoint(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// Unlike the IsLimitTimePoint field, this method needs an argument, which is truncated to
		// int, and is called as pkg:GetIsLimitTimePoint(n).
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.GetIsLimitTimePoint(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetIsLimitTimePoint2(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// Same conversion as GetIsLimitTimePoint, for the second variant.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.GetIsLimitTimePoint2(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetIsGetReward(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// The number at slot 2 is truncated to int, and nothing is returned to Lua.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetIsGetReward(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetIsGetReward2(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// Second variant of SetIsGetReward with the same int argument.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetIsGetReward2(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetScoreList(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// Only the instance is expected; the ArrayList result is pushed.
		System.Collections.ArrayList o = obj.GetScoreList();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetScoreList2(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// Second variant of GetScoreList.
		System.Collections.ArrayList o = obj.GetScoreList2();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStepRewardsByStep(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// The step number is truncated to int before the lookup; the ArrayList result is pushed.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Collections.ArrayList o = obj.GetStepRewardsByStep(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetStepRewardsByStep2(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// Second variant of GetStepRewardsByStep with the same conversion.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.Collections.ArrayList o = obj.GetStepRewardsByStep2(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ActivityRankingListInfos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// Only the instance is expected; the ArrayList result is pushed.
		System.Collections.ArrayList o = obj.ActivityRankingListInfos();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ActivityRanking2ListInfos(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// Counterpart of ActivityRankingListInfos, with the 2 placed inside the name.
		System.Collections.ArrayList o = obj.ActivityRanking2ListInfos();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LeftTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// LeftTime takes no argument beyond the instance and returns an int.
		int o = obj.LeftTime();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FreeTimerIsOver(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// Boolean result; this variant takes no argument.
		bool o = obj.FreeTimerIsOver();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LeftTime2(IntPtr L)
	{
		// LeftTime2 differs from LeftTime by needing one extra number, so its expected count is 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The number at slot 2 is truncated to int, and the int result is pushed.
		int o = obj.LeftTime2(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FreeTimerIsOver2(IntPtr L)
	{
		// FreeTimerIsOver2 takes one extra number, while FreeTimerIsOver takes none.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.FreeTimerIsOver2(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetShowNewCard(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// Expects an ArrayList at slot 2, the same type the ShowNewcards field holds.
		System.Collections.ArrayList arg0 = (System.Collections.ArrayList)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Collections.ArrayList));
		obj.SetShowNewCard(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFacebookRewardsList(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// Only the instance is expected; the ArrayList result is pushed as an object.
		System.Collections.ArrayList o = obj.GetFacebookRewardsList();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitGrowthPlan(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// Expects a GrowthPlanData proto object at slot 2.
		com.norbelio.common.proto.client.GrowthPlanData arg0 = (com.norbelio.common.proto.client.GrowthPlanData)LuaScriptMgr.GetNetObject(L, 2, typeof(com.norbelio.common.proto.client.GrowthPlanData));
		obj.InitGrowthPlan(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsGrowthPlanOver(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// Boolean result; no argument beyond the instance.
		bool o = obj.IsGrowthPlanOver();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CanGetGrowthPlan(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// Boolean result; no argument beyond the instance.
		bool o = obj.CanGetGrowthPlan();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCanGetGrowthPlanIndex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// The int result is pushed as a Lua number.
		int o = obj.GetCanGetGrowthPlanIndex();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurTargetIndex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// The int result is pushed as a Lua number.
		int o = obj.GetCurTargetIndex();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsGrowthPlanCompleted(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// The index at slot 2 is truncated to int, and a boolean is returned.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.IsGrowthPlanCompleted(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsGrowthPlanGeted(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// Same conversion as IsGrowthPlanCompleted, with a boolean result.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.IsGrowthPlanGeted(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGrowthPlanVipItemCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// The number at slot 2 is truncated to int, and an int count is pushed back.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetGrowthPlanVipItemCount(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGrowthPlanVipItemId(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// The number at slot 2 is truncated to int, and an int id is pushed back.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = obj.GetGrowthPlanVipItemId(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsGrowthPlanContainsVipItem(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// The number at slot 2 is truncated to int, and a boolean is pushed back.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool o = obj.IsGrowthPlanContainsVipItem(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RequestGetGrowthPlan(IntPtr L)
	{
		// Three arguments: the instance, a number, and a Lua function.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The value at slot 3 is fetched as a LuaFunction and handed to the C# method as is.
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 3);
		obj.RequestGetGrowthPlan(arg0, arg1);
		// Nothing is pushed, so any result has to come back through the LuaFunction passed in, not
		// through this call's return values.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateGroethFoundsCountData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// Despite the Update prefix, this returns an ArrayList, which is pushed back to the
		// caller.
		System.Collections.ArrayList o = obj.UpdateGroethFoundsCountData();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitGrowingFunds(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// The expected type at slot 2 is the interface IList<GrowthFoundationData>, so any object
		// implementing it passes the cast, including a List of that element type.
		System.Collections.Generic.IList<com.norbelio.common.proto.client.GrowthFoundationData> arg0 = (System.Collections.Generic.IList<com.norbelio.common.proto.client.GrowthFoundationData>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Collections.Generic.IList<com.norbelio.common.proto.client.GrowthFoundationData>));
		obj.InitGrowingFunds(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFoundsState(IntPtr L)
	{
		// Four arguments: the instance and three numbers.
		LuaScriptMgr.CheckArgsCount(L, 4);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// Slots 2, 3 and 4 become the first, second and third parameters, each truncated to int.
		// For example, pkg:GetFoundsState(1, 2.5, 3) calls GetFoundsState(1, 2, 3).
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		int o = obj.GetFoundsState(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFoundsBtnShow(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// Boolean result; no argument beyond the instance.
		bool o = obj.GetFoundsBtnShow();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFoundsBtnPointByLobby(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// Boolean result; no argument beyond the instance.
		bool o = obj.GetFoundsBtnPointByLobby();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFoundsBtnPoint(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// Boolean result; no argument beyond the instance.
		bool o = obj.GetFoundsBtnPoint();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFoundsBtnByHeroPoint(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		NDataActivityPackage obj = (NDataActivityPackage)LuaScriptMgr.GetNetObjectSelf(L, 1, "NDataActivityPackage");
		// Last callback in the file. Like the other Founds checks, it takes only the instance and
		// pushes one boolean.
		bool o = obj.GetFoundsBtnByHeroPoint();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
