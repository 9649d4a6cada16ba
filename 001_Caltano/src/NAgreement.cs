/// <summary>
/// Holds string constants the program shares as keys between scenes, UI panels, server messages and
/// events; the class has no state and runs no code. Each member is const, so the compiler copies
/// its text into every place that uses it, and a changed value only takes effect in code rebuilt
/// against it. Any matching name elsewhere, such as a scene, a panel or a server message, must
/// change at the same time. Region blocks group the constants: scene and panel names, server call
/// names, '#'-prefixed pushed message names, '_'-prefixed event and data keys, and intent and
/// notification keys. Nothing checks that values are unique.
/// </summary>
public static class NAgreement
{
	//ゲーム全ての画面
	public const string nSceneName = "sceneName";
	/// <summary>
	/// This key is lower camel case like nSceneName. Default .NET string equality is ordinal and
	/// case sensitive, so "SceneLoadMode" would count as a different key.
	/// </summary>
	public const string nSceneLoadMode = "sceneLoadMode";
    //ゲーム次画面
    public const string nSceneNextData = "sceneNextData";
    //ゲーム受け渡しデータ
    public const string nSceneData = "sceneData";
	//ロード
	public const string nLoadLevel = "LoadLevel";
    /// <summary>
    /// This value is nLoadLevel's value with "Async" added, so StartsWith("LoadLevel") is true for
    /// both. Use a full equality test to tell the two load modes apart.
    /// </summary>
    public const string nLoadLevelAsync = "LoadLevelAsync";
    //nSmain
    public const string nSMain = "SMain"; //ゲーム
    /// <summary>
    /// As with the other scene names in this block, the value is the constant name without its
    /// leading "n". nSLevel below is the exception.
    /// </summary>
    public const string nSIpHost = "SIpHost"; //局域网host游戏
    //nSLobby  nSLogin
    public const string nSLobby = "SLobby"; //ロビー
    /// <summary>
    /// This is the login scene name. It shares one heading comment with nSLobby but has its own
    /// value, so the two scenes are never selected by the same key.
    /// </summary>
    public const string nSLogin = "SLogin"; //ログイン
    /// <summary>
    /// This is the loading scene name. nUILoading's "UILoading" has a different prefix, so a scene
    /// key and a panel key cannot be mixed up.
    /// </summary>
    public const string nSLoading = "SLoading";//加载
	/// <summary>
	/// This scene name has no string link to kEventIntro or kEventIntroId, which are separate
	/// '_'-prefixed keys.
	/// </summary>
	public const string nSCartoon = "SCartoon"; //ムービー
    /// <summary>
    /// Unlike its neighbours, this value has no leading "S": it is "Level", not "SLevel". Code that
    /// builds scene names as "S" + suffix cannot produce it.
    /// </summary>
    public const string nSLevel = "Level";
    /// <summary>
    /// This guild duel scene name is a scene key. The guild battle constants further down belong to
    /// the server call group and use different strings.
    /// </summary>
    public const string nSGuildFight = "SGuildFight"; //ギルド決闘
    /// <summary>
    /// This is the update scene name. Because the value is copied into callers when they compile,
    /// renaming the scene means editing this string and rebuilding the code that uses it.
    /// </summary>
    public const string nSUpdate = "SUpdate"; //更新
    /// <summary>
    /// This starts the "P"-prefixed group. Its values drop the constant's leading "n" in the same
    /// way the scene names do.
    /// </summary>
    public const string nPInit = "PInit";
    /// <summary>
    /// This home page key in the "P" group shares no prefix beyond "P" with its neighbours, so
    /// exact and prefix matches on it stay separate.
    /// </summary>
    public const string nPHomePage = "PHomePage";
    /// <summary>
    /// "PName" is the tail end of nNextPName's "NPName", so an EndsWith("PName") test would match
    /// both keys.
    /// </summary>
    public const string nPName = "PName";
    /// <summary>
    /// nPDoubleOpen and nPDoubleOpenNew share one trailing comment but have different values.
    /// Choosing between them is a plain string choice.
    /// </summary>
    public const string nPDoubleOpen = "PDoubleOpen";//双开
    /// <summary>
    /// This value is nPDoubleOpen's value with "New" added, so a StartsWith("PDoubleOpen") test
    /// matches both.
    /// </summary>
    public const string nPDoubleOpenNew = "PDoubleOpenNew";//双开
    /// <summary>
    /// This direct-entry key in the "P" group keeps the name-without-"n" pattern.
    /// </summary>
    public const string nPDirect = "PDirect";
    /// <summary>
    /// This mode key keeps the same pattern as the other "P" values. It is not a prefix of any of
    /// them.
    /// </summary>
    public const string nPMode = "PMode";
    //Lologinサーバーが更新する場合は新しいシステムを実行
    public const string nNextPName = "NPName";

    //UIDropReward
    public const string nUIDropReward = "UIDropReward";

    /// <summary>
    /// This player control panel name shares the "Control" ending with nUIInputControl below, but
    /// the two are separate keys.
    /// </summary>
    public const string nUIPlayerControl = "UIPlayerControl";

    //UIGameMenu UIResultVictory  UIResultFailure
    /// <summary>
    /// UIGameMenu
    /// </summary>
    public const string nUIGameMenu = "UIGameMenu";

    /// <summary>
    /// UIVideoResult
    /// </summary>
    public const string nUIVideoResult = "UIVideoResult";

    /// <summary>
    /// The constant name has no "UI", but the value does, so a search by value ("UIResultVictory")
    /// and a search by name find different lines.
    /// </summary>
    public const string nResultVictory = "UIResultVictory";
    /// <summary>
    /// Unlike nResultVictory, this constant and the next two have no leading "n" in their names.
    /// Their values still start with "UIResult".
    /// </summary>
    public const string ResultFailure = "UIResultFailure";
    /// <summary>
    /// This value shares the "UIResult" prefix with the victory, failure and end values, so
    /// StartsWith("UIResult") groups all four result panels.
    /// </summary>
    public const string ResultQuit = "UIResultQuit";
    /// <summary>
    /// This is the last of the four "UIResult" values. None of the four is a prefix of another, so
    /// exact matches never collide.
    /// </summary>
    public const string ResultEnd = "UIResultEnd";
    /// <summary>
    /// The constant name and its value are the same text. Renaming the constant without editing the
    /// string leaves the runtime key unchanged.
    /// </summary>
    public const string UIAnylizeData = "UIAnylizeData";

    /// <summary>
    /// This boss panel name sits with the battle-screen panel names grouped here. Its value keeps
    /// the name-without-"n" pattern.
    /// </summary>
    public const string nUIPanelBoss = "UIPanelBoss";
    /// <summary>
    /// This stage type panel name has no link to the "Level" scene key in the scene group.
    /// </summary>
    public const string nUIStageType = "UIStageType";
    /// <summary>
    /// The value is "UIGameUIPanel", not the constant name without its "n". Match panels by the
    /// value, not by the name.
    /// </summary>
    public const string nGameUIPanel = "UIGameUIPanel";
    /// <summary>
    /// The value starts with a "UI" prefix that the constant name does not show.
    /// </summary>
    public const string nPanelCombo = "UIPanelCombo";


    /// <summary>
    /// This input control panel name is separate from nUIPlayerControl, although both values end in
    /// "Control".
    /// </summary>
    public const string nUIInputControl = "UIInputControl";

    /// <summary>
    /// This waiting panel name is a different string from nUILoading, so one panel key never stands
    /// for the other.
    /// </summary>
    public const string nUIWaiting = "UIWaiting";

    /// <summary>
    /// The constant name leaves out the "UI" that the value starts with. The begin and end phase
    /// values differ only in "Begin" and "End".
    /// </summary>
    public const string nAPVPBeginPhase = "UIAPVPBeginPhase";
    /// <summary>
    /// This pairs with nAPVPBeginPhase. Neither value is a prefix of the other, so an exact
    /// comparison separates them.
    /// </summary>
    public const string nAPVPEndPhase = "UIAPVPEndPhase";

    //UILoginUI、UILoginBG UIDownload UILoading UILoginGame
    /// <summary>
    /// UILoginUI
    /// </summary>
    public const string nUILoginUI = "UILoginUI";

    /// <summary>
    /// UILoginBG
    /// </summary>
    public const string nUILoginBG = "UILoginBG";
    /// <summary>
    /// This download panel name is unrelated to DownloadLength, a lower camel case key in another
    /// group.
    /// </summary>
    public const string nUIDownload = "UIDownload";
    /// <summary>
    /// This loading panel name is a different string from the "SLoading" scene name, so a panel and
    /// a scene with the same purpose are not confused by key.
    /// </summary>
    public const string nUILoading = "UILoading";
    /// <summary>
    /// This value starts with "UILogin", like nUILoginUI, nUILoginBG and nUILoginNotice. A
    /// StartsWith("UILogin") test would catch all four.
    /// </summary>
    public const string nUILoginGame = "UILoginGame";
    /// <summary>
    /// This name entry panel key has no string link to nPName or UpdateNickNameRequest, which are
    /// in other groups.
    /// </summary>
    public const string nUIInputName = "UIInputName";

    /// <summary>
    /// This login notice panel also starts with "UILogin"; see nUILoginGame for the shared prefix.
    /// </summary>
    public const string nUILoginNotice = "UILoginNotice";
    //UILobbyPlayer  UILobbyMenu  UILobbyMap UICardPackage  UICardInfo  UIStuffPackage UIConsumePackage
    /// <summary>
    /// UILobbyPlayer
    /// </summary>
    public const string nUILobbyPlayer = "UILobbyPlayer";

    /// <summary>
    /// UILobbyMenu
    /// </summary>
    public const string nUILobbyMenu = "UILobbyMenu";

    /// <summary>
    /// UILobbyMap
    /// </summary>
    public const string nUILobbyMap = "UILobbyMap";

    /// <summary>
    /// UICardPackage
    /// </summary>
    public const string nUICardPackage = "UICardPackage";

    /// <summary>
    /// UICardInfo
    /// </summary>
    public const string nUICardInfo = "UICardInfo";
    /// <summary>
    /// This card detail panel key is different from nUICardInfo. Neither value is a prefix of the
    /// other.
    /// </summary>
    public const string nUICardDetail = "UICardDetail";

    /// <summary>
    /// UIStuffPackage
    /// </summary>
    public const string nUIStuffPackage = "UIStuffPackage";
    /// <summary>
    /// This consume package panel is listed under the same heading comment as the stuff package but
    /// has its own key.
    /// </summary>
    public const string nUIConsumePackage = "UIConsumePackage";

    /// <summary>
    /// This experience panel name is a different string from kEventDataAddExpCount's
    /// "_addExpCount".
    /// </summary>
    public const string nUIAddExp = "UIAddExp";


    ///UILuaLevelMap  UILuaLevelInfo 
    /// <summary> 
    /// UILevelMap 
    /// </summary> 
    public const string nUILevelMap = "UILevelMap";

    /// <summary>
    /// UILevelInfo
    /// </summary>
    public const string nUILevelInfo = "UILevelInfo";
    /// <summary>
    /// The constant name leaves out the "UI" that the value has. The key is unrelated to
    /// ProfitData, which is a data key without "UI".
    /// </summary>
    public const string nProfit = "UIProfit";

    /// <summary>
    /// UISoldPanel
    /// </summary>
    public const string nUISoldPanel = "UISoldPanel";
    /// <summary>
    /// UIDetailsinformation
    /// </summary>
    public const string nUIDetailsinformation = "UIDetailsinformation";
    /// <summary>
    /// This compose panel name is separate from ComposeItemRequest and ComposeChipRequest in the
    /// server call group.
    /// </summary>
    public const string nUIComposePanel = "UIComposePanel";

    //UIPlayerLevelUp
    public const string nUIPlayerLevelUp = "UIPlayerLevelUp";
    //UIPlayerInfoPanel
    public const string nUIPlayerInfoPanel = "UILuaPlayerInfoPanel";
    //UIMession
    public const string nUIMession = "UIMession";
    /// <summary>
    /// This value is nUIMession's value with "Day" added, so a StartsWith("UIMession") test matches
    /// both panels.
    /// </summary>
    public const string nUIMessionDay = "UIMessionDay";
    //UIEquipment
    public const string nUIEquipment = "UIEquipment";
    //UIGetHeroWay
    public const string nUIGetHeroWay = "UIGetHeroWay";
    //UIRaidsPanel
    public const string nUIRaidsPanel = "UIRaidsPanel";


    //UIStatisticData
    public const string nUIStatisticData = "UIStatisticData";
    //UICardQualityUp
    public const string nUICardQualityUp = "UICardQualityUp";
    //UISelectActor
    public const string nUISelectActor = "UISelectActor";
    //UIOnLineTeam
    public const string nUIOnLineTeam = "UIOnLineTeam";
    //UIOnLine
    public const string nUIOnLine = "UIOnLine";
    //UIOnLineSelectRoom
    public const string nUIOnLineSelectRoom = "UIOnLineSelectRoom";
    //UILuaMail
    public const string nUILuaMail = "UILuaMail";
    //UIMailReceive
    public const string nUIMailReceive = "UIMailReceive";
    //UIGetNewActor
    public const string nUIGetNewActor = "UIGetNewActor";

    /// lottoフラグ  
    /// UILottoGame 
    public const string nUILottoGame = "UILottoGame";
    /// become
    public const string nUIBecomeLevel = "UIBecomeLevel";
    /// UIGetLottoAwards
    public const string nUIGetLottoAwards = "UIGetLottoAwards";

    //UIPVPPanel
    public const string nUIPVPPanel = "UIPVPPanel";
    //UIDifficultySelect
    public const string nUIDifficultySelect = "UIDifficultySelect";
    //UITest
    public const string nUITest = "UITest";
    //UIQualityUp
    public const string nUIQualityUp = "UIQualityUp";
    //UIStarUp
    public const string nUIStarUp = "UIStarUp";

    //UIShop
    public const string nUIShop = "UIShop";
    //UIBuyItemPanel
    public const string nUIBuyItemPanel = "UIBuyItemPanel";
    ///UIBarrageSelect
    public const string nUIBarrageSelect = "UIBarrageSelect";
    ///UIBarrage
    public const string nUIBarrage = "UIBarrage";
    ///UIGuilderDamageShow
    public const string nUIGuilderDamageShow = "UIGuilderDamageShow";

    /// <summary>
    /// UIシステムショップパネル
    /// </summary>
    public const string nUISellAllItemPanel = "UISellAllItemPanel";


    /// <summary>
    /// UI RMB购买符石
    /// </summary>
    public const string nUIRMBChangeGold = "UIRMBChangeGold";

    //UIPVPBlood
    public const string nUIPVPBlood = "UIPVPBlood";

    //UIRankingList
    public const string nUILuaRankingList = "UILuaRankingList";
    //UIStarBoxPanel
    public const string nUIStarBoxPanel = "UIStarBoxPanel";
    /// <summary>
    /// This player settings panel key differs from SettingRequest, whose server call string is
    /// "Setting".
    /// </summary>
    public const string nUIPlayerSetting = "UIPlayerSetting";

    /// <summary>
    /// This sign-in panel key is not the same string as IsShowSignInBtn or KAfterSignIn, which are
    /// flag keys.
    /// </summary>
    public const string nUISignIn = "UISignIn";

    /// <summary>
    /// This trial panel name differs from trialData and trialPower, the separate lower camel case
    /// keys under the LuaTrial heading.
    /// </summary>
    public const string nUITrial = "UITrial";

    //UIChangeIconBg
    public const string nUIChangeIconBg = "UIChangeIconBg";

    /// ゴッドロード
    public const string nUILuaGodRoad = "UILuaGodRoad";

    //UICommonRule
    public const string nUICommonRule = "UICommonRule";
    //UICommonReward
    public const string nUILuaCommonReward = "UILuaCommonReward";
    /// UIRankingUp
    public const string nUIRankingUp = "UIRankingUp";

    /// UILuaLevelMapBoxShow
    public const string nUILuaLevelMapBoxShow = "UILuaLevelMapBoxShow";

    /// UILuaAutoJungling
    public const string nUILuaAutoJungling = "UILuaAutoJungling";
    /// UILuaAPVPSelectActor
    public const string nUILuaAPVPSelectActor = "UILuaAPVPSelectActor";
    /// UILuaHPVPProfit
    public const string nUILuaAPVPProfit = "UILuaAPVPProfit";
    /// UILuaCodeplexPanel
    public const string nUILuaCodeplexPanel = "UILuaCodeplexPanel";

    /// UILuaChestPanel
    public const string nUILuaChestPanel = "UILuaChestPanel";
    /// <summary>
    /// This value contains "Lua", so it is not a prefix of nUIChangeIconBg's "UIChangeIconBg". The
    /// two icon panels never match each other.
    /// </summary>
    public const string nUILuaChangeIcon = "UILuaChangeIcon";

    //Guild
    public const string nUILuaMainGuildMember = "UILuaMainGuildMember"; //ギルドmainページmember
    /// <summary>
    /// This value and nUILuaInstanceZonesRewardInfoPanel's value share the stem
    /// "UILuaInstanceZones", so a prefix test on that stem matches both.
    /// </summary>
    public const string nUILuaInstanceZonesPanel = "UILuaInstanceZonesPanel"; //ギルド副本パネル
    /// <summary>
    /// This reward info panel belongs to the same zone feature as the panel above. Compare it by
    /// its full value, not by the shared stem.
    /// </summary>
    public const string nUILuaInstanceZonesRewardInfoPanel = "UILuaInstanceZonesRewardInfoPanel"; //ギルド副本報酬パネル
    /// <summary>
    /// This guild manager panel differs from nUILuaMemberManager, although both values end in
    /// "Manager".
    /// </summary>
    public const string nUILuaGuildManager = "UILuaGuildManager"; //ギルドマネージャー
    /// <summary>
    /// Match this value exactly as written. It does not contain "Guild", so a text search for that
    /// word will not find it.
    /// </summary>
    public const string nUILuaApplyGuid = "UILuaApplyGuid"; //申込ギルド
    /// <summary>
    /// This create panel key is separate from CreateGuildRequest, which is a server call string in
    /// another group.
    /// </summary>
    public const string nUILuaCreateGuild = "UILuaCreateGuild"; //ギルド作成
    /// <summary>
    /// This member manager panel is a separate key from nUILuaMainGuildMember. Neither value is a
    /// prefix of the other.
    /// </summary>
    public const string nUILuaMemberManager = "UILuaMemberManager"; //メンバー管理
    /// <summary>
    /// Unlike the panels around it, this value has no "UI" prefix. A filter that keeps only
    /// "UI"-prefixed names would skip it.
    /// </summary>
    public const string nMemberInfo = "MemberInfo"; //メンバー追加情報
    /// <summary>
    /// This value shares the "UIDonateGet" start with nUIDonateGetHealth. Compare whole values to
    /// tell them apart.
    /// </summary>
    public const string nUIDonateGetRewards = "UIDonateGetRewards"; //ギルド寄付無料で贈答品受け取り
    /// <summary>
    /// The value differs from nUIDonateGetRewards only after "UIDonateGet". An exact match picks
    /// this key alone.
    /// </summary>
    public const string nUIDonateGetHealth = "UIDonateGetHealth"; //ギルド寄付無料体力値受け取り
    /// <summary>
    /// This member mail panel differs from SendMemberMailRequest, which holds the string
    /// "SendGuildMail".
    /// </summary>
    public const string nUIGuildMemberMail = "UIGuildMemberMail"; //メッセージメンバー
    /// <summary>
    /// This note editing panel name differs from GuildUpdateNoteRequest's server call string
    /// "GuildUpdateNote".
    /// </summary>
    public const string nUIEditNote = "UIEditNote"; //ノートを編集
    /// <summary>
    /// The value ends in lower-case "info". Comparison is case sensitive, so
    /// "UIShowMercenaryCardInfo" would be a different key.
    /// </summary>
    public const string nUIShowMercenaryCardinfo = "UIShowMercenaryCardinfo"; //傭兵を表示
    /// <summary>
    /// This value ends in "SelectActor" like nUISelectActor's, but it is a separate key. A suffix
    /// test would match both.
    /// </summary>
    public const string nUIMercenarySelectActor = "UIMercenarySelectActor"; //傭兵を選択
    /// <summary>
    /// This message box key is unrelated to BuyGoldRequest and SellGoldItemRequest, which are
    /// server call strings.
    /// </summary>
    public const string nUIGetGoldMessageBox = "UIGetGoldMessageBox"; //符石情報
    //skill page
    public const string nUIRuneCheckup = "UIRuneCheckup";//符石洗礼提示
    /// <summary>
    /// This value contains "Lua", while nUIRuneCheckup's does not, so the two rune panels share no
    /// prefix beyond "UI".
    /// </summary>
    public const string nUILuaMainRune = "UILuaMainRune";//符石主界面

    /// <summary>
    /// This guild list panel is separate from ShowGuildListRequest's server call string
    /// "ShowGuildList".
    /// </summary>
    public const string nUIGuildList = "UIGuildList";

    /// <summary>
    /// This value is a prefix of nUILuaCloisterInfo's value, so match cloister panels by their full
    /// value.
    /// </summary>
    public const string nUILuaCloister = "UILuaCloister";//回廊界面
    /// <summary>
    /// This value is a prefix of every talent panel value down to nUILuaTalentQuickHint, so
    /// StartsWith("UILuaTalent") catches all six.
    /// </summary>
    public const string nUILuaTalent = "UILuaTalent";//天赋
    /// <summary>
    /// This is the add-point panel in the talent set; see nUILuaTalent for the shared prefix.
    /// </summary>
    public const string nUILuaTalentAddPointInfo = "UILuaTalentAddPointInfo";//天赋加点
    /// <summary>
    /// This value ends in "ConditionInfo". It is not a prefix of any other talent value, and none
    /// is a prefix of it.
    /// </summary>
    public const string nUILuaTalentConditionInfo = "UILuaTalentConditionInfo";//天赋激活条件
    /// <summary>
    /// This value contains "QualityUp" like nUIQualityUp's "UIQualityUp", but the two are separate
    /// keys. A Contains("QualityUp") test would catch both.
    /// </summary>
    public const string nUILuaTalentQualityUpInfo = "UILuaTalentQualityUpInfo";//天赋进阶
    /// <summary>
    /// This value is a prefix of nUILuaTalentQuickHint's value, so telling the two apart needs a
    /// whole-string comparison.
    /// </summary>
    public const string nUILuaTalentQuick = "UILuaTalentQuick";//天赋快速洗点、加点、进阶
    /// <summary>
    /// This value is nUILuaTalentQuick's value with "Hint" added.
    /// </summary>
    public const string nUILuaTalentQuickHint = "UILuaTalentQuickHint";//天赋快速进阶提示
    /// <summary>
    /// This is the one talent panel here without "Lua", so it falls outside a "UILuaTalent" prefix
    /// test.
    /// </summary>
    public const string nUITalentPropDetail = "UITalentPropDetail";//天赋单项属性详情
    /// <summary>
    /// This value is nUILuaCloister's value with "Info" added.
    /// </summary>
    public const string nUILuaCloisterInfo = "UILuaCloisterInfo";//回廊情报界面

    /// <summary>
    /// This checkup result panel differs from nUIRuneCheckup and from RuneCheckUpResultRequest,
    /// whose strings differ in prefix and in the case of "Up".
    /// </summary>
    public const string nUIGetCheckupResult = "UIGetCheckupResult";//符石洗礼救助

    /// <summary>
    /// This strengthen panel key differs from the "RuneLevelUp" server call strings elsewhere in
    /// the class.
    /// </summary>
    public const string nUILuaStrengthen = "UILuaStrengthen";//符石强化
    /// <summary>
    /// This panel key differs from kEventRefreshVipPanel, whose value is the event key
    /// "_refreshVipPanel".
    /// </summary>
    public const string nUILuaVIPPanel = "UILuaVIPPanel";//VIP界面
    /// <summary>
    /// This value and nUIDemonTowerRankAwards's value both end in "RankAwards".
    /// </summary>
    public const string nUICompetitionRankAwards = "UICompetitionRankAwards";//竞技场排名奖励
    /// <summary>
    /// This shares the "RankAwards" ending with nUICompetitionRankAwards, so an EndsWith test
    /// matches both panels.
    /// </summary>
    public const string nUIDemonTowerRankAwards = "UIDemonTowerRankAwards";//镇魔阶排名奖励
    /// <summary>
    /// This value contains "Lua" and is unrelated to kEventPataTableData and kEventPataBtnUpdata,
    /// which are '_'-prefixed event keys.
    /// </summary>
    public const string nUILuaPata = "UILuaPata";//爬塔
    /// <summary>
    /// This layer skip panel differs from DemonTowerSkipLayerRequest's server call string
    /// "DemonTowerSkipLayer".
    /// </summary>
    public const string nUISkipLayerDemonTower = "UISkipLayerDemonTower";//跳层选择
    /// UILuaWeaponUpPanel
    public const string nUILuaWeaponUpPanel = "UILuaWeaponUpPanel";
    /// UILuaWeaponAwakePreviewPanel
    public const string nUILuaWeaponAwakePreviewPanel = "UILuaWeaponAwakePreviewPanel";
    /// UILuaExchangeOfAwakeTicketPanel
    public const string nUILuaExchangeOfAwakeTicketPanel = "UILuaExchangeOfAwakeTicketPanel";
    /// UILuaExchangeItemPanel
    public const string nUILuaExchangeItemPanel = "UILuaExchangeItemPanel";

    /// UILuaGuildWarTeamEditPanel
    public const string nUILuaGuildWarTeamEditPanel = "UILuaGuildWarTeamEditPanel";
    /// UILuaGuildWarJoinTeamGroupPanel
    public const string nUILuaGuildWarJoinTeamGroupPanel = "UILuaGuildWarJoinTeamGroupPanel";
    /// UILuaGuildWarPlayerTeamPanel
    public const string nUILuaGuildWarPlayerTeamPanel = "UILuaGuildWarPlayerTeamPanel";
    /// UILuaGuildWarChooseEnemyTeamPanel
    public const string nUILuaGuildWarChooseEnemyTeamPanel = "UILuaGuildWarChooseEnemyTeamPanel";
    /// UILuaGuildWarChooseMyTeamPanel
    public const string nUILuaGuildWarChooseMyTeamPanel = "UILuaGuildWarChooseMyTeamPanel";
    //UIFirstPurchases
    public const string nUIFirstPurchases = "UIFirstPurchases";
    //UIAddUpPutchaseGetHero
    public const string nUIAddUpPutchaseGetHero = "UIAddUpPutchaseGetHero";
    //UIFirstEnterEightDays
    public const string nUIFirstEnterEightDays = "UIFirstEnterEightDays";
    //UIAllActivityPanel
    public const string nUIAllActivityPanel = "UIAllActivityPanel";
    //UIDayPurchaseBoxShow
    public const string nUILuaDayPurchaseBoxShow = "UILuaDayPurchaseBoxShow";
    /// UITimerGetHero
    public const string nUITimerGetHero = "UITimerGetHero";
    /// UITimerGetHero2
    public const string nUITimerGetHero2 = "UITimerGetHero2";
    /// UITimerGetHeroSocRanking
    public const string nUITimerGetHeroSocRanking = "UITimerGetHeroSocRanking";
    /// LuaOnLinePVP
    public const string nUILuaOnLinePVP = "UILuaOnLinePVP";
    /// LuaSelectActorPVP
    public const string nUILuaSelectActorPVP = "UILuaSelectActorPVP";
    /// UIShowLottoAwards
    public const string nUIShowLottoAwards = "UIShowLottoAwards";
    /// <summary>
    /// This language change panel name keeps the "UILua" prefix used by the other Lua panels.
    /// </summary>
    public const string nUILuaChangeLanguage = "UILuaChangeLanguage";
    /// <summary>
    /// The value has no "UI" prefix and keeps the underscore from the constant name, unlike the
    /// panel names above.
    /// </summary>
    public const string nKP_AllMember = "KP_AllMember";



    //イベント定数
    ///操作Team番号
    public const string SelectTeamIndex = "SelectTeamIndex";
    ///プロフィール情報
    public const string SelectData = "SelectData";
    ///対戦者情報
    public const string SelectRoomer = "SelectRoomer";
    ///SD情報
    public const string SelectSD = "SelectSD";
    ///防守チーム戦力
    public const string SelectTeamPower = "SelectTeamPower";
    ///レポート結果情報
    public const string ProfitData = "ProfitData";
    ///MultiPage info
    public const string CardInfoData = "CardInfoData";
    /// <summary>
    /// This value is CardInfoData's value with "Index" added, so StartsWith("CardInfoData") matches
    /// both keys.
    /// </summary>
    public const string CardInfoDataIndex = "CardInfoDataIndex";
    ///ランキングリスト
    public const string PlayerRankData = "PlayerRankData";
    /// Loading type
    public const string LoadingType = "LoadingType";
    /// Lobbyにloading 
    public const string LoadingLobby = "LoadingLobby";
    /// イベント情報
    public const string ActivitySession = "ActivitySession";
    /// 一般的なイベント
    public const string MainActivity = "MainActivity";
    /// 毎日のイベント
    public const string DirlyActivity = "DirlyActivity";
    /// Timeイベント
    public const string TimeActivity = "TimeActivity";
    ///残荡情報
    public const string LevelMopUpData = "LevelMopUpData";
    ///強化Type
    public const string EquipmentTypeData = "EquipmentTypeData";
    ///強化Index
    public const string EquipmentIndexData = "EquipmentIndexData";
    ///強化項目リスト
    public const string EquipmentCardInfoPackageData = "EquipmentCardInfoPackageData";
    ///強化Info
    public const string EquipmentItemInfoData = "EquipmentItemInfoData";
    ///強化英雄ランク制限
    public const string EquipmentRankLimitData = "EquipmentRankLimitData";
    ///強化合成ID
    public const string EquipmentComposeIdList = "EquipmentComposeIdList";
    ///強化Icon
    public const string EquipmentIcon = "EquipmentIcon";
    ///強化Quality
    public const string EquipmentQuality = "EquipmentQuality";
    /// 英雄1
    public const string HeroData1 = "_heroData1";
    /// 英雄2
    public const string HeroData2 = "_heroData2";
    //个人邮件info
    public const string MailData = "MailData";
    /// <summary>
    /// ActorId's value "ActorId" is a prefix of this value, so an exact comparison is needed to
    /// tell the two keys apart.
    /// </summary>
    public const string ActorIdData = "ActorIdData";
    //カード情報
    public const string ActorOwnedCardData = "ActorOwnedCardData";
    ///英雄レベル
    public const string EquipmentCardLevel = "EquipmentCardLevel";
    /// LuaShowLottoAwards data
    public const string ShowLottoData = "ShowLottoData";
    /// LuaGetLottoAwards data
    public const string LottoAwardsData = "LottoAwardsData";
    /// LuaLotto返回数据 
    public const string LottoReponseData = "LottoReponseData";
    /// LuaRMBLTO 
    public const string LottoRmbData = "LottoRmbData";
    /// 是否可以一键升级
    public const string curIndexData = "curIndexData";
    /// 倒计时数据
    public const string freeCountData = "freeCountData";
    /// 当前领取奖励Id
    public const string curLottoAwardData = "curLottoAwardData";
    /// 当前领取Type
    public const string curLottoRPCTypeData = "curLottoRPCTypeData";
    /// 是否可以进行下一次LottoRPC
    public const string curCountData = "curCountData";
    /// LuaBecome 
    public const string becomeSelectData = "becomeSelectData";
    /// 竞技场
    public const string competitionData = "competitionData";

    ///ショップLua
    public const string shopData = "shopData";
    /// ショップPageType
    public const string shopPageType = "shopPageType";

    /// LuaTrial
    public const string trialData = "trialData";
    /// trialPower
    public const string trialPower = "trialPower";

    //MenuGuest.cs
    ///第一回開始
    public const string firstOpen = "FirstOpen";

    //昨日記録してた最後ダウンロードの長さ
    public const string DownloadLength = "downloadLength";

    /// Lobbyから返れるLevelId
    public const string PreLevelId = "PreLevelId";
    /// Lobbyから返れるLevelType
    public const string PreLevelType = "PreLevelType";
    /// Lobbyから返れるLevelType
    public const string PreLevelTrace = "PreLevelTrace";
    // mapの番号
    public const string LevelInfoId = "LevelInfoId";

    /// <summary>
    /// This value repeats the constant name, like the other keys in this stretch that have no "n"
    /// or "k" prefix.
    /// </summary>
    public const string NetLevelData = "NetLevelData";
    /// <summary>
    /// This value is a prefix of ActorIdData's value. It also differs from kEventDataActorId's
    /// "_actorId" in case and in the underscore.
    /// </summary>
    public const string ActorId = "ActorId";

    #region RPC本部添加
    #region 基本サーバー系列
    //ニックネーム更新
    public const string UpdateNickNameRequest = "UpdateNickName";
    //ユーザーアイコンを更新します
    public const string UpdateUserIconRequest = "UpdateUserIcon";
    /// ゲスト情報取得(最初ログインも使います)
    public const string GuestLoginRequest = "GuestLogin";
    /// Facebookログイン
    public const string XDLoginRequest = "XDLogin";
    /// アカウント導通
    public const string BindingAccountRequest = "BindingAccount";
    /// メール&パスワード登入サーバ
    public const string LoginRequest = "Login";
    /// ステージ戦闘を開始
    public const string LevelStartRequest = "LevelStart";
    /// 覚醒開始
    public const string BecomeStartRequest = "BecomeStart";
    /// 開発者のルームステージ
    public const string PracticeLevelStartRequest = "PracticeLevelStart";
    /// ステージ戦闘終了
    public const string LevelEndRequest = "LevelEnd";
    /// 覚醒終了
    public const string BecomeEndRequest = "BecomeEnd";
    /// 開発者のルームステージ
    public const string PracticeLevelEndRequest = "PracticeLevelEnd";
    /// カード静的な情報取得
    public const string StaticCardInfoRequest = "StaticCardInfo";
    /// カードリスト情報
    public const string CardInfoListRequest = "CardInfoList";
    /// アイテム静的データ情報
    public const string StaticStuffInfoRequest = "StaticStuffInfo";
    /// アイテムリスト情報
    public const string StuffInfoListRequest = "StuffInfoList";
    /// 関卡戦情報を取得
    public const string LevelDataRequest = "LevelData";
    /// 覚醒の挑戦回数を更新
    public const string SyncBecomeRequest = "SyncBecome";
    /// 体力データ更新処理
    public const string SyncHeartRequest = "SyncHeart";
    /// 体力購入
    public const string BuyHeartRequest = "BuyHeart";
    /// 勇気点を購入
    public const string BuyCouragePointRequest = "BuyCouragePoint";
    /// チームデータを保存
    public const string PlayerTeamRequest = "PlayerTeam";
    /// チームを保存
    public const string UpdatePlayerTeamRequest = "UpdatePlayerTeam";
    /// マルチPVEチームビルド
    public const string MPVEEnterRequest = "MPVEEnter";
    /// マルチPVPチームビルド
    public const string MPVPEnterRequest = "MPVPEnter";
    /// マルチPVPルーム取得
    public const string RoomGameListRequest = "RoomGameList";
    /// 所持アイテム売却
    public const string SellPlayerItemRequest = "SellPlayerItem";
    /// 経験値を売却
    public const string BuyExpConsumeRequest = "BuyExpConsumeItem";
    /// チップ合成
    public const string ComposeChipRequest = "ComposeChipItem";
    /// 強化
    public const string EquipItemRequest = "EquipItem";
    /// OneKey強化
    public const string OnePieceEquipItemRequest = "OnePieceEquipItem";
    /// OneKey強化前にアイテム使用回数計算
    public const string OnePieceEquipItemPreRequest = "OnePieceEquipItemPre";
    /// 一元化強化
    public const string QuickEquipItemRequest = "QuickEquipItem";
    /// 一元化購入
    public const string QuickBuyItemRequest = "QuickBuyItem";
    /// カード招待
    public const string CallCardRequest = "CallCard";
    /// カード進化
    public const string QualityUpRequest = "QualityUp";
    /// カードスター昇級
    public const string StarUpRequest = "StarUp";
    /// カードスキルアップ
    public const string SkillUpRequest = "SkillUp";
    /// カードスキルポイントを設定
    public const string SkillPointRequest = "SkillPoint";
    /// スキルポイント購入
    public const string BuySkillPointRequest = "BuySkillPoint";
    ///再ログイン報酬を登録
    public const string SyncUserRewardsRequest = "SyncUserRewards";
    ///イベント報酬を受け取り
    public const string ActivityGetRewardRequest = "ActivityGetReward";
    ///コンシューマ使用
    public const string UseConsumeItemRequest = "UseConsumeItem";
    ///ステージ掃討
    public const string LevelMopUpRequest = "LevelMopUp";
    ///符石合成
    public const string ComposeItemRequest = "ComposeItem";
    ///関卡戦挑戦回数を購入
    public const string BuyLevelPlayNumRequest = "BuyLevelPlayNum";
    ///覚醒の挑戦回数を購入
    public const string BuyBecomePlayNumRequest = "BuyBecomePlayNum";
    ///メール情報を提示
    public const string ShowMailRequest = "ShowMail";
    ///メール情報を提示
    public const string LookMailRequest = "LookMail";
    ///メールを受ける
    public const string AcceptMailRequest = "AcceptMail";
    ///Lotto気抽
    public const string LottoRequest = "Lotto";
    ///同期コンフィグ
    public const string SyncConfigRequest = "SyncConfig";
    ///一般的なユーザー情報を取り
    public const string CommonUserDataRequest = "CommonUserData";
    ///アリーナ情報を取得
    public const string OpenCompetitionRequest = "OpenCompetition";
    ///リストを対戦していた歴史を取得
    public const string CompetitionHistoryListRequest = "CompetitionHistoryList";
    ///具体的な対戦歴史情報を取得
    public const string CheckComptitionHistoryRequest = "CheckComptitionHistory";
    ///チームを設定競技場ステージ前
    public const string ReadyCompetitionRequest = "ReadyCompetition";
    ///対戦相手の情報を取得
    public const string StartCompetitionRequest = "StartCompetition";
    ///競技場結果を報告
    public const string EndCompetitionRequest = "EndCompetition";
    ///競技時間調整
    public const string SyncCompetitionSecRequest = "SyncCompetitionSec";
    ///競技時間調整
    public const string SyncMPVPSecRequest = "SyncMPVPSec";
    ///成績リストを更新
    public const string FreshCompetitionRequest = "FreshCompetition";
    ///時間を購入
    public const string BuyTimeCompetitionRequest = "BuyTimeCompetition";
    ///回数を購入
    public const string BuyCountCompetitionRequest = "BuyCountCompetition";
    ///ランキングのリストを取得
    public const string RankingRequest = "Ranking";
    ///マルチ戦情報を取得
    public const string MPVELevelStartRequest = "MPVELevelStart";
    ///ショップ処理
    public const string ShowShopItemsRequest = "ShowShopItems";
    //チャプター報酬を受ける
    public const string RewardChapterAwardRequest = "RewardChapterAward";
    //ショップリストを更新
    public const string BuyToRefreshShopItemsRequest = "BuyToRefreshShopItems";
    ///マルチ戦情報を返り
    public const string MPVELevelEndRequest = "MPVELevelEnd";
    ///アイテムを購入
    public const string BuyShopItemRequest = "BuyShopItem";
    ///符石を売却
    public const string SellGoldItemRequest = "SellGoldItem";
    ///教学ガイドライン
    public const string UpdateUserGuideRequest = "UpdateUserGuide";
    /// 月カード情報を提示
    public const string SyncMonthRegisterRequest = "SyncMonthRegister";
    /// 月カード報酬を受ける
    public const string GetMonthRegisterRewardRequest = "GetMonthRegisterReward";
    ///符石を購入
    public const string BuyGoldRequest = "BuyGold";

    ///毎日の一括定数
    public const string GetPlayerEventRequest = "GetPlayerEvent";
    /// <summary>
    /// Like most of the server call group, this value is the constant name without its "Request"
    /// suffix.
    /// </summary>
    public const string SyncEventRequest = "SyncEvent";
    /// <summary>
    /// This value ends with the next constant's "EventReward", so an EndsWith("EventReward") match
    /// would catch both calls.
    /// </summary>
    public const string GetPlayerEventRewardRequest = "GetPlayerEventReward";
    /// <summary>
    /// This value is the tail end of GetPlayerEventRewardRequest's value; compare whole strings.
    /// </summary>
    public const string EventRewardRequest = "EventReward";

    ///月パケット
    public const string GetMonthPacketRequest = "GetMonthPacket";
    ///統計された情報を取得
    public const string GetChapterStarAwardRequest = "GetChapterStarAward";
    ///統計された情報を取得
    public const string SyncChapterStarAwardRequest = "SyncChapterStarAward";
    ///設定
    public const string SettingRequest = "Setting";
    ///サーバータイム
    public const string SyncServerTimeRequest = "SyncServerTime";
    ///アクティベーションコード
    public const string ActivationCodeRequest = "ActivationCode";
    ///神の道
    public const string GodRoadRequest = "GodRoad";
    ///神の道掃蕩
    public const string GodRoadMopUpRequest = "GodRoadMopUp";
    ///镇魔塔
    public const string SyncDemonTowerRequest = "SyncDemonTower";
    ///镇魔塔宝箱
    public const string DemonTowerBoxRewardRequest = "DemonTowerBoxReward";
    ///登録するかどうか調べ
    public const string QueryProductResultRequest = "QueryProductResult";
    ///镇魔阶跳层
    public const string DemonTowerSkipLayerRequest = "DemonTowerSkipLayer";

    /// 镇魔阶开始
    public const string DemonTowerStartRequest = "DemonTowerStart";
    /// 镇魔阶结算
    public const string DemonTowerEndRequest = "DemonTowerEnd";

    // 神殿卷轴开始
    public const string GodRoadStartRequest = "GodRoadStart";
    // 神殿卷轴开始
    public const string GodRoadEndRequest = "GodRoadEnd";
    //神道る宝箱
    public const string GodRoadBoxRewardRequest = "GodRoadBoxReward";

    /// 回廊クリア
    public const string CloisterClearRequest = "CloisterClear";
    /// 回廊掃蕩
    public const string CloisterMopUpRequest = "CloisterMopUp";
    /// VIPSHOP
    public const string VipShopShowRequest = "VipShopShow";

    ///ギルド目録を取得
    public const string ShowGuildListRequest = "ShowGuildList";
    ///ギルド検索
    public const string SearchGuildRequest = "SearchGuild";
    ///ギルドm基本prog情報
    public const string ShowGuildPageRequest = "ShowGuildPage";
    ///ギルド記録
    public const string GuildLogRequest = "GuildLog";
    ///ギルド立ち上げ
    public const string CreateGuildRequest = "CreateGuild";
    ///申し込みリスト
    public const string GuildApplyListRequest = "GuildApplyList";
    ///批判申し込み
    public const string ApproveApplyRequest = "ApproveApply";
    ///ギルドメンバーの身分を更更新
    public const string UpdateGuildRoleRequest = "UpdateGuildRole";
    ///ギルドメンバーを削除
    public const string RemoveGuildMemberRequest = "RemoveGuildMember";
    ///ギルド寄付
    public const string DonateRequest = "Donate";
    ///ギルドメンバー目録
    public const string GuildMemberListRequest = "GuildMemberList";
    ///メンバーメッセージ
    public const string SendMemberMailRequest = "SendGuildMail";
    ///メンバー追加情報更新
    public const string GuildUpdateNoteRequest = "GuildUpdateNote";
    ///賜り物を受け取り
    public const string GetBeDonateRequest = "GetBeDonate";
    ///ギルドプロフィール情報の更新
    public const string UpdateGuildInfoRequest = "UpdateGuildInfo";
    ///ギルド改名
    public const string UpdateGuildNameRequest = "UpdateGuildName";
    ///ギルド申し込み
    public const string UserGuildApplyRequest = "UserGuildApply";
    ///ギルドを脱退
    public const string QuitGuildRequest = "QuitGuild";
    ///ギルド傭兵
    public const string ShowGuildMercenaryRequest = "ShowGuildMercenary";
    ///ギルド解散
    public const string GuildDismissRequest = "GuildDismiss";
    ///持つ傭兵を表示
    public const string ShowMyMercenaryRequest = "ShowMyMercenary";
    ///傭兵を派遣
    public const string SendMercenaryRequest = "SendMercenary";
    ///傭兵が返る
    public const string BackMercenaryRequest = "BackMercenary";
    ///ギルド寄付属性フォース
    public const string GuildDonateBuffRequest = "GuildDonateBuff";
    ///ギルド属性強化が表示
    public const string MyGuildBuffInfoRequest = "MyGuildBuffInfo";
    ///ギルド寄付属性フォースをワンクリック
    public const string GuildQuickDonateBuffRequest = "GuildQuickDonateBuff";
    ///ギルドメンバーが雇われ
    public const string EmployMercenaryRequest = "EmployMercenary";
    /// 符石洗礼
    public const string SyncPlayerRuneMsgRequest = "SyncPlayerRuneMsg";
    /// 符石洗礼チェック結果
    public const string RuneCheckUpResultRequest = "RuneCheckUpResult";
    /// 符石身につける
    public const string RunePutActorRequest = "RunePutActor";
    /// 回廊を同期する
    public const string SyncCloisterRequest = "SyncCloister";
    /// 回廊戦闘開始
    public const string CloisterStartRequest = "CloisterStart";
    /// 符石強化
    public const string RuneLevelUpRequest = "RuneLevelUp";
    /// クイック強化 
    public const string QuickRuneLevelUpRequest = "QuickRuneLevelUp";
    /// 回廊ランダム情報
    public const string ResetCloisterMessageRequest = "ResetCloisterMessage";
    /// 回廊冷静
    public const string CloisterFreezeActorRequest = "CloisterFreezeActor";
    /// 回廊時間短縮するダイヤ消費
    public const string CloisterFreezeActorBuyTimeRequest = "CloisterFreezeActorBuyTime";
    /// VIPギフト情報を更新
    public const string SyncVipGiftPacksRequest = "SyncVipGiftPacks";
    /// VIPギフトを購入
    public const string BuyVipGiftPacksRequest = "BuyVipGiftPacks";


    /// 日報情報
    public const string SyncRankingAwardRequest = "SyncRankingAward";
    /// 日報を受ける
    public const string RewardRankingAwardRequest = "RewardRankingAward";

    /// 天賦一項に加点
    public const string TalentAddPointRequest = "TalentAddPoint";
    /// 天賦を一括付与（一属性ごとの加点上限100制限）
    public const string TalentAddAllPointRequest = "TalentAddAllPoint";
    /// 天賦の進化
    public const string TalentAdvancedRequest = "TalentAdvanced";
    /// 天賦の快速一項加点
    public const string TalentQuickAddPointRequest = "TalentQuickAddPoint";
    /// 天賦の快速一括加点
    public const string TalentQuickAddAllPointRequest = "TalentQuickAddAllPoint";
    /// 天賦の快速進化（配点ルールは一括加点と同じ）
    public const string TalentQuickAdvancedRequest = "TalentQuickAdvanced";

    /// 道中情報
    public const string SyncJunglingPlayerTeamRequest = "SyncJunglingPlayerTeam";
    /// 道中を開始する
    public const string StartJunglingRequest = "StartJungling";
    /// 采集点のチームの情報を更新
    public const string UpdatePlayerTeamListRequest = "UpdatePlayerTeamList";
    /// 道中の戦場を報告
    public const string RewardJunglingAwardRequest = "RewardJunglingAward";
    /// イベント情報
    public const string CeremonyGetRewardRequest = "CeremonyGetReward";
    /// 運営活動情報
    public const string SyncOperActivityRequest = "SyncOperActivity";
    /// 運営活動のイベント情報
    public const string GetOperActivityRewardsRequest = "GetOperActivityRewards";

    ///プッシュ情報を設置
    public const string SetPushStateRequest = "SetPushState";
    /// リラックスする情報を取得
    public const string GetWishingWellInfoRequest = "GetWishingWellInfo";
    /// ワンHAPPY
    public const string UseWishingWellRequest = "UseWishingWell";

    /// チャット記録
    public const string ChatLogRequest = "ChatLog";
    /// LeadCloudチャット情報要求
    public const string GetLeanCloudChatInfoRequest = "GetLeanCloudChatInfo";
    /// MVPE退場
    public const string MPVEKickOutRequest = "MPVEKickOut";

    /// KDAランキングリストの要求
    public const string GetRealTimeRankingList = "GetRealTimeRankingList";
    /// リアルタイムランキング活動
    /// 活動LOTTO抽選
    public const string LimitTimeActivityLottoRequest = "LimitTimeActivityLotto";
    /// リアルタイムランキング活動
    /// 段階報酬を受ける
    public const string GetStepRewardRequest = "GetStepReward";
    /// リアルタイムランキング活動
    /// 自分の記録をサーバーからもらい
    public const string GetLimitTimeActivityMyRealTimeScoreRequest = "GetLimitTimeActivityMyRealTimeScore";

    /// 計画開始
    public const string GuildPveStartRequest = "GuildPveStart";

    /// ランキング表示
    public const string ShowOutputRankingRequest = "ShowOutputRanking";

    /// ギルドメンバーがギルド経験値を贡献
    public const string GuildDonateExpRequest = "GuildDonateExp";

    /// ギルド計画制限情報
    public const string GuildLevelRequest = "GuildLevel";

    /// ギルドのリーダー開催計画
    public const string PublishGuildLevelRequest = "PublishGuildLevel";

    /// ギルド計画血液を更新
    public const string SyncGuildPveBloodRequest = "SyncGuildPveBlood";

    /// ギルド計画戦報
    public const string GuildPveLevelClearRequest = "GuildPveLevelClear";

    /// ギルド計画の入場教育を購入
    public const string BuyGuildLevelRequest = "BuyGuildLevel";

    /// 福利を受ける
    public const string GetGuildWelfareRequest = "GetGuildWelfare";

    ///ギルド紅包
    ///ギルドメンバーが紅包を送信
    public const string SendGuildRedPacketRequest = "SendGuildRedPacket";
    /// ギルドメンバーが一気に赤ちゃんをもらい
    public const string GetOneGuildAllRedPacketRequest = "GetOneGuildAllRedPacket";
    /// ギルドメンバーが紅包を受ける
    public const string GainGuildRedPacketRequest = "GainGuildRedPacket";
    /// ギルド紅包ランキング表示
    public const string ShowGuildRedPackageRankingRequest = "ShowGuildRedPackageRanking";
    ///武器のクイック進化
    public const string WeaponQuickRankUpRequest = "WeaponQuickRankUp";
    ///武器の進化
    public const string WeaponRankUpRequest = "WeaponRankUp";
    ///武器のグレード肯
    public const string WeaponQualityUpRequest = "WeaponQualityUp";
    ///武器スターよっぱらい
    public const string WeaponStarUpRequest = "WeaponStarUp";
    ///アイテムの引き換え
    public const string ItemExchangeRequest = "ItemExchange";
    ///成長プランを購入
    public const string GetGrowthPlanRequest = "GetGrowthPlan";

    //--------PVPフラグ
    /// PVPルームを作成
    public const string CreateRoomRequest = "CreateRoom";
    /// PVPルームに入る
    public const string EnterRoomRequest = "EnterRoom";
    /// PVPルームを解雇
    public const string DismissRoomRequest = "DismissRoom";
    /// PVPゲームを開始
    public const string StartRoomGameRequest = "StartRoomGame";
    /// PVPゲームを終了
    public const string EndRoomGameRequest = "EndRoomGame";
    /// PVPゲームを脱退
    public const string QuitRoomGameRequest = "QuitRoomGame";
    /// ゲーム進行状態を表示
    public const string GamePushRequest = "GamePush";
    /// PVPルームを退室
    public const string ExitRoomRequest = "ExitRoom";

    //--------MPVPフラグ
    /// MPVPルームを作成
    public const string CreateMPVPRoomRequest = "CreateMPVPRoom";
    /// PVPルームに入る ※ルームがスタートした時にサーバーからも全員細分化されます。
    public const string EnterMPVPRoomRequest = "EnterMPVPRoom";
    /// 対戦伸演出開始
    public const string StartMPVPSelectActorRequest = "StartMPVPSelectActor";
    ///選択カード情報(on battleend Permissions)
    public const string SyncMPVPCardsRequest = "SyncMPVPCards";
    /// 準備完了
    public const string ReadyMPVPRequest = "ReadyMPVP";
    /// MPVP戦闘終了
    public const string MPVPLevelEndRequest = "MPVPLevelEnd";
    /// MPVPルームを退室
    public const string ExitMPVPRoomRequest = "ExitMPVPRoom";
    /// MPVPルームを解雇
    public const string DismissMPVPRoomRequest = "DismissMPVPRoom";
    ///APVP情報を返り
    public const string OpenAPVPPageRequest = "OpenAPVPPage";
    ///APVP時間調整
    public const string SyncAPVPSecRequest = "SyncAPVPSec";
    /// 起動wordpress対戦APVP戦闘
    public const string StartAPVPRequest = "StartAPVP";
    ///防守チーム情報の設定
    public const string UpdateAPVPPlayerTeamRequest = "UpdateAPVPPlayerTeam";
    /// 対戦相手を変えます
    public const string ChangeAPvpCompetitiorsRequest = "ChangeAPvpCompetitiors";
    /// APVP対戦記録を取得
    public const string APvpHistoryListRequest = "APvpHistoryList";
    /// APVP累積記録の情報を取得
    public const string GetCumulativeRewardsRequest = "GetCumulativeRewards";
    /// APVP戦闘終了
    public const string EndAPVPRequest = "EndAPVP";

    /// ギルド戦プレーヤー基本情報
    public const string GuildBattleEnterGameRequest = "GuildBattleEnterGame";
    /// プレーヤー防守チームの設定
    public const string GuildBattleSetBattleArmyRequest = "GuildBattleSetBattleArmy";
    /// ギルド戦主界面情報
    public const string GuildBattlePageRequest = "GuildBattlePage";

    ///人員報名プレーヤー
    public const string GuildBattleSignUpRequest = "GuildBattleSignUp";
    /// ギルド戦報
    public const string GetGuildBattleReportRequest = "GetGuildBattleReport";
    /// ギルド戦闘開始
    public const string GuildBattleFightRequest = "GuildBattleFight";
    /// ギルドスコアランキング
    public const string GuildBattleScoreRankingRequest = "GuildBattleScoreRanking";
    /// 現在のポイントイベントを取得
    public const string GetGuildBattleCurrentEventRequest = "GetGuildBattleCurrentEvent";
    /// 防守チーム位置決定
    public const string GuildBattleArrangeRequest = "GuildBattleArrange";
    /// ギルド戦終了
    public const string GuildBattleEndRequest = "GuildBattleEnd";
    /// ギルド戦移動ポイント
    public const string GuildBattleMoveArmyRequest = "GuildBattleMoveArmy";
    /// 指定点基本情報
    public const string GuildBattleGetOnePointFullInfoRequest = "GuildBattleGetOnePointFullInfo";
    /// ギルド戦リコールポイント
    public const string GuildBattleRecallRequest = "GuildBattleRecall";
    /// プレーヤー戦全情報
    public const string GetGuildBattleOneUserAllInfoRequest = "GetGuildBattleOneUserAllInfo";
    /// ギルド戦スピードUP
    public const string GuildBattleUseSpeedUpItemRequest = "GuildBattleUseSpeedUpItem";
    /// ギルド戦戦援応援
    public const string GuildBattleRequestSupportRequest = "GuildBattleRequestSupport";

    #endregion
    #region 蔵出し
    /// ロビープッシュ連休告知
    public const string ShowPackagePushRequest = "ShowPackagePush";
    #endregion
    #region 新章追加
    /// ドロー画面のデータ
    public const string ShowHeroPackageRequest = "ShowHeroPackage";
    /// ゲットプラン・ファントム
    public const string GetGrowthFoundationRequest = "GetGrowthFoundation";
    /// カードレベルアップ
    public const string LevelUpExtraPropertyRequest = "LevelUpExtraProperty";
    #endregion
    #region VIP活動
    /// VIPのメイン画面から見る
    public const string GetVipDailyAwardReqeust = "GetVipDailyAward";
    #endregion
    #region フェイスブックシェア
    /// <summary>
    /// Region blocks such as this share region only organise the source. They change nothing in the
    /// compiled constants.
    /// </summary>
    public const string NoticeServerDoFacebookShareRequest = "NoticeServerDoFacebookShare";//ドロー画面で共有するかどうか
    /// <summary>
    /// This value follows the usual pattern of the constant name without "Request".
    /// </summary>
    public const string GetFacebookShareRewardRequest = "GetFacebookShareReward";
    /// <summary>
    /// This constant sits in the share region, while GetGrowthFoundationRequest is in the
    /// new-chapter region. Only the string matters at run time.
    /// </summary>
    public const string SyncGrowthFoundationRequest = "SyncGrowthFoundation";
    #endregion
    #region SDK関連
    //IOS認証の要求
    public const string ProductReceiptRequest = "ProductReceipt";
    //プラットフォームの注文を作る
    public const string CreatePurchaseOrder = "CreatePurchaseOrder";
    //口座情報を導通チェック
    public const string CheckBindingAccountRequest = "CheckBindingAccount";
    //bindingFB情報
    public const string BindingFBAccountRequest = "BindingFBAccount";
    #endregion
    #region 共通
    /// ハートビート
    public const string HeartBeat = "HeartBeat";
    /// 共通完了を通知
    public const string FinishPush = "FinishPush";
    //--------サーバー受動活動名
    /// マルチルーム情報
    public const string RoomUserInfoPush = "#RoomUserInfoPush";
    /// PVPルームを解雇
    public const string DismissPushData = "#DismissPushData";
    /// PVPゲーム情報
    public const string GameData = "#GameData";
    /// ゲームの時間切れ
    public const string TimeOutPushData = "#TimeOutPushData";
    /// クライアントが切断した時(メインはプレイヤーの中退に適用、普通の切断はサーバーが検出する)
    public const string ClientCloseConnectData = "#ClientCloseConnectData";
    /// 戦闘神演开始(PVP)
    public const string StartRoomGamePush = "#StartRoomGamePush";
    /// マルチPVEゲーム情報
    public const string MPVEEnterResponse = "#MPVEEnterResponse";
    /// マルチルームUI情報
    public const string EndRoomGameResponse = "#EndRoomGameResponse";
    /// プレイヤーの退出「退出」をクリックするとzhurの次行為
    public const string QuitRoomGameResponse = "#QuitRoomGameResponse";
    /// ローカルソケットが切れます
    public const string SocketCloseLocalPush = "#SocketCloseLocalPush";
    /// ローカル戦闘関連
    public const string SocketSyncPointPush = "#SocketSyncPointPush";
    #region MPVE関連
    /// マルチ退出
    public const string MPVEKickOutResponse = "#MPVEKickOutResponse";
    #endregion
    #region MPVP関連
    //--------MPVP活動名
    /// マルチPVPルームUI情報
    public const string ExitMPVPRoomPush = "#ExitMPVPRoomResponse";
    /// MPVP.DismissMPVPRoomResponse
    public const string DismissMPVPRoomPush = "#DismissMPVPRoomResponse";
    /// MPVP.EnterMPVPRoomResponse
    public const string EnterMPVPRoomPush = "#EnterMPVPRoomResponse";
    /// 対戦選角演出開始
    public const string StartMPVPSelectActorPush = "#StartMPVPSelectActorResponse";
    ///全員が準備完了
    public const string ReadyMPVPPush = "#ReadyMPVPResponse";
    /// マルチPVP表示情報
    public const string MPVPEnterResponse = "#MPVPEnterResponse";
    /// マルチ戦ルーム混沌戦闘終了
    public const string MPVPLevelEndResponse = "#MPVPLevelEndResponse";
    #endregion

    #region ギルド戦関連
    /// ギルド戦のロビー情報
    public const string GuildBattleNewEventPushResponse = "#GuildBattleNewEventPushResponse";
    #endregion

    #endregion

    #endregion

    #region ネットワークtable access

    #region 掲示板
    /// <summary>
    /// The tip keys from here through kTipDesc are lower camel case with no leading underscore,
    /// unlike most event keys below.
    /// </summary>
    public const string kTipIcon = "tipIcon";
    /// <summary>
    /// This key keeps the lower camel case, no-underscore form of the tip block.
    /// </summary>
    public const string kTipQuality = "tipQuality";
    /// <summary>
    /// This key follows the same form as its tip neighbours.
    /// </summary>
    public const string kTipMonsterId = "tipMonsterId";
    /// <summary>
    /// This tip key has no underscore, unlike kEventDataName's "_name".
    /// </summary>
    public const string kTipName = "tipName";
    /// <summary>
    /// This is "tipGold", a different key from kEventDataPlayerGold's "_playerGold".
    /// </summary>
    public const string kTipGold = "tipGold";
    /// <summary>
    /// This tip key differs from kEventDataNumber's "_number" by prefix and underscore.
    /// </summary>
    public const string kTipNumber = "tipNumber";
    /// <summary>
    /// This key has the same lower camel case tip form.
    /// </summary>
    public const string kTipObjectId = "tipObjectId";
    /// <summary>
    /// This key ends in the short form "Lv" exactly as written.
    /// </summary>
    public const string kTipLv = "tipLv";
    /// <summary>
    /// This is the last of the tip keys without an underscore.
    /// </summary>
    public const string kTipDesc = "tipDesc";
    /// <summary>
    /// From this key on, the values start with an underscore, so "_tipPosition" and "tipPosition"
    /// would be different keys.
    /// </summary>
    public const string kTipPosition = "_tipPosition";
    /// <summary>
    /// The value puts "max" before "Number", the reverse of the constant name. Look it up by the
    /// value text.
    /// </summary>
    public const string kNumberMax = "_maxNumber";
    /// <summary>
    /// This pairs with kNumberMax and uses the same reversed word order.
    /// </summary>
    public const string kNumberMin = "_minNumber";
    /// <summary>
    /// The value says "span", not "step". The string, not the constant name, is what any lookup
    /// uses.
    /// </summary>
    public const string kNumberStep = "_spanNumber";
    #endregion
    /// <summary>
    /// After the underscore this value is all lower case ("_awardtype"), unlike KRewardType's
    /// "rewardtype", which has no underscore.
    /// </summary>
    public const string KAwardType = "_awardtype";

    //一画面応用上の動態情報
    public const string KGetTimes = "gettimes";
    /// <summary>
    /// The keys in this block are all lower case with no underscore, so their case must match
    /// exactly.
    /// </summary>
    public const string KAfterSignIn = "aftersignin";
    /// <summary>
    /// This value shares "reward" with KRewardName's "rewardname". Neither is a prefix of the
    /// other.
    /// </summary>
    public const string KRewardType = "rewardtype";
    /// <summary>
    /// This key keeps the all-lower-case form of the block.
    /// </summary>
    public const string KQualityByInt = "qualitybyint";
    /// <summary>
    /// This value differs from kEventDataCount's "_count" only by the missing underscore.
    /// </summary>
    public const string KCount = "count";
    /// <summary>
    /// This value is "iconname", a different key from kTipIcon's "tipIcon".
    /// </summary>
    public const string KIconName = "iconname";
    /// <summary>
    /// This is the last of the lower-case, no-underscore keys in this block.
    /// </summary>
    public const string KRewardName = "rewardname";

    /// <summary>
    /// This value is lower case with an underscore, like the four open-tips keys after it.
    /// </summary>
    public const string KTrialType = "_trialtype";
    /// <summary>
    /// This is the first of four open-tips keys that end in a single digit.
    /// </summary>
    public const string KOpenTips1 = "_opentips1";
    /// <summary>
    /// The value differs from its neighbours only in the final digit.
    /// </summary>
    public const string KOpenTips2 = "_opentips2";
    /// <summary>
    /// This is the third numbered open-tips key.
    /// </summary>
    public const string KOpenTips3 = "_opentips3";
    /// <summary>
    /// This is the last of the four numbered keys. Each ends in one digit, so none is a prefix of
    /// another.
    /// </summary>
    public const string KOpenTips4 = "_opentips4";
    #region 活動通知
    ///ウインドウを消して
    public const string kEventCloseView = "_closeView";
    ///開く画像活動
    public const string kEventOpenViewAnimation = "_openViewAnimation";
    ///パネル開く
    public const string kEventOpenPanelAnimation = "_openPanelAnimation";
    ///通知の伝達情報
    public const string kEventDataIntent = "_intentData";
    ///通知の伝達情報
    public const string kEventDataIntentLevelID = "_intentLevelId";
    ///レベルアップ通知
    public const string kEventDataUpdataLevelUp = "_UpdataLevelUp";
    ///星数実績
    public const string kEventStarNum = "_starNum";
    ///プレイヤーの経験値表示
    public const string kEventPlayerExpShow = "_expShow";
    ///昇級成功
    public const string kEventSD1 = "_sd_event_1";
    ///opListItemはZeroだ
    public const string kEventSD2 = "_sd_event_2";
    ///Tipをもらい
    public const string kEventActorTipOpen = "_tipOpen";
    ///Tip
    public const string kEventActorTipClose = "_tipClose";
    ///Tip
    public const string kEventCourageTipOpen = "_courageTipOpen";
    ///昇勇気Tip
    public const string kEventCourageTipClose = "_courageTipClose";
    /// 直線をすぐ一斉に実行
    public const string kEventAutoPosition = "_autoPosition";
    /// 直線をすぐ一斉に実行
    public const string kEventAutoPosition2 = "_autoPosition2";
    ///体力ボタンを更新します
    public const string kEventUpdateHeart = "_updateHeart";
    ///勇気更新ボタン
    public const string kEventUpdateCouragePoint = "_updateCouragePoint";
    ///情報を開きます
    public const string kEventInfoOpen = "_infoOpen";
    ///欄初期化フラグ
    public const string kEventInit = "_init";
    ///速度Betweenを切り替えます
    public const string kEventToogle = "_toogle";

    /// 銭払いを表示
    public const string kEventInitTab = "_initTab";
    ///アイテム更新
    public const string kEventStuffChange = "_stuffUpdate";

    ///プレイヤーの情報更新
    public const string kEventPlayerInfoUpdate = "_playerInfoUpdate";

    ///無効にするフラグ
    public const string kEventDisable = "_disable";

    ///ページ切
    public const string kEventTabChange = "_tabChange";

    ///移動速度
    public const string kEventMapMove = "_mapMove";

    ///SendMessageの戻り方法名
    public const string kEventSendCache = "_sendCache";

    ///大技第3回、第2回の大技跳ね触発
    public const string kEventBuySkill = "_buySkill";

    /// itemのTip
    public const string kEventItemTipOpen = "_itemTipOpen";

    /// itemのTipを消して
    public const string kEventItemTipClose = "_itemTipClose";

    /// 上記の行為の人名
    public const string kEventSenderName = "_senderName";

    /// lotto抽選情報
    public const string kEventLottoAwardData = "_lottoAwardData";

    /// 獲得ポイント更新
    public const string kEventTaskPoint = "_taskPoint";

    /// 廃除オブジェクトの初期化
    public const string kEventObjectInit = "_objectInit";

    /// スキル無しのオブジェクトpriority
    public const string kEventObjectOrderNoSkill = "_orderNoSkill";

    /// スキルがあるオブジェクトのpriority
    public const string kEventObjectOrderSkill = "_orderSkill";

    /// グレードアップオブジェクトHeightを上げ優先度を制限
    public const string kEventObjectOrderQuality = "_orderQuality";

    ///身分アイテムの取得のポップアップを表示領域の優先順位
    public const string kEventObjectOrderGetRewards = "_orderGetRewards";

    /// Sine切り替え動作HeightをHighPriorityLimit
    public const string kEventObjectOrderStar = "_orderStar";

    /// ランキングアイコンドロップ優先度を挙げ制限
    public const string kEventObjectOrderRankingUp = "_orderRankingUp";
    /// グレードアップ遅い見えない値EventData名
    public const string kEventQualityUpAnimation = "_animation";
    /// グレード肯一時的マークを非表示フェード値EventData名
    public const string kEventGetStoneAnimation = "_animation2";
    ///継得ポイントの婚礼動作Animation速度
    public const string kEventStarUpAnimation = "_starUpAnimation";

    /// 閉じる
    public const string kEventCanClose = "_canClose";
    ///Shop専用
    public const string kEventCashShopData = "_cashShopData";
    //Shop専用ID
    public const string kEventBuyItemIdData = "_buyItemIdData";
    //Shop専用ID
    public const string kEventBuySysShopIdData = "_buySysShopIdData";
    //価格
    public const string kEventBuySoldPriceData = "_buySoldPriceData";
    //価格
    public const string kEventBuySoldTypeData = "_buySoldTypeData";
    //価格
    public const string kEventBuyItemCountData = "_buyItemCountData";
    //ページ情報
    public const string kEventBuyItemPageTypeData = "_buyItemPageTypeData";
	/// <summary>
	/// This value shares the "_shopList" start with kEventDataShopListIds's "_shopListIds".
	/// </summary>
	public const string kEventShopListData = "_shopListData";
	///符石を売り
	public const string kEventMyGoldItemListData = "_myGoldItemListData";
    //momentラベルページ
    public const string kEventOpenSwitchShopPage = "_openSwitchShopPage";
    /// カートゥーン
    public const string kEventIntro = "_introEvent";
    /// カートゥーンID
    public const string kEventIntroId = "_introId";
    /// カートゥーンの情報を開いても
    public const string kEventIntroState = "_introState";
    /// 機能のオープン
    public const string kEventFunctionOpen = "_functionOpen";
	//TableView情報
	public const string kEventCardTableData = "_cardTableData";
    /// 自分の名刺
    public const string kEventMyRankingNumber = "_myRankingNumber";

    /// <summary>
    /// kEventDataCompetitorRanking's "_competitorRanking" is a prefix of this value, so compare
    /// whole strings.
    /// </summary>
    public const string kEventCompetitorRankingNumber = "_competitorRankingNumber";
    /// イベント報酬Table情報
	public const string kEventStarBoxData ="_starBoxData";
    /// 関卡（イベント戦場多くのチャンネルのおかげで） ステージ識別情報
    public const string kEventChapter = "_chapter";
    /// ステージタイプ
    public const string kEventPveType = "_pveType";

    /// プレイヤーのVIP1
    public const string kEventMyVipLevel = "_myVipLevel";

    /// <summary>
    /// This value shares the "_pata" start with kEventPataBtnUpdata below.
    /// </summary>
    public const string kEventPataTableData = "_pataTableData";
    /// 塔層状態を更新
    public const string kEventPataBtnUpdata = "_pataBtnUpdata";

    /// <summary>
    /// This value is a prefix of kEventDataRuleLabel1 through kEventDataRuleLabel4, so only an
    /// exact match singles this key out.
    /// </summary>
    public const string kEventRuleLabel = "_ruleLabel";
    /// <summary>
    /// This label key sits next to kEventRuleLabel. Nothing links the two beyond their place in the
    /// source.
    /// </summary>
    public const string kEventHistroyLayerLabel = "_histroyLayerLabel";


    #region VIX転
    /// <summary>
    /// The region title above is only a source label and is not part of this value.
    /// </summary>
    public const string kEventRefreshVipPanel = "_refreshVipPanel";
    /// <summary>
    /// This value and kEventNextRewardsValue's value differ only in their first word, "get" versus
    /// "next".
    /// </summary>
    public const string kEventGetRewardsValue = "_getRewardsValue";
    /// <summary>
    /// This pairs with kEventGetRewardsValue. Neither value is a prefix of the other.
    /// </summary>
    public const string kEventNextRewardsValue = "_nextRewardsValue";



    #endregion
    //NPC等級ファイル発送した場合は好きで、どこかに返った。
    #region 符石システム
    public const string kEventRunePutSuccess = "_runePutSuccess";
    /// <summary>
    /// This value differs from nUIRuneCheckup's "UIRuneCheckup" in both prefix and case.
    /// </summary>
    public const string kEventRuneCheckup = "_runeCheckup";
	///巻き戻し
	public const string kEventRuneLevelUp = "_runeLevelUp";
    ///言葉が更新される
    public const string kEventRuneCoverSuccess = "_runeCoverSuccess";
    #endregion
    #region ゲーム中チャットイベント
    /// <summary>
    /// This is the first of three chat keys that share the "_inGameChat" start.
    /// </summary>
    public const string kEventInGameChatStartTalkResult = "_inGameChatStartTalkResult";
    /// <summary>
    /// This value differs from the next key only in "Start" versus "End".
    /// </summary>
    public const string kEventInGameChatOnOtherStartReal = "_inGameChatOnOtherStartReal";
    /// <summary>
    /// This pairs with kEventInGameChatOnOtherStartReal.
    /// </summary>
    public const string kEventInGameChatOnOtherEndReal = "_inGameChatOnOtherEndReal";
    #endregion

    #endregion

    #region Data Transfer

    #region Initialize data
    /// ロード欄をデフォルトデータを伝送
    public const string kEventDataInit = "_dataInit";
    /// サーバからカード情報受領
    public const string kEventDataCard = "_card";
    /// サーバからカードポイント情報受け取り
    public const string kEventDataCardPoint = "_cardPoint";
    /// 関卡戦データのTipsサーバからもらい
    public const string kEventDataLevel = "_levelup";
    /// 関卡戦データのTipsサーバから受け取れる(傭兵使用の場合)
    public const string kEventdataLevelup = "_levelup2";
    /// 関卡戦選んだ関卡番号
    public const string kEventDataLevelId = "_levelId";

    /// 関卡戦選んだ星数
    public const string kEventDataLevelStarNum = "_levelStarNum";

    /// 覚醒始面関連管理UI
    public const string kEventDataLevelStarNum2 = "_levelStarNum2";

    /// 覚醒始面関連管理UI
    public const string kEventDataBecomeShowMJ = "_becomeShowMJ";
    ///10答妹
    public const string kEventData10SDButton = "_10SDButton";
    ///3個妹
    public const string KeventData3SdButton = "_3SDButton";
    ///英雄募集数は木曜日だ
    public const string kEventDataCardNum = "_cardNum";
    /// 体力最大値
    public const string kEventDataHeardReq = "_heardReq";
    /// 説明LabelTextStringFormat
    public const string kEventDataLevelDesc = "_levelDesc";
    /// 備蓄欄プレイヤー情報
    public const string kEventDataPlayerName = "_playerName";
    /// <summary>
    /// The player keys from here share the "_player" start, so StartsWith("_player") would also
    /// catch kEventDataPlayerItemId.
    /// </summary>
    public const string kEventDataPlayerLevel = "_playerLevel";
    /// <summary>
    /// This value is "_playerGold", a separate key from kTipGold's "tipGold".
    /// </summary>
    public const string kEventDataPlayerGold = "_playerGold";
    /// <summary>
    /// This key keeps the "_player" form of its neighbours.
    /// </summary>
    public const string kEventDataPlayerRmb = "_playerRmb";
    /// <summary>
    /// This key is separate from kEventMyVipLevel, whose value is "_myVipLevel".
    /// </summary>
    public const string kEventDataPlayerVip = "_playerVip";
    /// <summary>
    /// "_playerHeart" is not a prefix of "_playerMaxHeart", so the two keys never match by prefix.
    /// </summary>
    public const string kEventDataPlayerHeart = "_playerHeart";
    /// <summary>
    /// This key is separate from kEventUpdateCouragePoint, whose value is "_updateCouragePoint".
    /// </summary>
    public const string kEventDataPlayerCouragePoint = "_playerCouragePoint";
    /// <summary>
    /// This value is a prefix of kEventDataPlayerIconKuang's value.
    /// </summary>
    public const string kEventDataPlayerIcon = "_playerIcon";

    /// <summary>
    /// This value is kEventDataPlayerIcon's value with "Kuang" added; match whole strings.
    /// </summary>
    public const string kEventDataPlayerIconKuang = "_playerIconKuang";
    /// <summary>
    /// This key is separate from kEventPlayerExpShow, whose value is "_expShow".
    /// </summary>
    public const string kEventDataPlayerExp = "_playerExp";
    /// <summary>
    /// This key sits beside kEventDataPlayerHeart with a different value.
    /// </summary>
    public const string kEventDataPlayerMaxHeart = "_playerMaxHeart";
    /// カード最大レベル
    public const string kEventDataCardMaxLV = "_cardMaxLv";
    /// 新場面オープン
    public const string kEventDataChangePosition = "_changePosition";
    /// カードリスト再編やり
    public const string kEventDataTableReposition = "_tableReposition";
    /// カード情報
    public const string kEventDataInfo = "_infoData";
    /// スレーブ選択のEventDataNumberは、1到10までの回避する
    public const string kEventDataNumberRange = "_numberRange";
    /// 契約するの増加採用Number
    public const string kEventDataNumberChange = "_numberChange";
    /// プレイヤー名
    public const string kEventDataName = "_name";
    /// 締切りまでの残時間 EventData名
    public const string kEventDataCount = "_count";
    /// プレイヤーと一緒のEventData名
    public const string kEventDataPrice = "_price";

    /// Sum パネル価格
    public const string kEventDataPriceTotal = "_priceTotal";
    /// オブジェクトのサーバー上のID(カード.Item.本とか)
    public const string kEventDataId = "_dataId";
    /// 個数 EventData名
    public const string kEventDataNumber = "_number";
    /// 響按钮個数 EventData名
    public const string kEventDataNumber1 = "_number1";
    /// 計画戦選ドロップ情報
    public const string kEventDataNumber2 = "_number2";
    /// 合成先送り情報
    public const string kEventDataComposeTo = "_composeToId";
    /// 話相手が得価格
    public const string kEventDataComposePrice = "_composePrice";
    /// 第1探索機能解放
    public const string kEventDataUnlockFunction1 = "_unlockFunction1";
    /// 開放第2探索機能
    public const string kEventDataUnlockFunction2 = "_unlockFunction2";
    /// 開放第3探索機能
    public const string kEventDataUnlockFunction3 = "_unlockFunction3";
    /// 道中の飼薪
    public const string kEventDataUnlockCopy = "_unlockCopy";
    ///機能タイトルテキスト
    public const string kEventDataUnlockFunctionLabel1 = "_unlockFunctionLabel1";
    ///機能テキスト
    public const string kEventDataUnlockFunctionLabel2 = "_unlockFunctionLabel2";
    ///機能未解放のテキスト
    public const string kEventDataUnlockFunctionLabel3 = "_unlockFunctionLabel3";
    ///航行中のスカウトヘルパー雇用回数は
    public const string kEventDataUnlockCopyLabel = "_unlockCopyLabel";
    /// サーバから引き抜いた新しいカード情報
    public const string kEventDataUpdateCard = "_udateCardData";
    /// ヴェスパーズ探索を救助
    public const string kEventDataUpdateEquip = "_updateEquip";
    /// メール情報添付レポート情報
    public const string kEventDataMessionName = "_messionName";
    /// 管理号添付レポート情報
    public const string kEventDataMessionDescirption = "_messionDescription";
    /// ヘルパーの称号施工情報
    public const string kEventDataSet = "_setData";
    /// 切り替え観看テーブル番号
    public const string kEventDataTableIndex = "_tableIndex";
    /// 切り替え観看テーブル-トップの番号
    public const string kEventDataTableFirst = "_tableFirstCell";
    /// 開催期スイッチ区or論考区
    public const string kEventDataSwitch = "_switch";
    /// スイッチオン
    public const string kEventDataSwitchOn = "_switchOn";
    /// スイッチオフ
    public const string kEventDataSwitchOff = "_switchOff";
    /// スイッチ経過時間（最大値）
    public const string kEventDataLabelTimer = "_labelTimer";
    /// スレーブskill探索情報
    public const string kEventDataSkillUpdate = "_skillUpdate";
    /// skillスカウト情報切り替え
    public const string kEventDataSkillSwitch = "_skillSwitch";
    /// skillスカウト情報の初期化
    public const string kEventDataSkillInit = "_skillInit";
    ///教えて論考坊写情報
    public const string kEventDataClose = "_close";
    ///知識を開いて特定の場所情報
    public const string kEventDataOpen = "_open";
    ///知識の背景画像情報
    public const string kEventDataBg = "_bgTexure";
    /// <summary>
    /// The value copies the constant name after "kEvent", with an underscore in front and a
    /// lower-case first letter.
    /// </summary>
    public const string kEventScollViewTrans = "_scollViewTrans";
    ///報酬ポップアップページの情報
    public const string kEventDataDropData = "_dropData";
    ///好きで、報酬探索のextra情報をポップアップページに掲示
    public const string kEventDataExtraDropData = "_dropExtraData";
    /// SD tachie展示回数
    public const string kEventDataSDCount = "_sdCount";
    /// 子供の名前に信バックダルトンの英雄が噛み合うかしれない
    public const string kEventDataLoginName = "_loginName";
    /// 装備可否を問い合わせ
    public const string kEventDataCanEquipLabel = "_canEquipLabel";
    /// 合成先送り元情報
    public const string kEventDataComposeIdList = "_composeIdList";
    /// 言探索ページの位置決め
    public const string kEventDataPart_3Open = "_part_3_Open";
    ///好きで、スレーブ上の探索ページの位置決め
    public const string kEventDataPart_2Open = "_part_2_Open";
    ///ゲーム情報
    public const string kEventDataItemId = "_itemId";
    /// ゲーム情報(セーブID)
    public const string kEventDataSaveItemId = "_saveItemId";
    /// ヒーローのID情報
    public const string kEventDataActorId = "_actorId";
    /// 永久賃貸する必要があるの英雄署名情報
    public const string kEventDataSignId = "_signId";
    /// 強化論上の石の数が情
    public const string kEventDataStone = "_stone";
    /// スレーブの情報を消して、素材ボックス内にレンダリングが必要な情報
    public const string kEventDataItemIdList = "_itemIdList";
    /// 情報の削除されたスレーブelsこの素材情報
    public const string kEventDataItemName = "_itemName";
    /// 情報の削除されたスレーブelsこの素材個数情報
    public const string kEventDataItemCount = "_itemCount";
    /// 手持ちのゲームリストIDアソビタイ
    public const string kEventDataSaveItemIdList = "_saveItemIdList";
    ///好きで表示合成ポップアップページのItem情報
    public const string kEventDataComposeConfigItemIdList = "_saveComposeConfigItemIdList";
    ///客探索ページに入るすぐ言英雄探索ページの
    public const string kEventDataFillMainStuff = "_fillMainStuffData";
    ///探索位置の切り替え
    public const string kEventDataSwitchPart = "_switchPart";
    ///free回数情報 網絡異常
    public const string kEventDataNetError = "_netError";
    /// LuaEquipment、子供の合成素材情報時の現在LVだ
    public const string kEventDataCurrentCardLevel = "_curCardLevel";
    ///好きで編成石を外し場合からスレーブの編成ポイント情報
    public const string kEventDataPlayerItemId = "_playerItemId";
    /// ページを戻す(前の闘囚を話者数を利して必要)
    public const string kEventDataBackEvent = "_backEvent";
    /// 好きで、報酬情報
    public const string kEventDataExarDropItemId = "_exarDropItemId";
    /// 話相手食事数
    public const string kEventDataExarDropItemCount = "_exarDropItemCount";
    /// ステータスポイントやって来た
    public const string kEventDataAddExpCount = "_addExpCount";
    /// ポップアップページ情報
    public const string kEventDataAutoBounds = "_autoBounds";
    /// 回転
    public const string kEventDataRotate = "_roate";
    /// 装備アニメーション
    public const string kEventDataEquitAni = "_equitAni";
    ///属性入れる状態
    public const string kEventDataPropertyCheckValue = "_propertyCheckValue";
    ///話
    public const string kEventDataDescription = "_description";
    /// グループ情報受信
    public const string kEventDataMailResponse = "_mailResponse";
    ///Become転用
    public const string kEventDataBecomeData = "_becomeData";
    /// 特定のメール情報
    public const string kEventDataSingleMail = "_singleMail";
    /// 特定のメールのヘッダー
    public const string kEventDataMailTitle = "_mailTitle";
    ///メール送信者の名前
    public const string kEventDataMailSenderName = "_mailSenderName";
    /// 添付解放
    public const string kEventDataIsHaveAttachment = "_isHaveAttachment";
    ///bounds情報を転送します
    public const string kEventDataCallEventBound = "_callEventBound";
	/// <summary>
	/// kEventDataCallEventBound's value is a prefix of this one and of kEventDataCallEventBound3's,
	/// so match exactly.
	/// </summary>
	public const string kEventDataCallEventBound2 = "_callEventBound2";
	///bounds情報を転送します
	public const string kEventDataCallEventBound3 = "_callEventBound3";
    /// <summary>
    /// This attachments key is separate from kEventDataIsHaveAttachment's "_isHaveAttachment".
    /// </summary>
    public const string kEventDataAttachments = "_attachmentsData";
	///メールが活動から抜けてきた
	public const string kEventDataIsActivity = "_isActivity";
	/// <summary>
	/// This value is kEventDataIsActivity's value with "2" added.
	/// </summary>
	public const string kEventDataIsActivity2 = "_isActivity2";
    ///バイトカードの名前
    public const string kEventDataActorName = "_actorName";
    ///バイトのスキル地
    public const string kEventDataSkillIcons = "_skillIcons";
    ///選択のスタートチームデータ
    public const string kEventDataLevelTeam = "_eventDataLevelTeam";
	/// <summary>
	/// This has the same value as kEventDataTableIndex ("_tableIndex"). The two constants name one
	/// key and give the same result wherever the string is compared.
	/// </summary>
	public const string kEventTableIndex = "_tableIndex";

    #region 覚醒情報
    /// アップ
    public const string kEventDataBecomeInit = "_becomeInit";
    #endregion
    #region 対戦スレーブ時のデータ転送
    /// <summary>
    /// This value and the next one ("_selectActorPVPInit") share "_selectActor", but neither is a
    /// prefix of the other.
    /// </summary>
    public const string kEventSelectActorInit = "_selectActorInit";
    /// <summary>
    /// This is the PVP form of kEventSelectActorInit.
    /// </summary>
    public const string kEventSelectActorPVPInit = "_selectActorPVPInit";

    #endregion
    #region カード情報
    /// <summary>
    /// This key has no string link to nUICardPackage's "UICardPackage".
    /// </summary>
    public const string kEventCardPackageInit = "_cardPackageInit";
    #endregion
    #region 戦闘直前情報
    /// <summary>
    /// The name ends in Init, but the value is "_DifficultyTableData", with a capital D after the
    /// underscore. Case-sensitive lookups must use that exact form.
    /// </summary>
    public const string kEventDifficultyInit = "_DifficultyTableData";
    #endregion
    #region ガチャ
    ///Shap専用
    public const string kEventDataSetPriceIcon = "_setPriceIcon";
    /// <summary>
    /// This key differs from kEventDataPrice's "_price".
    /// </summary>
    public const string kEventDataBuyPrice = "_buyPrice";

    #endregion
    #region アリーナ情報
    /// 候補
    public const string kEventDataCompititionContent1 = "_compititionContent1";
    /// <summary>
    /// This key is separate from kEventDataDefenceTeam's "_defenceTeam".
    /// </summary>
    public const string kEventDataPVPAttackTeam = "_pvpAttackTeam";
    /// <summary>
    /// This value shares "_compitition" with kEventDataCompititionContent1, not with
    /// CompetitionPonit's "_competitionPonit".
    /// </summary>
    public const string kEventDataCompititionNum = "_compititionNum";
    /// <summary>
    /// This key keeps the lower camel case, '_'-prefixed form of the arena keys.
    /// </summary>
    public const string kEventDataRewardSize = "_rewardSize";

    /// 現在の名前
    public const string kEventDataCompititionContent2 = "_compititionContent2";

    /// 対戦歴史上本爆
    public const string kEventDataCompititionHistoryList = "_historyList";

    /// 守備パネルを読み取って、いくつかの
    public const string kEventDataDefenceTeam = "_defenceTeam";

    ///備蓄写真再読み込みや返答受け必要なアイコン情報
    public const string kEventDataPictrueNum = "_pictureNum";

    /// 備蓄色探索対戦実際
    public const string kEventDataPvpNum = "_pvpNum";

    /// 備蓄色探索対戦時間
    public const string kEventDataTimer = "_pvpTimer";
    /// 対戦ターンカウント報告
    public const string kEventDataTurnCount = "_turnCount";
    ///情報を読み込むのを待つの情報を含む
    public const string kEventDataPvpHistroyNum = "_pvpHistroyNum";
    /// 読込待ち情報を
    public const string kEventDataPvpLastNum = "_pvpLastNum";
    ///対戦者情報
    public const string kEventDataCompetitors = "_competitors";
    ///自分の名刺
    public const string kEventDataCompetitorRanking = "_competitorRanking";
    ///論LastSec
    public const string kEventDataLastSec = "_lastSec";
    ///コンテンツ3
    public const string kEventDataRuleConent3 = "_ruleConent3";
    ///歴代最高順位
    public const string kEventDataBestRankingNum = "_bestRankingNum";

    /// 論タイトルLabel1
    public const string kEventDataRuleLabel1 = "_ruleLabel1";

    /// 論タイトルLabel2
    public const string kEventDataRuleLabel2 = "_ruleLabel2";

    /// 論タイトルLabel3
    public const string kEventDataRuleLabel3 = "_ruleLabel3";

    /// 論タイトルLabel4
    public const string kEventDataRuleLabel4 = "_ruleLabel4";

	///ショップリストID
	public const string kEventDataShopListIds = "_shopListIds";

	/// 報酬説明Tipsお使いカードid情報
	public const string kEventDataCardId = "_cardId";
	/// 報酬説明Tipsお使いカードQuality情報
	public const string kEventDataCardQuality = "_cardQuality";
	/// 報酬説明Tipsお使い広告のパラメー
	public const string kEventDataParam1 = "_param1";
	/// 報酬説明Tipsお使い広告のパラメー
	public const string kEventDataParam2 = "_param2";
	/// 報酬説明Tipsお使い広告のパラメー
	public const string kEventDataFightNumber ="_fightNumber";
	/// 報酬説明Tipsお使い広告のパラメー
	public const string kEventDataHpNumber ="_hpNumber";
	/// 報酬説明Tipsお使い広告のパラメー
	public const string kEventDataPowerNumber ="_powerNumber";
	/// 報酬説明Tipsお使い広告のパラメー
	public const string kEventDataDexNumber ="_dexNumber";
	/// 報酬説明Tipsお使い広告のパラメー
	public const string kEventDataIntNumber ="_intNumber";
	/// 報酬説明Tipsお使い広告のパラメー
	public const string kEventDataCardEffect ="_cardEffect";
	/// プレイヤーが潜水可能アイテムリストを売りやすい
	public const string kEventDataSellItemIdList = "_sellItemIdList";
	/// 送付ならUI販売所価格
	public const string kEventDataSellAllGold = "_sellAllGold";

	/// <summary>
	/// The value is "_buttonEnabel", which does not match the constant name's spelling. Use that
	/// exact text wherever the constant itself cannot be used.
	/// </summary>
	public const string kEventButtonEnable = "_buttonEnabel";
	/// 共通板色変え
	public const string kEventBoundsBg = "_boundsBg";
	/// テキストLabel情報
	public const string kEventDataTextLabel = "_textLabel";
	/// showLottoAwards response
	public const string kEventDataShowLottoResponse = "_showLottoResponse";
	/// <summary>
	/// kEventDataItemId's "_itemId" is not a prefix of "_listItemId", so the two keys never match
	/// by prefix.
	/// </summary>
	public const string kEventDataListItemId = "_listItemId";
	#region Lotto
	/// もらい取れなかった場合は抽選期間中情報 未オープンステージ情報
	public const string kEventDataNotOpen = "_notOpen";
	/// ギャンブル数キーに関する情報のフルラベル・Lotto符石の数のキー
	public const string KEventDataKeyNumber = "_KeyNumber";
	/// List範囲から選択した場合には、冷却時間の情報
	public const string kEventDataCdCn1 = "_cdCn1";
	/// 好きで、ページ情報をLottoList
	public const string kEventDataListStuffId = "_ListStuffId";
	/// 現在の比赛ランキング
	public const string kEventDataCurRanking = "_curRanking";
	/// グレード上封筒id
	public const string kEventDataAwardMailId = "_awardMailId";
	/// 範囲上ranking
	public const string kEventDataUpLimit = "_upLimit";
	/// 下昇級制限
	public const string kEventDataDownLimit = "_downLimit";
	/// 昇級报酬个item id
	public const string kEventDataAwardItem = "_awardItem";
	/// 付与した賞品の種類の
	public const string kEventDataShopAwardType = "_shopAwardType";
	/// どの累計調印率報酬のコスト
	public const string kEventDataShopAwardPrice = "_shopAwardPrice";
	/// 何回ご print を調べ
	public const string kEventDataSignInTimesLabel = "_signInTimesLabel";
	/// ダイアグラム
	public const string kEventDataAccumulativeSignIn = "_accumulativeSignIn";
	/// 符石購入プレート切替金額
	public const string kEventDataChangeGoldBuyData = "_ChangeBuyData";
	/// プレイ更
	public const string kEventDataRefanceGoldBuyPanel = "_refanceBuyGoldPanel";
	/// LuaBecome
	public const string kEventDataChangeActor = "_changeActor";
	/// LuaBecome
	public const string kEventDataSelectId = "_selectId";
	#endregion
	#region inLotto
	/// グループコードinLottoData
	public const string kEventDataEventId = "_eventId";
	/// グループコードTypeData
	public const string kEventDataEventType = "_eventType";
	/// activity国ランキング情報
	public const string kEventDataCompetitionRankingList = "_competitionRankingList";
	/// 相場先カード情報
	public const string kEventDataCompetitionRankingTableData = "_competitionRankingTableData";
	/// activityのボタンページ情報
	public const string kEventDataActivityBtnTabel = "_activityBtnTabel";
	/// 毎日の一括情報
	public const string kEventDataPlayerEventResponse = "_playerEventResponse";
	/// テンプレートIdData
	public const string kEventDataTemplateIdData = "_TemplateIdData";

	/// 毎日の一括の褒章欄告知
	public const string kEventDataAwardTableData = "_awardTableData";
	/// 毎日の一括の模板2表示報酬欄
	public const string kEventDataTemplate2ListTableData = "_Template2ListTableData";
	/// 并进加分加点加成
	public const string kEventDataTemplate4ListTableData = "_Template4ListTableData";
	/// 毎日の一括の残り時間
	public const string kEventDataTimeLabel = "_timeLabel";
	/// 毎匹在住の活動内容
	public const string kEventDataContentsLabel = "_contentsLabel";
	//---------- 一括各サブ模板名前
	/// 模板1
	public const string kEventDataTemplate1 = "_template_1";

	/// 模板2
	public const string kEventDataTemplate2 = "_template_2";

	/// 模板3
	public const string kEventDataTemplate3 = "_template_3";

	/// 模板4
	public const string kEventDataTemplate4 = "_template_4";
	//-------
	/// グループコードSkillUpText
	public const string kEventDataSkillText = "_skillUpText";
	#endregion
	#region LuaVip
	/// クジレvip文のVip補填information
	public const string kEventDataVipTableData = "_vipTableData";
	#endregion

	/// LoginuserGuide
	public const string kEventUserId = "_userId";
	#region CommonPop
	/// グループ方法
	public const string kEventCommonStateType = "_commonStateType";
	/// 種類
	public const string kCommonRewardType = "_commonRewardType";
	/// 報酬
	public const string kCommonRewardValue = "_commonRewardValue";
	/// Item表裏名
	public const string kCommonRewardTip = "_commonRewardTip";
	/// 箱判定用
	public const string kCommonRewardBoxIndex = "_commonRewardBoxIndex";
	/// コールバック開ける
	public const string kCommonRewardCallback = "_commonRewardCallback";
	#endregion
	/// Activity全画面更新
	public const string kEventRefreshActivity = "_refreshActvity";
	/// 箱判定用
	public const string kEventDataBoxIndex = "dataBoxIndex";
	/// ランキング昇降情報
	public const string kEventDataGoldChangeAnim = "_goldChangeAnim";
	/// ランキング最深情報
	public const string kEventDataMaxRankingDepth = "_maxRankingDepth";
	/// カード情報を閉じる補欄を追加
	public const string kEventCloseAddPropValue = "_test";
	/// <summary>
	/// This key keeps the underscore-plus-lower-camel-case form of the event keys.
	/// </summary>
	public const string kEventTweenScale = "_tweenScale";
	///dataType
	public const string kEventDataRankType = "_rankType";
	/// <summary>
	/// This pairs with kOldCardData.
	/// </summary>
	public const string kNewCardData = "_newCard";
	/// <summary>
	/// This value differs from kNewCardData's value only in its first word.
	/// </summary>
	public const string kOldCardData = "_oldCard";
	#region PVE情報
	/// LuaPVE宝箱情報
	public const string kEventDataPveBox = "_pvebox";
	/// LuaPVE宝箱情報
	public const string kEventPveBoxLevelID = "_pveboxLevelID";
	#endregion


    #region ギルド戦関連
    /// ギルド戦プレーヤー再ログインプログラム
    public const string kEventGuildBattleReEnterAppliction = "_guildBattleReEnterAppliction";
    /// ギルド戦地図データ
    public const string kEventDataGuildChapterTableData = "_chapterTableData";
    /// ギルド戦プレーヤー移動
    public const string kEventGuildBattlePlayerMove = "_guildBattlePlayerMove";
    /// 指定点情報
    public const string kEventGuildBattlePlayerInpoint = "_guildbBattlePlayerInpoint";
    /// プレイヤー情報を高速ギルド戦に適用
    public const string kEventGuildBattlePlayerSpeedUp = "_guildBattlePlayerSpeedUp";
    /// ギルド戦戦スピードUP
    public const string kEventGuildBattleFight = "_guildBattleFight";
    /// ギルドプレーヤー陣の変化
    public const string kEventGuildBattleSelfArmyInfoChange = "_guildBattleSelfArmyInfoChange";
    ///ポイントの変化情報
    public const string kEventGuildBattlePointChange = "_guildBattlePointChange";
    /// 時間切れ
    public const string kEventGuildBattleFinish = "_guildBattleFinish";
    /// 変化変化スコアぷれいやー個人陣
    public const string kEventGuildBattleSelfScoreChange = "_guildBattleSelfScoreChange";
    /// プレーヤーが変化スコアギルド報告
    public const string kEventGuildBattleGuildScoreChange = "_guildBattleGuildScoreChange";
    /// 新しいプレーヤーの情報が転送の場合
    public const string kEventGuildBattleNewPlayerEnter = "_guildBattleNewPlayerEnter";
    /// ギルドの戦闘報告情報発信
    public const string kEventGuildBattleFinishReport = "_guildBattleFinishReport";
    #endregion


	#endregion

	#endregion

	#region Intent Keys

	/// 符石1
	public const string LottoPoint = "_lottoPoint";

	/// 符石
	public const string RunePoint = "_runePoint";
	#region 論考
	/// 抽選に入ると
	public const string InLottoPoint = "_inLottoPoint";
	/// 出席
	public const string DailyCheckPoint = "_dailyCheckPoint";
	/// 成人の日
	public const string TrialCheckPoint = "_trialCheckPoint";
	/// メール
	public const string MailPonit = "_mailPoint";
	/// 覚醒
	public const string BecomePoint = "_becomePoint";
	/// 競技場
	public const string CompetitionPonit = "_competitionPonit";

	/// 締切りまでの残時間 EventData名
	public const string InCompetitionPonit = "_inCompetitionPonit";
	/// 1画面判定にすぐに使える
	/// 家庭でぽんぽことか
	public const string IsEventDot = "_eventDot";
	/// イベント画面を表示判定
	public const string IsShowEventBtn = "_isShowEventBtn";
	/// 一つの出席の利便性を判定
	public const string IsShowSignInBtn = "_isShowSignInBtn";
	/// 镇魔阶
	public const string DemonTowerPoint = "_demonTowerPoint";
	/// VIPAPP日実績表示用
	public const string VipShopShow = "_vipShopShow";

	#region ギルド
	/// 申込ギルド
	public const string ApplyGuildPoint = "_applyGuildPoint";
	#endregion
	//--------------------------------------
	
	///bounds情報を転送します
	public const string CompetitionRewardBtnPoint = "_competitionRewardBtnPoint";
	#region 再考（新活動）
	///BP表題の実績表示
	public const string GrowthFoundsIsPoint = "_growthFoundsIsPoint";//後期追加ードプランにも使用
	/// 初回購入かどうか
	public const string IsShowFirstPurchase = "_firstPurchaseIsShow";
	/// 初回購入かどうか
	public const string IsAddUpPurchase = "_addUpPurchaseIsShow";
	#endregion
	/// グレードプランを
	public const string GrowthFoundsIsShow = "_growthFoundsIsShow";

	/// VIP福祉真剣表示判定
	public const string VipWelfare = "_vipWelfarePoint";
	#region コンテンツオープン通知
	/// 造酬オープン通知イベント画面
	public const string PVEDouble = "_pveDouble";

	/// 成人するオープン告知ページ
	public const string TrialDouble = "_trialDouble";
	#endregion

	#endregion

	#region notification keys
	/// ロビー更新を描く
	public const string SystemLobby = "SystemLobby";
	/// HomePage退去
	public const string EventBackToHomePage = "EventBackToHomePage";

	#region スレーブシステムのキー
	/// カートウインドウ
	public const string SystemCard = "SystemCard";
	/// カード退去
	public const string EventCardInfoChanged = "EventCardInfoChanged";
	#endregion
	#region アイテムシステムのキー
	/// ゲームシステム
	public const string SystemStuff = "SystemStuff";
	/// ゲーム命
	public const string EventStuffChanged = "EventStuffChanged";
	#endregion
	#region 符石システムのキー
	/// 符石システム
	public const string SystemRune = "SystemRune";
	/// 符石につける身支度
	public const string EventRunePut = "EventRunePut";
	/// 巻き戻し
	public const string EventRuneCover = "EventRuneCover";
	#endregion
	#endregion
	#endregion
	#endregion
	#endregion

}
