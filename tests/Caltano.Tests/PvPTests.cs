using System;
using System.IO;
using System.Linq;
using com.norbelio.common.proto.client;
using System.Reflection;
using UnityEngine;
using Xunit;
using static PlayerRun;

// The PvP jobs from the lobby, played by the host against the server stand-in.
public class PvPTests
{
    private const string Ladder = "UILobbyMap/PVPButton@320";
    // The third opponent is the weakest rival (rank 15, one hero).
    private const string FightRank15 = "UIPVPPanel/Content1/Competitors/Opponent2/FightButton@400";

    // The ladder's fight against the rank-15 rival is won on the Level scene; the server swaps the
    // ranks, the profit panel leads back to the ladder with the new rank, whose history tab lists the
    // fight; its replay plays the recorded fight to the same end and sends no end of its own. Back on the
    // ladder, the wait the challenge left is not bought off at VIP 0. The app goes to the background during the fight: its clock is synced with
    // the server's on the way and back. Before the fight the attack team's stance panel puts its first card on place 5 of the
    // grid, where the fight and its replay place the hero (a fourth hero is summoned first: the stance wants a full team).
    [Fact]
    public void LadderFightWinsTheRivalsRankAndReplaysFromTheHistory()
    {
        string output = Logged(DataFolder(), "alice", null, 1560, "UILobbyMenu/CardTab@220", "UICardPackage/Cards/Table/Cell0/Card0@240",
            "UIMessageBox/EnterButton@260", "UIGetNewActor/CloseButton@280", "UILobbyMenu/HomeButton@300", Ladder,
            "UIPVPPanel/AttackTeam/ReformButton@340", "UISelectActor/ChangeStance@360", "UICardStance/Card0@370", "UICardStance/Place5@375",
            "UICardStance/CloseButton@380", "UISelectActor/GotoButton@390", FightRank15, "--pause 620:1",
            "UIAnylizeData/BackButton@980", "UIProfit/CloseButton@1040", "UIPVPPanel/Tabs/HistoryTab@1050",
            "UIPVPPanel/Content2/History/Cell0/ReplayButton@1070", "UIVideoResult/Anchor/ExitButton@1480", "UILobbyMap/PVPButton@1520",
            "UIPVPPanel/Content1/Reset@1540", "UIMessageBox/EnterButton@1545");
        Assert.Matches("GameServer: team \\d+ = 1;2;3;4; positions=5;1;2;3;", output);
        Assert.Contains("GameServer: StartCompetition against Rival3 (rank 15, 1 heroes) with 4 heroes stance=5;1;2;3;", output);
        // The app in the background during the fight: going and back, the fight's clock is synced.
        Assert.Matches("Player: back from the background(.*\n)*GameServer: SyncCompetitionSec lastSec=\\d+\n(.*\n)*GameServer: EndCompetition", output);
        Assert.Equal(2, output.Split("GameServer: SyncCompetitionSec lastSec=").Length - 1);
        Assert.Contains("GameServer: EndCompetition against Rival3 win=true ranking 20 -> 15", output);
        // The ladder's heroes, both sides, fight with twice their cards' health (its level type's MPVPHPRatioAttack/Defence).
        Assert.All(HealthFactors(output, "EAS_Attack"), factor => Assert.Equal(2f, factor));
        Assert.All(HealthFactors(output, "EAS_Defence"), factor => Assert.Equal(2f, factor));
        Assert.Contains("GameServer: OpenCompetition ranking=15 competitioned=1", output);
        Assert.Equal(15, NGlobal.MGame.CompetionPackage.CurRank);
        Assert.Contains("GameServer: CompetitionHistoryList 1 fights", output);
        string replay = output.Substring(output.IndexOf("Cell0/ReplayButton"));
        Assert.Contains("Level end: EBR_Win", replay);
        Assert.Contains(":UIVideoResult", replay);
        Assert.DoesNotContain("EndCompetition", replay);
        Assert.DoesNotContain("LevelEnd", replay);
        // The replay's hero stood where the fight's did: the saved place 5 (NManagerGame.AttackPos, row 1, column 1).
        Assert.Equal(new[] { 5, 1, 2, 3 }, NGlobal.MBattleField.LevelSceneData.playerCardStanceIndex);
        // Back on the ladder, the challenge left its wait: the reset button offers to buy it off (config buyTimePrice), which
        // VIP 0 may not (NSysVipFunction TYPE 0 opens at VIP 1): the game's tip, and nothing is asked for.
        Assert.True(GameObject.Find(Panels).transform.Find("UIPVPPanel/Content1/Reset").gameObject.activeSelf);
        Assert.Matches("^Next challenge in 0[0-9]:[0-9][0-9]$", Label("UIPVPPanel/Content1/Reset/Timer"));
        FieldInfo message = typeof(NViewContainerBase).GetField("_message", BindingFlags.NonPublic | BindingFlags.Instance);
        Assert.Equal("Buy off the wait for 50 diamonds?", ((NUIMessageBox)message.GetValue(NViewContainerBase.Instance)).contentLabel.text);
        FieldInfo tips = typeof(NViewContainerBase).GetField("m_tips", BindingFlags.NonPublic | BindingFlags.Instance);
        Assert.Equal("This opens at VIP 1.", ((NUITips)tips.GetValue(NViewContainerBase.Instance)).m_adaptive.m_label.text);
        Assert.DoesNotContain("BuyTimeCompetition", output);
    }

    // The refresh button asks for new opponents (FreshCompetition: the first free, the second at the purchase
    // table's 10 gold); with no free challenge left and no
    // ticket, a fight button then offers to buy one at the purchase table's price, and no fight is asked
    // for; the dialog's OK buys it (BuyCountCompetition), and the lobby's bar keeps the player. The rules
    // tab and the rank awards panel show the rank awards; the award of the ladder rank is taken. The
    // defence team's hero choice opens the team's stance panel, where a card put on another's place keeps the new stance on the team.
    // The ladder's shop button opens the ladder's page, whose item is bought for arena stones; its ranking button the rankings.
    [Fact]
    public void LadderRefreshesOpponentsAndWithNoChallengesLeftBuysOneAndShowsTheRankAwards()
    {
        string config = File.ReadAllText(Path.Combine(ResourcesFolder(), "Text", "config.bytes"))
            .Replace("Free_Competition_num:5", "Free_Competition_num:0");
        // The arena stones of a wish at the well.
        NextPlayer(player => typeof(Player).GetField("m_competitionGold", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(player, 100));
        // The fourth hero is summoned first (its stones are enough, and 500 of the 1000 gold): the stance
        // wants a full team.
        // The shop opens at player level 5 (NFunctionList's row 3@6@5@0, left out).
        string functions = File.ReadAllText(Path.Combine(ResourcesFolder(), "Text", "NFunctionList.bytes")).Replace("3@6@5@0\n", "");
        string output = Logged(DataFolder(("config", config), ("NFunctionList", functions)), "alice", null,
            680, "UILobbyMenu/CardTab@220", "UICardPackage/Cards/Table/Cell0/Card0@240", "UIMessageBox/EnterButton@260",
            "UIGetNewActor/CloseButton@280", "UILobbyMenu/HomeButton@300", "UILobbyMap/PVPButton@320",
            "UIPVPPanel/Content1/RefreshButton@340", "UIPVPPanel/Content1/RefreshButton@350",
            "UIPVPPanel/Content1/Competitors/Opponent2/FightButton@360", "UIMessageBox/EnterButton@390",
            "UIPVPPanel/Tabs/RuleTab@410", "UIPVPPanel/RankAwardsButton@420", "UICompetitionRankAwards/AwardButton@440",
            "UICompetitionRankAwards/CloseButton@450", "UIPVPPanel/Tabs/HistoryTab@460", "UIPVPPanel/Content2/ReformButton@470",
            "UISelectActor/ChangeStance@500", "UICardStance/Card1@520", "UICardStance/Place0@530",
            "UICardStance/CloseButton@540", "UILobbyMenu/HomeButton@550", "UILobbyMap/PVPButton@560", "UIPVPPanel/ShopButton@580",
            "UIShop/Table/Cell0/Item1@600", "UIBuyItemPanel/BuyButton@620", "UILobbyMenu/HomeButton@640",
            "UILobbyMap/PVPButton@650", "UIPVPPanel/RankingButton@660");
        Assert.Contains("GameServer: OpenCompetition ranking=20 competitioned=0", output);
        Assert.Contains("GameServer: ShowShopItems page=2 items=2", output);
        Assert.Contains("GameServer: BuyShopItem shop=5 item=30002 x1 for 50 arena stones: gold=540 diamonds=50 arena stones=50", output);
        Assert.Equal(50, NGlobal.MGame.playerInfo.CompetitionGold);
        Assert.Contains("GameServer: Ranking 1: 4 rows, the player's rank 20", output);
        Assert.Equal("UILuaRankingList", NViewContainerBase.Instance.TopViewName());
        Assert.Contains("GameServer: FreshCompetition count=1 cost=0 gold=500", output);
        Assert.Contains("GameServer: FreshCompetition count=2 cost=10 gold=490", output);
        Assert.DoesNotContain("StartCompetition", output);
        FieldInfo message = typeof(NViewContainerBase).GetField("_message", BindingFlags.NonPublic | BindingFlags.Instance);
        Assert.Equal("Buy one more challenge for 50 diamonds?", ((NUIMessageBox)message.GetValue(NViewContainerBase.Instance)).contentLabel.text);
        Assert.Contains("GameServer: BuyCountCompetition bought=1 cost=50 rmb=50", output);
        Assert.Equal(-1, NGlobal.MGame.CompetionPackage.CurCompetionCount);
        Assert.Equal("alice", NGlobal.MGame.playerInfo.NickName);
        Assert.Equal(50, NGlobal.MGame.playerInfo.Rmb);
        Assert.Equal("alice", Label("UILobbyPlayer/Name"));
        // The rules tab shows the best ranks' awards (NSysComptionRankUp's static mails); the rank awards
        // panel shows my rank (20) and its award, taken at the same rank.
        Assert.Equal("Rank 1", Label("UIPVPPanel/Content0/Best1/Rank"));
        Assert.Equal("100", Label("UIPVPPanel/Content0/Best1/Item0/Num"));
        Assert.Equal("200", Label("UIPVPPanel/Content0/Best2/Item0/Num"));
        Assert.Equal("My rank: 20", Label("UICompetitionRankAwards/MyRank"));
        Assert.Equal("Gold x50", Label("UICompetitionRankAwards/MyAward"));
        Assert.Contains("GameServer: RewardRankingAward 3 for rank 20: gold 540", output);
        // The defence team's hero choice opens its stance panel; its second card put on the first's place (the first
        // taking the second's) keeps the stance on the team.
        Assert.Matches("GameServer: team \\d+ = 1;2;3;4; positions=1;0;2;3;", output);
        Assert.Equal("1;0;2;3;", Label("UICardStance/Stance"));
        Assert.Equal("2", Label("UICardStance/Card"));
        Assert.Equal("1;0;2;3;", NGlobal.MGame.GetPlayerTeam(PlayerTeamIndex.PTIndex_PVP_DEFENCE).PositionInfos);
    }

    // A challenge is bought only while none is left (the free ones spent, the bought one used), at the
    // purchase table's price of the day's first buy (50 diamonds), and gives one more challenge.
    [Fact]
    public void BoughtChallengeNeedsNoChallengeLeft()
    {
        Assert.Equal((int)ErrorCode.COMPETITION_IN_FREE_TIME,
            Assert.Throws<RpcRefused>(() => new Player(FreePort(), DataFolder()).BuyCountCompetition()).Code);
        string config = File.ReadAllText(Path.Combine(ResourcesFolder(), "Text", "config.bytes"))
            .Replace("Free_Competition_num:5", "Free_Competition_num:0");
        Player player = new Player(FreePort(), DataFolder(("config", config)));
        BuyCountCompetitionResponse first = player.BuyCountCompetition();
        Assert.Equal(50, first.PlayerInfo.Rmb);
        Assert.Equal(-1, first.CompetitionedNum);
        Assert.Equal(1, first.TodayBuyCount);
        Assert.Equal((int)ErrorCode.COMPETITION_IN_FREE_TIME, Assert.Throws<RpcRefused>(() => player.BuyCountCompetition()).Code);
    }

    // A challenge leaves a wait (600 s) in which no other is taken; it is bought off for the config's
    // buyTimePrice once the VIP level opens it (NSysVipFunction TYPE 0), and refused below it.
    [Fact]
    public void ChallengeWaitIsBoughtOffWithinTheVipLevel()
    {
        foreach (bool open in new[] { false, true })
        {
            string vip = File.ReadAllText(Path.Combine(ResourcesFolder(), "Text", "NSysVipFunction.bytes"));
            Player player = new Player(FreePort(), open ? DataFolder(("NSysVipFunction", vip.Replace("0@0@0@0\n", "0@0@0@1\n"))) : DataFolder());
            StartCompetitionRequest rival3 = StartCompetitionRequest.CreateBuilder().SetCompetitorUserId(20003).SetCompetitorRanking(15).Build();
            string sign = player.StartCompetition(rival3).CompetitionSign;
            player.EndCompetition(EndCompetitionRequest.CreateBuilder().SetCompetitionSign(sign).SetCompetitionSuccess(true).Build());
            Assert.InRange(player.OpenCompetition().LastSec, 599, 600);
            StartCompetitionRequest rival2 = StartCompetitionRequest.CreateBuilder().SetCompetitorUserId(20002).SetCompetitorRanking(10).Build();
            Assert.Equal((int)ErrorCode.COMPETITION_NOT_COOL_DOWN, Assert.Throws<RpcRefused>(() => player.StartCompetition(rival2)).Code);
            if (!open)
            {
                Assert.Equal((int)ErrorCode.VIP_LESS, Assert.Throws<RpcRefused>(() => player.BuyTimeCompetition()).Code);
                continue;
            }
            BuyTimeCompetitionResponse bought = player.BuyTimeCompetition();
            Assert.Equal(0, bought.LastSec);
            Assert.Equal(50, bought.PlayerInfo.Rmb);
            Assert.Equal(0, player.OpenCompetition().LastSec);
            player.StartCompetition(rival2);
        }
    }

    // A refresh past the free one costs the purchase table's gold price; without the gold it is refused.
    [Fact]
    public void PaidRefreshNeedsTheGold()
    {
        Player player = new Player(FreePort(), DataFolder());
        Assert.Equal(1000, player.FreshCompetition().PlayerInfo.Gold);
        for (int i = 0; i < 99; i++)
        {
            player.FreshCompetition();
        }
        Assert.Equal(0, player.FreshCompetition().PlayerInfo.Gold);
        Assert.Equal(11 /* gold, as NNetErrorImpl reads it */, Assert.Throws<RpcRefused>(() => player.FreshCompetition()).Code);
    }

    private static string Label(string path)
    {
        return GameObject.Find(Panels).transform.Find(path).GetComponent<UILabel>().text;
    }

    // Logged, with what the run logs as errors (the engine's Debug.LogError, on the error console).
    private static string LoggedWithErrors(out string errors, string data, string name, string until, int frames, params string[] taps)
    {
        TextWriter console = Console.Error;
        var log = new StringWriter();
        Console.SetError(TextWriter.Synchronized(log));
        try
        {
            return PlayerRun.Logged(data, name, until, frames, taps);
        }
        finally
        {
            Console.SetError(console);
            errors = log.ToString();
        }
    }

    private const string ArenaFight0 = "UILuaAPVPPanel/Opponent0/FightButton";

    // The arena (Lua panel): the swap button brings new opponents; the team tabs and hero tiles put hero 1001
    // in the second team (it trades places with the second team's hero 1002), a place tile puts the first
    // team's hero on the grid's place 6 (the third team's on 7), and the first opponent (Rival3, rank 35) is beaten
    // with them in two phases on the Level scene; back in the lobby OpenAPVPProfit opens the arena's profit panel, whose
    // close button leads back to the arena. A second fight (Rival2, the first team's hero on place 2) fills a second
    // history row; after a look at the ladder, the first row's replay plays the second fight again, move for move
    // (EGT_APVPVideo), and so does its result's Again. Back in the arena from
    // the replay, a fight before the wait after the last is over shows the tip and sends nothing. The app goes
    // to the background during the fight: its clock is synced on the way and back.
    [Fact]
    public void ArenaFightWinsInTwoPhasesAndShowsItsProfit()
    {
        // The wait after a fight is 600 s of the server's clock: once the first fight has left it, the test
        // ends it (the stand-in's m_apvpWaitEnd), so that the second fight can be fought.
        NextPlayer(player =>
        {
            FieldInfo wait = typeof(Player).GetField("m_apvpWaitEnd", BindingFlags.NonPublic | BindingFlags.Instance);
            DateTime end = DateTime.Now.AddMinutes(10);
            while ((int)wait.GetValue(player) == 0 && DateTime.Now < end) System.Threading.Thread.Sleep(10);
            wait.SetValue(player, 0);
        });
        string output = LoggedWithErrors(out string errors, DataFolder(), "alice", "NViewContainerBase.Instance.m_tips.gameObject.activeSelf", 5520,
            "UILobbyMap/APVPButton@220", "UILuaAPVPPanel/ChangeButton@250", "UILuaAPVPPanel/Teams/Team1@255",
            "UILuaAPVPPanel/Heroes/Hero0@258", "UILuaAPVPPanel/Teams/Team0@262", "UILuaAPVPPanel/Places/Place6@265",
            "UILuaAPVPPanel/Teams/Team2@267", "UILuaAPVPPanel/Places/Place7@270", "UILuaAPVPPanel/Places/Place7@272",
            "UILuaAPVPPanel/Teams/Team0@275", ArenaFight0 + "@280", "--pause 600:1",
            "UIAnylizeData/BackButton@1190", "UILuaAPVPProfit/CloseButton@1250", "UILuaAPVPPanel/Places/Place2@1260",
            "UILuaAPVPPanel/Opponent1/FightButton@1270", "UIAnylizeData/BackButton@2180", "UILuaAPVPProfit/CloseButton@2240",
            "UILobbyMenu/HomeButton@2245", "UILobbyMap/PVPButton@2250", "UILobbyMenu/HomeButton@2270", "UILobbyMap/APVPButton@2280",
            "UILuaAPVPPanel/HistoryButton@2290", "UILuaAPVPPanel/HistoryRows/Row0/ReplayButton@2300",
            "--drag 640,200:640,360@2800", "UIVideoResult/Anchor/AgainButton@3080", "--drag 640,200:640,360@3580",
            "UIVideoResult/Anchor/ExitButton@3860", "UILobbyMap/APVPButton@3900", "UILuaAPVPPanel/HistoryButton@3910", ArenaFight0 + "@3920");
        Assert.Contains("GameServer: OpenAPVPPage rank=40 fights=0", output);
        Assert.Contains("GameServer: ChangeAPvpCompetitiors count=1 first=Rival3", output);
        // The chosen heroes and place are kept (the arena's page then carries them) and the fight takes them.
        Assert.Contains("GameServer: UpdateAPVPPlayerTeam type=1 teams=2;|1;|3; stances=||", output);
        Assert.Contains("GameServer: UpdateAPVPPlayerTeam type=1 teams=2;|1;|3; stances=6;||", output);
        // The third team's place is its own (PTI_ATTACK_3), the first team's kept; a second tap on it sends the same.
        Assert.Equal(2, output.Split("GameServer: UpdateAPVPPlayerTeam type=1 teams=2;|1;|3; stances=6;||7;").Length - 1);
        Assert.DoesNotContain("GameServer: UpdateAPVPPlayerTeam type=0", output);
        Assert.Contains("GameServer: StartAPVP against Rival3 (rank 35)", output);
        Assert.Equal(new Vector3(-2.4f, 0, -7.6f), NGlobal.MGame.AttackPos[4]);
        Assert.DoesNotContain("has no NormalBGM", errors);
        Assert.DoesNotContain("has no BossBGM", errors);
        Assert.Contains("Turn 2 of phase 1", output);
        Assert.Equal(2, output.Split("GameServer: SyncAPVPSec lastSec=").Length - 1);
        Assert.Contains("GameServer: EndAPVP against Rival3 win=true rank 40 -> 35", output);
        // The arena's heroes, both sides and every phase, fight with six times their cards' health (APVPHPRatioAttack/Defence);
        // the replay's too, though the ladder, opened before it, read the ladder's team last.
        Assert.All(HealthFactors(output, "EAS_Attack"), factor => Assert.Equal(6f, factor));
        Assert.All(HealthFactors(output, "EAS_Defence"), factor => Assert.Equal(6f, factor));
        Assert.Contains("GameServer: OpenAPVPPage rank=35 fights=1", output);
        Assert.Contains(":UILuaAPVPProfit", output);
        // The second fight: the first team's hero on place 2, the third team's still on 7.
        Assert.Contains("GameServer: UpdateAPVPPlayerTeam type=1 teams=2;|1;|3; stances=2;||7;", output);
        Assert.Contains("GameServer: StartAPVP against Rival2 (rank 30)", output);
        Assert.Contains("GameServer: EndAPVP against Rival2", output);
        // The history: a row per fight, the last first; each row's video holds its own fight's team and places.
        Assert.Equal(2, output.Split("GameServer: APvpHistoryList 2 fights").Length - 1);
        Transform arena = GameObject.Find(Panels).transform.Find("UILuaAPVPPanel");
        Assert.Equal("Arena fights: 2.", arena.Find("History").GetComponent<UILabel>().text);
        Assert.Equal("1. Rival2 5", arena.Find("HistoryRows/Row0/Name").GetComponent<UILabel>().text);
        Assert.Equal("2. Rival3 5", arena.Find("HistoryRows/Row1/Name").GetComponent<UILabel>().text);
        Assert.False(arena.Find("HistoryRows/Row2").gameObject.activeSelf);
        Assert.Equal("Team 1: 1002 (2)", arena.Find("Team").GetComponent<UILabel>().text);
        // The first row's replay plays the second fight (Rival2; hero 1002 on place 2) to the win and the replay's
        // result, and sends no end: each move on the side that made it (the fight's turns and A skills), the defender
        // first as in the fight; a drag on the field meanwhile shoots nothing.
        string replay = output.Substring(output.IndexOf("clicked " + Panels + "UILuaAPVPPanel/HistoryRows/Row0/ReplayButton"));
        string fight = output.Substring(output.IndexOf("GameServer: StartAPVP against Rival2"));
        Assert.Contains("Turn 4 of phase 1: hero 3 attacks\nHero 0 casts its A skill 10011", SkillTurns(fight));
        Assert.Equal(SkillTurns(fight), SkillTurns(replay));
        Assert.DoesNotContain("Hand shot", replay);
        Assert.Contains("Level end: EBR_Win", replay);
        Assert.Contains(":UIVideoResult", replay);
        Assert.DoesNotContain("EndAPVP", replay);
        // Again on its result plays the same fight again (a drag meanwhile shoots nothing), and Back leads to the lobby.
        string again = output.Substring(output.IndexOf("clicked " + Panels + "UIVideoResult/Anchor/AgainButton"));
        Assert.Equal(SkillTurns(fight), SkillTurns(again));
        Assert.Contains(":UILobbyMap", again.Substring(again.IndexOf("UIVideoResult/Anchor/ExitButton")));
        Assert.Equal("Rival2", NGlobal.MBattleField.LevelSceneData.dict["DefenceName"]);
        Assert.Equal(1002, NGlobal.MBattleField.LevelSceneData.playerCardInfo[0].ActorId);
        Assert.Equal(2, NGlobal.MBattleField.LevelSceneData.playerCardStanceIndex[0]);
        Assert.Equal(7, NGlobal.MBattleField.LevelSceneData.playerCardStanceIndex[2]);
        Assert.Equal(2, output.Split("clicked " + Panels + ArenaFight0).Length - 1);
        Assert.Equal(2, output.Split("GameServer: StartAPVP from").Length - 1);
    }

    // A fight's turns and the A skills cast between them, in order, up to the level's end.
    private static string SkillTurns(string log)
    {
        log = log.Substring(0, log.IndexOf("Level end"));
        return string.Join("\n", System.Text.RegularExpressions.Regex.Matches(log,
            "Turn \\d+ of phase \\d+: hero \\d+ attacks|Hero \\d+ casts its A skill \\d+").Select(match => match.Value));
    }
}
