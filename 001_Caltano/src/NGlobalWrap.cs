/*
 * Gives Lua scripts access to the NGlobal component through the LuaInterface binding layer.
 * Register builds a table of callable functions and a table of named fields, pairing each field
 * with a getter and, for every field except Instance, a setter, and hands both to
 * LuaScriptMgr.RegisterLib under the Lua name NGlobal. Each callback receives the raw Lua state
 * pointer, reads its arguments from numbered Lua stack slots, reads or writes an NGlobal member
 * (static in most cases, an instance taken from slot 1 for loadByPath, loadBySelf and the two Init
 * methods), and returns how many values it pushed back. Getters push one value and return 1;
 * setters read the assigned value from slot 3 and return 0. The class keeps no data of its own
 * beyond a cached Type, so a value assigned from Lua is the same value C# code later reads from
 * NGlobal, and the other way round. Scripts can only reach NGlobal after Register has been run
 * against their Lua state.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Holds only static members and is never instantiated here; it exists to group the callbacks that
/// Register hands to the Lua runtime.
/// </summary>
public class NGlobalWrap
{
	/// <summary>
	/// Computed once when the class is initialised and returned unchanged by every GetClassType
	/// call, so Lua receives the same System.Type object each time.
	/// </summary>
	private static Type classType = typeof(NGlobal);

	/// <summary>
	/// Installs the NGlobal library into the given Lua state. The two arrays built here are the
	/// complete set of names a script can use. A new member added to NGlobal stays invisible to Lua
	/// until it gets an entry here and a matching callback below.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each LuaMethod maps a Lua key to a callback. New is wired to _CreateNGlobal, which
		// always raises an error. __eq is the Lua metamethod name for the == operator, and it is
		// routed to Lua_Eq.
		LuaMethod[] funcs =
		{
			new LuaMethod("InitManager", InitManager),
			new LuaMethod("ShowFAQs", ShowFAQs),
			new LuaMethod("InitGotyeSDK", InitGotyeSDK),
			new LuaMethod("InitLeanCloudChat", InitLeanCloudChat),
			new LuaMethod("New", _CreateNGlobal),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// Each LuaField gives a Lua-visible name, then a getter, then a setter. The Lua name need
		// not match the C# type stored behind it: SysActivityList holds an NSysActivityInfoList,
		// for example. Instance, the last entry, passes null as its setter, so it has no
		// assignment handler.
		LuaField[] fields =
		{
			new LuaField("DevVersion", get_DevVersion, set_DevVersion),
			new LuaField("RunBundle", get_RunBundle, set_RunBundle),
			new LuaField("LogFilter", get_LogFilter, set_LogFilter),
			new LuaField("RunIntro", get_RunIntro, set_RunIntro),
			new LuaField("GuestLogin", get_GuestLogin, set_GuestLogin),
			new LuaField("ModelInfoList", get_ModelInfoList, set_ModelInfoList),
			new LuaField("HeroInfoList", get_HeroInfoList, set_HeroInfoList),
			new LuaField("MonsterInfoList", get_MonsterInfoList, set_MonsterInfoList),
			new LuaField("SummonInfoList", get_SummonInfoList, set_SummonInfoList),
			new LuaField("SysActorList", get_SysActorList, set_SysActorList),
			new LuaField("SysActorRankList", get_SysActorRankList, set_SysActorRankList),
			new LuaField("SysMonsterList", get_SysMonsterList, set_SysMonsterList),
			new LuaField("MoveInfoList", get_MoveInfoList, set_MoveInfoList),
			new LuaField("ActorPointInfoList", get_ActorPointInfoList, set_ActorPointInfoList),
			new LuaField("SkillInfoList", get_SkillInfoList, set_SkillInfoList),
			new LuaField("FSkillInfoList", get_FSkillInfoList, set_FSkillInfoList),
			new LuaField("ASkillInfoList", get_ASkillInfoList, set_ASkillInfoList),
			new LuaField("PSkillInfoList", get_PSkillInfoList, set_PSkillInfoList),
			new LuaField("SysSkill4ConfigList", get_SysSkill4ConfigList, set_SysSkill4ConfigList),
			new LuaField("LevelInfoList", get_LevelInfoList, set_LevelInfoList),
			new LuaField("MapInfoList", get_MapInfoList, set_MapInfoList),
			new LuaField("SysPhaseInfoList", get_SysPhaseInfoList, set_SysPhaseInfoList),
			new LuaField("PropInfoList", get_PropInfoList, set_PropInfoList),
			new LuaField("AudioInfoList", get_AudioInfoList, set_AudioInfoList),
			new LuaField("PlayerRankInfoList", get_PlayerRankInfoList, set_PlayerRankInfoList),
			new LuaField("ActorItemConfigList", get_ActorItemConfigList, set_ActorItemConfigList),
			new LuaField("SysItemInfoList", get_SysItemInfoList, set_SysItemInfoList),
			new LuaField("SkillRankInfoList", get_SkillRankInfoList, set_SkillRankInfoList),
			new LuaField("SysItemConfigList", get_SysItemConfigList, set_SysItemConfigList),
			new LuaField("SysActivityList", get_SysActivityList, set_SysActivityList),
			new LuaField("SysStaticMail", get_SysStaticMail, set_SysStaticMail),
			new LuaField("SysShopPool", get_SysShopPool, set_SysShopPool),
			new LuaField("SysPurchase", get_SysPurchase, set_SysPurchase),
			new LuaField("IntroInfo", get_IntroInfo, set_IntroInfo),
			new LuaField("SysEvent", get_SysEvent, set_SysEvent),
			new LuaField("SysChapterStarAward", get_SysChapterStarAward, set_SysChapterStarAward),
			new LuaField("SysconfigBecome", get_SysconfigBecome, set_SysconfigBecome),
			new LuaField("SysCloisterDrop", get_SysCloisterDrop, set_SysCloisterDrop),
			new LuaField("SysChapterAward", get_SysChapterAward, set_SysChapterAward),
			new LuaField("SysCeremonyList", get_SysCeremonyList, set_SysCeremonyList),
			new LuaField("SysVipAwardList", get_SysVipAwardList, set_SysVipAwardList),
			new LuaField("Skill4ConfigDict", get_Skill4ConfigDict, set_Skill4ConfigDict),
			new LuaField("SysConfig", get_SysConfig, set_SysConfig),
			new LuaField("BoltInfoList", get_BoltInfoList, set_BoltInfoList),
			new LuaField("BuffInfoList", get_BuffInfoList, set_BuffInfoList),
			new LuaField("RingInfoList", get_RingInfoList, set_RingInfoList),
			new LuaField("BundleInfoList", get_BundleInfoList, set_BundleInfoList),
			new LuaField("ParameterInfo", get_ParameterInfo, set_ParameterInfo),
			new LuaField("VipList", get_VipList, set_VipList),
			new LuaField("VipFunctionList", get_VipFunctionList, set_VipFunctionList),
			new LuaField("SysVipFunctionData", get_SysVipFunctionData, set_SysVipFunctionData),
			new LuaField("SysRuneAttrList", get_SysRuneAttrList, set_SysRuneAttrList),
			new LuaField("SysRuneOpenSlotList", get_SysRuneOpenSlotList, set_SysRuneOpenSlotList),
			new LuaField("SysRuneTargetList", get_SysRuneTargetList, set_SysRuneTargetList),
			new LuaField("SysWishingWellList", get_SysWishingWellList, set_SysWishingWellList),
			new LuaField("ProductList", get_ProductList, set_ProductList),
			new LuaField("FunctionList", get_FunctionList, set_FunctionList),
			new LuaField("AIInfoList", get_AIInfoList, set_AIInfoList),
			new LuaField("SysTalentInfoList", get_SysTalentInfoList, set_SysTalentInfoList),
			new LuaField("SysTalentAttrInfoList", get_SysTalentAttrInfoList, set_SysTalentAttrInfoList),
			new LuaField("SysRankingAwardList", get_SysRankingAwardList, set_SysRankingAwardList),
			new LuaField("SysAutoJunglingList", get_SysAutoJunglingList, set_SysAutoJunglingList),
			new LuaField("SysDemonTowerList", get_SysDemonTowerList, set_SysDemonTowerList),
			new LuaField("LottoAwardNoticeList", get_LottoAwardNoticeList, set_LottoAwardNoticeList),
			new LuaField("SysMonthVipLottoList", get_SysMonthVipLottoList, set_SysMonthVipLottoList),
			new LuaField("SysGuildRankList", get_SysGuildRankList, set_SysGuildRankList),
			new LuaField("SysRedPacketList", get_SysRedPacketList, set_SysRedPacketList),
			new LuaField("SysWeaponActorConfigList", get_SysWeaponActorConfigList, set_SysWeaponActorConfigList),
			new LuaField("SysWeaponQualityConsumeList", get_SysWeaponQualityConsumeList, set_SysWeaponQualityConsumeList),
			new LuaField("SysWeaponQualityAndLevelMaxList", get_SysWeaponQualityAndLevelMaxList, set_SysWeaponQualityAndLevelMaxList),
			new LuaField("SysWeaponQualityPropertyList", get_SysWeaponQualityPropertyList, set_SysWeaponQualityPropertyList),
			new LuaField("SysWeaponRankConsumeList", get_SysWeaponRankConsumeList, set_SysWeaponRankConsumeList),
			new LuaField("SysWeaponRankPropertyList", get_SysWeaponRankPropertyList, set_SysWeaponRankPropertyList),
			new LuaField("SysWeaponRankSolutionList", get_SysWeaponRankSolutionList, set_SysWeaponRankSolutionList),
			new LuaField("SysWeaponStarConsumeList", get_SysWeaponStarConsumeList, set_SysWeaponStarConsumeList),
			new LuaField("SysWeaponStarPropertyList", get_SysWeaponStarPropertyList, set_SysWeaponStarPropertyList),
			new LuaField("GuildBufferInfoList", get_GuildBufferInfoList, set_GuildBufferInfoList),
			new LuaField("GuildDonateInfoList", get_GuildDonateInfoList, set_GuildDonateInfoList),
			new LuaField("GuildDonateBuffInfoList", get_GuildDonateBuffInfoList, set_GuildDonateBuffInfoList),
			new LuaField("GuildBufferExpInfoList", get_GuildBufferExpInfoList, set_GuildBufferExpInfoList),
			new LuaField("SysGuildBattleConfigList", get_SysGuildBattleConfigList, set_SysGuildBattleConfigList),
			new LuaField("SysGuildBattlePersonRewardList", get_SysGuildBattlePersonRewardList, set_SysGuildBattlePersonRewardList),
			new LuaField("SysGuildBattleGradesList", get_SysGuildBattleGradesList, set_SysGuildBattleGradesList),
			new LuaField("SysItemExchangeList", get_SysItemExchangeList, set_SysItemExchangeList),
			new LuaField("SysChestPoolList", get_SysChestPoolList, set_SysChestPoolList),
			new LuaField("SysGrowthPlanList", get_SysGrowthPlanList, set_SysGrowthPlanList),
			new LuaField("SysGrowthFoundationList", get_SysGrowthFoundationList, set_SysGrowthFoundationList),
			new LuaField("SysActorStarConfigList", get_SysActorStarConfigList, set_SysActorStarConfigList),
			new LuaField("SysGuildFortList", get_SysGuildFortList, set_SysGuildFortList),
			new LuaField("SysGuildRoadList", get_SysGuildRoadList, set_SysGuildRoadList),
			new LuaField("SysExtraPropertyInfoList", get_SysExtraPropertyInfoList, set_SysExtraPropertyInfoList),
			new LuaField("SysExtraPropertyConfigList", get_SysExtraPropertyConfigList, set_SysExtraPropertyConfigList),
			new LuaField("loadByPath", get_loadByPath, set_loadByPath),
			new LuaField("loadBySelf", get_loadBySelf, set_loadBySelf),
			new LuaField("MDrop", get_MDrop, set_MDrop),
			new LuaField("MPhase", get_MPhase, set_MPhase),
			new LuaField("MAction", get_MAction, set_MAction),
			new LuaField("MAudio", get_MAudio, set_MAudio),
			new LuaField("MBattleField", get_MBattleField, set_MBattleField),
			new LuaField("MEffect", get_MEffect, set_MEffect),
			new LuaField("MUsefulObject", get_MUsefulObject, set_MUsefulObject),
			new LuaField("MDownload2", get_MDownload2, set_MDownload2),
			new LuaField("MResources2", get_MResources2, set_MResources2),
			new LuaField("ManagerCountdown", get_ManagerCountdown, set_ManagerCountdown),
			new LuaField("MTask", get_MTask, set_MTask),
			new LuaField("MIntro", get_MIntro, set_MIntro),
			new LuaField("MTimerEvent", get_MTimerEvent, set_MTimerEvent),
			new LuaField("MBehavior", get_MBehavior, set_MBehavior),
			new LuaField("SysMonthRgister", get_SysMonthRgister, set_SysMonthRgister),
			new LuaField("SysComptionrankUp", get_SysComptionrankUp, set_SysComptionrankUp),
			new LuaField("BFBake", get_BFBake, set_BFBake),
			new LuaField("BFTurnState", get_BFTurnState, set_BFTurnState),
			new LuaField("Discrete", get_Discrete, set_Discrete),
			new LuaField("GestureIngame", get_GestureIngame, set_GestureIngame),
			new LuaField("MScene", get_MScene, set_MScene),
			new LuaField("MLog", get_MLog, set_MLog),
			new LuaField("MNet", get_MNet, set_MNet),
			new LuaField("MNetCache", get_MNetCache, set_MNetCache),
			new LuaField("MLanguage", get_MLanguage, set_MLanguage),
			new LuaField("MGame", get_MGame, set_MGame),
			new LuaField("MActor", get_MActor, set_MActor),
			new LuaField("MData", get_MData, set_MData),
			new LuaField("MEventSystem", get_MEventSystem, set_MEventSystem),
			new LuaField("SceneAssemble", get_SceneAssemble, set_SceneAssemble),
			new LuaField("CustomRandom", get_CustomRandom, set_CustomRandom),
			new LuaField("MAI", get_MAI, set_MAI),
			new LuaField("Instance", get_Instance, null),
		};

		// Registers both tables under the Lua name NGlobal for the NGlobal type. MonoBehaviour is
		// passed as the final argument, which fits the Init callbacks below fetching the instance
		// as a Unity object.
		LuaScriptMgr.RegisterLib(L, "NGlobal", typeof(NGlobal), funcs, fields, typeof(MonoBehaviour));
	}

	/// <summary>
	/// MonoPInvokeCallback marks a static method that native code calls back through a
	/// LuaCSFunction delegate. Ahead-of-time compiled platforms need this marker. Every callback in
	/// this class carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateNGlobal(IntPtr L)
	{
		// Any call to NGlobal.New from Lua ends here as a Lua error. Scripts therefore cannot
		// construct NGlobal and must reach existing data through the static fields or the Instance
		// getter.
		LuaDLL.luaL_error(L, "NGlobal class does not have a constructor function");
		// Zero results, because nothing is pushed onto the stack.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type. Returning 1 tells Lua that one result sits on the stack, and
		// every getter below follows the same convention.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DevVersion(IntPtr L)
	{
		// DevVersion is static, so no stack argument is read. The bool reaches Lua as a Lua
		// boolean.
		LuaScriptMgr.Push(L, NGlobal.DevVersion);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RunBundle(IntPtr L)
	{
		// Same static-bool pattern as DevVersion, paired with set_RunBundle, which reads the new
		// value back with GetBoolean.
		LuaScriptMgr.Push(L, NGlobal.RunBundle);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LogFilter(IntPtr L)
	{
		// The ELogFilter enum is pushed as its int value, so Lua sees a plain number.
		// set_LogFilter casts a number back to the enum, so both directions depend on the enum's
		// underlying integers. For example, a member whose value is 2 reads as 2 in Lua, and
		// assigning 2 restores that member.
		LuaScriptMgr.Push(L, (int)NGlobal.LogFilter);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RunIntro(IntPtr L)
	{
		// Static bool, pushed the same way as DevVersion and RunBundle.
		LuaScriptMgr.Push(L, NGlobal.RunIntro);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuestLogin(IntPtr L)
	{
		// Static bool, paired with set_GuestLogin.
		LuaScriptMgr.Push(L, NGlobal.GuestLogin);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ModelInfoList(IntPtr L)
	{
		// Table-like members are pushed with PushObject, not the Push overload used for the bools
		// above. Each setter reads them back with GetNetObject, so getter and setter use matching
		// conversion calls. The getters from here through SysExtraPropertyConfigList share this
		// shape: one static read, one PushObject, return 1.
		LuaScriptMgr.PushObject(L, NGlobal.ModelInfoList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HeroInfoList(IntPtr L)
	{
		// Reads no stack argument; the static HeroInfoList reference is pushed as it stands,
		// including when it is null.
		LuaScriptMgr.PushObject(L, NGlobal.HeroInfoList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MonsterInfoList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.MonsterInfoList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SummonInfoList(IntPtr L)
	{
		// Same PushObject pattern; the matching setter casts to NSummonInfoList.
		LuaScriptMgr.PushObject(L, NGlobal.SummonInfoList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysActorList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.SysActorList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysActorRankList(IntPtr L)
	{
		// Paired with set_SysActorRankList, which expects an NSysActorRankList at slot 3.
		LuaScriptMgr.PushObject(L, NGlobal.SysActorRankList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysMonsterList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.SysMonsterList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MoveInfoList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.MoveInfoList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ActorPointInfoList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.ActorPointInfoList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SkillInfoList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.SkillInfoList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FSkillInfoList(IntPtr L)
	{
		// FSkillInfoList, ASkillInfoList and PSkillInfoList are three separate static members with
		// their own getter and setter pairs; each must be changed on its own.
		LuaScriptMgr.PushObject(L, NGlobal.FSkillInfoList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ASkillInfoList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.ASkillInfoList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PSkillInfoList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.PSkillInfoList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysSkill4ConfigList(IntPtr L)
	{
		// SysSkill4ConfigList is a list type (NSysSkill4ConfigList). It is a separate member from
		// Skill4ConfigDict further down, which holds a nested dictionary.
		LuaScriptMgr.PushObject(L, NGlobal.SysSkill4ConfigList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LevelInfoList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.LevelInfoList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MapInfoList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.MapInfoList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysPhaseInfoList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.SysPhaseInfoList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PropInfoList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.PropInfoList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AudioInfoList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.AudioInfoList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PlayerRankInfoList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.PlayerRankInfoList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ActorItemConfigList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.ActorItemConfigList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysItemInfoList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.SysItemInfoList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SkillRankInfoList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.SkillRankInfoList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysItemConfigList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.SysItemConfigList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysActivityList(IntPtr L)
	{
		// The Lua key is SysActivityList, but set_SysActivityList stores an NSysActivityInfoList.
		// The key in the field table and the C# type name differ here.
		LuaScriptMgr.PushObject(L, NGlobal.SysActivityList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysStaticMail(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.SysStaticMail);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysShopPool(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.SysShopPool);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysPurchase(IntPtr L)
	{
		// SysPurchase is read from a member whose setter type is NSysPurchaseList, so Lua sees
		// that list object under the shorter key.
		LuaScriptMgr.PushObject(L, NGlobal.SysPurchase);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IntroInfo(IntPtr L)
	{
		// IntroInfo holds an NIntroInfoList, as the matching setter's cast shows.
		LuaScriptMgr.PushObject(L, NGlobal.IntroInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysEvent(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.SysEvent);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysChapterStarAward(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.SysChapterStarAward);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysconfigBecome(IntPtr L)
	{
		// The key keeps the casing SysconfigBecome, while the stored type is NSysBecomeConfigList.
		// Scripts must use the key exactly as written in the field table.
		LuaScriptMgr.PushObject(L, NGlobal.SysconfigBecome);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysCloisterDrop(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.SysCloisterDrop);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysChapterAward(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.SysChapterAward);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysCeremonyList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.SysCeremonyList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysVipAwardList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.SysVipAwardList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Skill4ConfigDict(IntPtr L)
	{
		// Pushes the whole nested Dictionary<int, Dictionary<int, float[]>> as one object. Lua
		// receives the outer dictionary, not a converted Lua table built from it.
		LuaScriptMgr.PushObject(L, NGlobal.Skill4ConfigDict);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysConfig(IntPtr L)
	{
		// SysConfig is a single NSysConfig object rather than a list; it is pushed the same way as
		// the lists.
		LuaScriptMgr.PushObject(L, NGlobal.SysConfig);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BoltInfoList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.BoltInfoList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BuffInfoList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.BuffInfoList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RingInfoList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.RingInfoList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BundleInfoList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.BundleInfoList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ParameterInfo(IntPtr L)
	{
		// ParameterInfo holds a single NParameterInfo, pushed like the list members.
		LuaScriptMgr.PushObject(L, NGlobal.ParameterInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_VipList(IntPtr L)
	{
		// VipList is backed by NSysVipList, and VipFunctionList by NSysVipFunctionList, according
		// to their setters.
		LuaScriptMgr.PushObject(L, NGlobal.VipList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_VipFunctionList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.VipFunctionList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysVipFunctionData(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.SysVipFunctionData);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysRuneAttrList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.SysRuneAttrList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysRuneOpenSlotList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.SysRuneOpenSlotList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysRuneTargetList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.SysRuneTargetList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysWishingWellList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.SysWishingWellList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ProductList(IntPtr L)
	{
		// ProductList is backed by NProductInfoList, and FunctionList by NFunctionInfoList.
		LuaScriptMgr.PushObject(L, NGlobal.ProductList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FunctionList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.FunctionList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AIInfoList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.AIInfoList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysTalentInfoList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.SysTalentInfoList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysTalentAttrInfoList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.SysTalentAttrInfoList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysRankingAwardList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.SysRankingAwardList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysAutoJunglingList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.SysAutoJunglingList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysDemonTowerList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.SysDemonTowerList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LottoAwardNoticeList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.LottoAwardNoticeList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysMonthVipLottoList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.SysMonthVipLottoList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysGuildRankList(IntPtr L)
	{
		// Despite the List suffix in its key, SysGuildRankList is assigned an NGuildRankInfo in
		// its setter.
		LuaScriptMgr.PushObject(L, NGlobal.SysGuildRankList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysRedPacketList(IntPtr L)
	{
		// SysRedPacketList is likewise assigned a single NSysRedPacket in its setter.
		LuaScriptMgr.PushObject(L, NGlobal.SysRedPacketList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysWeaponActorConfigList(IntPtr L)
	{
		// The nine SysWeapon members that follow each have their own getter and setter pair with a
		// distinct type; none of them share storage.
		LuaScriptMgr.PushObject(L, NGlobal.SysWeaponActorConfigList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysWeaponQualityConsumeList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.SysWeaponQualityConsumeList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysWeaponQualityAndLevelMaxList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.SysWeaponQualityAndLevelMaxList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysWeaponQualityPropertyList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.SysWeaponQualityPropertyList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysWeaponRankConsumeList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.SysWeaponRankConsumeList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysWeaponRankPropertyList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.SysWeaponRankPropertyList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysWeaponRankSolutionList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.SysWeaponRankSolutionList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysWeaponStarConsumeList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.SysWeaponStarConsumeList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysWeaponStarPropertyList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.SysWeaponStarPropertyList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuildBufferInfoList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.GuildBufferInfoList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuildDonateInfoList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.GuildDonateInfoList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuildDonateBuffInfoList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.GuildDonateBuffInfoList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GuildBufferExpInfoList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.GuildBufferExpInfoList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysGuildBattleConfigList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.SysGuildBattleConfigList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysGuildBattlePersonRewardList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.SysGuildBattlePersonRewardList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysGuildBattleGradesList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.SysGuildBattleGradesList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysItemExchangeList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.SysItemExchangeList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysChestPoolList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.SysChestPoolList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysGrowthPlanList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.SysGrowthPlanList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysGrowthFoundationList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.SysGrowthFoundationList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysActorStarConfigList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.SysActorStarConfigList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysGuildFortList(IntPtr L)
	{
		// SysGuildFortList and SysGuildRoadList are backed by NGuildFortList and NGuildRoadList,
		// without the Sys prefix their keys carry.
		LuaScriptMgr.PushObject(L, NGlobal.SysGuildFortList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysGuildRoadList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.SysGuildRoadList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysExtraPropertyInfoList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.SysExtraPropertyInfoList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysExtraPropertyConfigList(IntPtr L)
	{
		// Last of the PushObject table getters before the two instance-field accessors.
		LuaScriptMgr.PushObject(L, NGlobal.SysExtraPropertyConfigList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_loadByPath(IntPtr L)
	{
		// loadByPath is an instance field, so the NGlobal object is taken from stack slot 1, the
		// value being indexed.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// A direct cast: if slot 1 holds a non-null object of another type, this line throws
		// InvalidCastException before the null check is reached.
		NGlobal obj = (NGlobal)o;

		// Null means slot 1 produced no NGlobal object. The branch picks the error message from
		// the raw Lua type of that slot.
		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			// A table in slot 1, such as the NGlobal library table itself, is reported as an
			// unknown member. Any other type is reported as indexing a nil value.
			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name loadByPath");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index loadByPath on a nil value");
			}
		}

		// PushArray sends the UIFont array to Lua. This instance getter still returns 1, like the
		// static getters.
		LuaScriptMgr.PushArray(L, obj.loadByPath);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_loadBySelf(IntPtr L)
	{
		// Same guard as get_loadByPath, with loadBySelf in both error messages.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGlobal obj = (NGlobal)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name loadBySelf");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index loadBySelf on a nil value");
			}
		}

		// Pushes the instance's loadBySelf UIFont array, the counterpart of set_loadBySelf.
		LuaScriptMgr.PushArray(L, obj.loadBySelf);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MDrop(IntPtr L)
	{
		// MDrop through MBehavior, and later BFBake through GestureIngame, are pushed with Push
		// and assigned with GetUnityObject. MScene through MAI use PushObject and GetNetObject
		// instead. A member moved between these groups needs its getter and setter changed
		// together.
		LuaScriptMgr.Push(L, NGlobal.MDrop);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MPhase(IntPtr L)
	{
		LuaScriptMgr.Push(L, NGlobal.MPhase);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MAction(IntPtr L)
	{
		LuaScriptMgr.Push(L, NGlobal.MAction);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MAudio(IntPtr L)
	{
		LuaScriptMgr.Push(L, NGlobal.MAudio);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MBattleField(IntPtr L)
	{
		// Uses Push, pairing with set_MBattleField, which reads an NManagerBattleField through
		// GetUnityObject.
		LuaScriptMgr.Push(L, NGlobal.MBattleField);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MEffect(IntPtr L)
	{
		LuaScriptMgr.Push(L, NGlobal.MEffect);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MUsefulObject(IntPtr L)
	{
		LuaScriptMgr.Push(L, NGlobal.MUsefulObject);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MDownload2(IntPtr L)
	{
		// MDownload2 and MResources2 keep their numeric suffixes as Lua keys; scripts must use
		// them as written.
		LuaScriptMgr.Push(L, NGlobal.MDownload2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MResources2(IntPtr L)
	{
		LuaScriptMgr.Push(L, NGlobal.MResources2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ManagerCountdown(IntPtr L)
	{
		// The Lua key is ManagerCountdown, without the short M prefix of its neighbours, and it
		// holds an NManagerCountdown.
		LuaScriptMgr.Push(L, NGlobal.ManagerCountdown);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MTask(IntPtr L)
	{
		LuaScriptMgr.Push(L, NGlobal.MTask);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MIntro(IntPtr L)
	{
		LuaScriptMgr.Push(L, NGlobal.MIntro);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MTimerEvent(IntPtr L)
	{
		LuaScriptMgr.Push(L, NGlobal.MTimerEvent);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MBehavior(IntPtr L)
	{
		// Last of the first group of members pushed with Push.
		LuaScriptMgr.Push(L, NGlobal.MBehavior);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysMonthRgister(IntPtr L)
	{
		// Although it sits among the manager getters, SysMonthRgister uses PushObject like the Sys
		// tables above, matching the GetNetObject call in its setter.
		LuaScriptMgr.PushObject(L, NGlobal.SysMonthRgister);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SysComptionrankUp(IntPtr L)
	{
		// The key is SysComptionrankUp with a lower-case r, while the stored type is
		// NSysComptionRankUp.
		LuaScriptMgr.PushObject(L, NGlobal.SysComptionrankUp);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BFBake(IntPtr L)
	{
		// BFBake returns to the Push pattern and pairs with GetUnityObject in set_BFBake.
		LuaScriptMgr.Push(L, NGlobal.BFBake);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BFTurnState(IntPtr L)
	{
		LuaScriptMgr.Push(L, NGlobal.BFTurnState);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Discrete(IntPtr L)
	{
		LuaScriptMgr.Push(L, NGlobal.Discrete);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GestureIngame(IntPtr L)
	{
		// Last member pushed with Push; the getters after it switch to PushObject.
		LuaScriptMgr.Push(L, NGlobal.GestureIngame);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MScene(IntPtr L)
	{
		// MScene begins the group pushed with PushObject, whose setters read values through
		// GetNetObject rather than GetUnityObject.
		LuaScriptMgr.PushObject(L, NGlobal.MScene);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MLog(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.MLog);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MNet(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.MNet);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MNetCache(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.MNetCache);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MLanguage(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.MLanguage);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MGame(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.MGame);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MActor(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.MActor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MData(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.MData);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MEventSystem(IntPtr L)
	{
		// The key MEventSystem holds an NEventSystem, as its setter's cast shows.
		LuaScriptMgr.PushObject(L, NGlobal.MEventSystem);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SceneAssemble(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.SceneAssemble);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CustomRandom(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, NGlobal.CustomRandom);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MAI(IntPtr L)
	{
		// Last PushObject getter; Instance below goes back to Push.
		LuaScriptMgr.PushObject(L, NGlobal.MAI);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		// Read-only from Lua. The field table gives Instance a null setter, so this getter is its
		// only path.
		LuaScriptMgr.Push(L, NGlobal.Instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_DevVersion(IntPtr L)
	{
		// Setters run on assignments such as NGlobal.DevVersion = true. The assigned value is read
		// from slot 3, after the indexed table in slot 1 and the key in slot 2; every setter in
		// this class reads slot 3.
		NGlobal.DevVersion = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_RunBundle(IntPtr L)
	{
		// Same bool setter shape as set_DevVersion.
		NGlobal.RunBundle = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LogFilter(IntPtr L)
	{
		// GetNumber yields a Lua number, and the cast converts it through the enum's integer type.
		// A fractional value is truncated toward zero, so 2.7 becomes 2. C# enums accept any
		// integer, so a number with no named member is stored as it is.
		NGlobal.LogFilter = (ELogFilter)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_RunIntro(IntPtr L)
	{
		// Bool setter for RunIntro; reads slot 3 like the others.
		NGlobal.RunIntro = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GuestLogin(IntPtr L)
	{
		// Bool setter for GuestLogin.
		NGlobal.GuestLogin = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ModelInfoList(IntPtr L)
	{
		// GetNetObject reads slot 3 and is given the expected type, and the result is cast to that
		// same type. In each of these setters the typeof and the cast must name the declared type
		// of the NGlobal field being assigned.
		NGlobal.ModelInfoList = (NModelInfoList)LuaScriptMgr.GetNetObject(L, 3, typeof(NModelInfoList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_HeroInfoList(IntPtr L)
	{
		NGlobal.HeroInfoList = (NHeroInfoList)LuaScriptMgr.GetNetObject(L, 3, typeof(NHeroInfoList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MonsterInfoList(IntPtr L)
	{
		NGlobal.MonsterInfoList = (NMonsterInfoList)LuaScriptMgr.GetNetObject(L, 3, typeof(NMonsterInfoList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SummonInfoList(IntPtr L)
	{
		NGlobal.SummonInfoList = (NSummonInfoList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSummonInfoList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysActorList(IntPtr L)
	{
		NGlobal.SysActorList = (NSysActorList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysActorList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysActorRankList(IntPtr L)
	{
		NGlobal.SysActorRankList = (NSysActorRankList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysActorRankList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysMonsterList(IntPtr L)
	{
		NGlobal.SysMonsterList = (NSysMonsterList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysMonsterList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MoveInfoList(IntPtr L)
	{
		NGlobal.MoveInfoList = (NMoveInfoList)LuaScriptMgr.GetNetObject(L, 3, typeof(NMoveInfoList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ActorPointInfoList(IntPtr L)
	{
		NGlobal.ActorPointInfoList = (NActorPointInfoList)LuaScriptMgr.GetNetObject(L, 3, typeof(NActorPointInfoList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SkillInfoList(IntPtr L)
	{
		NGlobal.SkillInfoList = (NSkillInfoList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSkillInfoList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_FSkillInfoList(IntPtr L)
	{
		// Each of the three skill lists has its own type here (NFSkillInfoList, NASkillInfoList,
		// NPSkillInfoList), so a value of one kind cannot be assigned to another key.
		NGlobal.FSkillInfoList = (NFSkillInfoList)LuaScriptMgr.GetNetObject(L, 3, typeof(NFSkillInfoList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ASkillInfoList(IntPtr L)
	{
		NGlobal.ASkillInfoList = (NASkillInfoList)LuaScriptMgr.GetNetObject(L, 3, typeof(NASkillInfoList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PSkillInfoList(IntPtr L)
	{
		NGlobal.PSkillInfoList = (NPSkillInfoList)LuaScriptMgr.GetNetObject(L, 3, typeof(NPSkillInfoList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysSkill4ConfigList(IntPtr L)
	{
		NGlobal.SysSkill4ConfigList = (NSysSkill4ConfigList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysSkill4ConfigList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LevelInfoList(IntPtr L)
	{
		NGlobal.LevelInfoList = (NLevelInfoList)LuaScriptMgr.GetNetObject(L, 3, typeof(NLevelInfoList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MapInfoList(IntPtr L)
	{
		NGlobal.MapInfoList = (NMapInfoList)LuaScriptMgr.GetNetObject(L, 3, typeof(NMapInfoList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysPhaseInfoList(IntPtr L)
	{
		NGlobal.SysPhaseInfoList = (NSysPhaseInfoList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysPhaseInfoList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PropInfoList(IntPtr L)
	{
		NGlobal.PropInfoList = (NPropInfoList)LuaScriptMgr.GetNetObject(L, 3, typeof(NPropInfoList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AudioInfoList(IntPtr L)
	{
		NGlobal.AudioInfoList = (NAudioInfoList)LuaScriptMgr.GetNetObject(L, 3, typeof(NAudioInfoList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PlayerRankInfoList(IntPtr L)
	{
		NGlobal.PlayerRankInfoList = (NPlayerRankInfoList)LuaScriptMgr.GetNetObject(L, 3, typeof(NPlayerRankInfoList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ActorItemConfigList(IntPtr L)
	{
		NGlobal.ActorItemConfigList = (NActorItemConfigList)LuaScriptMgr.GetNetObject(L, 3, typeof(NActorItemConfigList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysItemInfoList(IntPtr L)
	{
		NGlobal.SysItemInfoList = (NSysItemInfoList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysItemInfoList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SkillRankInfoList(IntPtr L)
	{
		NGlobal.SkillRankInfoList = (NSkillRankInfoList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSkillRankInfoList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysItemConfigList(IntPtr L)
	{
		NGlobal.SysItemConfigList = (NSysItemConfigList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysItemConfigList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysActivityList(IntPtr L)
	{
		// The cast uses NSysActivityInfoList, matching the C# field, even though the Lua key reads
		// SysActivityList.
		NGlobal.SysActivityList = (NSysActivityInfoList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysActivityInfoList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysStaticMail(IntPtr L)
	{
		NGlobal.SysStaticMail = (NSysStaticMail)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysStaticMail));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysShopPool(IntPtr L)
	{
		NGlobal.SysShopPool = (NSysShopPool)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysShopPool));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysPurchase(IntPtr L)
	{
		// SysPurchase is stored as an NSysPurchaseList.
		NGlobal.SysPurchase = (NSysPurchaseList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysPurchaseList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IntroInfo(IntPtr L)
	{
		// IntroInfo is stored as an NIntroInfoList.
		NGlobal.IntroInfo = (NIntroInfoList)LuaScriptMgr.GetNetObject(L, 3, typeof(NIntroInfoList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysEvent(IntPtr L)
	{
		NGlobal.SysEvent = (NSysEvent)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysEvent));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysChapterStarAward(IntPtr L)
	{
		NGlobal.SysChapterStarAward = (NSysChapterStarAwardList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysChapterStarAwardList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysconfigBecome(IntPtr L)
	{
		// SysconfigBecome is stored as an NSysBecomeConfigList.
		NGlobal.SysconfigBecome = (NSysBecomeConfigList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysBecomeConfigList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysCloisterDrop(IntPtr L)
	{
		// SysCloisterDrop is stored as an NSysCloisterDropItemList.
		NGlobal.SysCloisterDrop = (NSysCloisterDropItemList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysCloisterDropItemList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysChapterAward(IntPtr L)
	{
		NGlobal.SysChapterAward = (NSysChapterAwardList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysChapterAwardList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysCeremonyList(IntPtr L)
	{
		NGlobal.SysCeremonyList = (NSysCeremonyList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysCeremonyList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysVipAwardList(IntPtr L)
	{
		NGlobal.SysVipAwardList = (NSysVipAwardList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysVipAwardList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Skill4ConfigDict(IntPtr L)
	{
		// The full closed generic type is passed: outer int keys map to inner dictionaries whose
		// int keys map to float arrays. Both the typeof and the cast must spell the same nested
		// type.
		NGlobal.Skill4ConfigDict = (Dictionary<int, Dictionary<int, float[]>>)LuaScriptMgr.GetNetObject(L, 3, typeof(Dictionary<int, Dictionary<int, float[]>>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysConfig(IntPtr L)
	{
		// SysConfig takes a single NSysConfig object.
		NGlobal.SysConfig = (NSysConfig)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysConfig));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BoltInfoList(IntPtr L)
	{
		NGlobal.BoltInfoList = (NBoltInfoList)LuaScriptMgr.GetNetObject(L, 3, typeof(NBoltInfoList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BuffInfoList(IntPtr L)
	{
		NGlobal.BuffInfoList = (NBuffInfoList)LuaScriptMgr.GetNetObject(L, 3, typeof(NBuffInfoList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_RingInfoList(IntPtr L)
	{
		NGlobal.RingInfoList = (NRingInfoList)LuaScriptMgr.GetNetObject(L, 3, typeof(NRingInfoList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BundleInfoList(IntPtr L)
	{
		NGlobal.BundleInfoList = (NBundleInfoList)LuaScriptMgr.GetNetObject(L, 3, typeof(NBundleInfoList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ParameterInfo(IntPtr L)
	{
		// ParameterInfo takes a single NParameterInfo.
		NGlobal.ParameterInfo = (NParameterInfo)LuaScriptMgr.GetNetObject(L, 3, typeof(NParameterInfo));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_VipList(IntPtr L)
	{
		// VipList is stored as an NSysVipList.
		NGlobal.VipList = (NSysVipList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysVipList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_VipFunctionList(IntPtr L)
	{
		// VipFunctionList is stored as an NSysVipFunctionList, a separate member from
		// SysVipFunctionData below.
		NGlobal.VipFunctionList = (NSysVipFunctionList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysVipFunctionList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysVipFunctionData(IntPtr L)
	{
		NGlobal.SysVipFunctionData = (NSysVipFunctionData)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysVipFunctionData));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysRuneAttrList(IntPtr L)
	{
		NGlobal.SysRuneAttrList = (NSysRuneAttrList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysRuneAttrList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysRuneOpenSlotList(IntPtr L)
	{
		NGlobal.SysRuneOpenSlotList = (NSysRuneOpenSlotList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysRuneOpenSlotList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysRuneTargetList(IntPtr L)
	{
		NGlobal.SysRuneTargetList = (NSysRuneTargetList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysRuneTargetList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysWishingWellList(IntPtr L)
	{
		NGlobal.SysWishingWellList = (NSysWishingWellList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysWishingWellList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ProductList(IntPtr L)
	{
		// ProductList is stored as an NProductInfoList.
		NGlobal.ProductList = (NProductInfoList)LuaScriptMgr.GetNetObject(L, 3, typeof(NProductInfoList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_FunctionList(IntPtr L)
	{
		// FunctionList is stored as an NFunctionInfoList.
		NGlobal.FunctionList = (NFunctionInfoList)LuaScriptMgr.GetNetObject(L, 3, typeof(NFunctionInfoList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_AIInfoList(IntPtr L)
	{
		NGlobal.AIInfoList = (NAIInfoList)LuaScriptMgr.GetNetObject(L, 3, typeof(NAIInfoList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysTalentInfoList(IntPtr L)
	{
		NGlobal.SysTalentInfoList = (NSysTalentInfoList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysTalentInfoList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysTalentAttrInfoList(IntPtr L)
	{
		NGlobal.SysTalentAttrInfoList = (NSysTalentAttrInfoList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysTalentAttrInfoList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysRankingAwardList(IntPtr L)
	{
		NGlobal.SysRankingAwardList = (NSysRankingAwardList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysRankingAwardList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysAutoJunglingList(IntPtr L)
	{
		NGlobal.SysAutoJunglingList = (NSysAutoJunglingList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysAutoJunglingList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysDemonTowerList(IntPtr L)
	{
		NGlobal.SysDemonTowerList = (NSysDemonTowerList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysDemonTowerList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LottoAwardNoticeList(IntPtr L)
	{
		NGlobal.LottoAwardNoticeList = (NLottoAwardNoticeList)LuaScriptMgr.GetNetObject(L, 3, typeof(NLottoAwardNoticeList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysMonthVipLottoList(IntPtr L)
	{
		NGlobal.SysMonthVipLottoList = (NSysMonthVipLottoList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysMonthVipLottoList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysGuildRankList(IntPtr L)
	{
		// The cast is to the single type NGuildRankInfo, matching the getter that pushes
		// SysGuildRankList.
		NGlobal.SysGuildRankList = (NGuildRankInfo)LuaScriptMgr.GetNetObject(L, 3, typeof(NGuildRankInfo));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysRedPacketList(IntPtr L)
	{
		// SysRedPacketList is stored as an NSysRedPacket.
		NGlobal.SysRedPacketList = (NSysRedPacket)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysRedPacket));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysWeaponActorConfigList(IntPtr L)
	{
		// The weapon setters below each cast to a type named after their key with an N prefix.
		NGlobal.SysWeaponActorConfigList = (NSysWeaponActorConfigList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysWeaponActorConfigList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysWeaponQualityConsumeList(IntPtr L)
	{
		NGlobal.SysWeaponQualityConsumeList = (NSysWeaponQualityConsumeList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysWeaponQualityConsumeList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysWeaponQualityAndLevelMaxList(IntPtr L)
	{
		NGlobal.SysWeaponQualityAndLevelMaxList = (NSysWeaponQualityAndLevelMaxList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysWeaponQualityAndLevelMaxList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysWeaponQualityPropertyList(IntPtr L)
	{
		NGlobal.SysWeaponQualityPropertyList = (NSysWeaponQualityPropertyList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysWeaponQualityPropertyList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysWeaponRankConsumeList(IntPtr L)
	{
		NGlobal.SysWeaponRankConsumeList = (NSysWeaponRankConsumeList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysWeaponRankConsumeList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysWeaponRankPropertyList(IntPtr L)
	{
		NGlobal.SysWeaponRankPropertyList = (NSysWeaponRankPropertyList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysWeaponRankPropertyList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysWeaponRankSolutionList(IntPtr L)
	{
		NGlobal.SysWeaponRankSolutionList = (NSysWeaponRankSolutionList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysWeaponRankSolutionList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysWeaponStarConsumeList(IntPtr L)
	{
		NGlobal.SysWeaponStarConsumeList = (NSysWeaponStarConsumeList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysWeaponStarConsumeList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysWeaponStarPropertyList(IntPtr L)
	{
		NGlobal.SysWeaponStarPropertyList = (NSysWeaponStarPropertyList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysWeaponStarPropertyList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GuildBufferInfoList(IntPtr L)
	{
		NGlobal.GuildBufferInfoList = (NGuildBufferInfoList)LuaScriptMgr.GetNetObject(L, 3, typeof(NGuildBufferInfoList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GuildDonateInfoList(IntPtr L)
	{
		NGlobal.GuildDonateInfoList = (NGuildDonateInfoList)LuaScriptMgr.GetNetObject(L, 3, typeof(NGuildDonateInfoList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GuildDonateBuffInfoList(IntPtr L)
	{
		NGlobal.GuildDonateBuffInfoList = (NGuildDonateBuffInfoList)LuaScriptMgr.GetNetObject(L, 3, typeof(NGuildDonateBuffInfoList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GuildBufferExpInfoList(IntPtr L)
	{
		NGlobal.GuildBufferExpInfoList = (NGuildBufferExpInfoList)LuaScriptMgr.GetNetObject(L, 3, typeof(NGuildBufferExpInfoList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysGuildBattleConfigList(IntPtr L)
	{
		NGlobal.SysGuildBattleConfigList = (NSysGuildBattleConfigList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysGuildBattleConfigList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysGuildBattlePersonRewardList(IntPtr L)
	{
		NGlobal.SysGuildBattlePersonRewardList = (NSysGuildBattlePersonRewardList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysGuildBattlePersonRewardList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysGuildBattleGradesList(IntPtr L)
	{
		NGlobal.SysGuildBattleGradesList = (NSysGuildBattleGradesList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysGuildBattleGradesList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysItemExchangeList(IntPtr L)
	{
		NGlobal.SysItemExchangeList = (NSysItemExchangeList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysItemExchangeList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysChestPoolList(IntPtr L)
	{
		NGlobal.SysChestPoolList = (NSysChestPoolList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysChestPoolList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysGrowthPlanList(IntPtr L)
	{
		NGlobal.SysGrowthPlanList = (NSysGrowthPlanList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysGrowthPlanList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysGrowthFoundationList(IntPtr L)
	{
		NGlobal.SysGrowthFoundationList = (NSysGrowthFoundationList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysGrowthFoundationList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysActorStarConfigList(IntPtr L)
	{
		NGlobal.SysActorStarConfigList = (NSysActorStarConfigList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysActorStarConfigList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysGuildFortList(IntPtr L)
	{
		// SysGuildFortList is stored as an NGuildFortList.
		NGlobal.SysGuildFortList = (NGuildFortList)LuaScriptMgr.GetNetObject(L, 3, typeof(NGuildFortList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysGuildRoadList(IntPtr L)
	{
		// SysGuildRoadList is stored as an NGuildRoadList.
		NGlobal.SysGuildRoadList = (NGuildRoadList)LuaScriptMgr.GetNetObject(L, 3, typeof(NGuildRoadList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysExtraPropertyInfoList(IntPtr L)
	{
		NGlobal.SysExtraPropertyInfoList = (NSysExtraPropertyInfoList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysExtraPropertyInfoList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysExtraPropertyConfigList(IntPtr L)
	{
		NGlobal.SysExtraPropertyConfigList = (NSysExtraPropertyConfigList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysExtraPropertyConfigList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_loadByPath(IntPtr L)
	{
		// The instance comes from slot 1 and the new value from slot 3. This is the same stack
		// layout the static setters use, but here slot 1 is actually read.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGlobal obj = (NGlobal)o;

		// The same null handling as the getter applies, so assignment to loadByPath on a
		// non-instance reports the same two messages.
		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name loadByPath");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index loadByPath on a nil value");
			}
		}

		// GetArrayObject<UIFont> converts the Lua value in slot 3 into a UIFont array. The whole
		// array field is replaced; no elements are edited in place.
		obj.loadByPath = LuaScriptMgr.GetArrayObject<UIFont>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_loadBySelf(IntPtr L)
	{
		// Mirrors set_loadByPath for the loadBySelf field.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NGlobal obj = (NGlobal)o;

		if (obj == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name loadBySelf");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index loadBySelf on a nil value");
			}
		}

		// Replaces the instance's loadBySelf array with the converted UIFont array from slot 3.
		obj.loadBySelf = LuaScriptMgr.GetArrayObject<UIFont>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MDrop(IntPtr L)
	{
		// GetUnityObject is the Unity-object counterpart of GetNetObject. The typeof and the cast
		// name the same manager type, as they do in the other setters of this group.
		NGlobal.MDrop = (NManagerDrop)LuaScriptMgr.GetUnityObject(L, 3, typeof(NManagerDrop));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MPhase(IntPtr L)
	{
		NGlobal.MPhase = (NManagerPhase)LuaScriptMgr.GetUnityObject(L, 3, typeof(NManagerPhase));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MAction(IntPtr L)
	{
		NGlobal.MAction = (NManagerAction)LuaScriptMgr.GetUnityObject(L, 3, typeof(NManagerAction));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MAudio(IntPtr L)
	{
		NGlobal.MAudio = (NManagerAudio)LuaScriptMgr.GetUnityObject(L, 3, typeof(NManagerAudio));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MBattleField(IntPtr L)
	{
		NGlobal.MBattleField = (NManagerBattleField)LuaScriptMgr.GetUnityObject(L, 3, typeof(NManagerBattleField));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MEffect(IntPtr L)
	{
		NGlobal.MEffect = (NManagerEffect)LuaScriptMgr.GetUnityObject(L, 3, typeof(NManagerEffect));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MUsefulObject(IntPtr L)
	{
		NGlobal.MUsefulObject = (NManagerUsefulObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(NManagerUsefulObject));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MDownload2(IntPtr L)
	{
		// MDownload2 is stored as an NManagerDownload2 through the Unity-object path.
		NGlobal.MDownload2 = (NManagerDownload2)LuaScriptMgr.GetUnityObject(L, 3, typeof(NManagerDownload2));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MResources2(IntPtr L)
	{
		NGlobal.MResources2 = (NManagerResources2)LuaScriptMgr.GetUnityObject(L, 3, typeof(NManagerResources2));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ManagerCountdown(IntPtr L)
	{
		// The ManagerCountdown key is assigned an NManagerCountdown through GetUnityObject.
		NGlobal.ManagerCountdown = (NManagerCountdown)LuaScriptMgr.GetUnityObject(L, 3, typeof(NManagerCountdown));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MTask(IntPtr L)
	{
		NGlobal.MTask = (NManagerTask)LuaScriptMgr.GetUnityObject(L, 3, typeof(NManagerTask));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MIntro(IntPtr L)
	{
		NGlobal.MIntro = (NManagerIntro)LuaScriptMgr.GetUnityObject(L, 3, typeof(NManagerIntro));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MTimerEvent(IntPtr L)
	{
		NGlobal.MTimerEvent = (NManagerTimerEvent)LuaScriptMgr.GetUnityObject(L, 3, typeof(NManagerTimerEvent));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MBehavior(IntPtr L)
	{
		// Last setter of the first GetUnityObject group.
		NGlobal.MBehavior = (NManagerBehavior)LuaScriptMgr.GetUnityObject(L, 3, typeof(NManagerBehavior));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysMonthRgister(IntPtr L)
	{
		// Uses GetNetObject, not GetUnityObject like its neighbours, matching PushObject in
		// get_SysMonthRgister. The Lua key is SysMonthRgister as written, and the type is
		// NSysMonthRegisterList.
		NGlobal.SysMonthRgister = (NSysMonthRegisterList)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysMonthRegisterList));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SysComptionrankUp(IntPtr L)
	{
		// The cast uses NSysComptionRankUp while the key is spelled SysComptionrankUp.
		NGlobal.SysComptionrankUp = (NSysComptionRankUp)LuaScriptMgr.GetNetObject(L, 3, typeof(NSysComptionRankUp));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BFBake(IntPtr L)
	{
		// Back to GetUnityObject for BFBake, BFTurnState, Discrete and GestureIngame.
		NGlobal.BFBake = (NBattleFieldBake)LuaScriptMgr.GetUnityObject(L, 3, typeof(NBattleFieldBake));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BFTurnState(IntPtr L)
	{
		NGlobal.BFTurnState = (NBattleFieldTurnState)LuaScriptMgr.GetUnityObject(L, 3, typeof(NBattleFieldTurnState));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Discrete(IntPtr L)
	{
		NGlobal.Discrete = (NDiscrete)LuaScriptMgr.GetUnityObject(L, 3, typeof(NDiscrete));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GestureIngame(IntPtr L)
	{
		NGlobal.GestureIngame = (NGestureIngame)LuaScriptMgr.GetUnityObject(L, 3, typeof(NGestureIngame));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MScene(IntPtr L)
	{
		// From MScene onward the setters read through GetNetObject, pairing with the PushObject
		// getters of the same members.
		NGlobal.MScene = (NManagerScene)LuaScriptMgr.GetNetObject(L, 3, typeof(NManagerScene));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MLog(IntPtr L)
	{
		NGlobal.MLog = (NManagerLog)LuaScriptMgr.GetNetObject(L, 3, typeof(NManagerLog));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MNet(IntPtr L)
	{
		NGlobal.MNet = (NManagerNet)LuaScriptMgr.GetNetObject(L, 3, typeof(NManagerNet));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MNetCache(IntPtr L)
	{
		NGlobal.MNetCache = (NManagerNetCache)LuaScriptMgr.GetNetObject(L, 3, typeof(NManagerNetCache));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MLanguage(IntPtr L)
	{
		NGlobal.MLanguage = (NManagerLanguage)LuaScriptMgr.GetNetObject(L, 3, typeof(NManagerLanguage));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MGame(IntPtr L)
	{
		NGlobal.MGame = (NManagerGame)LuaScriptMgr.GetNetObject(L, 3, typeof(NManagerGame));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MActor(IntPtr L)
	{
		NGlobal.MActor = (NManagerActor)LuaScriptMgr.GetNetObject(L, 3, typeof(NManagerActor));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MData(IntPtr L)
	{
		NGlobal.MData = (NManagerData)LuaScriptMgr.GetNetObject(L, 3, typeof(NManagerData));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MEventSystem(IntPtr L)
	{
		// MEventSystem is stored as an NEventSystem.
		NGlobal.MEventSystem = (NEventSystem)LuaScriptMgr.GetNetObject(L, 3, typeof(NEventSystem));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SceneAssemble(IntPtr L)
	{
		NGlobal.SceneAssemble = (NSceneAssemble)LuaScriptMgr.GetNetObject(L, 3, typeof(NSceneAssemble));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CustomRandom(IntPtr L)
	{
		NGlobal.CustomRandom = (NCustomRandom)LuaScriptMgr.GetNetObject(L, 3, typeof(NCustomRandom));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MAI(IntPtr L)
	{
		// Last setter; MAI is stored as an NManagerAI.
		NGlobal.MAI = (NManagerAI)LuaScriptMgr.GetNetObject(L, 3, typeof(NManagerAI));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitManager(IntPtr L)
	{
		// InitManager is static, so exactly zero arguments are accepted. A colon-syntax call such
		// as NGlobal:InitManager() passes the table as an extra first argument and fails this
		// count.
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Calls straight into the static method. Nothing is pushed, so the Lua call returns no
		// results.
		NGlobal.InitManager();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowFAQs(IntPtr L)
	{
		// Static and argument-free, with the same count check as InitManager.
		LuaScriptMgr.CheckArgsCount(L, 0);
		NGlobal.ShowFAQs();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitGotyeSDK(IntPtr L)
	{
		// This is an instance method: the single argument is the NGlobal object itself, so Lua
		// must call it with colon syntax on an instance, for example one obtained from
		// NGlobal.Instance.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Reads the self object from slot 1 as a Unity object, naming the class NGlobal, and casts
		// it.
		NGlobal obj = (NGlobal)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NGlobal");
		// Runs the instance's InitGotyeSDK; no results are returned to Lua.
		obj.InitGotyeSDK();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitLeanCloudChat(IntPtr L)
	{
		// The same one-argument instance-call shape as InitGotyeSDK.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NGlobal obj = (NGlobal)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NGlobal");
		// Runs the instance's InitLeanCloudChat; no results are returned to Lua.
		obj.InitLeanCloudChat();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		// Exactly two arguments, the two operands of the Lua comparison.
		LuaScriptMgr.CheckArgsCount(L, 2);
        // The as cast yields null, without throwing, for any operand that is not a
        // UnityEngine.Object, including numbers and strings.
        Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as Object;
        Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as Object;
		// UnityEngine.Object overloads ==, so a destroyed object compares equal to null. For
		// example, when both operands are non-Unity values, both casts give null and the result is
		// true.
		bool o = obj1 == obj2;
		// The comparison result goes back as a Lua boolean, with 1 result.
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
