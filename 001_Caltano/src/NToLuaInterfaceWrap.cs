/*
 * Exposes the static methods of NToLuaInterface to Lua scripts. Register builds a table that pairs
 * each name visible to Lua with a private static forwarder, then passes it to
 * LuaScriptMgr.RegisterLib under the library name NToLuaInterface. When a script calls one of
 * those names, its forwarder reads the arguments from the Lua stack by position (index 1 is the
 * first argument) and converts them to C# types. Most forwarders then call the NToLuaInterface
 * method of the same name and return how many values they pushed back. Nearly all of them push
 * nothing and return 0; GetStrLength, GetClassType and New push one value and return 1. The only
 * shared state is the type cached in classType.
 */
using LuaInterface;

/// <summary>
/// Every member that Lua reaches is static and private. Scripts can reach the forwarders only
/// through the delegates that Register creates, so Register must run against a Lua state before any
/// script uses the library.
/// </summary>
public class NToLuaInterfaceWrap
{
	public NToLuaInterfaceWrap()
	{
	}

	/// <summary>
	/// Set once when the class is initialised and pushed by GetClassType. It is the same type that
	/// Register hands to RegisterLib, so scripts see the type of NToLuaInterface itself, not the
	/// type of this wrapper.
	/// </summary>
	private static System.Type classType = typeof(NToLuaInterface);

	/// <summary>
	/// Needs a live Lua state pointer. Each LuaMethod pairs the string a script calls with a
	/// delegate to a forwarder below. Lua sees only that string, so renaming a C# forwarder is
	/// harmless, but changing a string breaks every script call that uses the old name.
	/// </summary>
	public static void Register(System.IntPtr L)
	{
		// Two entries break the forwarding pattern: "New" is served by _CreateNToLuaInterface, and
		// "GetClassType" returns cached data instead of calling NToLuaInterface. Bridging another
		// method takes both a forwarder below and a matching entry here, because a forwarder with
		// no entry cannot be reached.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("OpenLevelInfo", new LuaInterface.LuaCSFunction(OpenLevelInfo)),
			new LuaMethod("RequestUpdateTeam", new LuaInterface.LuaCSFunction(RequestUpdateTeam)),
			new LuaMethod("RequestUpdateTeamStance", new LuaInterface.LuaCSFunction(RequestUpdateTeamStance)),
			new LuaMethod("PVELevelStart", new LuaInterface.LuaCSFunction(PVELevelStart)),
			new LuaMethod("OpenLevel", new LuaInterface.LuaCSFunction(OpenLevel)),
			new LuaMethod("OpenPVP", new LuaInterface.LuaCSFunction(OpenPVP)),
			new LuaMethod("RequestAttackPlayerTeam", new LuaInterface.LuaCSFunction(RequestAttackPlayerTeam)),
			new LuaMethod("GetStrLength", new LuaInterface.LuaCSFunction(GetStrLength)),
			new LuaMethod("RequestShowShop", new LuaInterface.LuaCSFunction(RequestShowShop)),
			new LuaMethod("RequestPlayerTeam", new LuaInterface.LuaCSFunction(RequestPlayerTeam)),
			new LuaMethod("RequestCloisterPlayerTeam", new LuaInterface.LuaCSFunction(RequestCloisterPlayerTeam)),
			new LuaMethod("RequestCreateGuild", new LuaInterface.LuaCSFunction(RequestCreateGuild)),
			new LuaMethod("RequestUpdateGuild", new LuaInterface.LuaCSFunction(RequestUpdateGuild)),
			new LuaMethod("RequestEditNote", new LuaInterface.LuaCSFunction(RequestEditNote)),
			new LuaMethod("RequestJoinGuild", new LuaInterface.LuaCSFunction(RequestJoinGuild)),
			new LuaMethod("RequestQuitGuild", new LuaInterface.LuaCSFunction(RequestQuitGuild)),
			new LuaMethod("RequestGuildPage", new LuaInterface.LuaCSFunction(RequestGuildPage)),
			new LuaMethod("RequestGetBeDonate", new LuaInterface.LuaCSFunction(RequestGetBeDonate)),
			new LuaMethod("RequestSearchGuild", new LuaInterface.LuaCSFunction(RequestSearchGuild)),
			new LuaMethod("RequestShowGuild", new LuaInterface.LuaCSFunction(RequestShowGuild)),
			new LuaMethod("RequestGuildLog", new LuaInterface.LuaCSFunction(RequestGuildLog)),
			new LuaMethod("RequestGuildApply", new LuaInterface.LuaCSFunction(RequestGuildApply)),
			new LuaMethod("RequestApproveApplyMember", new LuaInterface.LuaCSFunction(RequestApproveApplyMember)),
			new LuaMethod("RequestChanageGuildRole", new LuaInterface.LuaCSFunction(RequestChanageGuildRole)),
			new LuaMethod("RequestRemoveMember", new LuaInterface.LuaCSFunction(RequestRemoveMember)),
			new LuaMethod("RequestDonateToLua", new LuaInterface.LuaCSFunction(RequestDonateToLua)),
			new LuaMethod("RequestGuildMemberListToLua", new LuaInterface.LuaCSFunction(RequestGuildMemberListToLua)),
			new LuaMethod("RequestSendMemberMail", new LuaInterface.LuaCSFunction(RequestSendMemberMail)),
			new LuaMethod("RequestAllMercenaryInfo", new LuaInterface.LuaCSFunction(RequestAllMercenaryInfo)),
			new LuaMethod("RequestDismissGuild", new LuaInterface.LuaCSFunction(RequestDismissGuild)),
			new LuaMethod("RequestGetGuildWelfareAwards", new LuaInterface.LuaCSFunction(RequestGetGuildWelfareAwards)),
			new LuaMethod("RequestSendGuildRedBag", new LuaInterface.LuaCSFunction(RequestSendGuildRedBag)),
			new LuaMethod("RequestGetOneGuildAllRedBag", new LuaInterface.LuaCSFunction(RequestGetOneGuildAllRedBag)),
			new LuaMethod("RequestGainGuildRedBag", new LuaInterface.LuaCSFunction(RequestGainGuildRedBag)),
			new LuaMethod("RequestGainGuildRedBagRanking", new LuaInterface.LuaCSFunction(RequestGainGuildRedBagRanking)),
			new LuaMethod("RequestResetCloisterMessage", new LuaInterface.LuaCSFunction(RequestResetCloisterMessage)),
			new LuaMethod("RequestMyMercenary", new LuaInterface.LuaCSFunction(RequestMyMercenary)),
			new LuaMethod("RequestSendMercenary", new LuaInterface.LuaCSFunction(RequestSendMercenary)),
			new LuaMethod("RequestBackMercenary", new LuaInterface.LuaCSFunction(RequestBackMercenary)),
			new LuaMethod("RequestGuildDonateExp", new LuaInterface.LuaCSFunction(RequestGuildDonateExp)),
			new LuaMethod("UpdateNickName", new LuaInterface.LuaCSFunction(UpdateNickName)),
			new LuaMethod("RequestAllRankData", new LuaInterface.LuaCSFunction(RequestAllRankData)),
			new LuaMethod("RequestGetRankAwards", new LuaInterface.LuaCSFunction(RequestGetRankAwards)),
			new LuaMethod("RequestCeremonyGetReward", new LuaInterface.LuaCSFunction(RequestCeremonyGetReward)),
			new LuaMethod("RequestDemonTowerBoxRewards", new LuaInterface.LuaCSFunction(RequestDemonTowerBoxRewards)),
			new LuaMethod("RequestDemonTowerSkipLayers", new LuaInterface.LuaCSFunction(RequestDemonTowerSkipLayers)),
			new LuaMethod("ChannelLogin", new LuaInterface.LuaCSFunction(ChannelLogin)),
			new LuaMethod("ChannelPay", new LuaInterface.LuaCSFunction(ChannelPay)),
			new LuaMethod("RequestCheckResource", new LuaInterface.LuaCSFunction(RequestCheckResource)),
			new LuaMethod("RequestXDLogin", new LuaInterface.LuaCSFunction(RequestXDLogin)),
			new LuaMethod("RequestCheckBindingAccount", new LuaInterface.LuaCSFunction(RequestCheckBindingAccount)),
			new LuaMethod("RequestBindingFBAccount", new LuaInterface.LuaCSFunction(RequestBindingFBAccount)),
			new LuaMethod("RequestCheckUpRuneResults", new LuaInterface.LuaCSFunction(RequestCheckUpRuneResults)),
			new LuaMethod("RuneLevelUpRequest", new LuaInterface.LuaCSFunction(RuneLevelUpRequest)),
			new LuaMethod("RequestQuickRuneLevelUpRPC", new LuaInterface.LuaCSFunction(RequestQuickRuneLevelUpRPC)),
			new LuaMethod("RequestDemonTowerSync", new LuaInterface.LuaCSFunction(RequestDemonTowerSync)),
			new LuaMethod("RequestDemonTowerSync2", new LuaInterface.LuaCSFunction(RequestDemonTowerSync2)),
			new LuaMethod("RequestSignInSync", new LuaInterface.LuaCSFunction(RequestSignInSync)),
			new LuaMethod("RequestCompetitionAwardSync", new LuaInterface.LuaCSFunction(RequestCompetitionAwardSync)),
			new LuaMethod("RequestGodRoad", new LuaInterface.LuaCSFunction(RequestGodRoad)),
			new LuaMethod("RequestLevelMopUp", new LuaInterface.LuaCSFunction(RequestLevelMopUp)),
			new LuaMethod("RequestPutRune", new LuaInterface.LuaCSFunction(RequestPutRune)),
			new LuaMethod("RequestCoverRune", new LuaInterface.LuaCSFunction(RequestCoverRune)),
			new LuaMethod("RequestSyncVipGiftPacks", new LuaInterface.LuaCSFunction(RequestSyncVipGiftPacks)),
			new LuaMethod("RequestBuyVipGiftPacks", new LuaInterface.LuaCSFunction(RequestBuyVipGiftPacks)),
			new LuaMethod("RequestOneKeyEquip", new LuaInterface.LuaCSFunction(RequestOneKeyEquip)),
			new LuaMethod("RequestQuickEquipItem", new LuaInterface.LuaCSFunction(RequestQuickEquipItem)),
			new LuaMethod("RequestQuickBuyItem", new LuaInterface.LuaCSFunction(RequestQuickBuyItem)),
			new LuaMethod("RequestOneKeyEquipPre", new LuaInterface.LuaCSFunction(RequestOneKeyEquipPre)),
			new LuaMethod("RequestQualityUp", new LuaInterface.LuaCSFunction(RequestQualityUp)),
			new LuaMethod("RequestSkillUp", new LuaInterface.LuaCSFunction(RequestSkillUp)),
			new LuaMethod("RequestStarUp", new LuaInterface.LuaCSFunction(RequestStarUp)),
			new LuaMethod("RequestAddExp", new LuaInterface.LuaCSFunction(RequestAddExp)),
			new LuaMethod("SendCache", new LuaInterface.LuaCSFunction(SendCache)),
			new LuaMethod("RequestBuyItem", new LuaInterface.LuaCSFunction(RequestBuyItem)),
			new LuaMethod("RequestTalentAddPoint", new LuaInterface.LuaCSFunction(RequestTalentAddPoint)),
			new LuaMethod("RequestTalentAddAllPoints", new LuaInterface.LuaCSFunction(RequestTalentAddAllPoints)),
			new LuaMethod("RequestTalentAdvanced", new LuaInterface.LuaCSFunction(RequestTalentAdvanced)),
			new LuaMethod("RequestTalentQuickAddPoint", new LuaInterface.LuaCSFunction(RequestTalentQuickAddPoint)),
			new LuaMethod("RequestTalentQuickAddAllPoints", new LuaInterface.LuaCSFunction(RequestTalentQuickAddAllPoints)),
			new LuaMethod("RequestTalentQuickAdvanced", new LuaInterface.LuaCSFunction(RequestTalentQuickAdvanced)),
			new LuaMethod("RequestStartJungling", new LuaInterface.LuaCSFunction(RequestStartJungling)),
			new LuaMethod("RequestRewardJunglingAward", new LuaInterface.LuaCSFunction(RequestRewardJunglingAward)),
			new LuaMethod("RequestGetEventRewards", new LuaInterface.LuaCSFunction(RequestGetEventRewards)),
			new LuaMethod("RequestActivityEvent", new LuaInterface.LuaCSFunction(RequestActivityEvent)),
			new LuaMethod("RequestEventRewards", new LuaInterface.LuaCSFunction(RequestEventRewards)),
			new LuaMethod("GetMonthPacketRewards", new LuaInterface.LuaCSFunction(GetMonthPacketRewards)),
			new LuaMethod("RequestGetOperActivityRewards", new LuaInterface.LuaCSFunction(RequestGetOperActivityRewards)),
			new LuaMethod("OpenManagerPush", new LuaInterface.LuaCSFunction(OpenManagerPush)),
			new LuaMethod("RequestGodRoadBoxReward", new LuaInterface.LuaCSFunction(RequestGodRoadBoxReward)),
			new LuaMethod("RequestGodRoadChangeLayer", new LuaInterface.LuaCSFunction(RequestGodRoadChangeLayer)),
			new LuaMethod("RequestUseWishingWell", new LuaInterface.LuaCSFunction(RequestUseWishingWell)),
			new LuaMethod("AllAcceptMailRequest", new LuaInterface.LuaCSFunction(AllAcceptMailRequest)),
			new LuaMethod("RequestOpenAPvpPanel", new LuaInterface.LuaCSFunction(RequestOpenAPvpPanel)),
			new LuaMethod("RequestUseItem", new LuaInterface.LuaCSFunction(RequestUseItem)),
			new LuaMethod("RequestAPVPStart", new LuaInterface.LuaCSFunction(RequestAPVPStart)),
			new LuaMethod("UpdateAPVPPlayerStance", new LuaInterface.LuaCSFunction(UpdateAPVPPlayerStance)),
			new LuaMethod("UpdateAPVPPlayerTeam", new LuaInterface.LuaCSFunction(UpdateAPVPPlayerTeam)),
			new LuaMethod("RequestBuyTimer", new LuaInterface.LuaCSFunction(RequestBuyTimer)),
			new LuaMethod("RequestBuyCount", new LuaInterface.LuaCSFunction(RequestBuyCount)),
			new LuaMethod("RequestAPvpReplace", new LuaInterface.LuaCSFunction(RequestAPvpReplace)),
			new LuaMethod("RequestAPvpCompetitiorHistoryList", new LuaInterface.LuaCSFunction(RequestAPvpCompetitiorHistoryList)),
			new LuaMethod("PlayAPVPVideo", new LuaInterface.LuaCSFunction(PlayAPVPVideo)),
			new LuaMethod("GetCumulativeRewardsRequest", new LuaInterface.LuaCSFunction(GetCumulativeRewardsRequest)),
			new LuaMethod("RequestGetRealTimeRankingList", new LuaInterface.LuaCSFunction(RequestGetRealTimeRankingList)),
			new LuaMethod("LimitTimeActivityLottoRequest", new LuaInterface.LuaCSFunction(LimitTimeActivityLottoRequest)),
			new LuaMethod("GodRoadMopUpRequest", new LuaInterface.LuaCSFunction(GodRoadMopUpRequest)),
			new LuaMethod("RequestGetStepReward", new LuaInterface.LuaCSFunction(RequestGetStepReward)),
			new LuaMethod("ReqeustGetVipDailyAward", new LuaInterface.LuaCSFunction(ReqeustGetVipDailyAward)),
			new LuaMethod("GetLimitTimeMyRankRequest", new LuaInterface.LuaCSFunction(GetLimitTimeMyRankRequest)),
			new LuaMethod("GetLeanCloudGuildInfo", new LuaInterface.LuaCSFunction(GetLeanCloudGuildInfo)),
			new LuaMethod("OpenOnLine", new LuaInterface.LuaCSFunction(OpenOnLine)),
			new LuaMethod("GameQuit", new LuaInterface.LuaCSFunction(GameQuit)),
			new LuaMethod("BindingAcount", new LuaInterface.LuaCSFunction(BindingAcount)),
			new LuaMethod("SendMessage", new LuaInterface.LuaCSFunction(SendMessage)),
			new LuaMethod("RequestShowOutputList", new LuaInterface.LuaCSFunction(RequestShowOutputList)),
			new LuaMethod("RequestGuildBattleScoreRankingReq", new LuaInterface.LuaCSFunction(RequestGuildBattleScoreRankingReq)),
			new LuaMethod("RequestOpenChestPool", new LuaInterface.LuaCSFunction(RequestOpenChestPool)),
			new LuaMethod("ShowBrodacastView", new LuaInterface.LuaCSFunction(ShowBrodacastView)),
			new LuaMethod("RequestRibbonPackagPush", new LuaInterface.LuaCSFunction(RequestRibbonPackagPush)),
			new LuaMethod("RequestHeroRibbonPackagPush", new LuaInterface.LuaCSFunction(RequestHeroRibbonPackagPush)),
			new LuaMethod("RequestGetGrowthFoundationRewards", new LuaInterface.LuaCSFunction(RequestGetGrowthFoundationRewards)),
			new LuaMethod("RequestUpdateIconName", new LuaInterface.LuaCSFunction(RequestUpdateIconName)),
			new LuaMethod("RequestExtraPropertyLevelUp", new LuaInterface.LuaCSFunction(RequestExtraPropertyLevelUp)),
			new LuaMethod("LogEvent", new LuaInterface.LuaCSFunction(LogEvent)),
			new LuaMethod("CallServerDoFacebookShareRequest", new LuaInterface.LuaCSFunction(CallServerDoFacebookShareRequest)),
			new LuaMethod("GetRewardsByFacebookShareRequest", new LuaInterface.LuaCSFunction(GetRewardsByFacebookShareRequest)),
			new LuaMethod("ChargerUpdateGrowthFundsRequest", new LuaInterface.LuaCSFunction(ChargerUpdateGrowthFundsRequest)),
			new LuaMethod("GetRewardsByActivityRequest", new LuaInterface.LuaCSFunction(GetRewardsByActivityRequest)),
			new LuaMethod("ShareFBLink", new LuaInterface.LuaCSFunction(ShareFBLink)),
			new LuaMethod("New", new LuaInterface.LuaCSFunction(_CreateNToLuaInterface)),
			new LuaMethod("GetClassType", new LuaInterface.LuaCSFunction(GetClassType)),
		};

		// No fields or properties of NToLuaInterface are bridged. The array is empty rather than
		// null, and it is still passed to RegisterLib.
		LuaField[] fields = new LuaField[]
		{
		};

		// The library name is what scripts index, so NToLuaInterface.RequestShowShop(3) in Lua
		// reaches the RequestShowShop forwarder below with 3 at stack position 1.
		LuaScriptMgr.RegisterLib(L, "NToLuaInterface", typeof(NToLuaInterface), regs, fields, typeof(object));
	}

	/// <summary>
	/// Backs the Lua name "New". The parameterless constructor is the only path, so the one
	/// accepted call passes nothing. Calling NToLuaInterface:New() with colon syntax passes the
	/// library table as a hidden first argument; the count becomes 1 and the call ends in the error
	/// branch.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateNToLuaInterface(System.IntPtr L)
	{
		// On entry, lua_gettop gives the number of values on this call's stack, which is the
		// argument count.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			NToLuaInterface obj = new NToLuaInterface();
			// The new instance goes onto the Lua stack, and returning 1 tells Lua that exactly one
			// result is there for the caller.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		// luaL_error raises a Lua error and does not return normally, so the return below exists
		// only because C# requires one.
		LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: NToLuaInterface.New");
		return 0;
	}

	/// <summary>
	/// Reads nothing from the stack and does not check the argument count, so any extra arguments
	/// are ignored. It pushes the cached Type and reports one result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Takes two arguments: a number cast to int, then a Lua function. The cast truncates toward
	/// zero, so 12.7 becomes 12 and -1.5 becomes -1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OpenLevelInfo(System.IntPtr L)
	{
		// The count given here must equal the number of stack positions read below. Adding a
		// parameter means raising both.
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		NToLuaInterface.OpenLevelInfo(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Position 1 is read as a string and position 2 as a function. Scripts must keep that order,
	/// because the positions are read without looking at what they hold.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestUpdateTeam(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		NToLuaInterface.RequestUpdateTeam(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Takes three arguments. The first is turned into the PlayerTeamIndex enum through int. A C#
	/// enum cast accepts any int, so a number with no matching member still reaches NToLuaInterface
	/// unchanged.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestUpdateTeamStance(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		// The number is truncated to int first and then reinterpreted as the enum, so 2.9 gives
		// whatever member has value 2.
		com.norbelio.common.proto.client.PlayerTeamIndex arg0 = (com.norbelio.common.proto.client.PlayerTeamIndex)(int)LuaScriptMgr.GetNumber(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		LuaFunction arg2 = LuaScriptMgr.GetLuaFunction(L, 3);
		NToLuaInterface.RequestUpdateTeamStance(arg0, arg1, arg2);
		return 0;
	}

	/// <summary>
	/// Takes an int and a string and no function. Nothing is pushed, so the script's call
	/// expression yields no values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int PVELevelStart(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		NToLuaInterface.PVELevelStart(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Takes three arguments: an int, a LevelType enum value and a function. The middle number goes
	/// through the same truncate-then-reinterpret steps as other enum arguments.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OpenLevel(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		// The enum value comes from the second stack position, not the first; the level id at
		// position 1 is read separately.
		com.norbelio.common.proto.client.LevelType arg1 = (com.norbelio.common.proto.client.LevelType)(int)LuaScriptMgr.GetNumber(L, 2);
		LuaFunction arg2 = LuaScriptMgr.GetLuaFunction(L, 3);
		NToLuaInterface.OpenLevel(arg0, arg1, arg2);
		return 0;
	}

	/// <summary>
	/// A single argument read as a boolean. No function is taken and nothing is returned to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OpenPVP(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool arg0 = LuaScriptMgr.GetBoolean(L, 1);
		NToLuaInterface.OpenPVP(arg0);
		return 0;
	}

	/// <summary>
	/// Has the same shape as OpenPVP: one boolean, no callback and no result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestAttackPlayerTeam(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool arg0 = LuaScriptMgr.GetBoolean(L, 1);
		NToLuaInterface.RequestAttackPlayerTeam(arg0);
		return 0;
	}

	/// <summary>
	/// The only bridged NToLuaInterface call whose computed value goes back to Lua. A script can
	/// write local n = NToLuaInterface.GetStrLength(s) and receive the int directly.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetStrLength(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// The string is converted from the Lua stack before the call; the int that comes back is
		// what gets pushed.
		int o = NToLuaInterface.GetStrLength(arg0);
		// The pushed value and the returned count must stay paired, because Lua takes the top
		// "count" stack values as the results.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// One number truncated to int, with no callback. A script passing 3.0 or 3.5 gets the same
	/// call with 3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestShowShop(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		NToLuaInterface.RequestShowShop(arg0);
		return 0;
	}

	/// <summary>
	/// Unlike the fixed-count forwarders, this one counts its arguments itself and checks their
	/// types before reading. A call like (1, true) passes the check and sends PlayerTeamIndex value
	/// 1 with true.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestPlayerTeam(System.IntPtr L)
	{
		// Both accepted forms need exactly two arguments; this count is compared first.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		// CheckTypes, starting at position 1, tests position 1 against int and position 2 against
		// bool. Only after it passes are the values read with the raw LuaDLL accessors.
		if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(int), typeof(bool)))
		{
			// lua_tonumber returns a double, which is truncated to int and then reinterpreted as
			// PlayerTeamIndex without a range check.
			com.norbelio.common.proto.client.PlayerTeamIndex arg0 = (com.norbelio.common.proto.client.PlayerTeamIndex)(int)LuaDLL.lua_tonumber(L, 1);
			bool arg1 = LuaDLL.lua_toboolean(L, 2);
			NToLuaInterface.RequestPlayerTeam(arg0, arg1);
			return 0;
		}
		else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(int), typeof(bool)))
		{
			int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
			bool arg1 = LuaDLL.lua_toboolean(L, 2);
			NToLuaInterface.RequestPlayerTeam(arg0, arg1);
			return 0;
		}
		else
		{
			// Any other count or type mix raises a Lua error here, for example a single argument
			// or a string at position 1. Because the error does not return, the final return 0
			// only ends the method formally.
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: NToLuaInterface.RequestPlayerTeam");
		}

		return 0;
	}

	/// <summary>
	/// One int argument and no callback, so a script gets nothing back from this call.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestCloisterPlayerTeam(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		NToLuaInterface.RequestCloisterPlayerTeam(arg0);
		return 0;
	}

	/// <summary>
	/// Takes seven positional arguments: four strings, a GuildApplyType value, an int and a
	/// function last. The strings are told apart only by position, so a script that swaps two of
	/// them raises no type error.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestCreateGuild(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 7);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		string arg2 = LuaScriptMgr.GetLuaString(L, 3);
		string arg3 = LuaScriptMgr.GetLuaString(L, 4);
		// Position 5 holds the enum as a plain Lua number; it is truncated and reinterpreted with
		// no check that a matching member exists.
		com.norbelio.common.proto.client.GuildApplyType arg4 = (com.norbelio.common.proto.client.GuildApplyType)(int)LuaScriptMgr.GetNumber(L, 5);
		int arg5 = (int)LuaScriptMgr.GetNumber(L, 6);
		LuaFunction arg6 = LuaScriptMgr.GetLuaFunction(L, 7);
		NToLuaInterface.RequestCreateGuild(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
		return 0;
	}

	/// <summary>
	/// Has the same seven-argument layout as RequestCreateGuild but forwards to a different
	/// NToLuaInterface method. Position 5 becomes GuildApplyType and position 6 is truncated to
	/// int.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestUpdateGuild(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 7);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		string arg2 = LuaScriptMgr.GetLuaString(L, 3);
		string arg3 = LuaScriptMgr.GetLuaString(L, 4);
		com.norbelio.common.proto.client.GuildApplyType arg4 = (com.norbelio.common.proto.client.GuildApplyType)(int)LuaScriptMgr.GetNumber(L, 5);
		int arg5 = (int)LuaScriptMgr.GetNumber(L, 6);
		LuaFunction arg6 = LuaScriptMgr.GetLuaFunction(L, 7);
		NToLuaInterface.RequestUpdateGuild(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
		return 0;
	}

	/// <summary>
	/// A string and then a function, with the function read from the last position.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestEditNote(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		NToLuaInterface.RequestEditNote(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// An int, then a function. Because of truncation, 1001.0 and 1001.9 both arrive as 1001.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestJoinGuild(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		NToLuaInterface.RequestJoinGuild(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Reads only a function at position 1; no data arguments are taken.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestQuitGuild(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 1);
		NToLuaInterface.RequestQuitGuild(arg0);
		return 0;
	}

	/// <summary>
	/// Callback only, the same shape as RequestQuitGuild.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestGuildPage(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 1);
		NToLuaInterface.RequestGuildPage(arg0);
		return 0;
	}

	/// <summary>
	/// Callback only: one function at position 1 and nothing pushed back.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestGetBeDonate(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 1);
		NToLuaInterface.RequestGetBeDonate(arg0);
		return 0;
	}

	/// <summary>
	/// An int at position 1 and a function at position 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestSearchGuild(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		NToLuaInterface.RequestSearchGuild(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Callback only; the count check expects exactly one argument.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestShowGuild(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 1);
		NToLuaInterface.RequestShowGuild(arg0);
		return 0;
	}

	/// <summary>
	/// Callback only, with the function read from position 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestGuildLog(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 1);
		NToLuaInterface.RequestGuildLog(arg0);
		return 0;
	}

	/// <summary>
	/// Callback only; the call expression in Lua yields no values.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestGuildApply(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 1);
		NToLuaInterface.RequestGuildApply(arg0);
		return 0;
	}

	/// <summary>
	/// Takes three arguments read in order from positions 1 to 3: an int, a boolean and a function.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestApproveApplyMember(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 2);
		LuaFunction arg2 = LuaScriptMgr.GetLuaFunction(L, 3);
		NToLuaInterface.RequestApproveApplyMember(arg0, arg1, arg2);
		return 0;
	}

	/// <summary>
	/// An int, then a number reinterpreted as GuildRole, then a function. The enum comes from
	/// position 2, so the int at position 1 and the role value must not be swapped.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestChanageGuildRole(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		com.norbelio.common.proto.client.GuildRole arg1 = (com.norbelio.common.proto.client.GuildRole)(int)LuaScriptMgr.GetNumber(L, 2);
		LuaFunction arg2 = LuaScriptMgr.GetLuaFunction(L, 3);
		NToLuaInterface.RequestChanageGuildRole(arg0, arg1, arg2);
		return 0;
	}

	/// <summary>
	/// An int and then a function, the common two-argument shape.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestRemoveMember(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		NToLuaInterface.RequestRemoveMember(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Takes an int, a number reinterpreted as DonateType, then a function. A DonateType value
	/// outside the defined members is passed on as is.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestDonateToLua(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		com.norbelio.common.proto.client.DonateType arg1 = (com.norbelio.common.proto.client.DonateType)(int)LuaScriptMgr.GetNumber(L, 2);
		LuaFunction arg2 = LuaScriptMgr.GetLuaFunction(L, 3);
		NToLuaInterface.RequestDonateToLua(arg0, arg1, arg2);
		return 0;
	}

	/// <summary>
	/// Callback only: a single function and no data.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestGuildMemberListToLua(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 1);
		NToLuaInterface.RequestGuildMemberListToLua(arg0);
		return 0;
	}

	/// <summary>
	/// Three strings and then a function, for a count of 4. The strings are identified only by
	/// their positions 1 to 3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestSendMemberMail(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		string arg2 = LuaScriptMgr.GetLuaString(L, 3);
		LuaFunction arg3 = LuaScriptMgr.GetLuaFunction(L, 4);
		NToLuaInterface.RequestSendMemberMail(arg0, arg1, arg2, arg3);
		return 0;
	}

	/// <summary>
	/// Takes a number reinterpreted as GuildMercenaryIndex, then a function. The enum sits at
	/// position 1, ahead of the callback.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestAllMercenaryInfo(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		com.norbelio.common.proto.client.GuildMercenaryIndex arg0 = (com.norbelio.common.proto.client.GuildMercenaryIndex)(int)LuaScriptMgr.GetNumber(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		NToLuaInterface.RequestAllMercenaryInfo(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Callback only; exactly one argument is expected.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestDismissGuild(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 1);
		NToLuaInterface.RequestDismissGuild(arg0);
		return 0;
	}

	/// <summary>
	/// An int at position 1 and a function at position 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestGetGuildWelfareAwards(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		NToLuaInterface.RequestGetGuildWelfareAwards(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Two ints and then a function, so the count is 3 and the function is read from position 3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestSendGuildRedBag(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaFunction arg2 = LuaScriptMgr.GetLuaFunction(L, 3);
		NToLuaInterface.RequestSendGuildRedBag(arg0, arg1, arg2);
		return 0;
	}

	/// <summary>
	/// Callback only, with no data read from the stack.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestGetOneGuildAllRedBag(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 1);
		NToLuaInterface.RequestGetOneGuildAllRedBag(arg0);
		return 0;
	}

	/// <summary>
	/// An int and a function, the usual two-argument order.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestGainGuildRedBag(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		NToLuaInterface.RequestGainGuildRedBag(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// An int and a function, with the same layout as RequestGainGuildRedBag.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestGainGuildRedBagRanking(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		NToLuaInterface.RequestGainGuildRedBagRanking(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// The order is reversed from the usual pattern: the function is at position 1 and the int at
	/// position 2, so scripts must call it as (fn, n). Calling it as (n, fn) would read a number
	/// where a function is expected and a function where a number is expected.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestResetCloisterMessage(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		NToLuaInterface.RequestResetCloisterMessage(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Callback only: one function at position 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestMyMercenary(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 1);
		NToLuaInterface.RequestMyMercenary(arg0);
		return 0;
	}

	/// <summary>
	/// An int at position 1, then a function at position 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestSendMercenary(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		NToLuaInterface.RequestSendMercenary(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// An int and a function, the same layout as RequestSendMercenary.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestBackMercenary(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		NToLuaInterface.RequestBackMercenary(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// An int and a function; the int is truncated from the Lua number.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestGuildDonateExp(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		NToLuaInterface.RequestGuildDonateExp(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// A string and then a function, in that order.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int UpdateNickName(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		NToLuaInterface.UpdateNickName(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// An int at position 1 and a function at position 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestAllRankData(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		NToLuaInterface.RequestAllRankData(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Two ints and then a function. The ints are told apart only by position, so argument order in
	/// scripts matters.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestGetRankAwards(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaFunction arg2 = LuaScriptMgr.GetLuaFunction(L, 3);
		NToLuaInterface.RequestGetRankAwards(arg0, arg1, arg2);
		return 0;
	}

	/// <summary>
	/// An int and then a function.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestCeremonyGetReward(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		NToLuaInterface.RequestCeremonyGetReward(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// An int and then a function, with the function last.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestDemonTowerBoxRewards(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		NToLuaInterface.RequestDemonTowerBoxRewards(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Callback only; no numeric argument is taken.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestDemonTowerSkipLayers(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 1);
		NToLuaInterface.RequestDemonTowerSkipLayers(arg0);
		return 0;
	}

	/// <summary>
	/// Callback only: one function, no data and no result pushed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ChannelLogin(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 1);
		NToLuaInterface.ChannelLogin(arg0);
		return 0;
	}

	/// <summary>
	/// A string at position 1 and a function at position 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ChannelPay(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		NToLuaInterface.ChannelPay(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Callback only, with the count check expecting one argument.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestCheckResource(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 1);
		NToLuaInterface.RequestCheckResource(arg0);
		return 0;
	}

	/// <summary>
	/// Two strings and then a function. The two strings are distinguished only by position.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestXDLogin(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		LuaFunction arg2 = LuaScriptMgr.GetLuaFunction(L, 3);
		NToLuaInterface.RequestXDLogin(arg0, arg1, arg2);
		return 0;
	}

	/// <summary>
	/// Three strings and then a function, for a count of 4.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestCheckBindingAccount(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		string arg2 = LuaScriptMgr.GetLuaString(L, 3);
		LuaFunction arg3 = LuaScriptMgr.GetLuaFunction(L, 4);
		NToLuaInterface.RequestCheckBindingAccount(arg0, arg1, arg2, arg3);
		return 0;
	}

	/// <summary>
	/// Uses the same four-argument layout as RequestCheckBindingAccount: three strings and then a
	/// function.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestBindingFBAccount(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		string arg2 = LuaScriptMgr.GetLuaString(L, 3);
		LuaFunction arg3 = LuaScriptMgr.GetLuaFunction(L, 4);
		NToLuaInterface.RequestBindingFBAccount(arg0, arg1, arg2, arg3);
		return 0;
	}

	/// <summary>
	/// Two ints and then a function, read from positions 1 to 3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestCheckUpRuneResults(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaFunction arg2 = LuaScriptMgr.GetLuaFunction(L, 3);
		NToLuaInterface.RequestCheckUpRuneResults(arg0, arg1, arg2);
		return 0;
	}

	/// <summary>
	/// Three ints and then a function. Each int is truncated independently, so (1.5, 2.5, 3.5)
	/// arrives as (1, 2, 3).
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RuneLevelUpRequest(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		LuaFunction arg3 = LuaScriptMgr.GetLuaFunction(L, 4);
		NToLuaInterface.RuneLevelUpRequest(arg0, arg1, arg2, arg3);
		return 0;
	}

	/// <summary>
	/// Uses the same four-argument layout as RuneLevelUpRequest but forwards to its own
	/// NToLuaInterface method.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestQuickRuneLevelUpRPC(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		LuaFunction arg3 = LuaScriptMgr.GetLuaFunction(L, 4);
		NToLuaInterface.RequestQuickRuneLevelUpRPC(arg0, arg1, arg2, arg3);
		return 0;
	}

	/// <summary>
	/// Callback only: one function at position 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestDemonTowerSync(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 1);
		NToLuaInterface.RequestDemonTowerSync(arg0);
		return 0;
	}

	/// <summary>
	/// Callback only. It is a separate entry from RequestDemonTowerSync with its own registered
	/// name.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestDemonTowerSync2(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 1);
		NToLuaInterface.RequestDemonTowerSync2(arg0);
		return 0;
	}

	/// <summary>
	/// Callback only; exactly one argument is expected.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestCompetitionAwardSync(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 1);
		NToLuaInterface.RequestCompetitionAwardSync(arg0);
		return 0;
	}

	/// <summary>
	/// Callback only, with nothing pushed back to the script.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestSignInSync(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 1);
		NToLuaInterface.RequestSignInSync(arg0);
		return 0;
	}

	/// <summary>
	/// A boolean at position 1 and a function at position 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestGodRoad(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		bool arg0 = LuaScriptMgr.GetBoolean(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		NToLuaInterface.RequestGodRoad(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Two ints and no function. Nothing is pushed, so the script gets no value from the call.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestLevelMopUp(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		NToLuaInterface.RequestLevelMopUp(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Four ints and then a function, for a count of 5. The function is read from position 5.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestPutRune(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 4);
		LuaFunction arg4 = LuaScriptMgr.GetLuaFunction(L, 5);
		NToLuaInterface.RequestPutRune(arg0, arg1, arg2, arg3, arg4);
		return 0;
	}

	/// <summary>
	/// Uses the same five-argument layout as RequestPutRune: four ints, then a function.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestCoverRune(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg3 = (int)LuaScriptMgr.GetNumber(L, 4);
		LuaFunction arg4 = LuaScriptMgr.GetLuaFunction(L, 5);
		NToLuaInterface.RequestCoverRune(arg0, arg1, arg2, arg3, arg4);
		return 0;
	}

	/// <summary>
	/// Callback only; no data is read from the stack.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestSyncVipGiftPacks(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 1);
		NToLuaInterface.RequestSyncVipGiftPacks(arg0);
		return 0;
	}

	/// <summary>
	/// An int at position 1 and a function at position 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestBuyVipGiftPacks(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		NToLuaInterface.RequestBuyVipGiftPacks(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// An int and a function, the common two-argument shape.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestOneKeyEquip(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		NToLuaInterface.RequestOneKeyEquip(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// An int and then a function.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestQuickEquipItem(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		NToLuaInterface.RequestQuickEquipItem(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// An int and then a function, with the int truncated toward zero.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestQuickBuyItem(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		NToLuaInterface.RequestQuickBuyItem(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// An int and a function, the same layout as RequestOneKeyEquip.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestOneKeyEquipPre(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		NToLuaInterface.RequestOneKeyEquipPre(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// An int at position 1 and a function at position 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestQualityUp(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		NToLuaInterface.RequestQualityUp(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Three ints and then a function, for a count of 4.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestSkillUp(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		LuaFunction arg3 = LuaScriptMgr.GetLuaFunction(L, 4);
		NToLuaInterface.RequestSkillUp(arg0, arg1, arg2, arg3);
		return 0;
	}

	/// <summary>
	/// An int and then a function.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestStarUp(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		NToLuaInterface.RequestStarUp(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Three ints and then a function, with the function read from position 4.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestAddExp(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		LuaFunction arg3 = LuaScriptMgr.GetLuaFunction(L, 4);
		NToLuaInterface.RequestAddExp(arg0, arg1, arg2, arg3);
		return 0;
	}

	/// <summary>
	/// Takes no arguments, so the count check is given 0. Nothing is passed on and nothing is
	/// pushed back.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SendCache(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		NToLuaInterface.SendCache();
		return 0;
	}

	/// <summary>
	/// Two ints and then a function. Both numbers are truncated before the call.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestBuyItem(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaFunction arg2 = LuaScriptMgr.GetLuaFunction(L, 3);
		NToLuaInterface.RequestBuyItem(arg0, arg1, arg2);
		return 0;
	}

	/// <summary>
	/// An int and then a function.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestTalentAddPoint(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		NToLuaInterface.RequestTalentAddPoint(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// An int and then a function, the same layout as RequestTalentAddPoint.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestTalentAddAllPoints(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		NToLuaInterface.RequestTalentAddAllPoints(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// An int and then a function, the same layout as the other talent forwarders.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestTalentAdvanced(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		NToLuaInterface.RequestTalentAdvanced(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// An int at position 1 and a function at position 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestTalentQuickAddPoint(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		NToLuaInterface.RequestTalentQuickAddPoint(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// An int at position 1 and a function at position 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestTalentQuickAddAllPoints(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		NToLuaInterface.RequestTalentQuickAddAllPoints(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// An int and a function; the count check expects exactly 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestTalentQuickAdvanced(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		NToLuaInterface.RequestTalentQuickAdvanced(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// An int and then a function.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestStartJungling(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		NToLuaInterface.RequestStartJungling(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Two ints and then a function, for a count of 3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestRewardJunglingAward(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaFunction arg2 = LuaScriptMgr.GetLuaFunction(L, 3);
		NToLuaInterface.RequestRewardJunglingAward(arg0, arg1, arg2);
		return 0;
	}

	/// <summary>
	/// An int and then a function.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestGetEventRewards(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		NToLuaInterface.RequestGetEventRewards(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// A boolean at position 1 and a function at position 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestActivityEvent(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		bool arg0 = LuaScriptMgr.GetBoolean(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		NToLuaInterface.RequestActivityEvent(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// An int and then a function, with the same layout as RequestGetEventRewards.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestEventRewards(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		NToLuaInterface.RequestEventRewards(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Takes a number reinterpreted as MonthPacketType, then a function. The enum value is taken as
	/// given, even when it matches no member.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetMonthPacketRewards(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		com.norbelio.common.proto.client.MonthPacketType arg0 = (com.norbelio.common.proto.client.MonthPacketType)(int)LuaScriptMgr.GetNumber(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		NToLuaInterface.GetMonthPacketRewards(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// An int and then a function.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestGetOperActivityRewards(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		NToLuaInterface.RequestGetOperActivityRewards(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Takes one number reinterpreted as the EFirstPushState enum and no function. The global::
	/// prefix makes C# resolve the type from the global namespace, so a same-named type in another
	/// namespace cannot be picked up instead.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OpenManagerPush(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		global::EFirstPushState arg0 = (global::EFirstPushState)(int)LuaScriptMgr.GetNumber(L, 1);
		NToLuaInterface.OpenManagerPush(arg0);
		return 0;
	}

	/// <summary>
	/// An int and then a function.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestGodRoadBoxReward(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		NToLuaInterface.RequestGodRoadBoxReward(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Callback only: one function at position 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestGodRoadChangeLayer(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 1);
		NToLuaInterface.RequestGodRoadChangeLayer(arg0);
		return 0;
	}

	/// <summary>
	/// An int and then a function.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestUseWishingWell(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		NToLuaInterface.RequestUseWishingWell(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// The first argument is fetched as a C# object through GetNetObject, with ArrayList as the
	/// expected type. The explicit cast then requires the result to be an ArrayList or null. The
	/// function at position 2 follows the usual callback slot.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int AllAcceptMailRequest(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Unlike the number and string arguments elsewhere, this one is not converted from a Lua
		// value; it has to be an object that the bridge already holds.
		System.Collections.ArrayList arg0 = (System.Collections.ArrayList)LuaScriptMgr.GetNetObject(L, 1, typeof(System.Collections.ArrayList));
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		NToLuaInterface.AllAcceptMailRequest(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Callback only, with no data read.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestOpenAPvpPanel(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 1);
		NToLuaInterface.RequestOpenAPvpPanel(arg0);
		return 0;
	}

	/// <summary>
	/// Three ints and then a function, for a count of 4.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestUseItem(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		LuaFunction arg3 = LuaScriptMgr.GetLuaFunction(L, 4);
		NToLuaInterface.RequestUseItem(arg0, arg1, arg2, arg3);
		return 0;
	}

	/// <summary>
	/// Takes no arguments and pushes nothing back.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestAPVPStart(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		NToLuaInterface.RequestAPVPStart();
		return 0;
	}

	/// <summary>
	/// Uses the same three-argument layout as RequestUpdateTeamStance: a PlayerTeamIndex from a
	/// number, a string, then a function.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int UpdateAPVPPlayerStance(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		com.norbelio.common.proto.client.PlayerTeamIndex arg0 = (com.norbelio.common.proto.client.PlayerTeamIndex)(int)LuaScriptMgr.GetNumber(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		LuaFunction arg2 = LuaScriptMgr.GetLuaFunction(L, 3);
		NToLuaInterface.UpdateAPVPPlayerStance(arg0, arg1, arg2);
		return 0;
	}

	/// <summary>
	/// Takes five arguments: an int, three strings and a function last. The strings at positions 2
	/// to 4 are distinguished only by order.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int UpdateAPVPPlayerTeam(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 5);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		string arg2 = LuaScriptMgr.GetLuaString(L, 3);
		string arg3 = LuaScriptMgr.GetLuaString(L, 4);
		LuaFunction arg4 = LuaScriptMgr.GetLuaFunction(L, 5);
		NToLuaInterface.UpdateAPVPPlayerTeam(arg0, arg1, arg2, arg3, arg4);
		return 0;
	}

	/// <summary>
	/// One int and no function.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestBuyTimer(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		NToLuaInterface.RequestBuyTimer(arg0);
		return 0;
	}

	/// <summary>
	/// One int and no function, the same shape as RequestBuyTimer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestBuyCount(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		NToLuaInterface.RequestBuyCount(arg0);
		return 0;
	}

	/// <summary>
	/// Callback only; exactly one argument is expected.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestAPvpReplace(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 1);
		NToLuaInterface.RequestAPvpReplace(arg0);
		return 0;
	}

	/// <summary>
	/// Callback only: one function at position 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestAPvpCompetitiorHistoryList(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 1);
		NToLuaInterface.RequestAPvpCompetitiorHistoryList(arg0);
		return 0;
	}

	/// <summary>
	/// The single argument is fetched as an APvpHistory object, not built from Lua values. The
	/// explicit cast requires it to be that type or null, and no callback is taken.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int PlayAPVPVideo(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The object is read from stack position 1 with APvpHistory as the expected type and
		// passed on as it is.
		com.norbelio.common.proto.client.APvpHistory arg0 = (com.norbelio.common.proto.client.APvpHistory)LuaScriptMgr.GetNetObject(L, 1, typeof(com.norbelio.common.proto.client.APvpHistory));
		NToLuaInterface.PlayAPVPVideo(arg0);
		return 0;
	}

	/// <summary>
	/// Callback only; no data arguments are read.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetCumulativeRewardsRequest(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 1);
		NToLuaInterface.GetCumulativeRewardsRequest(arg0);
		return 0;
	}

	/// <summary>
	/// An int and then a function.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestGetRealTimeRankingList(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		NToLuaInterface.RequestGetRealTimeRankingList(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Three ints and then a function, for a count of 4.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int LimitTimeActivityLottoRequest(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		LuaFunction arg3 = LuaScriptMgr.GetLuaFunction(L, 4);
		NToLuaInterface.LimitTimeActivityLottoRequest(arg0, arg1, arg2, arg3);
		return 0;
	}

	/// <summary>
	/// An int and then a function.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GodRoadMopUpRequest(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		NToLuaInterface.GodRoadMopUpRequest(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Two ints and then a function.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestGetStepReward(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaFunction arg2 = LuaScriptMgr.GetLuaFunction(L, 3);
		NToLuaInterface.RequestGetStepReward(arg0, arg1, arg2);
		return 0;
	}

	/// <summary>
	/// Takes no arguments and pushes nothing back, the same as SendCache.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ReqeustGetVipDailyAward(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		NToLuaInterface.ReqeustGetVipDailyAward();
		return 0;
	}

	/// <summary>
	/// An int at position 1 and a function at position 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetLimitTimeMyRankRequest(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		NToLuaInterface.GetLimitTimeMyRankRequest(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Takes no arguments and returns no values to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetLeanCloudGuildInfo(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		NToLuaInterface.GetLeanCloudGuildInfo();
		return 0;
	}

	/// <summary>
	/// A single boolean and no callback.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int OpenOnLine(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool arg0 = LuaScriptMgr.GetBoolean(L, 1);
		NToLuaInterface.OpenOnLine(arg0);
		return 0;
	}

	/// <summary>
	/// A single boolean and no callback, the same shape as OpenOnLine.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GameQuit(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool arg0 = LuaScriptMgr.GetBoolean(L, 1);
		NToLuaInterface.GameQuit(arg0);
		return 0;
	}

	/// <summary>
	/// Callback only: one function at position 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int BindingAcount(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 1);
		NToLuaInterface.BindingAcount(arg0);
		return 0;
	}

	/// <summary>
	/// The function sits in the middle: a string at 1, a function at 2 and a string at 3. The two
	/// strings differ only by position, so a script must not move the function to the end as other
	/// calls do.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int SendMessage(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		string arg2 = LuaScriptMgr.GetLuaString(L, 3);
		NToLuaInterface.SendMessage(arg0, arg1, arg2);
		return 0;
	}

	/// <summary>
	/// Two ints and then a function, for a count of 3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestShowOutputList(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaFunction arg2 = LuaScriptMgr.GetLuaFunction(L, 3);
		NToLuaInterface.RequestShowOutputList(arg0, arg1, arg2);
		return 0;
	}

	/// <summary>
	/// Callback only; no data arguments are taken.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestGuildBattleScoreRankingReq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 1);
		NToLuaInterface.RequestGuildBattleScoreRankingReq(arg0);
		return 0;
	}

	/// <summary>
	/// Three ints and then a function, for a count of 4.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestOpenChestPool(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		LuaFunction arg3 = LuaScriptMgr.GetLuaFunction(L, 4);
		NToLuaInterface.RequestOpenChestPool(arg0, arg1, arg2, arg3);
		return 0;
	}

	/// <summary>
	/// Two numbers narrowed to float with no callback. The narrowing rounds to the nearest float,
	/// so 0.1 arrives as about 0.100000001, and magnitudes beyond the float range become infinity.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ShowBrodacastView(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// This is the only forwarder that reads a float rather than truncating to int, so
		// fractional values such as 1.5 are kept.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 1);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		NToLuaInterface.ShowBrodacastView(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Takes no arguments; the count check is given 0.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestRibbonPackagPush(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		NToLuaInterface.RequestRibbonPackagPush();
		return 0;
	}

	/// <summary>
	/// Callback only: one function at position 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestHeroRibbonPackagPush(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 1);
		NToLuaInterface.RequestHeroRibbonPackagPush(arg0);
		return 0;
	}

	/// <summary>
	/// An int and then a function.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestGetGrowthFoundationRewards(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		NToLuaInterface.RequestGetGrowthFoundationRewards(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Two strings and no function. They are told apart only by position.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestUpdateIconName(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		NToLuaInterface.RequestUpdateIconName(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Two ints and then a function, for a count of 3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int RequestExtraPropertyLevelUp(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		LuaFunction arg2 = LuaScriptMgr.GetLuaFunction(L, 3);
		NToLuaInterface.RequestExtraPropertyLevelUp(arg0, arg1, arg2);
		return 0;
	}

	/// <summary>
	/// A single string and no callback.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int LogEvent(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		NToLuaInterface.LogEvent(arg0);
		return 0;
	}

	/// <summary>
	/// Callback only; nothing is read but the function.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int CallServerDoFacebookShareRequest(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 1);
		NToLuaInterface.CallServerDoFacebookShareRequest(arg0);
		return 0;
	}

	/// <summary>
	/// Callback only, with the same shape as CallServerDoFacebookShareRequest.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetRewardsByFacebookShareRequest(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 1);
		NToLuaInterface.GetRewardsByFacebookShareRequest(arg0);
		return 0;
	}

	/// <summary>
	/// Callback only: one function at position 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ChargerUpdateGrowthFundsRequest(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		LuaFunction arg0 = LuaScriptMgr.GetLuaFunction(L, 1);
		NToLuaInterface.ChargerUpdateGrowthFundsRequest(arg0);
		return 0;
	}

	/// <summary>
	/// An int and then a function.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetRewardsByActivityRequest(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		LuaFunction arg1 = LuaScriptMgr.GetLuaFunction(L, 2);
		NToLuaInterface.GetRewardsByActivityRequest(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Three strings and then a function, for a count of 4. The strings are distinguished only by
	/// position 1 to 3.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ShareFBLink(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		string arg2 = LuaScriptMgr.GetLuaString(L, 3);
		LuaFunction arg3 = LuaScriptMgr.GetLuaFunction(L, 4);
		NToLuaInterface.ShareFBLink(arg0, arg1, arg2, arg3);
		return 0;
	}
}
