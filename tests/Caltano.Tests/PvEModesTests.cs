using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using com.norbelio.common.proto.client;
using Xunit;
using static PlayerRun;

// The PvE modes from the lobby beside the story levels' fights: mop-up, demon tower, practice, become,
// god road, cloister, jungling. After a run the scene stays as it was, so its labels can be read.
public class PvEModesTests
{
    private static string Label(string path)
    {
        GameObject label = GameObject.Find(Panels + path);
        Assert.True(label != null, "no object at " + path);
        return label.GetComponent<UILabel>().text;
    }

    // The text of the game's tip bubble.
    private static string Tip()
    {
        object tips = typeof(NViewContainerBase).GetField("m_tips", BindingFlags.NonPublic | BindingFlags.Instance)
            .GetValue(NViewContainerBase.Instance);
        return ((NUITips)tips).m_adaptive.m_label.text;
    }

    private const string TipShown = "NViewContainerBase.Instance.m_tips.gameObject.activeSelf";

    private static readonly string[] s_levelInfoTaps = { "UILobbyMap/LevelMapButton@220",
        "UILevelMap/Chapters/ChapterItem0(Clone)/Level1@280" };

    // The data with sweeps (VIP function 3, and 4 for ten) open at VIP 0, the stand-in player's level.
    private static string SweepsOpen()
    {
        string vip = File.ReadAllText(Path.Combine(ResourcesFolder(), "Text", "NSysVipFunction.bytes"));
        return DataFolder(("NSysVipFunction", vip.Replace("0@3@1@0\n", "0@3@1@1\n").Replace("0@4@0@0\n", "0@4@0@1\n")));
    }

    // A guild member (guild 101 joined from the lobby) with the guild's mercenaries open from level 1 (MercenaryRequestLevel).
    private static readonly string[] s_guildJoinTaps = { "UILobbyMap/GuildButton@220", "UIGuildList/SearchInput=101@240",
        "UIGuildList/SearchButton@250", "UIGuildList/ApplyButton@270" };

    private static string MercenariesOpen()
    {
        string config = File.ReadAllText(Path.Combine(ResourcesFolder(), "Text", "config.bytes"));
        return DataFolder(("config", config.Replace("MercenaryRequestLevel:10", "MercenaryRequestLevel:1")));
    }

    private static string[] Taps(string[] first, params string[] more)
    {
        string[] taps = new string[first.Length + more.Length];
        first.CopyTo(taps, 0);
        more.CopyTo(taps, first.Length);
        return taps;
    }

    // The cleared first level mopped up once: the server spends a ticket and the hearts, the raids
    // panel shows the clear's experience and gold, and the client's level counts the day's play; the
    // panel's close goes back to the level info, whose second sweep opens the panel again. The story map's
    // star box counts the star of the cleared 10101. With the VIP shop's limits at level 1 and 6 hearts
    // spent, the raids panel asks whether the VIP shop shows, and the box says it does.
    [Fact]
    public void MopUpOfAClearedLevelShowsItsRewards()
    {
        string data = SweepsOpen();
        string config = File.ReadAllText(Path.Combine(data, "Resources", "Text", "config.bytes"));
        File.WriteAllText(Path.Combine(data, "Resources", "Text", "config.bytes"),
            config.Replace("vip_shop_lv_limit:10", "vip_shop_lv_limit:1").Replace("vip_shop_hearts_limit:100", "vip_shop_hearts_limit:6"));
        string output = Logged(data, "alice", null, 520, Taps(s_levelInfoTaps, "UILevelInfo/MopUpOneButton@340",
            "UIRaidsPanel/CloseButton@420", "UILevelInfo/MopUpOneButton@460"));
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(output, "sendMessage : VipShopShow"));
        Assert.Contains("GameServer: VipShopShow level=1 hearts spent=6: the VIP shop shows for 7200 s", output);
        Assert.True(NGlobal.MGame.VipShopPackage.isSyncShow);
        Assert.Equal("The VIP shop is open for a limited time!", ((NUIMessageBox)typeof(NViewContainerBase)
            .GetField("_message", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(NViewContainerBase.Instance)).contentLabel.text);
        Assert.Contains("GameServer: LevelMopUp level=10101 times=1 tickets=4 dailyCount=1 gold=1100", output);
        Assert.Contains("GameServer: LevelMopUp level=10101 times=1 tickets=3 dailyCount=2 gold=1200", output);
        Assert.DoesNotContain("RunView Error", output);
        Assert.Equal("Sweep 1", Label("UIRaidsPanel/Scroll/Raid0/Title"));
        Assert.Equal("20", Label("UIRaidsPanel/Scroll/Raid0/Exp"));
        Assert.Equal("100", Label("UIRaidsPanel/Scroll/Raid0/Gold"));
        Assert.Equal(2, NGlobal.MGame.LevelDataByLevelId(10101).DailyCount);
        Assert.Equal(3, NGlobal.MGame.StuffInfoPackage.SDCount());
        Assert.Equal(1, NGlobal.MGame.LevelInfoPackage.LevelCompleteStarCount(1));
    }

    // The mop-up that uses every try left finds none on a level with no daily tries: the game's
    // tip, and no request.
    [Fact]
    public void MopUpWithNoTriesLeftShowsTheTipAndSendsNothing()
    {
        string output = Logged(SweepsOpen(), "alice", TipShown, 440, Taps(s_levelInfoTaps, "UILevelInfo/MopUpThreeButton@340"));
        Assert.Equal("No tries left today.", Tip());
        Assert.DoesNotContain("LevelMopUp", output);
    }

    // The elite difficulty opens once the story has reached chapter 2; with the data's chapter-2 level
    // taken out, the chapter map's elite tab shows the game's tip and asks for no elite levels.
    [Fact]
    public void EliteTabBeforeChapterTwoShowsTheTipAndSendsNothing()
    {
        string map = File.ReadAllText(Path.Combine(ResourcesFolder(), "Text", "NMapInfos.bytes"));
        string data = DataFolder(("NMapInfos", System.Text.RegularExpressions.Regex.Replace(map, "\n10201@[^\n]*", "")));
        string output = Logged(data, "alice", TipShown, 360, "UILobbyMap/LevelMapButton@220", "UILevelMap/Tabs/Elite@280");
        Assert.Equal("Elite levels open after chapter 1.", Tip());
        Assert.Equal(LevelType.LT_StoryLevel, NGlobal.MGame.SelectLevelType);
        Assert.DoesNotContain("LevelData", output.Substring(output.IndexOf("clicked " + Panels + "UILevelMap/Tabs/Elite")));
    }

    // The shipped data has a story level in chapter 2 (10201, above the player's level, so the story map
    // stays on chapter 1): the cleared 10101 puts the story past chapter 1, which opens the elite and
    // nightmare levels. This data gives the elite level 20101 no daily tries (it ships with one).
    private static string EliteWithNoTries()
    {
        string map = File.ReadAllText(Path.Combine(ResourcesFolder(), "Text", "NMapInfos.bytes"));
        return DataFolder(("NMapInfos", map.Replace("@6@20@100@battle@boss@1\n", "@6@20@100@battle@boss@0\n")));
    }

    private static readonly string[] s_eliteTaps = { "UILobbyMap/LevelMapButton@220", "UILevelMap/Tabs/Elite@280",
        "UILevelMap/Chapters/ChapterItemLt0(Clone)/Level1@340" };

    // The elite level (one try a day) played by the auto button and won with 3 stars; back on the
    // elite map the chapter's star box opens its first grade (3 stars), and the level, its try used,
    // gets another round of tries bought for diamonds, which the open level info takes at once: its start
    // goes on to the hero selection.
    [Fact]
    public void EliteLevelWinOpensTheStarBoxAndBuysMoreTries()
    {
        string output = Logged(DataFolder(), "alice", null, 1700, Taps(s_eliteTaps, "UILevelInfo/StartButton@400",
            "UISelectActor/GotoButton@460", "UIPlayerControl/AutoAttack@540", "UIAnylizeData/BackButton@1280",
            "UIProfit/CloseButton@1360", "UILevelMap/StarBox/Box@1400", "UIStarBoxPanel/Cell0/GetButton@1440",
            "UIStarBoxPanel/CloseButton@1480", "UILevelMap/Chapters/ChapterItemLt0(Clone)/Level1@1520",
            "UILevelInfo/BuyButton@1560", "UIMessageBox/EnterButton@1600", "UILevelInfo/StartButton@1640"));
        Assert.Contains("GameServer: LevelEnd level=20101 clear=true", output);
        Assert.Contains("GameServer: GetChapterStarAward chapter=1 type=2 grade=1 stars=3 result=true rmb=120", output);
        Assert.Contains("GameServer: BuyLevelPlayNum level=20101 bought=1 cost=20 rmb=100", output);
        Assert.Equal(EAwardStatus.IsGet, NGlobal.MGame.StarAwardPackage.SetBtnState(1, LevelType.ELITE, ChapterStarAwardType.FIRST_GRADE, 3));
        var elite = NGlobal.MGame.LevelElitePackage.GetLevelData(20101);
        Assert.Equal(3, elite.Star);
        Assert.Equal(0, elite.DailyCount);
        Assert.Equal(1, elite.DailyBuyCount);
        Assert.Equal(100, NGlobal.MGame.playerInfo.Rmb);
        Assert.NotNull(GameObject.Find(Panels + "UISelectActor/GotoButton"));
    }

    // The nightmare tab, once the story is past chapter 1, opens the nightmare map: its chapter with
    // level 30101 and the nightmare tries left today (config level_limit_times_nightmare, 3), one of them
    // used by a lost fight before this login. The level is played by the auto button and won with 3 stars,
    // whose exp raises the player's rank (380 exp from 19 earlier clears, rank 5 at 400): back in the lobby
    // the rank-up panel shows rank 5, its hearts and heart cap, which the bar keeps, and the functions it opens, and its close goes on to the nightmare map, where the chapter's award
    // (NSysChapterAward on its last level) is taken and the star box opens its first grade. The try left is
    // swept; the fourth try, a sweep, is refused with the game's text.
    [Fact]
    public void NightmareLevelFromItsMapUsesOneOfTheDaysTries()
    {
        NextPlayer(player =>
        {
            for (int i = 0; i < 19; i++)
                player.LevelEnd(LevelEndRequest.CreateBuilder().SetLevelId(10101).SetLevelClear(true).SetTotalCount(5).Build());
            player.LevelEnd(LevelEndRequest.CreateBuilder().SetLevelId(30101).SetLevelClear(false).Build());
        });
        string output = Logged(SweepsOpen(), "alice", null, 1860, "UILobbyMap/LevelMapButton@220", "UILevelMap/Tabs/Nightmare@280",
            "UILevelMap/Chapters/ChapterItemNm0(Clone)/Level1@340", "UILevelInfo/StartButton@400", "UISelectActor/GotoButton@460",
            "UIPlayerControl/AutoAttack@540", "UIAnylizeData/BackButton@1280", "UIPlayerLevelUp/CloseButton@1360",
            "UIProfit/CloseButton@1400",
            "UILuaCommonReward/OkButton@1500", "UILevelMap/StarBox/Box@1520", "UIStarBoxPanel/Cell0/GetButton@1550",
            "UIStarBoxPanel/CloseButton@1580", "UILevelMap/Chapters/ChapterItemNm0(Clone)/Level1@1620",
            "UILevelInfo/MopUpThreeButton@1660", "UIRaidsPanel/CloseButton@1720", "UILevelInfo/MopUpOneButton@1760");
        Assert.Contains("GameServer: LevelEnd level=30101 clear=true", output);
        Assert.Contains("GameServer: RewardChapterAward level=30101 gold=3200", output);
        Assert.Equal(3300, NGlobal.MGame.playerInfo.Gold);
        Assert.Equal(5, NGlobal.MGame.playerInfo.Level);
        Transform levelUp = GameObject.Find(Panels.TrimEnd('/')).transform.Find("UIPlayerLevelUp");
        Assert.Equal("Lv.5", levelUp.Find("Level").GetComponent<UILabel>().text);
        Assert.Equal("40", levelUp.Find("CardMaxLevel/Before").GetComponent<UILabel>().text);
        Assert.Equal("50", levelUp.Find("CardMaxLevel/After").GetComponent<UILabel>().text);
        // Rank 5's HEART_ADD (10) on the 84 hearts the fight left, and its HEART_MAX (68); the sweep spends 6.
        Assert.Equal("84", levelUp.Find("Heart/Before").GetComponent<UILabel>().text);
        Assert.Equal("94", levelUp.Find("Heart/After").GetComponent<UILabel>().text);
        Assert.Equal("66", levelUp.Find("MaxHeart/Before").GetComponent<UILabel>().text);
        Assert.Equal("68", levelUp.Find("MaxHeart/After").GetComponent<UILabel>().text);
        Assert.Contains("GameServer: rank 5: heart 94 / 68", output);
        // The functions rank 5 opens (NFunctionList): the shop and the ribbons.
        Assert.Equal("Shop", levelUp.Find("Function1").GetComponent<UILabel>().text);
        Assert.Equal("Ribbons", levelUp.Find("Function2").GetComponent<UILabel>().text);
        Assert.DoesNotContain("TextByKeyAndValue : function_name_", output);
        Assert.Equal("88 / 68", GameObject.Find(Panels.TrimEnd('/')).transform.Find("UILobbyPlayer/HeartButton/Heart").GetComponent<UILabel>().text);
        Assert.False(levelUp.gameObject.activeSelf);
        Assert.Contains("GameServer: GetChapterStarAward chapter=1 type=17 grade=1 stars=3 result=true rmb=130", output);
        Assert.Contains("GameServer: LevelMopUp level=30101 times=1", output);
        Assert.Equal(1, output.Split("GameServer: LevelMopUp level=").Length - 1);
        Assert.Equal(LevelType.NightMare, NGlobal.MGame.SelectLevelType);
        Assert.Equal(3, NGlobal.MGame.LevelNightmarePackage.NightmareDailyCount);
        Assert.Equal("This level is not open for that yet.", Tip());
    }

    // An elite level with no tries left today: its start shows the game's tip, and no team is asked for.
    [Fact]
    public void EliteLevelWithNoTriesLeftShowsTheTipAndSendsNothing()
    {
        string output = Logged(EliteWithNoTries(), "alice", TipShown, 460, Taps(s_eliteTaps, "UILevelInfo/StartButton@400"));
        Assert.Equal("No tries left today.", Tip());
        Assert.Equal(LevelType.ELITE, NGlobal.MGame.SelectLevelType);
        Assert.DoesNotContain("PlayerTeam", output.Substring(output.IndexOf("clicked " + Panels + "UILevelInfo/StartButton")));
    }

    // The tower's first layer fought by the auto button and won: the server puts the player one layer
    // higher; back in the lobby the tower's panel shows layer 2 and the tower's rank award of one point (its
    // dot), which the award button takes (the dot goes); layer 2 is a box layer, whose box gives its gold and
    // the layer above. Layer 3 is skipped (its level's gold, layer 4); layer 4, past the tower's rows, cannot
    // be, and has no fight: the tips, and no request. The stance before any fight (no tower team yet) gives its tip.
    // A guild member hires the guild's mercenary in the tower's hero selection;
    // the selection opened again lists it as hired (no second hire), and it fights in the tower's team.
    [Fact]
    public void DemonTowerWinAndBoxPutThePlayerLayersHigher()
    {
        string output = Logged(MercenariesOpen(), "alice", null, 1590, Taps(s_guildJoinTaps, "UILobbyMap/PataButton@300",
            "UILuaPata/StanceButton@315", "UILuaPata/FightButton@330", "UISelectActor/ActorList/Mercenary@360", "UISelectActor/ActorList/Table/Cell0(Clone)/Item0@380",
            "UIMessageBox/EnterButton@395", "UILobbyMenu/HomeButton@410", "UILobbyMap/PataButton@420", "UILuaPata/FightButton@440",
            "UISelectActor/ActorList/Mercenary@470", "UISelectActor/ActorList/Table/Cell0/Item0@490",
            "UISelectActor/GotoButton@510", "UIPlayerControl/AutoAttack@590", "UIAnylizeData/BackButton@1350",
            "UILuaPata/AwardButton@1450", "UILuaPata/BoxButton@1470", "UILuaPata/SkipButton@1490", "UILuaPata/StanceButton@1510",
            "UILuaPata/SkipButton@1530", "UILuaPata/FightButton@1550"));
        Assert.DoesNotContain("UILuaPata.lua", output);
        Assert.Contains("GameServer: EmployMercenary card=20001 owner=Greymane mode=DEMONTOWER_MER gold=1000", output);
        Assert.Contains("GameServer: ShowGuildMercenary index=3 mercenaries=1 hired=True", output);
        Assert.Equal(1, output.Split("sendMessage : EmployMercenary").Length - 1);
        Assert.Contains("GameServer: DemonTowerStart layer=1 level=34001 cards=4", output);
        Assert.Contains("Level end: EBR_Win", output);
        Assert.Contains("GameServer: DemonTowerEnd level=34001 clear=true layer=2", output);
        // The tower's heroes fight with twice their cards' health (NParameterInfoList's DemonTowerHPRatio).
        Assert.All(HealthFactors(output, "EAS_Attack"), factor => Assert.Equal(2f, factor));
        Assert.Contains("GameServer: DemonTowerBoxReward layer=2 gold=1650 now layer=3", output);
        Assert.Contains("GameServer: SyncRankingAward type 2: 1 awards", output);
        Assert.Contains("GameServer: DemonTowerSkipLayer layer=3 level=34002 gold=1700 now layer=4", output);
        Assert.Equal(1, output.Split("DemonTowerSkipLayer layer=").Length - 1);
        Assert.Equal(4, NGlobal.MGame.PataPackage.curLayer);
        Assert.Equal("4", Label("UILuaPata/Layer"));
        Assert.Equal("This layer has no fight.", Tip());
        Assert.Equal(1, output.Split("GameServer: DemonTowerStart layer=").Length - 1);
        Assert.Contains("GameServer: RewardRankingAward 5 for rank", output);
        Assert.False(NGlobal.MGame.PataPackage.DemonTowerDot);
        Assert.Equal(1700, NGlobal.MGame.playerInfo.Gold);
        string cards = NGlobal.MGame.GetPlayerTeam((PlayerTeamIndex)0).PlayerCardIds;
        string[] ids = cards.Split(';', StringSplitOptions.RemoveEmptyEntries);
        Array.Reverse(ids);
        string stance = string.Join(";", ids) + ";";
        Assert.Equal(stance, Label("UILuaPata/Stance"));
        Assert.Equal(stance, NGlobal.MGame.GetPlayerTeam((PlayerTeamIndex)0).PositionInfos);
    }

    // A player on the tower's layer 3 (layer 1 skipped, layer 2's box taken) fights it: the loading
    // screen's title and the fight's drop reward show the layer (NMapInfos SORT_LINE of its level 34002).
    [Fact]
    public void TowerFightShowsItsLayer()
    {
        NextPlayer(player =>
        {
            player.DemonTowerSkipLayer();
            player.DemonTowerBoxReward(2);
        });
        string output = Logged(DataFolder(), "alice", null, 520, "UILobbyMap/PataButton@300", "UILuaPata/FightButton@330",
            "UISelectActor/GotoButton@400");
        Assert.Contains("GameServer: DemonTowerStart layer=3 level=34002", output);
        Assert.Equal("Demon Tower - layer 3",
            GameObject.Find(Panels.TrimEnd('/')).transform.Find("UILoading/LevelShow/Title").GetComponent<UILabel>().text);
        Assert.Equal("Demon Tower - layer 3", Label("UIDropReward/Phase"));
    }

    // The tower opens from player level 10 (the function table's row): a level-1 player gets the
    // game's tip, and the tower is not asked for.
    [Fact]
    public void LockedDemonTowerShowsTheTipAndSendsNothing()
    {
        string data = DataFolder(("NFunctionList", "ID@FUNCTION_ID@RANK_LIMIT@LEVEL_LIMIT\n21@21@10@0\n"));
        string output = Logged(data, "alice", TipShown, 300, "UILobbyMap/PataButton@220");
        Assert.Equal("The demon tower opens at a higher player level.", Tip());
        Assert.DoesNotContain("SyncDemonTower", output);
    }

    // The gold practice (its card is second once the exp card, also open, sorts first), its one level
    // swept before it is won (refused: the game's tip), then played by the auto button and won with three
    // stars: the server counts the try, and the client's tries left for gold practice go from 3 to 2. Back on
    // the level's info, the sweep of the tries left uses them.
    [Fact]
    public void GoldPracticeWinUsesOneTry()
    {
        var tips = new System.Collections.Generic.List<string>();
        string output = WatchingTips(tips, () => Logged(SweepsOpen(), "alice", null, 1160, "UILobbyMap/TrialButton@220",
            "UITrial/Grid/1@280", "UIDifficultySelect/Table/Cell0@340", "UILevelInfo/MopUpOneButton@370",
            "UILevelInfo/StartButton@400", "UISelectActor/GotoButton@460", "UIPlayerControl/AutoAttack@540",
            "UIAnylizeData/BackButton@1000", "UIProfit/CloseButton@1050", "UITrial/Grid/1@1070",
            "UIDifficultySelect/Table/Cell0@1090", "UILevelInfo/MopUpThreeButton@1110"));
        Assert.Contains("GameServer: LevelMopUp refused with error 21", output);
        Assert.Contains("GameServer: PracticeLevelStart level=60301 chapter=3 cards=3 left=3", output);
        Assert.Contains("Level end: EBR_Win", output);
        Assert.Contains("GameServer: PracticeLevelEnd level=60301 clear=true left=2 gold=1080", output);
        Assert.Contains("GameServer: LevelMopUp level=60301 times=2 tickets=3 dailyCount=2 gold=1240", output);
        Assert.Contains("This level is not open for that yet.", tips);
        Assert.Equal(0, NGlobal.MGame.GetPracticeLeftCount(3));
        Assert.Equal("80", Label("UIRaidsPanel/Scroll/Raid1/Gold"));
    }

    // The physic practice is closed today: its card opens the game's "not open" box, and no team or
    // level is asked for.
    [Fact]
    public void ClosedPracticeShowsItsBoxAndSendsNothing()
    {
        string output = Logged(DataFolder(), "alice", null, 320, "UILobbyMap/TrialButton@220", "UITrial/Grid/2@280");
        Assert.True(GameObject.Find(Panels + "UITrial/NotOpen").activeSelf);
        Assert.Equal("Physical Practice", Label("UITrial/NotOpen/Title"));
        Assert.Equal("Physical practice is closed today.", Label("UITrial/NotOpen/Date"));
        Assert.DoesNotContain("PlayerTeam", output);
        Assert.DoesNotContain("PracticeLevelStart", output);
    }

    // Today's become in the shipped SysBecomeConfig: a become a day (its ID the day, yyyyMMdd), as the client
    // lists the becomes whose day, from 05:00 server time, is today; level 140101, two tries a day.
    private static int BecomeToday()
    {
        DateTime day = DateTime.Now.AddHours(-5);
        return int.Parse(day.ToString("yyyyMMdd"));
    }

    // Today's become (one try a day), its level played by the auto button with the become team and won:
    // the server counts the try, and back on the become levels, with no try left, the become's item opens its
    // difficulties, whose level gives the game's tip; the tries bought again, the level opens its level info,
    // whose start starts the become as the list's item does.
    [Fact]
    public void BecomeLevelWinUsesOneTry()
    {
        string becomes = File.ReadAllText(Path.Combine(ResourcesFolder(), "Text", "SysBecomeConfig.bytes"));
        var tips = new System.Collections.Generic.List<string>();
        string output = WatchingTips(tips, () => Logged(DataFolder(("SysBecomeConfig", becomes.Replace("@2\n", "@1\n"))), "alice",
            null, 1420, "UILobbyMap/BecomeButton@220", "UIBecomeLevel/Item0@280", "UISelectActor/GotoButton@340",
            "UIPlayerControl/AutoAttack@420", "UIAnylizeData/BackButton@1170", "UIProfit/CloseButton@1220",
            "UIBecomeLevel/Item0@1250", "UIDifficultySelect/Table/Cell0@1265", "UIDifficultySelect/BuyButton@1280",
            "UIMessageBox/EnterButton@1300", "UIDifficultySelect/Table/Cell0@1320", "UILevelInfo/StartButton@1340",
            "UISelectActor/GotoButton@1370"));
        int become = BecomeToday();
        Assert.Contains("GameServer: BecomeStart become=" + become + " level=140101 cards=3 left=1", output);
        Assert.Contains("Level end: EBR_Win", output);
        Assert.Contains("GameServer: BecomeEnd become=" + become + " level=140101 clear=true plays=1 gold=1120", output);
        Assert.Equal(new[] { "No tries left today.", "Hearts bought." }, tips);
        string bought = output.Substring(output.IndexOf("GameServer: BuyBecomePlayNum become=" + become + " bought=1"));
        Assert.Contains("GameServer: BecomeStart become=" + become + " level=140101 cards=3 left=1", bought);
        Assert.Equal(1, NGlobal.MGame.BecomePackage.GetBecomeLeftCountById(become));
    }

    // A become with no tries left today: its item opens the become's difficulties (UIDifficultySelect),
    // and no team or level is asked for; their buy button buys the tries again for VIP 0's one buy
    // (NSysVipFunction TYPE 3) at SysPurchaseConfig's price (TYPE 10), and the game's tip says so.
    [Fact]
    public void BecomeWithNoTriesLeftBuysTheTriesAgain()
    {
        string becomes = File.ReadAllText(Path.Combine(ResourcesFolder(), "Text", "SysBecomeConfig.bytes"));
        string output = Logged(DataFolder(("SysBecomeConfig", becomes.Replace("@2\n", "@0\n"))), "alice", null, 380,
            "UILobbyMap/BecomeButton@220", "UIBecomeLevel/Item0@280", "UIDifficultySelect/BuyButton@310", "UIMessageBox/EnterButton@330");
        Assert.DoesNotContain("PlayerTeam", output.Substring(output.IndexOf("clicked " + Panels + "UIBecomeLevel/Item0")));
        Assert.Contains("GameServer: BuyBecomePlayNum become=" + BecomeToday() + " bought=1 cost=20 rmb=80", output);
        Assert.Equal(1, NGlobal.MGame.BecomePackage.GetBecomeDailyCount(BecomeToday()).BecomeBuyDailyCount);
        Assert.Equal("Hearts bought.", Tip());
    }

    // The stand-in refuses plays by the game's codes the client has texts for: a sweep of a level
    // never cleared, a cloister rank still locked, a cave's reward taken early, a become's third start of the
    // day and a nightmare start past the day's tries (LEVEL_RANK_LIMITED; the game reads 11 as gold).
    [Fact]
    public void RefusedPlaysUseTheGamesCodes()
    {
        Player player = new Player(FreePort(), DataFolder());
        LevelMopUpRequest sweep = LevelMopUpRequest.CreateBuilder().SetLevelId(20101).SetType(1).Build();
        Assert.Equal((int)ErrorCode.LEVEL_RANK_LIMITED, Assert.Throws<RpcRefused>(() => player.LevelMopUp(sweep)).Code);
        BecomeStartRequest start = BecomeStartRequest.CreateBuilder().SetSysBecomeID(20261201).SetSysLevelId(140101).Build();
        BecomeEndRequest win = BecomeEndRequest.CreateBuilder().SetSysBecomeID(20261201).SetSysLevelId(140101).SetLevelClear(true).Build();
        for (int i = 0; i < 2; i++)
        {
            player.BecomeStart(start);
            player.BecomeEnd(win);
        }
        Assert.Equal((int)ErrorCode.LEVEL_RANK_LIMITED, Assert.Throws<RpcRefused>(() => player.BecomeStart(start)).Code);
        Assert.Equal((int)ErrorCode.LEVEL_RANK_LIMITED, Assert.Throws<RpcRefused>(() => player.CloisterStart(2)).Code);
        player.StartJungling(1);
        Assert.Equal((int)ErrorCode.LEVEL_RANK_LIMITED, Assert.Throws<RpcRefused>(() => player.RewardJunglingAward(1)).Code);
        LevelEndRequest nightmare = LevelEndRequest.CreateBuilder().SetLevelId(30101).SetLevelClear(true).SetTotalCount(5).Build();
        for (int i = 0; i < 3; i++)
        {
            player.LevelEnd(nightmare);
        }
        Assert.Equal((int)ErrorCode.LEVEL_RANK_LIMITED, Assert.Throws<RpcRefused>(() => player.LevelStart(30101)).Code);
        Assert.Equal((int)ErrorCode.LEVEL_RANK_LIMITED, Assert.Throws<RpcRefused>(() => player.RewardChapterAward(10201)).Code);
        // The day's end starts the nightmare's tries again (a day of one second from the login's day), at the
        // new day's first request.
        player.Login("alice");
        player.DaySeconds = 1;
        System.Threading.Thread.Sleep(1100);
        player.StartDay();
        player.LevelStart(30101);
        Assert.Equal(0, player.CommonUserData(LevelType.NightMare).NightmareDailyCount);
    }

    // The story level's clears bring the player to the rank chapter 2's first level asks (RANK_LIMIT 10)
    // within a day's hearts (the 60 a player holds and one every 6 minutes: 300), and 10201 is won with 3 stars.
    // The story map then opens on chapter 2 and gives its award (NSysChapterAward on 10201); its star box opens
    // chapter 2's first grade, and its level 10201 opens its level info. The login's bar has rank 10's heart cap.
    [Fact]
    public void StoryClearsReachChapterTwosRank()
    {
        int hearts = 0;
        NextPlayer(player =>
        {
            LevelEndRequest win = LevelEndRequest.CreateBuilder().SetLevelId(10101).SetLevelClear(true).SetTotalCount(5).Build();
            for (int i = 0; i < 100 && player.PlayerInfo().Level < 10; i++)
            {
                hearts += 6;
                player.LevelStart(10101);
                player.LevelEnd(win);
            }
            hearts += 6;
            player.LevelStart(10201);
            player.LevelEnd(LevelEndRequest.CreateBuilder().SetLevelId(10201).SetLevelClear(true).SetTotalCount(5).Build());
        });
        string output = Logged(DataFolder(), "alice", null, 460, "UILobbyMap/LevelMapButton@220", "UILuaCommonReward/OkButton@300",
            "UILevelMap/StarBox/Box@320", "UIStarBoxPanel/Cell0/GetButton@350", "UIStarBoxPanel/CloseButton@380",
            "UILevelMap/Chapters/ChapterItem1(Clone)/Level1@400");
        Assert.Equal(10, NGlobal.MGame.playerInfo.Level);
        Assert.True(hearts <= 60 + 24 * 60 / 6, hearts + " hearts");
        // The login's hearts: rank 10's HEART_ADD (10) on the hearts the clears had used up, less 10201's 6, out of
        // its HEART_MAX (78).
        Assert.Equal("4 / 78", GameObject.Find(Panels.TrimEnd('/')).transform.Find("UILobbyPlayer/HeartButton/Heart").GetComponent<UILabel>().text);
        Assert.Contains("GameServer: RewardChapterAward level=10201", output);
        Assert.Contains("GameServer: GetChapterStarAward chapter=2 type=1 grade=1 stars=3 result=true", output);
        Assert.Equal("Chapter 2", GameObject.Find(Panels.TrimEnd('/')).transform.Find("UILevelMap/Title").GetComponent<UILabel>().text);
        Assert.Equal(10201, NGlobal.MGame.SelectLevelID);
        Assert.NotNull(GameObject.Find(Panels + "UILevelInfo/StartButton"));
        // The level's title (its loading screen's and its fight's) and description, and the top rank's bar.
        Assert.Equal("Chapter 2-Mountain Pass", NGlobal.MGame.GetLevelTitle(10201));
        Assert.Equal("Top level reached", GameObject.Find(Panels.TrimEnd('/')).transform.Find("UILobbyPlayer/Exp").GetComponent<UILabel>().text);
        foreach (string key in new[] { "3002", "110201", "210201", "360" })
            Assert.DoesNotContain("TextByKeyAndValue : " + key + " is not find", output);
    }

    // The become levels open from player level 10 (the function table's row): a level-1 player gets the
    // game's tip, and no become panel or team.
    [Fact]
    public void LockedBecomeLevelsShowTheTipAndSendNothing()
    {
        string data = DataFolder(("NFunctionList", "ID@FUNCTION_ID@RANK_LIMIT@LEVEL_LIMIT\n11@11@10@0\n"));
        string output = Logged(data, "alice", TipShown, 300, "UILobbyMap/BecomeButton@220");
        Assert.Equal("Side stories open at a higher player level.", Tip());
        Assert.Null(GameObject.Find(Panels + "UIBecomeLevel"));
        Assert.DoesNotContain("PlayerTeam", output.Substring(output.IndexOf("clicked " + Panels + "UILobbyMap/BecomeButton")));
    }

    // The cloister's first rank fought by the player's three heroes (the cloister team starts empty)
    // against its recorded team, and won: the server passes the rank and freezes the heroes; back in the
    // lobby the cloister's panel shows the rank passed under the cloister's drop (OpenRewardInfo). In the
    // next rank's hero selection a frozen hero is called back (the round's one call), a new round of calls
    // is bought (50 diamonds), and the called hero sweeps rank 2 (its drop, the hero frozen again). Rank 2 is
    // the last: back in the cloister, a mop-up again gives the tip and sends nothing; the reset button opens
    // rank 2 to a fight again.
    [Fact]
    public void CloisterWinShowsItsReward()
    {
        const string cell = "UISelectActor/ActorList/Table/Cell0/";
        string output = Logged(DataFolder(), "alice", null, 1270, "UILobbyMap/CloisterButton@220", "UILuaCloister/FightButton@280",
            cell + "Item0@340", cell + "Item1@350", cell + "Item2@360", "UISelectActor/GotoButton@400",
            "UIPlayerControl/AutoAttack@500", "UIAnylizeData/BackButton@800", "UILuaCommonReward/OkButton@880",
            "UILuaCloister/FightButton@900", cell + "Item0@930", "UIMessageBox/EnterButton@950", "UISelectActor/Freeze/Reset@980",
            "UIMessageBox/EnterButton@1000", "UILobbyMenu/HomeButton@1030", "UILobbyMap/CloisterButton@1060",
            "UILuaCloister/MopUpButton@1090", "UISelectActor/ActorList/Table/Cell0(Clone)/Item0@1120", "UISelectActor/GotoButton@1150",
            "UILobbyMap/CloisterButton@1190", "UILuaCloister/MopUpButton@1220", "UILuaCloister/ResetButton@1240");
        Assert.Contains("GameServer: CloisterStart rank=1 cards=3", output);
        Assert.Contains("Level end: EBR_Win", output);
        Assert.Contains("GameServer: CloisterClear rank=1 win=true passed=1 frozen=3 gold=1300", output);
        // The cloister's heroes fight with twice their cards' health (CloisterHPRatio).
        Assert.All(HealthFactors(output, "EAS_Attack"), factor => Assert.Equal(2f, factor));
        Assert.Contains("GameServer: CloisterFreezeActor cards=1 E_CLOISTER_SUCCESS calls=1 frozen=2", output);
        Assert.Contains("GameServer: CloisterFreezeActorBuyTime E_CLOISTER_SUCCESS rounds=1 rmb=50", output);
        Assert.Contains("GameServer: CloisterClear rank=2 win=true passed=2 frozen=3 gold=1700", output);
        Assert.Contains("GameServer: CloisterMopUp rank=2 cards=1", output);
        Assert.Equal(1, output.Split("sendMessage : CloisterMopUp").Length - 1);
        Assert.Equal("Every rank is passed: there is no rank to sweep.", Tip());
        Assert.Contains("GameServer: ResetCloisterMessage rank=2 resets=1", output);
        Assert.Equal(RuneItemState.RuneIsCanPass, NGlobal.MGame.CloisterPackage.GetItemByRank(2).State);
        Assert.Equal(1, NGlobal.MGame.CloisterPackage.GetItemByRank(2).ResetTime);
        Assert.Equal(0, NGlobal.MGame.CloisterPackage.GetActorResetTime());
        Assert.Equal(1, NGlobal.MGame.CloisterPackage.GetFreezeActorBuyTime());
        Assert.Subset(new System.Collections.Generic.HashSet<int>(NGlobal.MGame.CloisterPackage.GetFreezeIdList()),
            new System.Collections.Generic.HashSet<int> { 1, 2, 3 });
    }

    // The heroes frozen by a cloister fight are called back one call each, within the round's calls
    // (config cloisterActorMaxCount, 1); a new round is bought for diamonds, within the VIP level's rounds
    // (NSysVipFunction TYPE 22: one at VIP 0).
    [Fact]
    public void CloisterCallsKeepToTheRoundAndTheBoughtRounds()
    {
        Player player = new Player(FreePort(), DataFolder());
        player.CloisterStart(1);
        player.CloisterClear(CloisterClearRequest.CreateBuilder().SetResult(true).Build());
        CloisterFreezeActorRequest hero1 = CloisterFreezeActorRequest.CreateBuilder().AddPlayerCardId(1).Build();
        CloisterFreezeActorRequest hero2 = CloisterFreezeActorRequest.CreateBuilder().AddPlayerCardId(2).Build();
        Assert.Equal(CloisterErrorEnum.E_CLOISTER_SUCCESS, player.CloisterFreezeActor(hero1).Result);
        Assert.Equal(CloisterErrorEnum.CloisterError_TIME_LESS, player.CloisterFreezeActor(hero2).Result);
        Assert.Equal(CloisterErrorEnum.E_CLOISTER_SUCCESS, player.CloisterFreezeActorBuyTime().Result);
        Assert.Equal(CloisterErrorEnum.E_CLOISTER_NO_RESET_CARD, player.CloisterFreezeActorBuyTime().Result);
        Assert.Equal(CloisterErrorEnum.E_CLOISTER_SUCCESS, player.CloisterFreezeActor(hero2).Result);
        SyncCloisterResponse cloister = player.SyncCloister();
        Assert.Equal(new[] { 3 }, cloister.FreezePlayerCardIdsList);
        Assert.Equal(1, cloister.ActorResetTime);
        Assert.Equal(50, player.PlayerInfo().Rmb);
    }

    // A rank is reset only once passed, and within the VIP level's resets of a rank (NSysVipFunction
    // TYPE 21: one at VIP 0); its next win gives the drop of its resets (NSysCloisterDropItem LEVEL 1).
    [Fact]
    public void CloisterResetReopensAPassedRankWithinTheVipResets()
    {
        Player player = new Player(FreePort(), DataFolder());
        Assert.Equal((int)ErrorCode.LEVEL_RANK_LIMITED, Assert.Throws<RpcRefused>(() => player.ResetCloisterMessage(1)).Code);
        player.UpdatePlayerTeam(UpdatePlayerTeamRequest.CreateBuilder().SetPlayerTeamIndex(PlayerTeamIndex.PTI_Cloister).SetPlayerCardIds("").Build());
        CloisterClearRequest win = CloisterClearRequest.CreateBuilder().SetResult(true).Build();
        player.CloisterStart(1);
        player.CloisterClear(win);
        Assert.Equal(RuneItemState.RuneIsCanPass, player.ResetCloisterMessage(1).Item.State);
        int gold = player.PlayerInfo().Gold;
        player.CloisterStart(1);
        Assert.Equal(gold + 350, player.CloisterClear(win).PlayerInfo.Gold);
        Assert.Equal((int)ErrorCode.VIP_LESS, Assert.Throws<RpcRefused>(() => player.ResetCloisterMessage(1)).Code);
    }

    // The tower skips a fight layer only (its box layer is refused), and the god road sweeps only
    // the layers passed before: none for a new player.
    [Fact]
    public void TowerSkipsFightLayersAndGodRoadSweepsPassedLayersOnly()
    {
        Player player = new Player(FreePort(), DataFolder());
        Assert.True(player.SyncDemonTower().IsSkip);
        Assert.Equal(2, player.DemonTowerSkipLayer().Res.Layer);
        Assert.False(player.SyncDemonTower().IsSkip);
        Assert.Equal((int)ErrorCode.LEVEL_RANK_LIMITED, Assert.Throws<RpcRefused>(() => player.DemonTowerSkipLayer()).Code);
        Assert.Throws<RpcRefused>(() => player.GodRoadMopUp(2));
        Assert.Throws<RpcRefused>(() => player.GodRoadBoxReward());
        Assert.Equal(0, player.GodRoad(false).RewardGoldNumsCount);
    }

    // The cloister's fight started with no hero picked: the game's tip, and no team or fight is sent.
    // The selection shows the hero calls left (config cloisterActorMaxCount).
    [Fact]
    public void CloisterWithoutHeroesShowsTheTipAndSendsNothing()
    {
        string output = Logged(DataFolder(), "alice", TipShown, 400, "UILobbyMap/CloisterButton@220", "UILuaCloister/FightButton@280",
            "UISelectActor/GotoButton@340");
        Assert.Equal("Pick 3 heroes for the team.", Tip());
        Assert.Equal("Hero calls left: 1/1", Label("UISelectActor/Freeze/Label"));
        Assert.DoesNotContain("sendMessage : UpdatePlayerTeam", output);
        Assert.DoesNotContain("sendMessage : CloisterStart", output);
    }

    // The god road's first layer against its recorded team (one hero, a tenth of its health left),
    // fought by the auto button and won: the server puts the player one layer higher, and back in the lobby
    // the god road's panel shows layer 2. Its box gives the passed layer's gold; the layer change starts the
    // road again from layer 1, and the mop-up passes layer 1 again (layer 2, its gold, its box taken); the
    // reset starts a new road at layer 1, whose box shows the game's tip and sends nothing. The fight goes through the
    // game's god road entry (its level type the loading's god road title reads): a guild member hires the guild's
    // mercenary, which fights in the god road's team.
    [Fact]
    public void GodRoadWinPutsThePlayerOneLayerHigher()
    {
        string output = Logged(MercenariesOpen(), "alice", TipShown, 1140, Taps(s_guildJoinTaps, "UILobbyMap/GodRoadButton@300", "UILuaGodRoad/FightButton@330",
            "UISelectActor/ActorList/Mercenary@370", "UISelectActor/ActorList/Table/Cell0(Clone)/Item0@390", "UIMessageBox/EnterButton@405",
            "UISelectActor/ActorList/Table/Cell0/Item0@420",
            "UISelectActor/GotoButton@440", "UIPlayerControl/AutoAttack@520", "UIAnylizeData/BackButton@880",
            "UILuaGodRoad/BoxButton@940", "UILuaCommonReward/OkButton@960", "UILuaGodRoad/ChangeButton@980", "UILuaGodRoad/MopUpButton@1040", "UILuaCommonReward/OkButton@1070",
            "UILuaGodRoad/ResetButton@1080", "UILuaGodRoad/BoxButton@1090"));
        Assert.Contains("GameServer: ShowGuildMercenary index=2 mercenaries=1 hired=False", output);
        Assert.Contains("GameServer: EmployMercenary card=20001 owner=Greymane mode=GODROAD_MER gold=1000", output);
        Assert.Contains("GameServer: GodRoadStart layer=1 cards=4", output);
        // The level type the god road's entry set is the one its loading shows the god road's title for.
        Assert.Equal(LevelType.LEVEL_TYPE_GODROAD, NGlobal.MGame.SelectLevelType);
        Assert.Contains("Level end: EBR_Win", output);
        Assert.Contains("GameServer: GodRoadEnd clear=true layer=2", output);
        // The god road's heroes fight with twice their cards' health (GodRoadHPRatio).
        Assert.All(HealthFactors(output, "EAS_Attack"), factor => Assert.Equal(2f, factor));
        Assert.Contains("GameServer: GodRoadBoxReward layer=1 gold=1100", output);
        Assert.Contains("GameServer: GodRoadChangeLayer result=true layer=1 best=2 changesLeft=0", output);
        Assert.Contains("GameServer: GodRoadMopUp to=2 layer=2 gold=1200", output);
        Assert.Equal(1, output.Split("GodRoadBoxReward layer=").Length - 1);
        Assert.Equal("There is no box to open.", Tip());
        Assert.Equal(1200, NGlobal.MGame.playerInfo.Gold);
        Assert.Contains("GameServer: GodRoad reset layer=1 best=1", output);
        Assert.Equal(1, NGlobal.MGame.godRoadCacheData.CurrentItem);
        Assert.Equal("1", Label("UILuaGodRoad/Layer"));
    }

    // A hero taken out of the god road team: the team is not full, the game's tip, and no fight is
    // asked for.
    [Fact]
    public void GodRoadWithTheTeamNotFullShowsTheTipAndSendsNothing()
    {
        string output = Logged(DataFolder(), "alice", TipShown, 420, "UILobbyMap/GodRoadButton@220", "UILuaGodRoad/FightButton@280",
            "UISelectActor/ActorList/Table/Cell0/Item0@330", "UISelectActor/GotoButton@360");
        Assert.Equal("Fill your team before the fight.", Tip());
        Assert.DoesNotContain("GodRoadStart", output);
    }

    // The task panel's go button of the shipped auto jungling task (TYPE 150) and cloister task
    // (TYPE 193), each the only task of the data: Lua GotoAutoJunging and GotoCloister open their panels.
    [Theory]
    [InlineData("150", "UILuaAutoJungling")]
    [InlineData("193", "UILuaCloister")]
    public void TaskGoButtonOpensItsPanel(string type, string panel)
    {
        string[] tasks = File.ReadAllLines(Path.Combine(ResourcesFolder(), "Text", "NSysActivity.bytes"));
        string head = tasks[0];
        string task = Array.Find(tasks, line => line.Split('@')[10] == type);
        Logged(DataFolder(("NSysActivity", head + "\n" + task + "\n")), "alice", null, 330, "UILobbyMenu/MessionTab@220",
            "UIMession/Table/Cell/GotoButton@260");
        Assert.NotNull(GameObject.Find(Panels + panel));
    }

    private static readonly string[] s_junglingHeroTaps = { "UILobbyMap/JunglingButton@220",
        "UILuaAutoJungling/HeroButton@260", "UILuaAutoJungling/HeroButton@270", "UILuaAutoJungling/HeroButton@280" };

    // The player's three heroes put into the first cave and sent (StartJungling); once the cave's five
    // seconds have passed its reward is collected (RewardJunglingAward), which brings the cave's gold; taken
    // before, it gives the game's tip and sends nothing. The cave's end time shows as a clock time. Another login
    // came first, so the player's cards are not the server's first ids.
    [Fact]
    public void JunglingTeamSentAndItsRewardCollected()
    {
        NextPlayer(first => Player.ForRequest(first, "Login", LoginRequest.CreateBuilder().SetXdId("zed").Build().ToByteArray(), null));
        string output = Logged(DataFolder(), "alice", null, 540, Taps(s_junglingHeroTaps,
            "UILuaAutoJungling/SendButton@300", "UILuaAutoJungling/RewardButton@340", "UILuaAutoJungling/RewardButton@500"));
        Assert.Contains("GameServer: StartJungling cave=1", output);
        Assert.Equal(1, output.Split("sendMessage : RewardJunglingAward").Length - 1);
        Assert.Equal("The heroes are not back from the cave yet.", Tip());
        Assert.Contains("GameServer: RewardJunglingAward cave=1 gold=1300", output);
        Assert.NotEqual("0", Label("UILuaAutoJungling/Power"));
        Assert.Matches(@"^\d\d:\d\d:\d\d$", Label("UILuaAutoJungling/EndTime"));
        Assert.Equal(1300, NGlobal.MGame.playerInfo.Gold);
    }

    // A cave sent with no hero chosen: the game's tip, and no request.
    [Fact]
    public void JunglingWithNoHeroShowsTheTipAndSendsNothing()
    {
        string output = Logged(DataFolder(), "alice", TipShown, 360, "UILobbyMap/JunglingButton@220", "UILuaAutoJungling/SendButton@280");
        Assert.Equal("Choose the heroes to send first.", Tip());
        Assert.DoesNotContain("StartJungling", output);
    }
}
