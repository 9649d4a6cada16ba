/*
 * Builds and runs the lobby screen's view container. Awake registers every lobby panel prefab
 * under a view name and fills three name lists, which RunView later reads to raise or lower the
 * UILobbyPlayer and UILobbyMenu layers. Start must run InitFunctionMap before anything opens a
 * view, because the overridden OverLayerView and ReplaceView check each name against that map.
 * Start also starts background music, shows the loading screen, opens the three base views and
 * sets m_initStart, which gates the Lua chat checks. After loading, EventLoadingFinish routes to a
 * panel based on the level type the player just left, and sets LoadFinish. The remaining methods
 * open panels, ask Lua views for tab state, and run purchase dialogs that re-check currency on
 * confirm.
 */
using UnityEngine;
using System.Collections;
using com.norbelio.common.proto.client;
using System.Collections.Generic;
using System;
using System.Text;

public class NContainerLobby : NViewContainerBase {

	/// <summary>
	/// Names of top views that raise UILobbyPlayer to depth 50 in RunView. Every name in listMenu
	/// also appears here.
	/// </summary>
	List<string> listPlayer = new List<string>();
	/// <summary>
	/// Names of top views that leave the depth of UILobbyPlayer and UILobbyMenu unchanged, when the
	/// name is not also in listPlayer or listMenu. Any top view in none of the lists pushes those
	/// layers to -250 instead.
	/// </summary>
	List<string> listNoMove = new List<string>();
	/// <summary>
	/// Names of top views that raise UILobbyMenu to depth 50. A view such as UIShop is in
	/// listPlayer but not here, so it shows the player layer and pushes the menu back.
	/// </summary>
	List<string> listMenu = new List<string>();
	/// <summary>
	/// Lua view registered in Awake. OpenCommonDescTips and CloseCommonDescTips reach it only
	/// through its Lua OnOpen and OnClose functions.
	/// </summary>
	private NLuaViewBase m_commonDescTips;
	/// <summary>
	/// Opened in Awake before base.Awake runs. When chat is enabled, Start calls its Lua OpenChat
	/// with the current top view name.
	/// </summary>
	private NLuaViewBase m_briefChatUI;
	/// <summary>
	/// Set only at the very end of Start. Until then CheckBriefChat does nothing, so view changes
	/// made inside Start never call into the Lua chat code.
	/// </summary>
	private bool m_initStart = false;
	/// <summary>
	/// Becomes true only after EventLoadingFinish has finished routing to the post-level panel.
	/// </summary>
	private bool m_loadFinish = false;
	/// <summary>
	/// Clip name under NConstValue.AudioBGM, joined with "/" to form the resource path loaded in
	/// Start and SettingSound.
	/// </summary>
	public string musicSourceName;
	/// <summary>
	/// Start skips music when this is null. SettingSound and the pause methods read it without that
	/// check, so they need it assigned in the scene.
	/// </summary>
	public AudioSource musicSource;
	/// <summary>
	/// View name to function type and tip id. It is null until Start calls InitFunctionMap, and
	/// CheckIsOpen reads it on every OverLayerView or ReplaceView.
	/// </summary>
	private Dictionary<string,SFunctionOpenObject> m_functionOpenMap;

	/// <summary>
	/// The `as` cast returns null when the shared container instance is some other
	/// NViewContainerBase subclass, so callers get null outside the lobby.
	/// </summary>
	public static NContainerLobby Instance {
		get {
			return _instance as NContainerLobby;
		}
	}

	public bool LoadFinish {
		get {
			return m_loadFinish;
		}
	}

	public bool QualityOrStarStatus {
		get;
		set;
	}

	/// <summary>
	/// Registers the brief chat view first (bottom-anchored) and opens it with a fresh intent
	/// before base.Awake, then registers every other lobby panel and rebuilds the depth lists.
	/// </summary>
	protected override void Awake()
	{
		GameObject briefChatUI = RegisterViewBaseByPerfabPath("UI/Lobby/Lua/UILuaBriefChat", Vector3.zero, 9799, EViewAnchorSide.EAS_BOTTOM);
		NLuaViewBase luaAddExpUI = briefChatUI.GetComponent<NLuaViewBase>();
		luaAddExpUI.OpenPanel(NIntent.Create());
		m_briefChatUI = luaAddExpUI;

		base.Awake();

        // Time.timeScale persists across scene loads, so it is reset here so that scaled-time
        // animations, coroutines and Time.deltaTime-based volume fades in this lobby run at normal
        // speed.
        Time.timeScale = 1f;

		// These four views are later looked up by the names UILobbyPlayer, UILobbyMenu, UILobbyMap
		// and UIProfit in Start, RunView and ProfitWin.
		GameObject itemPlayer = RegisterViewBaseByPerfabPath("UI/Lobby/UILobbyPlayer", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		GameObject itemMenu = RegisterViewBaseByPerfabPath("UI/Lobby/UILobbyMenu", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);

		GameObject itemMap = RegisterViewBaseByPerfabPath("UI/Lobby/UILobbyMap", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		GameObject itemProfit = RegisterViewBaseByPerfabPath("UI/Lobby/UIProfit", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);

		// The component is cached so the tips view can be driven later without looking it up by
		// name.
		GameObject commonDescTips = RegisterViewBaseByPerfabPath("UI/Lobby/Lua/UILuaCommonDescTips", Vector3.zero, 5000, EViewAnchorSide.EAS_CENTER);
		m_commonDescTips = commonDescTips.GetComponent<NLuaViewBase>();

		// In this overload the first string is the view name that OverLayerView, ReplaceView,
		// ViewByName, the depth lists and m_functionOpenMap use, and the second is the prefab
		// path.
		RegisterViewBaseByPerfabPath("UIStuffPackage", "UI/Lobby/UIStuffPackage", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);

		RegisterViewBaseByPerfabPath("UILevelMap", "UI/Lobby/UILevelMap", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UILevelInfo", "UI/Lobby/UILevelInfo", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIPlayerLevelUp", "UI/Lobby/UIPlayerLevelUp", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIPlayerInfoPanel", "UI/Lobby/Lua/UIPlayerInfoPanel", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);

		RegisterViewBaseByPerfabPath("UIAddExp", "UI/Lobby/UIAddExp", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIConsumePackage", "UI/Lobby/UIConsumePackage", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UICardPackage", "UI/Lobby/UICardPackage", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UICardInfo", "UI/Lobby/UICardInfo", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UICardDetail", "UI/Lobby/UICardDetail", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);

		RegisterViewBaseByPerfabPath("UILuaQuickItem", "UI/Lobby/Lua/UILuaQuickItem", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);

		RegisterViewBaseByPerfabPath("UIOneEquipItem", "UI/Lobby/UIOneEquipItem", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UISoldPanel", "UI/Lobby/UISoldPanel", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIBuyExp", "UI/Lobby/UIBuyExp", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIDetailsinformation", "UI/Lobby/UIDetailsinformation", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIComposePanel", "UI/Lobby/UIComposePanel", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIEquipment", "UI/Lobby/UIEquipment", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);


		RegisterViewBaseByPerfabPath("UISelectActor", "UI/Lobby/UISelectActor", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIOnLineTeam", "UI/Lobby/UIOnLineTeam", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIOnLine", "UI/Lobby/UIOnLine", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIOnLineSelectRoom", "UI/Lobby/UIOnLineSelectRoom", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIMession", "UI/Lobby/UIMession", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIMessionDay", "UI/Lobby/UIMessionDay", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);

		RegisterViewBaseByPerfabPath("UIGetHeroWay", "UI/Lobby/UIGetHeroWay", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIRaidsPanel", "UI/Lobby/UIRaidsPanel", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);

		RegisterViewBaseByPerfabPath("UICardQualityUp", "UI/Lobby/UICardQualityUp", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIMailReceive", "UI/Lobby/UIMailReceive", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIGetNewActor", "UI/Lobby/UIGetNewActor", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UILottoGame", "UI/Lobby/UILottoGame", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);

		RegisterViewBaseByPerfabPath("UIBecomeLevel", "UI/Lobby/UIBecomeLevel", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIOnLineBecomeLevel", "UI/Lobby/UIOnLineBecomeLevel", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIGetLottoAwards", "UI/Lobby/UIGetLottoAwards", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIPVPPanel", "UI/Lobby/UIPVPPanel", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIQualityUp", "UI/Lobby/UIQualityUp", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIStarUp", "UI/Lobby/UIStarUp", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIShop", "UI/Lobby/UIShop", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIBuyItemPanel", "UI/Lobby/UIBuyItemPanel", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UISellAllItemPanel", "UI/Lobby/UISellAllItemPanel", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIRMBChangeGold", "UI/Lobby/UIRMBChangeGold", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIRankingUp", "UI/Lobby/UIRankingUp", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		
		RegisterViewBaseByPerfabPath("UITrial", "UI/Lobby/UITrial", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIStarBoxPanel", "UI/Lobby/UIStarBoxPanel", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIPlayerSetting", "UI/Lobby/UIPlayerSetting", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UISignIn", "UI/Lobby/UISignIn", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIChangeIconBg", "UI/Lobby/UIChangeIconBg", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UICommonRule", "UI/Lobby/UICommonRule", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIServerList", "UI/Lobby/UIServerList", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIDifficultySelect", "UI/Lobby/UIDifficultySelect", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UILuaVIPPanel", "UI/Lobby/Lua/UILuaVIPPanel", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);

		RegisterViewBaseByPerfabPath("UILuaMail", "UI/Lobby/Lua/UILuaMail", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UILuaRankingList", "UI/Lobby/Lua/UILuaRankingList", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UILuaChangeIcon", "UI/Lobby/Lua/UILuaChangeIcon", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);

		RegisterViewBaseByPerfabPath("UIGuildList", "UI/Lobby/Lua/UIGuildList", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UILuaCloister", "UI/Lobby/Lua/UILuaCloister", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
        RegisterViewBaseByPerfabPath("UILuaCloisterInfo", "UI/Lobby/Lua/UILuaCloisterInfo", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);

        RegisterViewBaseByPerfabPath("UILuaMainGuildMember", "UI/Lobby/Lua/UILuaMainGuildMember", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UILuaInstanceZonesPanel", "UI/Lobby/Lua/UILuaInstanceZonesPanel", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UILuaInstanceZonesRewardInfoPanel", "UI/Lobby/Lua/UILuaInstanceZonesRewardInfoPanel", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIGuildMemberList", "UI/Lobby/Lua/UIGuildMemberList", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UILuaGuildManager", "UI/Lobby/Lua/UILuaGuildManager", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UILuaApplyGuid", "UI/Lobby/Lua/UILuaApplyGuid", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UILuaGuildLog", "UI/Lobby/Lua/UILuaGuildLog", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UILuaMemberManager", "UI/Lobby/Lua/UILuaMemberManager", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("MemberInfo", "UI/Lobby/Lua/MemberInfo", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UILuaCreateGuild", "UI/Lobby/Lua/UILuaCreateGuild", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIGuildMercenary", "UI/Lobby/Lua/UIGuildMercenary", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
        RegisterViewBaseByPerfabPath("UIDonateGetRewards", "UI/Lobby/Lua/UIDonateGetRewards", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIDonateGetHealth", "UI/Lobby/Lua/UIDonateGetHealth", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIGuildMemberMail", "UI/Lobby/Lua/UIGuildMemberMail", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIGuildBuff", "UI/Lobby/Lua/UIGuildBuff", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIGuildDonationExp", "UI/Lobby/Lua/UIGuildDonationExp", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIEditNote", "UI/Lobby/Lua/UIEditNote", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);


		RegisterViewBaseByPerfabPath("UIShowMercenaryCardinfo", "UI/Lobby/Lua/UIShowMercenaryCardinfo", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIMercenarySelectActor", "UI/Lobby/Lua/UIMercenarySelectActor", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UILogMassagePanel", "UI/Lobby/Lua/UILogMassagePanel", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIGetGoldMessageBox", "UI/Lobby/Lua/UIGetGoldMessageBox", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);

		RegisterViewBaseByPerfabPath("UIOutputRankingList", "UI/Lobby/Lua/UIOutputRankingList", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIGainRedBagRankingList", "UI/Lobby/Lua/UIGainRedBagRankingList", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIGuildWelfare", "UI/Lobby/Lua/UIGuildWelfare", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIGuildWorshipExp", "UI/Lobby/Lua/UIGuildWorshipExp", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIGuildWarPanel", "UI/Lobby/Lua/UIGuildWarPanel", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIGuildWarNews", "UI/Lobby/Lua/UIGuildWarNews", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);

		RegisterViewBaseByPerfabPath("UIRuneCheckup", "UI/Lobby/Lua/UIRuneCheckup", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UILuaMainRune", "UI/Lobby/Lua/UILuaMainRune", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UILuaRunePut", "UI/Lobby/Lua/UILuaRunePut", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UILuaRuneInfo", "UI/Lobby/Lua/UILuaRuneInfo", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UILuaRuneCover", "UI/Lobby/Lua/UILuaRuneCover", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UILuaRuneUnlockTips", "UI/Lobby/Lua/UILuaRuneUnlockTips", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UILuaRuneFetterTips", "UI/Lobby/Lua/UILuaRuneFetterTips", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIGetCheckupResult", "UI/Lobby/Lua/UIGetCheckupResult", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UILuaStrengthen", "UI/Lobby/Lua/UILuaStrengthen", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);

		RegisterViewBaseByPerfabPath("KP_AllMember", "UI/Lobby/Lua/KP_AllMember", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);

		RegisterViewBaseByPerfabPath("UIUnGainHeroInfo", "UI/Lobby/Lua/UIUnGainHeroInfo", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UILuaCommonReward", "UI/Lobby/Lua/UILuaCommonReward", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);


		RegisterViewBaseByPerfabPath("UILuaTalent", "UI/Lobby/Lua/UILuaTalent", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UILuaTalentConditionInfo", "UI/Lobby/Lua/UILuaTalentConditionInfo", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UILuaTalentAddPointInfo", "UI/Lobby/Lua/UILuaTalentAddPointInfo", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UILuaTalentQualityUpInfo", "UI/Lobby/Lua/UILuaTalentQualityUpInfo", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UITalentPropDetail", "UI/Lobby/UITalentPropDetail", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UILuaTalentQuick", "UI/Lobby/Lua/UILuaTalentQuick", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UILuaTalentQuickHint", "UI/Lobby/Lua/UILuaTalentQuickHint", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UILuaTalentUp", "UI/Lobby/Lua/UILuaTalentUp", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);

		RegisterViewBaseByPerfabPath("UICompetitionRankAwards", "UI/Lobby/Lua/UICompetitionRankAwards", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);


		RegisterViewBaseByPerfabPath("UILuaAutoJungling", "UI/Lobby/Lua/UILuaAutoJungling", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIJunglingSelectActor", "UI/Lobby/Lua/UIJunglingSelectActor", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);

		RegisterViewBaseByPerfabPath("UILuaOnLinePVP", "UI/Lobby/Lua/UILuaOnLinePVP", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UILuaSelectActorPVP", "UI/Lobby/Lua/UILuaSelectActorPVP", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UILuaLevelMapBoxShow", "UI/Lobby/Lua/UILuaLevelMapBoxShow", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);


		RegisterViewBaseByPerfabPath("UIIntroHelper", "UI/Lobby/UIIntroHelper", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIPreviousFunction", "UI/Lobby/UIPreviousFunction", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UILuaPata", "UI/Lobby/Lua/UILuaPata", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UISkipLayerDemonTower", "UI/Lobby/Lua/UISkipLayerDemonTower", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);

		RegisterViewBaseByPerfabPath("UIDemonTowerRankAwards", "UI/Lobby/Lua/UIDemonTowerRankAwards", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UILuaGodRoad", "UI/Lobby/Lua/UILuaGodRoad", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIFirstPurchases", "UI/Lobby/Lua/UIFirstPurchases", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIAddUpPutchaseGetHero", "UI/Lobby/Lua/UIAddUpPutchaseGetHero", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIFirstEnterEightDays", "UI/Lobby/Lua/UIFirstEnterEightDays", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIAllActivityPanel", "UI/Lobby/Lua/UIAllActivityPanel", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UILuaDayPurchaseBoxShow", "UI/Lobby/Lua/UILuaDayPurchaseBoxShow", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UITimerGetHero", "UI/Lobby/Lua/UITimerGetHero", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UITimerGetHero2", "UI/Lobby/Lua/UITimerGetHero2", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UITimerGetHeroSocRanking", "UI/Lobby/Lua/UITimerGetHeroSocRanking", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UILimitTimeLottoRewards", "UI/Lobby/Lua/UILimitTimeLottoRewards", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UIShowLottoAwards", "UI/Lobby/Lua/UIShowLottoAwards", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
        RegisterViewBaseByPerfabPath("UICeremony", "UI/Lobby/UICeremony", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
        RegisterViewBaseByPerfabPath("UICeremonyEndReward", "UI/Lobby/UICeremonyEndReward", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
        RegisterViewBaseByPerfabPath("UILuaWishingWell", "UI/Lobby/Lua/UILuaWishingWell", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);

		RegisterViewBaseByPerfabPath("UILuaAPVPSelectActor", "UI/Lobby/Lua/UILuaAPVPSelectActor", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UILuaAPVPPanel", "UI/Lobby/Lua/UILuaAPVPPanel", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
		RegisterViewBaseByPerfabPath("UILuaAPVPProfit", "UI/Lobby/Lua/UILuaAPVPProfit", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
        RegisterViewBaseByPerfabPath("UILuaWeaponUpPanel", "UI/Lobby/Lua/UILuaWeaponUpPanel", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
        RegisterViewBaseByPerfabPath("UILuaWeaponAwakePreviewPanel", "UI/Lobby/Lua/UILuaWeaponAwakePreviewPanel", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
        RegisterViewBaseByPerfabPath("UILuaExchangeOfAwakeTicketPanel", "UI/Lobby/Lua/UILuaExchangeOfAwakeTicketPanel", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
        RegisterViewBaseByPerfabPath("UILuaExchangeItemPanel", "UI/Lobby/Lua/UILuaExchangeItemPanel", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);

        RegisterViewBaseByPerfabPath("UIWorldTime", "UI/Lobby/UIWorldTime", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
        RegisterViewBaseByPerfabPath("UILuaCodeplexPanel", "UI/Lobby/Lua/UILuaCodeplexPanel", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
        RegisterViewBaseByPerfabPath("UIUseItem", "UI/Lobby/UIUseItem", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
        RegisterViewBaseByPerfabPath("UILuaChangeLanguage", "UI/Lobby/Lua/UILuaChangeLanguage", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
        RegisterViewBaseByPerfabPath("UIMainWeapon", "UI/Lobby/Lua/UIMainWeapon", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
        RegisterViewBaseByPerfabPath("UILuaChestPanel", "UI/Lobby/Lua/UILuaChestPanel", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);

        RegisterViewBaseByPerfabPath("UIGrowthPlan", "UI/Lobby/Lua/UIGrowthPlan", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
        RegisterViewBaseByPerfabPath("UIGrowingFundsPanel", "UI/Lobby/Lua/UIGrowingFundsPanel", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
        RegisterViewBaseByPerfabPath("UICardStance", "UI/Lobby/Lua/UICardStance", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
        RegisterViewBaseByPerfabPath("UIRibbonPanel", "UI/Lobby/Lua/UIRibbonPanel", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
        RegisterViewBaseByPerfabPath("UIHeroRibbonPanel", "UI/Lobby/Lua/UIHeroRibbonPanel", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);
        RegisterViewBaseByPerfabPath("UILuaVipWelfare", "UI/Lobby/Lua/UILuaVipWelfare", Vector3.zero, 0, EViewAnchorSide.EAS_CENTER);

		// Each list is cleared before filling, so the lists hold exactly these names even if Awake
		// runs again on the same object.
		listPlayer.Clear();
		listPlayer.Add("UILobbyMap");
		listPlayer.Add("PHomePage");

		listPlayer.Add("UICardPackage");
		listPlayer.Add("UIStuffPackage");
		listPlayer.Add("UIConsumePackage");

		listPlayer.Add("UIMession");
		listPlayer.Add("UIMessionDay");
		listPlayer.Add("UIOnLine");
		listPlayer.Add("UIPVPPanel");
		listPlayer.Add("UIShop");

		listPlayer.Add("UILevelInfo");
		listPlayer.Add("UIOnLineSelectRoom");

		listPlayer.Add("UIBecomeLevel");
		listPlayer.Add("UIOnLineBecomeLevel");
		listPlayer.Add("UILevelMap");
		listPlayer.Add("UITrial");
		listPlayer.Add("UICardInfo");
		listPlayer.Add("UICardDetail");
		listPlayer.Add("UILuaRankingList");
		listPlayer.Add("UILuaMail");
		listPlayer.Add("UISignIn");
		listPlayer.Add("UILuaGodRoad");
		listPlayer.Add("UILuaPata");
		listPlayer.Add("UIRuneCheckup");
		listPlayer.Add("UILuaCloister");
		listPlayer.Add("UILuaTalent");
		listPlayer.Add("UILuaAutoJungling");
        listPlayer.Add("UIFirstEnterEightDays");
        listPlayer.Add("UIFirstPurchases");
        listPlayer.Add("UIAddUpPutchaseGetHero");
        listPlayer.Add("UIOneEquipItem");
        listPlayer.Add("UICeremony");

        listPlayer.Add("UIAllActivityPanel");
        listPlayer.Add("UILuaMainRune");
        listPlayer.Add("UILuaWishingWell");
        listPlayer.Add("UILuaAPVPPanel");
        listPlayer.Add("UITimerGetHero");
        listPlayer.Add("UITimerGetHero2");
        listPlayer.Add("UILuaMainGuildMember");
        listPlayer.Add("UIMainWeapon");

        listPlayer.Add("UIGrowthPlan");
        listPlayer.Add("UIGrowingFundsPanel");
        listPlayer.Add("UILuaVipWelfare");


        // Views in this list leave the lobby layers where they are, so a small popup such as
        // UIAddExp keeps whatever menu and player layers were showing beneath it.
        listNoMove.Clear();
		listNoMove.Add("UISellAllItemPanel");
		listNoMove.Add("UILuaPlayerInfoPanel");
		listNoMove.Add("UIDifficultySelect");
		listNoMove.Add("UIEquipment");
		listNoMove.Add("UIRaidsPanel");
		listNoMove.Add("UIAddExp");
		listNoMove.Add("UIRMBChangeGold");
		listNoMove.Add("UIGetHeroWay");
		listNoMove.Add("UIDetailsinformation");
		listNoMove.Add("UIComposePanel");
		listNoMove.Add("UIStarBoxPanel");
		listNoMove.Add("UIMailReceive");
		listNoMove.Add("UIBuyItemPanel");
		listNoMove.Add("UIPlayerLevelUp");
		listNoMove.Add("UIQualityUp");
		listNoMove.Add("UICardQualityUp");
		listNoMove.Add("UISoldPanel");
		listNoMove.Add("UIPlayerSetting");
		listNoMove.Add("UILuaVIPPanel");
		listNoMove.Add("UILuaChangeIcon");
		listNoMove.Add("UIChangeIconBg");
		listNoMove.Add("UILuaCommonReward");
		listNoMove.Add("UILuaLevelMapBoxShow");
		listNoMove.Add("UILuaTalentAddPointInfo");
		listNoMove.Add("UILuaTalentConditionInfo");
		listNoMove.Add("UILuaTalentQualityUpInfo");
		listNoMove.Add("UILuaTalentQuick");
		listNoMove.Add("UILuaTalentQuickHint");
		listNoMove.Add("UITalentPropDetail");
		listNoMove.Add("UIDemonTowerRankAwards");

		listNoMove.Add("UILuaDayPurchaseBoxShow");
		listNoMove.Add("UIPreviousFunction");
		listNoMove.Add("UIJunglingSelectActor");
        listNoMove.Add("UICeremonyEndReward");
        listNoMove.Add("UIIntroHelper");

        listNoMove.Add("UIPlayerInfoPanel");
        listNoMove.Add("UIBuyExp");
        listNoMove.Add("UISelectActor");
        listNoMove.Add("UILuaCloisterInfo");
        listNoMove.Add("UIOnLineTeam");
        listNoMove.Add("UILuaStrengthen");

        listNoMove.Add("UIWorldTime");
        listNoMove.Add("UILuaQuickItem");
        listNoMove.Add("UITimerGetHeroSocRanking");
        listNoMove.Add("UILuaRuneFetterTips");
        listNoMove.Add("UICommonRule");


        listNoMove.Add("UILimitTimeLottoRewards");
        listNoMove.Add("UIUseItem");
        listNoMove.Add("UILuaChangeLanguage");

        listNoMove.Add("UIOutputRankingList");
        listNoMove.Add("UIGuildWorshipExp");
        listNoMove.Add("UIGuildDonationExp");
        listNoMove.Add("UILogMassagePanel");

        listNoMove.Add("UIGuildWelfare");

        listNoMove.Add("UILuaWeaponUpPanel");

        listNoMove.Add("UILuaInstanceZonesPanel");
        listNoMove.Add("UIGainRedBagRankingList");
        listNoMove.Add("UILuaChestPanel");
        listNoMove.Add("UIGuildWarPanel");
        listNoMove.Add("UIGuildWarNews");

        listNoMove.Add("UILuaChat");


		// Every entry here is also in listPlayer, so these top views show both the player layer
		// and the menu layer at depth 50.
		listMenu.Clear();
		listMenu.Add("UILobbyMap");
		listMenu.Add("PHomePage");
		listMenu.Add("UICardPackage");
		listMenu.Add("UIStuffPackage");
		listMenu.Add("UIConsumePackage");
		listMenu.Add("UIMession");
		listMenu.Add("UIMessionDay");
		listMenu.Add("UIPVPPanel");
		listMenu.Add("UITrial");
		listMenu.Add("UILuaGodRoad");
		listMenu.Add("UILuaPata");
		listMenu.Add("UILuaCloister");
		listMenu.Add("UILuaTalent");
		listMenu.Add("UILuaAutoJungling");
		listMenu.Add("UILuaAPVPPanel");
    }

	/// <summary>
	/// Order matters: the function map must exist before the first OverLayerView below, and
	/// m_initStart is set last so that chat checks wait until the whole lobby is built.
	/// </summary>
	protected override void Start()
	{
		base.Start();

		// CheckIsOpen reads m_functionOpenMap without a null check, so this call has to come
		// before any view is opened through this container.
		InitFunctionMap();

        // Reads the stored background-music setting; music starts only when that setting is on and
        // a source is assigned.
        bool pushmusic = NGlobal.MGame.PopSetValue(JpushType.Jp_Bgm);

		if(pushmusic && musicSource != null) {
			musicSource.clip = NManagerResources2.Load<AudioClip>(NConstValue.AudioBGM + "/" + musicSourceName);
			musicSource.volume = 1;
			musicSource.Play();
		}

		// The loading screen is opened with LoadingLobby true and LoadingType 1.
		NIntent loadingIntent = new NIntent();
		loadingIntent.Push("LoadingLobby", true);
		loadingIntent.Push("LoadingType", 1);
		OpenLoading( loadingIntent );

		// Lobby push handler: results[0] is parsed as a PickUpMsg. When it carries a SyncPoint,
		// the new-mail, new-competition and APVP-attacked flags are copied into game state, and
		// messages without one are ignored.
		NGlobal.MNet.RegisterPush("#SocketSyncPointPush", (name,results)=>{
			PickUpMsg msg = PickUpMsg.ParseFrom(results[0]);
			if(msg.HasSyncPoint){
				SyncPoint sync = msg.SyncPoint;

                NGlobal.MGame.MailPackage.sync_isNewMail = sync.IsNewMail;
                NGlobal.MGame.sync_isNewCompetition = sync.IsNewCompetition;
				NGlobal.MGame.APvpPackage.IsAttackedAPVP=sync.IsNewApvp;
			}
		}, NManagerNet.ENetType.Lobby);


		
		// The map, player and menu base views are stacked in this order. RunView returns early for
		// these names, so opening them changes no layer depths.
		OverLayerView("UILobbyMap");
		OverLayerView("UILobbyPlayer");
		OverLayerView("UILobbyMenu");
		SetHomePagePoint();

		// Entering the lobby always starts offline with no multiplayer status, which also affects
		// which views RunView treats as menu views.
		NGlobal.MGame.IsOnline = false;

        NGlobal.MGame.MPVEPackage.multiStatus = MultiPlayStatus.MPS_NONE;

		// Schedules the over-night return to login, if the server gave a timestamp.
		OverNight();

		// The timer worker runs for the lobby's lifetime and is stopped in OnDestroy.
		NGlobal.MTimerEvent.StartWorker();

		gameObject.AddComponent<NSkillPoint>();

		// With chat enabled, the Lua chat class is loaded and the full chat view is registered at
		// its own order value. The brief chat view then receives OpenChat with the current top
		// view.
		if (NGlobal.MGame.IsOpenChat) {

			NDebug.LogWarning ("leanCloud UI open");
			LuaScriptMgr.Instance.LoadLuaClass(NConstValue.LuaChatPath);
			GameObject luaChatPanel = RegisterViewBaseByPerfabPath("UI/Lobby/Lua/UILuaChat", Vector3.zero, 3301, EViewAnchorSide.EAS_CENTER);
			NLuaViewBase luaChatUI = luaChatPanel.GetComponent<NLuaViewBase>();
			LuaScriptMgr.Instance.CallOjectLuaFunction(m_briefChatUI, "OpenChat",TopViewName());

		} else {
			NDebug.LogWarning ("leanCloud UI does't open, because IsOpenChat = false");
		}

		// Loads the Lua side of this container; the Lua calls made elsewhere (CheckBriefChat,
		// OpenVipPanel, CanKeyBackPanel and others) go through LuaScriptMgr.
		LuaScriptMgr.Instance.LoadLuaClass("Game.CSharp.NContainerLobby");


		m_initStart = true;
	}

	/// <summary>
	/// CleanAllPush removes every network push handler, including the sync-point handler that Start
	/// registered. The timer worker is stopped only if it still exists.
	/// </summary>
	protected override void OnDestroy ()
	{
		base.OnDestroy ();
		NGlobal.MNet.CleanAllPush();

		if(NGlobal.MTimerEvent != null) {
			NGlobal.MTimerEvent.EndWorker();
		}
	}

	/// <summary>
	/// Forwards the intent to the Lua OnOpen of the cached tips view; CloseCommonDescTips pairs
	/// with it through OnClose.
	/// </summary>
	public void OpenCommonDescTips(NIntent intent) {
		LuaScriptMgr.Instance.CallOjectLuaFunction(m_commonDescTips, "OnOpen", intent);
	}

	public void CloseCommonDescTips() {
		LuaScriptMgr.Instance.CallOjectLuaFunction(m_commonDescTips, "OnClose");
	}

	/// <summary>
	/// A zero OverNightTimestamp means no rollover is scheduled. Otherwise the over_night listener
	/// fires at that timestamp and sends the player back to the login scene.
	/// </summary>
	private void OverNight() {
		if (NGlobal.MGame.OverNightTimestamp == 0) {
			return;
		}
		
		NGlobal.MTimerEvent.AddEventListener("over_night",
		                                NGlobal.MGame.OverNightTimestamp,
		                                int.MaxValue,
		                                delegate(string eventId) {
			// Invoke looks the method up by its string name after 0.1 seconds, so renaming
			// OpenLoginScene would silently stop this call.
			Invoke("OpenLoginScene", 0.1f);
		});
    }

	/// <summary>
	/// Shows a one-button message with text id 473; the login scene opens only when the player
	/// presses the button.
	/// </summary>
	private void OpenLoginScene() {
		NViewContainerBase.Instance.CreateInfo(473, EMessageType.EMT_ONEBTN, delegate() {
			NGlobal.MScene.OpenLoginScene();
		});
	}

	/// <summary>
	/// Called after the lobby loading screen finishes. It picks a follow-up panel from the level
	/// type the player just left, then refreshes the jungling reward point and marks loading as
	/// finished.
	/// </summary>
	public void EventLoadingFinish() {
		if (NGlobal.MGame.SelectLevelType == LevelType.LT_GodRoad) {
			NIntent intent = new NIntent();
			intent.Push("FirstOpen", true);
            Instance.ReplaceView("UILuaGodRoad", intent);
		}else if (NGlobal.MGame.SelectLevelType == LevelType.LT_Qiong) {
            // The cloister view opens first, and the reward popup for the cleared rank is then
            // overlaid on top of it.
            OpenCloister();

            LevelEndData enddata = NGlobal.MScene.CurrentSceneData<LevelEndData>("sceneData");
            // The reward popup needs scene end data with player info, a cloister item for the
            // selected rank, and a drop entry for that rank and reset time. If any of these is
            // null, no popup appears.
            if(enddata != null && enddata.playerinfo != null)
            {
                 CloisterItemMessage cloisterItem = NGlobal.MGame.CloisterPackage.GetItemByRank(NGlobal.MGame.SelectCloisterRank);
                 if( cloisterItem != null) {
                 NSysCloisterDropItem m_CurrentSysCloisterDrop = NGlobal.SysCloisterDrop.GetDropItem(NGlobal.MGame.SelectCloisterRank, cloisterItem.ResetTime);
                 if (m_CurrentSysCloisterDrop != null) {
                     OpenRewardInfo(m_CurrentSysCloisterDrop.AwardList, ERewardTip.CloisterResult, delegate() {
                      	// The end-of-level player info replaces the current one only when the
                      	// reward popup closes. Until then the old player info stays in use.
                      	NGlobal.MGame.playerInfo = enddata.playerinfo;
                     });
                   }
                 }
            }
		}else if (NGlobal.MGame.SelectLevelType == LevelType.LT_DemonTower) {
			// These level types hand panel opening to Lua functions. APVP also passes the end
			// data's "Data" entry, and only when scene end data exists.
			LuaScriptMgr.Instance.CallLuaFunction("OpenDemonTowerPanel");
		}else if (NGlobal.MGame.SelectLevelType == LevelType.LT_APVP) {
			LevelEndData enddata = NGlobal.MScene.CurrentSceneData<LevelEndData>("sceneData");
			if (enddata != null) {
				LuaScriptMgr.Instance.CallLuaFunction("OpenAPVPProfit", enddata.dict["Data"]);
			}
		}else if (NGlobal.MGame.SelectLevelType == LevelType.LT_GuildPVE) {
			LuaScriptMgr.Instance.CallLuaFunction ("OpenGuildPVEPanelByGuildPanel");
		} else {
			// Any other level type shows the profit panel when end data exists, then fires the
			// level-up check whatever happened.
			LevelEndData enddata = NGlobal.MScene.CurrentSceneData<LevelEndData>("sceneData");
			if (enddata != null) {
				ShowProfit(enddata);
			}
            NEventLevelUp.TriggerLevelUp();
		}

		// The reward check reads junglingEndTime before it is cleared, so each finished jungling
		// result is checked only once. The broadcast tells listeners whether to show the jungling
		// reward point.
		bool ret = NGlobal.MGame.JunglingPackage.HaveCanRewardJungling(NGlobal.MGame.junglingEndTime);
		NGlobal.MGame.junglingEndTime.Clear();
		NForestRoot.Broadcast("_junglingPoint", ret);
        m_loadFinish = true;
	}

	/// <summary>
	/// After the base class runs the view change, the lobby player and menu layers are moved above
	/// (50) or below (-250) the new top view, based on the three name lists.
	/// </summary>
	public override void RunView(EViewRunMode runMode, string newName = "", NIntent data = null) {

		// Back requests are ignored while the run list holds two or fewer entries.
		if (_runViewDataList.Count <= 2 && runMode == EViewRunMode.EPRM_Back) {
			return;
		}

		base.RunView(runMode, newName, data);

		// Opening one of the four base views changes no depths and skips the brief chat check.
		if (newName.Equals ("UILobbyMap") || newName.Equals ("PHomePage")
				               || newName.Equals ("UILobbyPlayer") || newName.Equals ("UILobbyMenu")) {
			return;
		}

		string topViewName = TopViewName();
			// Example: top view UIShop is in listPlayer, so the player layer goes to 50. UIAddExp
			// is only in listNoMove, so the layer stays put. UIGuildList is in no list, so the
			// layer drops to -250.
			if (listPlayer.Contains (topViewName)) {
				ChangeViewDepth ("UILobbyPlayer", 50);
			} else if(!listNoMove.Contains(topViewName)){
				ChangeViewDepth ("UILobbyPlayer", -250);
			}

			// When the previous view had a direct flag, the menu is always pushed back, whatever
			// the top view is.
			if (OldViewHaveDirect ()) {
				ChangeViewDepth ("UILobbyMenu", -250);
			} else {
				// While offline, UILevelMap, UIBecomeLevel and UIOnLineBecomeLevel are treated
				// like listMenu entries and raise the menu to 50. Online, UILevelMap falls to the
				// next check and, being outside listNoMove, drops the menu to -250.
				List<string> needNotShowMenu = new List<string>();
				if(!NGlobal.MGame.IsOnline){
					needNotShowMenu.Add("UILevelMap");
					needNotShowMenu.Add("UIBecomeLevel");
					needNotShowMenu.Add("UIOnLineBecomeLevel");
				}

				if (listMenu.Contains (topViewName) || needNotShowMenu.Contains(topViewName)) {
					ChangeViewDepth ("UILobbyMenu", 50);
				} else if(!listNoMove.Contains(topViewName)){
					ChangeViewDepth ("UILobbyMenu", -250);
				}
			}

		// The brief chat re-checks visibility after each non-base view change, once Start has
		// finished.
		CheckBriefChat ();
    }

	/// <summary>
	/// Does nothing until Start has completed and chat is enabled. introOpen is passed straight to
	/// the Lua CheckBriefChat with the current top view name.
	/// </summary>
	public void CheckBriefChat(bool introOpen = false) {
		if (m_initStart && NGlobal.MGame.IsOpenChat) {
			LuaScriptMgr.Instance.CallLuaFunction("CheckBriefChat", TopViewName(), introOpen);
		}
	}

	/// <summary>
	/// The menu can be clicked when there is no top view, or when the menu's depth is greater than
	/// the top view's depth, and in both cases only if no message box is showing. Example: menu at
	/// 50 over a top view at 0 returns true, while an active message returns false.
	/// </summary>
	public bool LobbyMenuCanClick() {
		NViewBase menu = ViewByName ("UILobbyMenu");
		NViewBase topView = ViewByName (TopViewName());

		bool ret = false;
		if (topView != null && menu.Depth > topView.Depth) {
			ret = true;
		}
		if (topView == null) {
			ret = true;
		}
		return ret && !_message.gameObject.activeSelf;
	}
	
	/// <summary>
	/// Asks the Lua UICardInfo view whether the skill tab is open. The result is false unless
	/// UICardInfo is on top and Lua returns exactly one value.
	/// </summary>
	public bool CardSkillTab() {
		bool result = false;
		string topViewName = TopViewName();
		if (topViewName.Equals("UICardInfo")) {
			NLuaViewBase uiCardInfo = ViewByName("UICardInfo") as NLuaViewBase;
			object[] returnedValues = LuaScriptMgr.Instance.CallOjectLuaFunction(uiCardInfo, "SkillTabIsOpen");
			if (returnedValues.Length == 1) {
				result = Convert.ToBoolean(returnedValues[0]);
			}
		}
		return result;
	}
	
	/// <summary>
	/// Returns the open tab index from the Lua UICardInfo view, or -1 when UICardInfo is not on top
	/// or Lua does not return exactly one value.
	/// </summary>
	public int CardInfoOpenTabIndex() {
		int result = -1;
		string topViewName = TopViewName();
		if (topViewName.Equals("UICardInfo")) {
			NLuaViewBase uiCardInfo = ViewByName("UICardInfo") as NLuaViewBase;
			object[] returnedValues = LuaScriptMgr.Instance.CallOjectLuaFunction(uiCardInfo, "TabOpenIndex");
			if (returnedValues.Length == 1) {
				result = Convert.ToInt32(returnedValues[0]);
			}
		}
		return result;
	}
	
	/// <summary>
	/// skillType is forwarded to the Lua CardCanAddSkillSlot. As with the other card queries, the
	/// answer defaults to false unless UICardInfo is on top.
	/// </summary>
	public bool CardCanAddSkillSlot(int skillType) {
		bool result = false;
		string topViewName = TopViewName();
		if (topViewName.Equals("UICardInfo")) {
			NLuaViewBase uiCardInfo = ViewByName("UICardInfo") as NLuaViewBase;
			object[] returnedValues = LuaScriptMgr.Instance.CallOjectLuaFunction(uiCardInfo, "CardCanAddSkillSlot", skillType);
			if (returnedValues.Length == 1) {
				result = Convert.ToBoolean(returnedValues[0]);
			}
		}
		return result;
	}

	/// <summary>
	/// Returns UIPVPPanel's tab index, or -1 when another view is on top.
	/// </summary>
	public int PVPTab() {
		int result = -1;
		string topViewName = TopViewName ();
		if (topViewName.Equals ("UIPVPPanel")) {
			UIPVPPanel panel = ViewByName("UIPVPPanel") as UIPVPPanel;
			result = panel.TabIndex();
		}
		return result;
	}

	/// <summary>
	/// True only while UILuaGodRoad is the top view.
	/// </summary>
	public bool LevelGodTab()
	{
		bool result = false;
		string topViewName = TopViewName();
		if (topViewName.Equals ("UILuaGodRoad")) {
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Same pattern as CardSkillTab, but asks the Lua view whether the equipment tab is open.
	/// </summary>
	public bool CardEquipTab() {
		bool result = false;
		string topViewName = TopViewName();
		if (topViewName.Equals("UICardInfo")) {
			NLuaViewBase uiCardInfo = ViewByName("UICardInfo") as NLuaViewBase;
			object[] returnedValues = LuaScriptMgr.Instance.CallOjectLuaFunction(uiCardInfo, "EquipTabIsOpen");
			if (returnedValues.Length == 1) {
				result = Convert.ToBoolean(returnedValues[0]);
			}
		}
		return result;
	}

	/// <summary>
	/// Same pattern as CardSkillTab, but asks the Lua view whether the card can quality-up.
	/// </summary>
	public bool CardCanQualityUp() {
		bool result = false;
		string topViewName = TopViewName();
		if (topViewName.Equals("UICardInfo")) {
			NLuaViewBase uiCardInfo = ViewByName("UICardInfo") as NLuaViewBase;
			object[] returnedValues = LuaScriptMgr.Instance.CallOjectLuaFunction(uiCardInfo, "CardCanQualityUp");
			if (returnedValues.Length == 1) {
				result = Convert.ToBoolean(returnedValues[0]);
			}
		}
		return result;
	}

	/// <summary>
	/// Same pattern as CardSkillTab, but asks the Lua view whether the card can star-up.
	/// </summary>
	public bool CardCanStarUp() {
		bool result = false;
		string topViewName = TopViewName();
		if (topViewName.Equals("UICardInfo")) {
			NLuaViewBase uiCardInfo = ViewByName("UICardInfo") as NLuaViewBase;
			object[] returnedValues = LuaScriptMgr.Instance.CallOjectLuaFunction(uiCardInfo, "CardCanStarUp");
			if (returnedValues.Length == 1) {
				result = Convert.ToBoolean(returnedValues[0]);
			}
		}
		return result;
	}

	/// <summary>
	/// Same pattern as CardSkillTab, but asks the Lua view whether the card can equip.
	/// </summary>
	public bool CardCanEquip() {
		bool result = false;
		string topViewName = TopViewName();
		if (topViewName.Equals("UICardInfo")) {
			NLuaViewBase uiCardInfo = ViewByName("UICardInfo") as NLuaViewBase;
			object[] returnedValues = LuaScriptMgr.Instance.CallOjectLuaFunction(uiCardInfo, "CardCanEquip");
			if (returnedValues.Length == 1) {
				result = Convert.ToBoolean(returnedValues[0]);
			}
		}
		return result;
	}

	/// <summary>
	/// Compares only the top view name, so the profit panel counts as open just while it is on top.
	/// </summary>
	public bool ProfitPanelOpen() {
		string topViewName = TopViewName();
		return topViewName.Equals("UIProfit");
	}

	/// <summary>
	/// ProfitWin and ProfitFailure both return false when the profit panel is not on top, so a
	/// false ProfitWin does not imply a failure.
	/// </summary>
	public bool ProfitWin() {
		bool win = false;
		if(ProfitPanelOpen()) {
			NUIPanelProfit profit = ViewByName("UIProfit") as NUIPanelProfit;
			win = profit.Win();
		}
		return win;
	}

	public bool ProfitFailure() {
		bool failure = false;
		if(ProfitPanelOpen()) {
			NUIPanelProfit profit = ViewByName("UIProfit") as NUIPanelProfit;
			failure = !profit.Win();
		}
		return failure;
	}

	/// <summary>
	/// TipNotBuyMore and TipFullHeart behave the same way: the text id is looked up and shown as a
	/// one-button error.
	/// </summary>
	public void TipNotBuyMore(int index) {
		string str = NManagerLanguage.TextByKeyAndValue(index);
		Instance.CreateError(str, EMessageType.EMT_ONEBTN);
	}

	public void TipFullHeart(int index) {
		string str = NManagerLanguage.TextByKeyAndValue(index);
		Instance.CreateError(str, EMessageType.EMT_ONEBTN);
	}

	/// <summary>
	/// Two-button dialog whose confirm button opens the charge panel through Lua OpenVipPanel.
	/// </summary>
	public void TipTopUp() {
		string bodyStr = NManagerLanguage.TextByKeyAndValue(2013);
		string confirmStr = NManagerLanguage.TextByKeyAndValue(2000);
		string cancelStr = NManagerLanguage.TextByKeyAndValue(2004);
		Instance.CreateCustomInfo(bodyStr, confirmStr, cancelStr, EMessageType.EMT_TWOBTN, delegate() {
			OpenChargePanel();
		});
	}

	/// <summary>
	/// Replaces the current view with UIProfit and passes the level end data under ProfitData.
	/// </summary>
	public void ShowProfit(LevelEndData enddata) {
		NIntent intent = new NIntent();
		intent.Push("ProfitData", enddata);
        ReplaceView("UIProfit", intent);
	}

	/// <summary>
	/// Chooses the panel to return to after a result screen. The checks run in order: online first,
	/// then PVE, PVP, Trial and COMING, with a plain destroy as the fallback. Every branch destroys
	/// the current view except PVP, which destroys it only once the competition request calls back.
	/// </summary>
	public void ShowNextPanel(bool online){
		if (online) {
			Instance.DestroyView();
			Instance.ReplaceView("UIOnLine");
		} else if (NGlobal.MGame.IsPve()) {
			Instance.DestroyView();
			NIntent intent = new NIntent ();
			intent.Push ("PreLevelId", NGlobal.MGame.SelectLevelID);
			intent.Push ("PreLevelType", NGlobal.MGame.SelectLevelType);
			intent.Push ("PreLevelTrace", false);
			Instance.ReplaceView ("UILevelMap", intent);
			// The first-purchase Lua panel opens automatically only on the level whose id equals
			// the Pve_Finish_ID config value. Example: a FinishID of 105 logs the analytics event
			// "FinishLevel105_AutoOpenFirstPurchases".
			if (NGlobal.MGame.ActivityPackage.IsFirstPurchaseIsShow) {
				int FinishID = NGlobal.SysConfig.GetIntConfigValue ("Pve_Finish_ID");
				if (NGlobal.MGame.SelectLevelID == FinishID) {

					LuaScriptMgr.Instance.CallLuaFunction ("OpenFirstPurchases");
					string btnName = string.Format ("FinishLevel{0}_AutoOpenFirstPurchases", FinishID);
					NManagerAnalytics.Instance.OpenEvent (btnName);
				}
			}
		} else if (NGlobal.MGame.SelectLevelType == LevelType.LT_PVP) {
			NRequest.ShowCompetitionRequest(
				delegate() {
					Instance.DestroyView();
					NToLuaInterface.OpenManagerPush(EFirstPushState.FirstPlayPvp);
			}, false);
		} else if (NGlobal.MGame.SelectLevelType == LevelType.LT_Trial) {
			Instance.DestroyView ();
			Instance.ReplaceView ("UITrial");
		} else if (NGlobal.MGame.SelectLevelType == LevelType.LT_COMING) {
			Instance.DestroyView ();
			NSysBecomeConfig becomeConfig = NGlobal.MGame.BecomePackage.GetBecomeConfig (NGlobal.MGame.SelectBecomeID);
			// The emergent flag of the selected become config picks the online or the offline
			// become-level view.
			if (becomeConfig.IsEmegent) {
				NViewContainerBase.Instance.ReplaceView("UIOnLineBecomeLevel");
			} else {
				NViewContainerBase.Instance.ReplaceView("UIBecomeLevel");
			}
		} else {
			Instance.DestroyView ();
		}
	}

	/// <summary>
	/// PVE only: resets the stored old level of the current level type, runs ShowNextPanel's PVE
	/// branch to put UILevelMap back, then replaces with UILevelInfo for the same level id (passed
	/// as a string) and its local level data.
	/// </summary>
	public void RewarkLevelMap() {
		if (NGlobal.MGame.IsPve()) {
			NDataLevelPackage levelPackage = NGlobal.MGame.LevelDataPackageByType ((int)NGlobal.MGame.SelectLevelType);
			levelPackage.oldLevel.Reset();
			ShowNextPanel(false);

			NIntent intent = new NIntent ();
			int id = NGlobal.MGame.SelectLevelID;
			intent.Push ("LevelInfoId", id.ToString());

			LevelData localPage=null;
				localPage = NGlobal.MGame.LevelDataByLevelId (NGlobal.MGame.SelectLevelID);
			intent.Push ("NetLevelData", localPage);
			Instance.ReplaceView ("UILevelInfo", intent);
		}
	}

	/// <summary>
	/// Sets the God Road level type and clears cached mercenaries. The team request always comes
	/// last, and at or above the MercenaryRequestLevel config it waits until the mercenary list has
	/// been copied in.
	/// </summary>
	public void EnterGodRoadLevel() {
		NGlobal.MGame.SelectLevelType = LevelType.LT_GodRoad;
		NGlobal.MGame.godRoadMercenaryInfos.Clear ();

		int mercenaryRequestLevel = NGlobal.SysConfig.GetIntConfigValue("MercenaryRequestLevel");
		if (NGlobal.MGame.playerInfo.Level >= mercenaryRequestLevel) {
			NRequest.RequestShowGuildMercenary(GuildMercenaryIndex.GM_GODROAD, delegate(ShowGuildMercenaryResponse response) {
				for (int i = 0; i < response.MercenaryInfoCount; i++) {
					NGlobal.MGame.godRoadMercenaryInfos.Add(response.MercenaryInfoList[i]);
				}
				NRequest.RequestPlayerTeam(PlayerTeamIndex.GODROAD, false);
			});
		} else {
			NRequest.RequestPlayerTeam(PlayerTeamIndex.GODROAD, false);
		}
	}

	/// <summary>
	/// Shows an info message first; the heart purchase flow starts only when the player presses its
	/// button.
	/// </summary>
	public void EventBuyHeart() {
		Instance.CreateInfo(NManagerLanguage.TextByKeyAndValue(2131), EMessageType.EMT_ONEBTN, delegate() {
			OnBuyNoHeart();
		});
	}

	/// <summary>
	/// Purchase flow: stop with a tip once the daily purchase count equals BuyHeartCount, otherwise
	/// price the next purchase by the current count and confirm. On confirm it checks Rmb against
	/// the cost, then buys and refreshes the current view.
	/// </summary>
	public void OnBuyNoHeart() {
		SyncHeart heart = NGlobal.MGame.syncHeart;
		PlayerInfo info = NGlobal.MGame.playerInfo;
		if (heart.DailyCurrentCount == NGlobal.MGame.BuyHeartCount) {
            // The client config flag picks between two text ids for the same limit message.
            if (NGlobal.MGame.ClientConfigState(ClientConfigType.CT_Display_Vip_Function))
            {
                Instance.TipNotBuyMore(82015);
            }
            else
            {
                Instance.TipNotBuyMore(2015);
            }
			return;
		}

		// Type 1 and the current daily count look up the price, so each further purchase in a day
		// can cost a different amount.
		int cost = NGlobal.MGame.SysPurchaseCost(1, heart.DailyCurrentCount);
		string body = NManagerLanguage.TextByKeyAndValue(2025, cost, heart.DailyCurrentCount);
		string left = NManagerLanguage.TextByKeyAndValue(2000);
		string right = NManagerLanguage.TextByKeyAndValue(2003);
		Instance.CreateCustomInfo(body, left, right, EMessageType.EMT_TWOBTN, delegate() {
			if (info.Rmb < cost) {
				Instance.TipTopUp();
			} else {
                NRequest.BuyHeart(delegate()
                {
                    NViewBase view = CurrentView();
                    if (view != null)
                    {
                        view.RefreshPanel();
                    }
                });
			}
		});
	}

	/// <summary>
	/// Backs out only when the current view's name equals the given name, so a stale close request
	/// for a view that is no longer current does nothing.
	/// </summary>
	[NoToLua]
	public void FindCurrentViewByClose(string name) {
		NViewBase current = CurrentView ();
		if (current != null && current.name.Equals (name)) {
			BackView();
		}
	}
	
	/// <summary>
	/// After confirmation, the callback runs only when Rmb is at least 100; otherwise the top-up
	/// dialog is shown instead.
	/// </summary>
	public void OnChangePlayerName(Callback callback) {
		PlayerInfo info = NGlobal.MGame.playerInfo;
		string bodyStr = NManagerLanguage.TextByKeyAndValue(2140);
		string confirmStr = NManagerLanguage.TextByKeyAndValue(2000);
		string cancelStr = NManagerLanguage.TextByKeyAndValue(4);
		Instance.CreateCustomInfo(bodyStr, confirmStr, cancelStr, EMessageType.EMT_TWOBTN, delegate() {
			if (info.Rmb < 100) {
				Instance.TipTopUp();
			} else {
				callback();
			}
		});
	}

	/// <summary>
	/// Shows an info message whose button starts the courage purchase flow.
	/// </summary>
	public void EventBuyCourage() {
		Instance.CreateInfo(NManagerLanguage.TextByKeyAndValue(244), EMessageType.EMT_ONEBTN, delegate() {
			OnBuyCouragePoint();
		});
	}
	
	/// <summary>
	/// Blocks before any dialog once the daily count reaches the limit; for example, 5 of 5 shows
	/// tip 2054. The price uses purchase type 8 with the current count.
	/// </summary>
	public void OnBuyCouragePoint() {
		SyncCouragePoint syncC = NGlobal.MGame.syncCourage;
		if (syncC.DailyCurrentCount >= syncC.DailyCount) {
			NViewContainerBase.Instance.OpenTips(2054);
			return;
		}
		PlayerInfo info = NGlobal.MGame.playerInfo;

		int cost = NGlobal.MGame.SysPurchaseCost(8, syncC.DailyCurrentCount);
		string body = NManagerLanguage.TextByKeyAndValue(245, cost, syncC.DailyCurrentCount);
		string left = NManagerLanguage.TextByKeyAndValue(2000);
		string right = NManagerLanguage.TextByKeyAndValue(2003);
		Instance.CreateCustomInfo(body, left, right, EMessageType.EMT_TWOBTN, delegate() {
			// The count is checked again when the player confirms, because the dialog can stay
			// open while the count changes. This check uses equality and a different text id.
			if (syncC.DailyCurrentCount == syncC.DailyCount) {
				Instance.TipNotBuyMore(246);
				return;
			}
			if (info.Rmb < cost) {
				Instance.TipTopUp();
			} else {
				NRequest.BuyCourage();
			}
		});
	}

	/// <summary>
	/// Prices with purchase type 3. On confirm, the VIP challenge-count allowance (Count1, or 0
	/// when the VIP level has no such function) caps the purchase. Example: an allowance of 2
	/// blocks count 2, and no VIP entry blocks every count.
	/// </summary>
	public void OnBuyDailyCount(int count, int levelId) {
		PlayerInfo info = NGlobal.MGame.playerInfo;
		int cost = NGlobal.MGame.SysPurchaseCost(3, count);
		string body = NManagerLanguage.TextByKeyAndValue(2012, cost, count);
		string left = NManagerLanguage.TextByKeyAndValue(2000);
		string right = NManagerLanguage.TextByKeyAndValue(2003);
		Instance.CreateCustomInfo(body, left, right, EMessageType.EMT_TWOBTN, delegate() {
			int defaultCount = 0;
			NSysVipFunction vipFunction = NGlobal.VipFunctionList.VipFunction(NGlobal.MGame.Vip.VipLevel, (int)VipFunctionType.VFT_CountChallenge);
			if (vipFunction != null) {
				defaultCount = vipFunction.Count1;
			}
			if (count >= defaultCount) {
                if (NGlobal.MGame.ClientConfigState(ClientConfigType.CT_Display_Vip_Function))
                {
                    Instance.OpenTips(80253);
                }
                else
                {
				    Instance.VipLack(253);
                }
				return;
			}
			if (info.Rmb < cost) {
				Instance.TipTopUp();
			} else {
				// The Rmb check runs only after the VIP cap has passed, so a player over the cap
				// sees the VIP message rather than the top-up one.
				NRequest.BuyDailyCountRequest(levelId);
			}
		});
	}

	/// <summary>
	/// Runs the callback only when current hearts cover needpoint; otherwise it starts the heart
	/// purchase prompt and the callback is not called.
	/// </summary>
	public void CheckHeart(int needpoint, InfoDelegate enoughCallBack) {
		int currentPoint = NGlobal.MGame.syncHeart.Heart;
		if (currentPoint >= needpoint) {
			enoughCallBack();
		} else {
			EventBuyHeart();
		}
	}

	/// <summary>
	/// Same flow as OnBuyDailyCount, but with purchase type 10, the elite challenge VIP function,
	/// and a callback passed on to the buy request.
	/// </summary>
	public void OnBuyBecomeNumber(int count, int becomeId, InfoDelegate finishCallBack){
		PlayerInfo info = NGlobal.MGame.playerInfo;
		int cost = NGlobal.MGame.SysPurchaseCost(10, count);
		string body = NManagerLanguage.TextByKeyAndValue(2056, cost, count);
		string left = NManagerLanguage.TextByKeyAndValue(2000);
		string right = NManagerLanguage.TextByKeyAndValue(2003);
		Instance.CreateCustomInfo(body, left, right, EMessageType.EMT_TWOBTN, delegate() {
			int defaultCount = 0;
			NSysVipFunction vipFunction = NGlobal.VipFunctionList.VipFunction(NGlobal.MGame.Vip.VipLevel, (int)VipFunctionType.VFT_EliteCountChallenge);
			if (vipFunction != null) {
				defaultCount = vipFunction.Count1;
			}
			if (count >= defaultCount) {
                if (NGlobal.MGame.ClientConfigState(ClientConfigType.CT_Display_Vip_Function))
                {
                    Instance.OpenTips(80255);
                }
                else
                {
				    Instance.VipLack(2055);
                }
				return;
			}
			if (info.Rmb < cost) {
				Instance.TipTopUp();
			} else {
				NRequest.BuyBecomeDailyCountRequest(becomeId,finishCallBack);
			}
		});
	}

	/// <summary>
	/// GetData is given OpenCloister as a callback. When it already returns data, the view opens at
	/// once.
	/// </summary>
	public void OpenCloisterMap() {
		if (NGlobal.MGame.CloisterPackage.GetData(OpenCloister)!=null) {
			OpenCloister();
		}
	}

	private void OpenCloister() {
		Instance.ReplaceView("UILuaCloister");
	}

	public void GotoCloisterMap() {
		if (NGlobal.MGame.CloisterPackage.GetData(GotoCloister)!=null) {
			GotoCloister();
		}
	}

	/// <summary>
	/// The presence of the PDirect key, with an empty value, is what tells the cloister view it was
	/// reached directly.
	/// </summary>
	private void GotoCloister() {
		NIntent intent = new NIntent ();
		intent.Push ("PDirect", string.Empty);
		Instance.ReplaceView("UILuaCloister", intent);
	}

	/// <summary>
	/// Same pattern as OpenCloisterMap, using the jungling package and view.
	/// </summary>
	public void OpenJunglingMap() {
		if (NGlobal.MGame.JunglingPackage.GetData(OpenJungling) != null) {
			OpenJungling();
		}
	}

	private void OpenJungling() {
		Instance.ReplaceView("UILuaAutoJungling");
	}

	/// <summary>
	/// Switches to the PVE power type and opens the level map with no previous level (id -1, normal
	/// type, no trace).
	/// </summary>
	public void OpenLevelMap() {
		NGlobal.MGame.SelectPowerType = MultiplyingPowerType.MPT_PVE;

		NIntent intent = new NIntent ();
		intent.Push ("PreLevelId", -1);
		intent.Push ("PreLevelType", LevelType.LT_NORMAL);
		intent.Push ("PreLevelTrace", false);
		Instance.ReplaceView("UILevelMap", intent);
	}

	/// <summary>
	/// With God Road data cached, the view opens without FirstOpen. Otherwise it opens only after
	/// the request returns, with FirstOpen set to true.
	/// </summary>
	public void OpenGodRoad() {
		if (NGlobal.MGame.godRoadCacheData != null) {
            Instance.ReplaceView("UILuaGodRoad");
		} else {
			NRequest.RequestGodRoad(false, delegate() {
				NIntent intent = new NIntent();
				intent.Push("FirstOpen", true);
                Instance.ReplaceView("UILuaGodRoad", intent);
			});
		}
	}

	/// <summary>
	/// When nPDirect is true, the view gets the same empty PDirect marker as GotoCloister.
	/// </summary>
	[NoToLua]
	public void OpenBecomeMap(bool nPDirect) {
		if (nPDirect) {
			NIntent intent = new NIntent ();
			intent.Push ("PDirect", string.Empty);
			Instance.ReplaceView ("UIBecomeLevel", intent);
		} else {
			Instance.ReplaceView("UIBecomeLevel");
		}
	}

	/// <summary>
	/// Same GetData pattern; a null result is logged as an error and nothing opens right away.
	/// </summary>
	public void OpenTrialMap() {
		if(NGlobal.MGame.Trialpackage.GetData(OpenTrialMapFinsh)!=null){
			OpenTrialMapFinsh();
		} else {
			NDebug.LogError("DataTrial is null!");
		}
	}

	private void OpenTrialMapFinsh() {
		Instance.ReplaceView("UITrial");
	}

	/// <summary>
	/// A zero ActorId means there is no new actor to show, so nothing opens.
	/// </summary>
	[NoToLua]
	public void ShowGetNewActor(ShowNewCard cardData, OwnedCardInfo ownedcardinfo=null) {
		if (cardData.ActorId != 0) {
			NIntent intent = new NIntent ();
			intent.Push ("ActorIdData", cardData);
			intent.Push ("ActorOwnedCardData",ownedcardinfo);
			Instance.OverLayerView ("UIGetNewActor", intent);
		}
	}

	/// <summary>
	/// Builds a ShowNewCard message from the two values and overlays UIGetNewActor with no
	/// owned-card data.
	/// </summary>
	public void ShowGetCard(int actorId, int stoneValue) {
		NIntent intent = NIntent.Create();
		ShowNewCard.Builder newCard = ShowNewCard.CreateBuilder();
		newCard.ActorId = actorId;
		newCard.StoneValue = stoneValue;
		intent.Push("ActorIdData", newCard.Build());
		intent.Push("ActorOwnedCardData", null);
		Instance.OverLayerView("UIGetNewActor", intent);
	}

	/// <summary>
	/// Clears the room, level selection and online flag before the base class returns home, so
	/// RunView's offline menu rules apply to the home page.
	/// </summary>
	public override void ReturnHomePage() {
		NGlobal.MGame.RoomID = string.Empty;
		NGlobal.MGame.SelectLevelID = 0;
		NGlobal.MGame.SelectLevelType = LevelType.LT_TUTORIAL;
		NGlobal.MGame.IsOnline = false;

		base.ReturnHomePage ();

        CheckBriefChat();
    }

    /// <summary>
    /// Toggled on every OnApplicationFocus call whatever the real focus state is: starting from
    /// false, odd calls count as pausing and even calls as resuming.
    /// </summary>
    private bool ispause;

	private void OnApplicationFocus() {
		ispause = !ispause;
		// On resume, once server time has reached a non-zero over-night timestamp, the player is
		// sent to the login scene, the same way the timer listener does it.
		if (!ispause) {
			int now = NGlobal.MGame.ServerTime();
			if(NGlobal.MGame.OverNightTimestamp != 0 && now >= NGlobal.MGame.OverNightTimestamp) {
				Invoke("OpenLoginScene", 0.1f);
			}
		}
	}

	/// <summary>
	/// Charging is handled by the Lua OpenVipPanel function.
	/// </summary>
	public void OpenChargePanel() {
		LuaScriptMgr.Instance.CallLuaFunction("OpenVipPanel");
	}

	/// <summary>
	/// Sound toggles only the effect manager flag. Bgm reloads the clip from musicSourceName and
	/// plays it at volume 1, or stops it, and other types are ignored.
	/// </summary>
	public void SettingSound(JpushType type, bool on){
		switch (type) {
			case JpushType.Jp_Sound:
					NManagerSoundEffect.Instance.OpenSound = on;
				break;
		case JpushType.Jp_Bgm:
				if(on) {//open
					musicSource.clip = NManagerResources2.Load<AudioClip>(NConstValue.AudioBGM + "/" + musicSourceName);
					musicSource.Play();
					musicSource.volume = 1;
				} else {//close
					musicSource.Stop();
				}
				break;
		default:
			break;
		}
	}

	/// <summary>
	/// Fades by Time.deltaTime per frame, about one volume unit per second. Example: going from 1
	/// down to a chat volume of 0.3 takes about 0.7 seconds, then the volume is set exactly to the
	/// target so it does not overshoot.
	/// </summary>
	[NoToLua]
	public IEnumerator PauseBackGroundMusicGradually(bool pause) {
		if (pause) {
            float chatvolume = NGlobal.SysConfig.GetFloatValue("chat_background_volume");
			while (musicSource.volume>chatvolume) {
				musicSource.volume -= Time.deltaTime;
				yield return null;
			}
            musicSource.volume = chatvolume;
		} else {
			while (musicSource.volume<1) {
				musicSource.volume += Time.deltaTime;
				yield return null;
			}
			musicSource.volume=1;
		}
	}

	/// <summary>
	/// Sets the chat volume or full volume at once, with no coroutine.
	/// </summary>
	public void PauseBackGroundMusicImmediately(bool isPause)
	{
		if (isPause) {
            float chatvolume = NGlobal.SysConfig.GetFloatValue("chat_background_volume");
            musicSource.volume = chatvolume;
		} else {
            musicSource.volume = 1;
		}
	}

	/// <summary>
	/// isImmediately chooses the instant setter or a coroutine fade started on this component.
	/// </summary>
	public void PauseAndContinueBackGroundMusic(bool isPause,bool isImmediately) {
		if (isImmediately) {
			PauseBackGroundMusicImmediately(isPause);
		} else {
			StartCoroutine(PauseBackGroundMusicGradually(isPause));
		}
	}

	/// <summary>
	/// The confirm button opens UIRMBChangeGold through the container's virtual OverLayerView. In
	/// the lobby this goes through CheckIsOpen, so the BuyGold function gate still applies.
	/// </summary>
	public void GoldLack() {
		NViewContainerBase.Instance.CreateInfo(NManagerLanguage.TextByKeyAndValue(2016), EMessageType.EMT_TWOBTN, delegate() {
			NViewContainerBase.Instance.OverLayerView("UIRMBChangeGold");
		});
	}

	/// <summary>
	/// Kept as a separate entry point that shows the same top-up dialog as TipTopUp.
	/// </summary>
	public void RmbLack() {
		TipTopUp();
	}

	/// <summary>
	/// The confirm button of the VIP-lack dialog opens the charge panel.
	/// </summary>
	public void VipLack(int textId) {
		NViewContainerBase.Instance.CreateInfo(NManagerLanguage.TextByKeyAndValue(textId), EMessageType.EMT_TWOBTN, delegate() {
			Instance.OpenChargePanel();
		});
	}

	/// <summary>
	/// The callback given to the reward view first backs out of the reward view and then runs the
	/// caller's callback, if any. The reward type is pushed as an int.
	/// </summary>
	public void OpenRewardInfo(System.Collections.ArrayList rewardItemList, ERewardTip rewardType, Callback callback, int boxindex) {
		NIntent intent = new NIntent ();
		intent.Push ("_commonRewardCallback", new Callback (() => {
			BackView ();
			if (callback!=null) {
				callback ();
			}
		}));
		intent.Push ("_commonRewardValue", rewardItemList);
		intent.Push ("_commonRewardTip", (int)rewardType);
		intent.Push ("_commonRewardBoxIndex",boxindex);
		OverLayerView ("UILuaCommonReward", intent);
	}
	
	/// <summary>
	/// These overloads fill in box index 0 and, in the two-argument form, no callback.
	/// </summary>
	public void OpenRewardInfo(System.Collections.ArrayList rewardItemList, ERewardTip rewardType, Callback callback) {
		OpenRewardInfo(rewardItemList,rewardType,callback,0);
	}
	
	public void OpenRewardInfo(System.Collections.ArrayList rewardItemList, ERewardTip rewardType) {
		OpenRewardInfo(rewardItemList,rewardType,null,0);
	}

	/// <summary>
	/// A new map is built on each call; Dictionary.Add would throw if a view name were listed
	/// twice.
	/// </summary>
	private void InitFunctionMap() {
		m_functionOpenMap = new Dictionary<string, SFunctionOpenObject>();
		m_functionOpenMap.Add("UIRMBChangeGold",new SFunctionOpenObject(EFunctionType.BuyGold,120007));
		m_functionOpenMap.Add("UILuaMainRune",new SFunctionOpenObject(EFunctionType.Rune,120017));
		m_functionOpenMap.Add("UIPVPPanel",new SFunctionOpenObject(EFunctionType.Arena,120002));
		m_functionOpenMap.Add("UILuaTalent",new SFunctionOpenObject(EFunctionType.Talent,120014));
		m_functionOpenMap.Add("UILuaPata",new SFunctionOpenObject(EFunctionType.Pata,120011));
		m_functionOpenMap.Add("UISignIn",new SFunctionOpenObject(EFunctionType.SignIn,120018));
		m_functionOpenMap.Add("UILuaCloister",new SFunctionOpenObject(EFunctionType.Coister,120016));
		m_functionOpenMap.Add("UIBecomeLevel",new SFunctionOpenObject(EFunctionType.ComingLevel,120004));
		m_functionOpenMap.Add("UIShop",new SFunctionOpenObject(EFunctionType.NormalShop,120001));
	}
	
	/// <summary>
	/// With pending sign-in reward ids, this returns the award for the smallest id; otherwise it
	/// returns the award for the total sign-in count.
	/// </summary>
	public NSysRankingAward CheckAwardData() {
		if (NGlobal.MGame.SignInPackage.SignInRewardIDs.Count > 0) {
			int index = 0;
			int smallId = NGlobal.MGame.SignInPackage.SignInRewardIDs[0];
			// Strict comparison keeps the first of equal minimums. Example: [7,3,5,3] ends with
			// smallId 3 and index 1.
			for (int i = 1; i < NGlobal.MGame.SignInPackage.SignInRewardIDs.Count; i++) {
				if (smallId > NGlobal.MGame.SignInPackage.SignInRewardIDs[i]) {
					smallId = NGlobal.MGame.SignInPackage.SignInRewardIDs[i];
					index = i;
				}
			}
			return NGlobal.SysRankingAwardList.GetSignInAwardById(NGlobal.MGame.SignInPackage.SignInRewardIDs[index]);
		} else {
			return NGlobal.SysRankingAwardList.GetSignInAwardByCount(NGlobal.MGame.SignInPackage.SignInAll);
		}
	}

	/// <summary>
	/// Views not in the map always pass. A mapped view passes only if its function type is open;
	/// otherwise its tip id is shown and false is returned.
	/// </summary>
	private bool CheckIsOpen(string panelName) {
		bool result = true;
		if (m_functionOpenMap.ContainsKey(panelName)) {
			SFunctionOpenObject obj = m_functionOpenMap[panelName];
			if (!NGlobal.FunctionList.IsOpenByFunctionType(obj.FunctionType)) {
				result = false;
				OpenTips(obj.TipIndex);
			}
		}
		return result;
	}
	
	/// <summary>
	/// Both overrides drop blocked views before the base class sees them. The default empty name is
	/// not in the map, so it passes through unchanged.
	/// </summary>
	public override void OverLayerView(string newName = "", NIntent data = null) {
		if (CheckIsOpen(newName)) {
			base.OverLayerView(newName, data);
		}
	}

	public override void ReplaceView(string newName = "", NIntent data = null) {
		if (CheckIsOpen(newName)) {
			base.ReplaceView(newName, data);
		}
	}

	/// <summary>
	/// When the game socket closes, a one-button network error is shown, and its button returns to
	/// the home page.
	/// </summary>
	public override void GameSocketCloseLocalPush(string name, NRpcParams results) {
		Instance.CreateInfo(NExtension.CNFormat("online_error_neterror"), EMessageType.EMT_ONEBTN, delegate() {
			Instance.ReturnHomePage();
		});
	}

	/// <summary>
	/// Lua decides whether the back key may close a panel, using the lobby's network-sending state,
	/// whether a message is open, and the top view. The answer is false when there is no Lua
	/// manager or when Lua does not return exactly one value.
	/// </summary>
	public override bool CanKeyBackPanel() {
		bool ret = false;
		if (LuaScriptMgr.Instance != null) {
			object[] result = LuaScriptMgr.Instance.CallLuaFunction("CanKeyBackPanel", NGlobal.MNet.IsNetSending(NManagerNet.ENetType.Lobby), IsMessageOpen(), TopViewName());
			if (result != null) {
				if (result.Length == 1) {
					ret = Convert.ToBoolean (result [0]);
				}
			}
		}
		return ret;
	}
	
	/// <summary>
	/// Only acts while UIOnLine is on top and the view lookup resolves to a UIOnLine instance.
	/// </summary>
	public void CloseInputPanel() {
		string topViewName = TopViewName();
		if (topViewName == "UIOnLine") {
			UIOnLine OnLinePanel = ViewByName(topViewName) as UIOnLine;
			if(OnLinePanel != null) {
				OnLinePanel.OnCloseInputPanel();
			}
		}
	}
}
