using System;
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

    private static readonly string[] s_levelInfoTaps = { "UILobbyMap/LevelMapButton@420",
        "UILevelMap/Chapters/ChapterItem0(Clone)/Level1@480" };

    private static string[] Taps(string[] first, params string[] more)
    {
        string[] taps = new string[first.Length + more.Length];
        first.CopyTo(taps, 0);
        more.CopyTo(taps, first.Length);
        return taps;
    }

    // J20: the cleared first level mopped up once: the server spends a ticket and the hearts, the raids
    // panel shows the clear's experience and gold, and the client's level counts the day's play.
    [Fact]
    public void MopUpOfAClearedLevelShowsItsRewards()
    {
        string output = Logged(DataFolder(), "alice", null, 640, Taps(s_levelInfoTaps, "UILevelInfo/MopUpOneButton@540"));
        Assert.Contains("GameServer: LevelMopUp level=10101 times=1 tickets=4 dailyCount=1 gold=1100", output);
        Assert.Equal("Sweep 1", Label("UIRaidsPanel/Scroll/Raid0/Title"));
        Assert.Equal("20", Label("UIRaidsPanel/Scroll/Raid0/Exp"));
        Assert.Equal("100", Label("UIRaidsPanel/Scroll/Raid0/Gold"));
        Assert.Equal(1, NGlobal.MGame.LevelDataByLevelId(10101).DailyCount);
        Assert.Equal(4, NGlobal.MGame.StuffInfoPackage.SDCount());
    }

    // J20: the mop-up that uses every try left finds none on a level with no daily tries: the game's
    // tip, and no request.
    [Fact]
    public void MopUpWithNoTriesLeftShowsTheTipAndSendsNothing()
    {
        string output = Logged(DataFolder(), "alice", TipShown, 640, Taps(s_levelInfoTaps, "UILevelInfo/MopUpThreeButton@540"));
        Assert.Equal("No tries left today.", Tip());
        Assert.DoesNotContain("LevelMopUp", output);
    }

    // J20: the elite difficulty opens once the story has reached chapter 2; with chapter 1's level the
    // chapter map's elite tab shows the game's tip and asks for no elite levels.
    [Fact]
    public void EliteTabBeforeChapterTwoShowsTheTipAndSendsNothing()
    {
        string output = Logged(DataFolder(), "alice", TipShown, 560, "UILobbyMap/LevelMapButton@420", "UILevelMap/Tabs/Elite@480");
        Assert.Equal("Elite levels open after chapter 1.", Tip());
        Assert.Equal(LevelType.LT_StoryLevel, NGlobal.MGame.SelectLevelType);
        Assert.DoesNotContain("LevelData", output.Substring(output.IndexOf("clicked " + Panels + "UILevelMap/Tabs/Elite")));
    }

    // J22: the tower's first layer fought by the auto button and won: the server puts the player one layer
    // higher; back in the lobby the tower's panel shows layer 2, a box layer, whose box gives its gold and
    // the layer above.
    [Fact]
    public void DemonTowerWinAndBoxPutThePlayerLayersHigher()
    {
        string output = Logged(DataFolder(), "alice", null, 1560, "UILobbyMap/PataButton@420", "UILuaPata/FightButton@480",
            "UISelectActor/GotoButton@560", "UIPlayerControl/AutoAttack@640", "UIAnylizeData/BackButton@1400",
            "UILuaPata/BoxButton@1500");
        Assert.Contains("GameServer: DemonTowerStart layer=1 level=34001 cards=3", output);
        Assert.Contains("Level end: EBR_Win", output);
        Assert.Contains("GameServer: DemonTowerEnd level=34001 clear=true layer=2", output);
        Assert.Contains("GameServer: DemonTowerBoxReward layer=2 gold=1550 now layer=3", output);
        Assert.Equal(3, NGlobal.MGame.PataPackage.curLayer);
        Assert.Equal("3", Label("UILuaPata/Layer"));
        Assert.Equal(1550, NGlobal.MGame.playerInfo.Gold);
    }

    // J22: the tower opens from player level 10 (the function table's row): a level-1 player gets the
    // game's tip, and the tower is not asked for.
    [Fact]
    public void LockedDemonTowerShowsTheTipAndSendsNothing()
    {
        string data = DataFolder(("NFunctionList", "ID@FUNCTION_ID@RANK_LIMIT@LEVEL_LIMIT\n21@21@10@0\n"));
        string output = Logged(data, "alice", TipShown, 500, "UILobbyMap/PataButton@420");
        Assert.Equal("The demon tower opens at a higher level.", Tip());
        Assert.DoesNotContain("SyncDemonTower", output);
    }

    // J21: the gold practice (its card is second once the exp card, also open, sorts first), its one level
    // played by the auto button and won: the server counts the try, and the client's tries left for gold
    // practice go from 3 to 2.
    [Fact]
    public void GoldPracticeWinUsesOneTry()
    {
        string output = Logged(DataFolder(), "alice", null, 1110, "UILobbyMap/TrialButton@420", "UITrial/Grid/1@480",
            "UIDifficultySelect/Table/Cell0@540", "UILevelInfo/StartButton@600", "UISelectActor/GotoButton@660",
            "UIPlayerControl/AutoAttack@740");
        Assert.Contains("GameServer: PracticeLevelStart level=60301 chapter=3 cards=3 left=3", output);
        Assert.Contains("Level end: EBR_Win", output);
        Assert.Contains("GameServer: PracticeLevelEnd level=60301 clear=true left=2 gold=1080", output);
        Assert.Equal(2, NGlobal.MGame.GetPracticeLeftCount(3));
    }

    // J21: the physic practice is closed today: its card opens the game's "not open" box, and no team or
    // level is asked for.
    [Fact]
    public void ClosedPracticeShowsItsBoxAndSendsNothing()
    {
        string output = Logged(DataFolder(), "alice", null, 520, "UILobbyMap/TrialButton@420", "UITrial/Grid/2@480");
        Assert.True(GameObject.Find(Panels + "UITrial/NotOpen").activeSelf);
        Assert.Equal("Physical Practice", Label("UITrial/NotOpen/Title"));
        Assert.Equal("Physical practice is closed today.", Label("UITrial/NotOpen/Date"));
        Assert.DoesNotContain("PlayerTeam", output);
        Assert.DoesNotContain("PracticeLevelStart", output);
    }

    // J23: the god road's first layer against its recorded team (one hero, a fifth of its health left),
    // fought by the auto button and won: the server puts the player one layer higher, and back in the lobby
    // the god road's panel shows layer 2.
    [Fact]
    public void GodRoadWinPutsThePlayerOneLayerHigher()
    {
        string output = Logged(DataFolder(), "alice", null, 1100, "UILobbyMap/GodRoadButton@420", "UILuaGodRoad/FightButton@480",
            "UISelectActor/GotoButton@560", "UIPlayerControl/AutoAttack@640", "UIAnylizeData/BackButton@1000");
        Assert.Contains("GameServer: GodRoadStart layer=1 cards=3", output);
        Assert.Contains("Level end: EBR_Win", output);
        Assert.Contains("GameServer: GodRoadEnd clear=true layer=2", output);
        Assert.Equal(2, NGlobal.MGame.godRoadCacheData.CurrentItem);
        Assert.Equal("2", Label("UILuaGodRoad/Layer"));
    }

    // J23: a hero taken out of the god road team: the team is not full, the game's tip, and no fight is
    // asked for.
    [Fact]
    public void GodRoadWithTheTeamNotFullShowsTheTipAndSendsNothing()
    {
        string output = Logged(DataFolder(), "alice", TipShown, 620, "UILobbyMap/GodRoadButton@420", "UILuaGodRoad/FightButton@480",
            "UISelectActor/ActorList/Table/Cell0/Item0@530", "UISelectActor/GotoButton@560");
        Assert.Equal("Fill your team before the fight.", Tip());
        Assert.DoesNotContain("GodRoadStart", output);
    }

    private static readonly string[] s_junglingHeroTaps = { "UILobbyMap/JunglingButton@420",
        "UILuaAutoJungling/HeroButton@460", "UILuaAutoJungling/HeroButton@470", "UILuaAutoJungling/HeroButton@480" };

    // J24: the player's three heroes put into the first cave and sent (StartJungling); once the cave's five
    // seconds have passed its reward is collected (RewardJunglingAward), which brings the cave's gold.
    [Fact]
    public void JunglingTeamSentAndItsRewardCollected()
    {
        string output = Logged(DataFolder(), "alice", null, 740, Taps(s_junglingHeroTaps,
            "UILuaAutoJungling/SendButton@500", "UILuaAutoJungling/RewardButton@700"));
        Assert.Contains("GameServer: StartJungling cave=1", output);
        Assert.Contains("GameServer: RewardJunglingAward cave=1 gold=1300", output);
        Assert.NotEqual("0", Label("UILuaAutoJungling/Power"));
        Assert.NotEqual("0", Label("UILuaAutoJungling/EndTime"));
        Assert.Equal(1300, NGlobal.MGame.playerInfo.Gold);
    }

    // J24: a cave sent with no hero chosen: the game's tip, and no request.
    [Fact]
    public void JunglingWithNoHeroShowsTheTipAndSendsNothing()
    {
        string output = Logged(DataFolder(), "alice", TipShown, 560, "UILobbyMap/JunglingButton@420", "UILuaAutoJungling/SendButton@480");
        Assert.Equal("Choose the heroes to send first.", Tip());
        Assert.DoesNotContain("StartJungling", output);
    }
}
