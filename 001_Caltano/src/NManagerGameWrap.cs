public partial class NManagerGameWrap
{
	/// <summary>
	/// Public parameterless constructor; all the work in this type happens in static members, so an
	/// instance carries no state.
	/// </summary>
	public NManagerGameWrap() { }
	/// <summary>
	/// Cached Type object for NManagerGame, pushed to Lua by GetClassType so scripts can get the
	/// reflected type without a new typeof lookup each call.
	/// </summary>
	private static System.Type classType = typeof(NManagerGame);

	/// <summary>
	/// Builds the method and field tables for NManagerGame and hands them to LuaScriptMgr in one
	/// call, so it must run on a valid Lua state before any script touches NManagerGame. Adding a
	/// member means adding its callback here as well, or Lua will not see it.
	/// </summary>
	public static void Register(System.IntPtr L)
	{
		// Each entry pairs the name Lua scripts use with the static callback that services it. The
		// names are what scripts depend on, so renaming an entry breaks callers even if the C#
		// method is unchanged. The "New" entry maps to _CreateNManagerGame, so the two sides need
		// not share a name.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("ClientConfigState", ClientConfigState),
			new LuaMethod("UpdateSelectIds", UpdateSelectIds),
			new LuaMethod("SelectIdsByTeamIndex", SelectIdsByTeamIndex),
			new LuaMethod("SkillOutputInt", SkillOutputInt),
			new LuaMethod("SkillOutput", SkillOutput),
			new LuaMethod("SubPlayerGold", SubPlayerGold),
			new LuaMethod("SubPlayerRmb", SubPlayerRmb),
			new LuaMethod("ClearGuildId", ClearGuildId),
			new LuaMethod("GetPracticeMaxCount", GetPracticeMaxCount),
			new LuaMethod("GetPracticeCurrentCount", GetPracticeCurrentCount),
			new LuaMethod("GetPracticeLeftCount", GetPracticeLeftCount),
			new LuaMethod("GetPracticeChapterByLevelID", GetPracticeChapterByLevelID),
			new LuaMethod("GetCurrentPracticeChaper", GetCurrentPracticeChaper),
			new LuaMethod("IsGoldOrExpPractice", IsGoldOrExpPractice),
			new LuaMethod("PracticeModifyCount", PracticeModifyCount),
			new LuaMethod("GetVipGiftPacksState", GetVipGiftPacksState),
			new LuaMethod("ServerTime", ServerTime),
			new LuaMethod("ClientTime", ClientTime),
			new LuaMethod("IsSecondDay", IsSecondDay),
			new LuaMethod("ServerDayTime", ServerDayTime),
			new LuaMethod("ServerDayOfWeek", ServerDayOfWeek),
			new LuaMethod("VipFunctionUnLock", VipFunctionUnLock),
			new LuaMethod("IsSkillPointMax", IsSkillPointMax),
			new LuaMethod("IsSkillPointSecondMax", IsSkillPointSecondMax),
			new LuaMethod("IsSkillPointEmpty", IsSkillPointEmpty),
			new LuaMethod("AddSkillPointGold", AddSkillPointGold),
			new LuaMethod("SubSkillPoint", SubSkillPoint),
			new LuaMethod("IsPve", IsPve),
			new LuaMethod("ClearDemonTowerMercenaryInfo", ClearDemonTowerMercenaryInfo),
			new LuaMethod("AddDemonTowerMercenaryInfo", AddDemonTowerMercenaryInfo),
			new LuaMethod("GetStuffInfo", GetStuffInfo),
			new LuaMethod("IsUnLockSkill", IsUnLockSkill),
			new LuaMethod("CardTopSkill", CardTopSkill),
			new LuaMethod("ItemCanEquip", ItemCanEquip),
			new LuaMethod("LevelDataPackageByType", LevelDataPackageByType),
			new LuaMethod("LevelDataByLevelId", LevelDataByLevelId),
			new LuaMethod("LevelIsComplete", LevelIsComplete),
			new LuaMethod("LevelCompleteCount", LevelCompleteCount),
			new LuaMethod("GetCurLevelId", GetCurLevelId),
			new LuaMethod("GetLastOrdinaryId", GetLastOrdinaryId),
			new LuaMethod("GetLastAddId", GetLastAddId),
			new LuaMethod("ResetLastAddId", ResetLastAddId),
			new LuaMethod("ReplaceLevelData", ReplaceLevelData),
			new LuaMethod("InitDataPackage", InitDataPackage),
			new LuaMethod("ParsePlayerTeam", ParsePlayerTeam),
			new LuaMethod("GetPlayerTeamCards", GetPlayerTeamCards),
			new LuaMethod("SetPlayerTeamStance", SetPlayerTeamStance),
			new LuaMethod("GetPlayerTeamStance", GetPlayerTeamStance),
			new LuaMethod("GetPlayerTeam", GetPlayerTeam),
			new LuaMethod("SetPlayerTeam", SetPlayerTeam),
			new LuaMethod("ChangePlayerTeam", ChangePlayerTeam),
			new LuaMethod("LoadTextureRootDirPic", LoadTextureRootDirPic),
			new LuaMethod("LoadTextureFormatDirPic", LoadTextureFormatDirPic),
			new LuaMethod("LoadChapterBg", LoadChapterBg),
			new LuaMethod("LoadLevelIcon", LoadLevelIcon),
			new LuaMethod("LoadHeroIcon", LoadHeroIcon),
			new LuaMethod("LoadBecomeHeroIcon", LoadBecomeHeroIcon),
			new LuaMethod("GetModelName", GetModelName),
			new LuaMethod("GetCurrencyName", GetCurrencyName),
			new LuaMethod("LoadCurrencyIcon", LoadCurrencyIcon),
			new LuaMethod("LoadStuffIcon", LoadStuffIcon),
			new LuaMethod("LoadTalentIcon", LoadTalentIcon),
			new LuaMethod("LoadJungjing", LoadJungjing),
			new LuaMethod("StuffIconResource", StuffIconResource),
			new LuaMethod("TalentIconResource", TalentIconResource),
			new LuaMethod("LoadStuffIconAsync", LoadStuffIconAsync),
			new LuaMethod("LoadSkillIcon", LoadSkillIcon),
			new LuaMethod("GetStoneByActorID", GetStoneByActorID),
			new LuaMethod("GetUniversalStoneCount", GetUniversalStoneCount),
			new LuaMethod("GetChapterName", GetChapterName),
			new LuaMethod("GetKeyByChapter", GetKeyByChapter),
			new LuaMethod("GetQuiltyStrByQuality", GetQuiltyStrByQuality),
			new LuaMethod("GetLevelTitle", GetLevelTitle),
			new LuaMethod("QualityByInt", QualityByInt),
			new LuaMethod("QualityNameByInt", QualityNameByInt),
			new LuaMethod("QualityLastId", QualityLastId),
			new LuaMethod("LittleQualityNameByInt", LittleQualityNameByInt),
			new LuaMethod("LittleQualityFragmentNameByInt", LittleQualityFragmentNameByInt),
			new LuaMethod("QualityColor", QualityColor),
			new LuaMethod("QualityValue", QualityValue),
			new LuaMethod("QualityColorEx", QualityColorEx),
			new LuaMethod("QualityNameText", QualityNameText),
			new LuaMethod("QualityDescribe", QualityDescribe),
			new LuaMethod("QualityDescribeWithColor", QualityDescribeWithColor),
			new LuaMethod("GetMonsterName", GetMonsterName),
			new LuaMethod("GetPlayerActorName", GetPlayerActorName),
			new LuaMethod("GetActorMoveType", GetActorMoveType),
			new LuaMethod("StarUpStone", StarUpStone),
			new LuaMethod("StarUpGold", StarUpGold),
			new LuaMethod("StarByHero", StarByHero),
			new LuaMethod("SysPurchaseCost", SysPurchaseCost),
			new LuaMethod("SetAwardIcon", SetAwardIcon),
			new LuaMethod("SetBigRmbIcon", SetBigRmbIcon),
			new LuaMethod("GetYearMonthDayStr", GetYearMonthDayStr),
			new LuaMethod("GetMonthDayHoursStr", GetMonthDayHoursStr),
			new LuaMethod("GetCompetitionedTime", GetCompetitionedTime),
			new LuaMethod("IsShopOpen", IsShopOpen),
			new LuaMethod("OpenTipsByShopPageType", OpenTipsByShopPageType),
			new LuaMethod("GetIsOpenByRange", GetIsOpenByRange),
			new LuaMethod("GetRandomValue", GetRandomValue),
			new LuaMethod("AllSetValue", AllSetValue),
			new LuaMethod("SaveSetValue", SaveSetValue),
			new LuaMethod("PushSetValue", PushSetValue),
			new LuaMethod("PopSetValue", PopSetValue),
			new LuaMethod("MaskTouchEvent", MaskTouchEvent),
			new LuaMethod("New", _CreateNManagerGame),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each entry gives a Lua-visible name, a getter and a setter. A null getter makes the
		// member write-only from Lua (ClientConfig), and a null setter makes it read-only (for
		// example ClientMode, UserID, IsInGame and every Package entry). Changing the null to a
		// real callback is how access is widened.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("syncTimer", get_syncTimer, set_syncTimer),
			new LuaField("syncCourageTimer", get_syncCourageTimer, set_syncCourageTimer),
			new LuaField("syncSkillTimer", get_syncSkillTimer, set_syncSkillTimer),
			new LuaField("m_isOpenChat", get_m_isOpenChat, set_m_isOpenChat),
			new LuaField("godRoadCacheData", get_godRoadCacheData, set_godRoadCacheData),
			new LuaField("junglingEndTime", get_junglingEndTime, set_junglingEndTime),
			new LuaField("nowPlayerTeam", get_nowPlayerTeam, set_nowPlayerTeam),
			new LuaField("ClientMode", get_ClientMode, null),
			new LuaField("DeviceType", get_DeviceType, null),
			new LuaField("ClientConfig", null, set_ClientConfig),
			new LuaField("OverNightTimestamp", get_OverNightTimestamp, set_OverNightTimestamp),
			new LuaField("GuestAccount", get_GuestAccount, set_GuestAccount),
			new LuaField("playerInfo", get_playerInfo, set_playerInfo),
			new LuaField("PrivateKey", get_PrivateKey, set_PrivateKey),
			new LuaField("Vip", get_Vip, set_Vip),
			new LuaField("RewardVipDaily", get_RewardVipDaily, set_RewardVipDaily),
			new LuaField("NickName", get_NickName, set_NickName),
			new LuaField("IconName", get_IconName, set_IconName),
			new LuaField("IconKuang", get_IconKuang, set_IconKuang),
			new LuaField("UserID", get_UserID, null),
			new LuaField("buyToFreshNum", get_buyToFreshNum, set_buyToFreshNum),
			new LuaField("buyToFreshCost", get_buyToFreshCost, set_buyToFreshCost),
			new LuaField("syncHeart", get_syncHeart, set_syncHeart),
			new LuaField("BuyHeartCount", get_BuyHeartCount, null),
			new LuaField("syncCourage", get_syncCourage, set_syncCourage),
			new LuaField("TramsVipLevel", get_TramsVipLevel, set_TramsVipLevel),
			new LuaField("IsShowCommonReword", get_IsShowCommonReword, set_IsShowCommonReword),
			new LuaField("ComposeItemId", get_ComposeItemId, set_ComposeItemId),
			new LuaField("sync_practiceParameter", get_sync_practiceParameter, set_sync_practiceParameter),
			new LuaField("sync_isNewCompetition", get_sync_isNewCompetition, set_sync_isNewCompetition),
			new LuaField("Sync_IsShowEventBtn", get_Sync_IsShowEventBtn, set_Sync_IsShowEventBtn),
			new LuaField("ChapterStarData", get_ChapterStarData, set_ChapterStarData),
			new LuaField("VipAwardActorId", get_VipAwardActorId, set_VipAwardActorId),
			new LuaField("VipGiftPacksState", get_VipGiftPacksState, set_VipGiftPacksState),
			new LuaField("syncSkill", get_syncSkill, set_syncSkill),
			new LuaField("UserToken", get_UserToken, set_UserToken),
			new LuaField("RoomID", get_RoomID, set_RoomID),
			new LuaField("Sign", get_Sign, set_Sign),
			new LuaField("IsOpenChat", get_IsOpenChat, set_IsOpenChat),
			new LuaField("AppsflyerPayFactor", get_AppsflyerPayFactor, set_AppsflyerPayFactor),
			new LuaField("ManagerLeanCloud", get_ManagerLeanCloud, set_ManagerLeanCloud),
			new LuaField("HasInitGotyeSDK", get_HasInitGotyeSDK, set_HasInitGotyeSDK),
			new LuaField("SelectCloisterRank", get_SelectCloisterRank, set_SelectCloisterRank),
			new LuaField("SelectLevelID", get_SelectLevelID, set_SelectLevelID),
			new LuaField("SelectPowerType", get_SelectPowerType, set_SelectPowerType),
			new LuaField("SelectLevelType", get_SelectLevelType, set_SelectLevelType),
			new LuaField("SelectBecomeID", get_SelectBecomeID, set_SelectBecomeID),
			new LuaField("IsOnline", get_IsOnline, set_IsOnline),
			new LuaField("IsInGame", get_IsInGame, null),
			new LuaField("IsBreak", get_IsBreak, set_IsBreak),
			new LuaField("AutoAttack", get_AutoAttack, set_AutoAttack),
			new LuaField("SpeedUp", get_SpeedUp, set_SpeedUp),
			new LuaField("GamePackage", get_GamePackage, null),
			new LuaField("RankPackage", get_RankPackage, null),
			new LuaField("GuildPackage", get_GuildPackage, null),
			new LuaField("CardInfoPackage", get_CardInfoPackage, null),
			new LuaField("RunePackage", get_RunePackage, null),
			new LuaField("BecomePackage", get_BecomePackage, null),
			new LuaField("Trialpackage", get_Trialpackage, null),
			new LuaField("ActivityPackage", get_ActivityPackage, null),
			new LuaField("LottoPackage", get_LottoPackage, null),
			new LuaField("StarAwardPackage", get_StarAwardPackage, null),
			new LuaField("PataPackage", get_PataPackage, null),
			new LuaField("MailPackage", get_MailPackage, null),
			new LuaField("rmbChangeGoldPackage", get_rmbChangeGoldPackage, null),
			new LuaField("ProductPackage", get_ProductPackage, null),
			new LuaField("StuffInfoPackage", get_StuffInfoPackage, null),
			new LuaField("CompetionPackage", get_CompetionPackage, null),
			new LuaField("APvpPackage", get_APvpPackage, null),
			new LuaField("AwardsPackage", get_AwardsPackage, null),
			new LuaField("SignInPackage", get_SignInPackage, null),
			new LuaField("VipShopPackage", get_VipShopPackage, null),
			new LuaField("LevelInfoPackage", get_LevelInfoPackage, null),
			new LuaField("LevelElitePackage", get_LevelElitePackage, null),
			new LuaField("LevelNightmarePackage", get_LevelNightmarePackage, null),
			new LuaField("CloisterPackage", get_CloisterPackage, null),
			new LuaField("TalentPackage", get_TalentPackage, null),
			new LuaField("JunglingPackage", get_JunglingPackage, null),
			new LuaField("CeremonyPackage", get_CeremonyPackage, null),
			new LuaField("MPVPPackage", get_MPVPPackage, null),
			new LuaField("MPVEPackage", get_MPVEPackage, null),
			new LuaField("OperActivityPackage", get_OperActivityPackage, null),
			new LuaField("BehaviorPackage", get_BehaviorPackage, null),
			new LuaField("WishingWellPackage", get_WishingWellPackage, null),
			new LuaField("WeaponPackage", get_WeaponPackage, null),
			new LuaField("FightGuildPackage", get_FightGuildPackage, null),
			new LuaField("FightPlayerPackage", get_FightPlayerPackage, null),
			new LuaField("BattlePointPackage", get_BattlePointPackage, null),
			new LuaField("RibbonPackage", get_RibbonPackage, null),
			new LuaField("LoadingTipsIndex", get_LoadingTipsIndex, set_LoadingTipsIndex),
			new LuaField("AttackPos", get_AttackPos, null),
			new LuaField("DefencePos", get_DefencePos, null),
		};

		// Publishes both tables under the Lua name "NManagerGame", tied to typeof(NManagerGame),
		// with typeof(object) given as the base type.
		LuaScriptMgr.RegisterLib(L, "NManagerGame", typeof(NManagerGame), methods, fields, typeof(object));
	}

	/// <summary>
	/// The MonoPInvokeCallback attribute lets native Lua code call this static method through a
	/// LuaCSFunction pointer on ahead-of-time compiled runtimes. The int result follows the Lua
	/// C-function rule: it is the number of values left on the stack for the caller.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateNManagerGame(System.IntPtr L)
	{
		// lua_gettop gives the number of arguments Lua passed. For NManagerGame.New() it is 0. For
		// NManagerGame:New() it is 1, because colon syntax adds the table itself as the first
		// argument.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		// Only the zero-argument form is accepted. Any extra value, including an implicit self
		// from colon syntax, falls to the error branch.
		if (count == 0)
		{
			// Creates a fresh manager each time. Nothing here reuses or records an existing
			// instance, so two calls yield two separate objects.
			NManagerGame obj = new NManagerGame();
			// PushObject wraps the C# object for Lua and leaves it on the stack; the return of 1
			// tells Lua that one result is there.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// Raises a Lua error that names the method, so a script that passes arguments gets a
			// message pointing at NManagerGame.New.
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: NManagerGame.New");
			return 0;
		}
	}

	/// <summary>
	/// Also registered as a Lua method. It ignores any arguments and always returns exactly one
	/// value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		// Pushes the cached classType from the static field rather than calling GetType on an
		// instance, so it works without any NManagerGame object.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getter for syncTimer. The field getters below all use the same shape: fetch self from stack
	/// slot 1, report a Lua error if it does not map to a manager, then push the field and return
	/// 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_syncTimer(System.IntPtr L)
	{
		// Slot 1 holds the receiver of the field access. GetLuaObject turns the Lua value there
		// back into the C# object it stands for.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		// The cast is a plain C# cast: a null result stays null and is handled below, while a
		// value of another type would throw an InvalidCastException.
		NManagerGame obj = (NManagerGame)o;

		// A null here means slot 1 did not resolve to a manager instance, so the code picks an
		// error message that matches what Lua actually passed.
		if (obj == null)
		{
			// lua_type reports the raw Lua type of slot 1. That is the only way to tell the cases
			// apart once the object lookup has come back empty.
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			// A table in slot 1 means the name was looked up on a table, such as the class table
			// itself, rather than on an instance. The message then treats the name as an unknown
			// member.
			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name syncTimer");
			}
			else
			{
				// Any other non-object value, typically nil, gets the "attempt to index … on a nil
				// value" message, matching Lua's own wording for indexing nil.
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index syncTimer on a nil value");
			}
		}

		// PushObject is used because syncTimer is pushed as a general object. Lua receives a
		// wrapped reference, not a copy of any numeric value inside it.
		LuaScriptMgr.PushObject(L, obj.syncTimer);
		// One value, the field, is left on the stack for the Lua caller.
		return 1;
	}

	/// <summary>
	/// Getter for syncCourageTimer; it has the same null and table checks as get_syncTimer, with
	/// the member name in the messages changed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_syncCourageTimer(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name syncCourageTimer");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index syncCourageTimer on a nil value");
			}
		}

		// Pushed through PushObject, so Lua gets the timer as a wrapped object, as with syncTimer.
		LuaScriptMgr.PushObject(L, obj.syncCourageTimer);
		return 1;
	}

	/// <summary>
	/// Getter for syncSkillTimer, following the same checks and messages pattern with its own
	/// member name.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_syncSkillTimer(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name syncSkillTimer");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index syncSkillTimer on a nil value");
			}
		}

		// Same PushObject path as the other two timer getters.
		LuaScriptMgr.PushObject(L, obj.syncSkillTimer);
		return 1;
	}

	/// <summary>
	/// Getter for m_isOpenChat; the error messages name m_isOpenChat, so a failing script sees that
	/// exact member name.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_m_isOpenChat(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name m_isOpenChat");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index m_isOpenChat on a nil value");
			}
		}

		// Uses the typed Push overload rather than PushObject, so the value reaches Lua through
		// whatever overload matches the field's declared type, not as a generic wrapped object.
		LuaScriptMgr.Push(L, obj.m_isOpenChat);
		return 1;
	}

	/// <summary>
	/// Getter for godRoadCacheData with the standard self check.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_godRoadCacheData(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name godRoadCacheData");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index godRoadCacheData on a nil value");
			}
		}

		// PushObject hands the cached data to Lua as a reference, so Lua code that changes its
		// contents works on the same object the manager holds.
		LuaScriptMgr.PushObject(L, obj.godRoadCacheData);
		return 1;
	}

	/// <summary>
	/// Getter for junglingEndTime; only the member name in the messages differs from the timer
	/// getters.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_junglingEndTime(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name junglingEndTime");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index junglingEndTime on a nil value");
			}
		}

		// Pushed with PushObject like the timers, so Lua receives whatever object the field holds
		// rather than a converted number.
		LuaScriptMgr.PushObject(L, obj.junglingEndTime);
		return 1;
	}

	/// <summary>
	/// Getter for nowPlayerTeam, which Lua can also replace through set_nowPlayerTeam as listed in
	/// the field table.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_nowPlayerTeam(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name nowPlayerTeam");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index nowPlayerTeam on a nil value");
			}
		}

		// Uses the typed Push overload, matching how m_isOpenChat is pushed, instead of the
		// generic PushObject path.
		LuaScriptMgr.Push(L, obj.nowPlayerTeam);
		return 1;
	}

	/// <summary>
	/// Getter for ClientMode. Its field entry has no setter, so this is the only way Lua can touch
	/// the member.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_ClientMode(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		NManagerGame obj = (NManagerGame)o;

		if (obj == null)
		{
			LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

			if (types == LuaInterface.LuaTypes.LUA_TTABLE)
			{
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name ClientMode");
			}
			else
			{
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index ClientMode on a nil value");
			}
		}

		// The cast to int means Lua receives a plain number rather than a wrapped object. Scripts
		// therefore compare ClientMode against integer values, and reordering the underlying
		// values would change what they see.
		LuaScriptMgr.Push(L, (int)obj.ClientMode);
		return 1;
	}
}
