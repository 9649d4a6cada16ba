using System.IO;
using com.norbelio.common.proto.client;
using UnityEngine;
using Xunit;
using static PlayerRun;

// The lobby's activities and rewards, each played from the lobby against the server stand-in.
public class ActivitiesTests
{
    // An object under the panels after a run, shown or not.
    static GameObject Object(string path)
    {
        return GameObject.Find(Panels.TrimEnd('/')).transform.Find(path).gameObject;
    }

    static string Label(string path)
    {
        return Object(path).GetComponent<UILabel>().text;
    }

    // The mailbox: the fifth mail, the static system mail (NSysStaticMail), is on the second page; a mail with
    // nothing is read and leaves, one with 100 gold is accepted through the reward popup, accept all takes the
    // one with 50 diamonds, and a second accept all finds nothing (the tip, no request); the static mail shows
    // its text. The mail left unread keeps the new-mail flag of the server's sync point push on.
    [Fact]
    public void Mail()
    {
        string log = Logged(DataFolder(), "alice", null, 480,
            "UILobbyMap/OpenUIMail@220", "UILuaMail/NextButton@230", "UILuaMail/Mail0@240", "UIMailReceive/BackBtn@255",
            "UILuaMail/NextButton@262", "UILuaMail/Mail3@265", "UIMailReceive/CloseBtn@275",
            "UILuaMail/Mail0@280", "UIMailReceive/GetGiftBtn@300", "UILuaCommonReward/OkButton@320", "UIMailReceive/BackBtn@340",
            "UILuaMail/AcceptAllButton@360",
            "UILuaMail/AcceptAllButton@400",
            "UILuaMail/Mail1@430");
        Assert.Contains("GameServer: ShowMail 5 mails", log);
        Assert.Contains("GameServer: LookMail 4, 4 mails left", log);
        Assert.Contains("GameServer: AcceptMail 1: gold 1000 -> 1100, diamonds 100 -> 100, 3 mails left", log);
        Assert.Contains("GameServer: AcceptMail 3: gold 1100 -> 1100, diamonds 100 -> 150, 2 mails left", log);
        Assert.Equal("Page 1 of 1", Label("UILuaMail/Page"));
        Assert.Equal("The servers were down for an hour; thank you for waiting.", Label("UIMailReceive/Content"));
        Assert.Equal(2, log.Split("sendMessage : AcceptMail").Length - 1);
        Assert.Equal("Gold x100", Label("UILuaCommonReward/Text"));
        Assert.Equal(1100, NGlobal.MGame.playerInfo.Gold);
        Assert.Equal(150, NGlobal.MGame.playerInfo.Rmb);
        Assert.Equal("No mail holds anything to accept.", Label("UITips/Bubble/Label"));
        // The server's sync point push: a mail is still unread (the lobby map shows it as its dot when it opens).
        Assert.True(NGlobal.MGame.MailPackage.sync_isNewMail);
        // The login's sync point had it on too, so the lobby map showed its dot from the start.
        Assert.True(Object("UILobbyMap/OpenUIMail/Point").activeSelf);
    }

    // Sign-in: with 13 days signed this month (the server's --sign-in-days 13), today's cell is the fourth of the
    // third row, the host's Row(Clone)#2 (the game's table holds every day of each month from 2026-12 to 2030-12);
    // it gives its 750 gold through the reward popup and is marked signed; tapped again it only shows its tip (no
    // second request).
    [Fact]
    public void SignIn()
    {
        string log = Logged(DataFolder(), "alice", null, 320, "server --sign-in-days 13",
            "UILobbyMap/OpenSignInPanel@220",
            "UISignIn/Table/Row(Clone)#2/Day4@240", "UILuaCommonReward/OkButton@260",
            "UISignIn/Table/Row(Clone)#2/Day4@280");
        Assert.Contains("GameServer: SyncRankingAward type 3: 0 awards", log);
        Assert.Contains(": Success, days signed 14, gold 1750", log);
        Assert.Equal(1, log.Split("sendMessage : GetMonthRegisterReward").Length - 1);
        Assert.Equal("Gold x750", Label("UILuaCommonReward/Text"));
        Assert.Equal(1750, NGlobal.MGame.playerInfo.Gold);
        Assert.Equal("14", Label("UISignIn/SignInTimes"));
        Transform day14 = Object("UISignIn/Table").transform.GetChild(2).Find("Day4");
        Assert.Equal("complete", day14.Find("Bg").GetComponent<UISprite>().spriteName);
        Assert.True(day14.Find("Sign").gameObject.activeSelf);
        Assert.Equal("Gold x750", Label("UILuaCommonDescTips/Text"));
        System.DateTime month = NGlobal.MGame.SignInPackage.ServerDate;
        Assert.Equal(System.DateTime.DaysInMonth(month.Year, month.Month), NGlobal.MGame.SignInPackage.MonthRegisterData().Count);
    }

    // Tasks: the achievement "clear level 1-1" is done (the player has cleared 10101) and its 100 gold is
    // claimed through the reward popup; a data copy's achievement of another kind, a gold exchange (145, the
    // client's AT_BuyGold), is not done yet (its tap only shows the tip), and after an exchange is claimed; the
    // daily "play 3 levels" (0/3, the daily tab's first row) only shows its tip when tapped, and its go button
    // opens the level map; each task type's go opens its panel.
    [Fact]
    public void Tasks()
    {
        string text = Path.Combine(ResourcesFolder(), "Text");
        string data = DataFolder(("NSysActivity", File.ReadAllText(Path.Combine(text, "NSysActivity.bytes")) + "1015@0@task_name_1015@task@0@0"
            + "@task_desc_1015@0@0@0@145@2@1@2020-01-01 00:00:00@2037-12-31 00:00:00@00:00:00@23:59:59@2@0@20\n"),
            ("English", File.ReadAllText(Path.Combine(text, "English.bytes")) + "task_name_1015,Gold buyer\ntask_desc_1015,Exchange diamonds for gold once.\n"));
        string log = Logged(data, "alice", null, 440,
            "UILobbyMenu/MessionTab@220", "UIMession/MainTab@240",
            "UIMession/Table/Cell@260", "UILuaCommonReward/OkButton@280", "UIMession/Table/Cell@290",
            "UILobbyPlayer/GoldButton@300", "UIRMBChangeGold/UseButton@320", "UIMession/MainTab@340",
            "UIMession/Table/Cell@350", "UILuaCommonReward/OkButton@370",
            "UIMession/DailyTab@380", "UIMession/Table/Cell@390", "UIMession/Table/Cell/GotoButton@400");
        Assert.Contains("GameServer: ActivityGetReward 1001: ACTIVITY_ERROR_OK, gold 1100", log);
        Assert.Contains("GameServer: ActivityGetReward 1015: ACTIVITY_ERROR_OK, gold 2220", log);
        Assert.Equal(2, log.Split("sendMessage : ActivityGetReward").Length - 1);
        Assert.Equal("Gold x20", Label("UILuaCommonReward/Text"));
        Assert.Equal(2220, NGlobal.MGame.playerInfo.Gold);
        Assert.True(NGlobal.MTask.TaskIsGetAward(1001));
        Assert.Equal("Daily battles", Label("UIMession/Table/Cell/Name"));
        Assert.Equal("[FF0000]0[FFFFFF]/3", Label("UIMession/Table/Cell/Number"));
        Assert.Equal("This task is not finished yet.", Label("UITips/Bubble/Label"));
        Assert.True(Object("UILevelMap").activeSelf);
        // Each task type's go, as its row's go button calls it (NManagerTask.GotoTask), opens its panel.
        foreach (var go in new[] { (1005, "UICardPackage"), (1006, "UICardPackage"), (1009, "UICardPackage"),
            (1007, "UILuaVIPPanel"), (1008, "UILuaTalent"), (1010, "UILuaPata"), (1011, "UIGuildList"), (1012, "UILevelMap") })
        {
            Assert.True(NGlobal.MTask.TaskCanGoto(go.Item1));
            NGlobal.MTask.GotoTask(go.Item1);
            Assert.Equal(go.Item2, NViewContainerBase.Instance.TopViewName());
        }
        // The arena's go asks for the arena's page first (its panel opens on the reply).
        var sent = new System.IO.StringWriter();
        System.IO.TextWriter console = System.Console.Out;
        System.Console.SetOut(sent);
        try
        {
            NGlobal.MTask.GotoTask(1004);
        }
        finally
        {
            System.Console.SetOut(console);
        }
        Assert.Contains("sendMessage : OpenAPVPPage", sent.ToString());
        // The level task (NTaskLevel has no go) is an achievement: its row shows no go button.
        Assert.False(NGlobal.MTask.TaskCanGoto(1003));
    }

    // Rankings: the first ranking (the ladder: the rivals at 5, 10, 15, the player at 20), the second tab (levels:
    // fourth); the award for ladder rank 20 (50 gold), synced as not taken, is taken once, a second tap only shows
    // the tip; after a new login the panel's award sync leaves it out, and its tap only shows the tip.
    [Fact]
    public void Rankings()
    {
        int port = FreePort(), httpPort = FreePort();
        string data = DataFolder();
        StartServer("--port", port.ToString(), "--http-port", httpPort.ToString(), "--data", data);
        string log = InProcess(HostOptions(data, httpPort, "alice", 320, new[] {
            "UILobbyMap/OpenUIRankingList@220", "UILuaRankingList/Tab2@240",
            "UILuaRankingList/AwardButton@260", "UILuaRankingList/AwardButton@280" }));
        Assert.Contains("GameServer: Ranking 1: 4 rows, the player's rank 20", log);
        Assert.Contains("GameServer: SyncRankingAward type 1: 1 awards", log);
        Assert.Contains("GameServer: RewardRankingAward 3 for rank 20: gold 1050", log);
        Assert.Equal(1, log.Split("sendMessage : RewardRankingAward").Length - 1);
        Assert.Equal("1. Aria Lv.30", Label("UILuaRankingList/Row0"));
        Assert.Equal("3. Cid Lv.10", Label("UILuaRankingList/Row2"));
        Assert.Equal("My rank: 4", Label("UILuaRankingList/MyRank"));
        Assert.Equal("Gold x50", Label("UILuaRankingList/Award"));
        Assert.Equal(1050, NGlobal.MGame.playerInfo.Gold);
        Assert.Equal("There is no award for this rank to take.", Label("UITips/Bubble/Label"));
        string again = InProcess(HostOptions(data, httpPort, "alice", 280, new[] {
            "UILobbyMap/OpenUIRankingList@220", "UILuaRankingList/AwardButton@250" }));
        Assert.Contains("GameServer: SyncRankingAward type 1: 0 awards", again);
        Assert.DoesNotContain("sendMessage : RewardRankingAward", again);
        Assert.Equal("There is no award for this rank to take.", Label("UITips/Bubble/Label"));
    }

    // A taken ranking award leaves the award sync a later login asks for (SyncRankingAward 1, the ladder's
    // page), so it is not offered again; a second take is refused, as is the award of a rank the ladder does not
    // give the player.
    [Fact]
    public void TakenRankingAwardLeavesTheSync()
    {
        Player player = new Player(FreePort(), DataFolder());
        Assert.Equal(new[] { 3 }, player.SyncRankingAward(RankingType.COMPETITION_RANKING).RankingAwardIdList);
        Assert.Equal(1, Assert.Throws<RpcRefused>(() => player.RewardRankingAward(2, 1)).Code);
        player.RewardRankingAward(3, 1);
        Assert.Empty(player.SyncRankingAward(RankingType.COMPETITION_RANKING).RankingAwardIdList);
        Assert.Empty(player.OpenCompetition().SyncRankingAwardResponse.RankingAwardIdList);
        Assert.Equal(1, Assert.Throws<RpcRefused>(() => player.RewardRankingAward(3, 1)).Code);
    }

    // Events: "Reach level 5" (1/5) only shows its tip when tapped; "Welcome back" (1/1) gives its 300 gold
    // and leaves the list.
    [Fact]
    public void Events()
    {
        string log = Logged(DataFolder(), "alice", null, 300,
            "UILobbyMap/OpenMainActivityPanel@220", "UIAllActivityPanel/Event1@240", "UIAllActivityPanel/Event0@260");
        Assert.Contains("GameServer: GetPlayerEventReward 1: ACTIVITY_ERROR_OK, gold 1300", log);
        Assert.Equal(1, log.Split("sendMessage : GetPlayerEventReward").Length - 1);
        Assert.Equal("Gold x300", Label("UIAllActivityPanel/Reward"));
        Assert.Equal("Reach level 5 1/5", Label("UIAllActivityPanel/Event0"));
        Assert.Equal("", Label("UIAllActivityPanel/Event1"));
        Assert.Equal(1300, NGlobal.MGame.playerInfo.Gold);
        Assert.Equal("This event is not finished yet.", Label("UITips/Bubble/Label"));
    }

    // The limited-time activity (synced at login, ending at the player's day's end: here a day of 8 s) shows
    // the lobby's hero button; its countdown ends and the broadcast hides the button, while the synced activity is still held. Before
    // that, the second set's and the myth activity's buttons open their panels (the activity package's
    // score, rank, step and rank rewards; the operational activities of SyncOperActivity, whose first item,
    // its score not reached, is refused), and the hero button's panel asks the real-time ranking, draws free
    // (score 100, rank 3), takes the first step reward and asks my rank; open at the end, it is closed by it.
    [Fact]
    public void LimitedActivityCountdown()
    {
        string log = Logged(DataFolder(), "alice", null, 400, "server --day-seconds 8",
            "UILobbyMap/TimerGetHero2/OpenTimerGetSupperHeroPanel2@200", "UITimerGetHero2/CloseButton@215",
            "UILobbyMap/OpenCodeplexPanel@225", "UILuaCodeplexPanel/TakeButton@240", "UILuaCodeplexPanel/CloseButton@255",
            "UILobbyMap/TimerGetHero/OpenTimerGetSupperHeroPanel@265", "UITimerGetHero/DrawButton@275",
            "UITimerGetHero/StepButton@285", "UITimerGetHero/RankButton@295");
        Assert.Equal("My score: 0", Label("UITimerGetHero2/Score"));
        Assert.Equal("My rank: 4", Label("UITimerGetHero2/Rank"));
        Assert.Equal("Score 100: Gold x100", Label("UITimerGetHero2/Step0"));
        Assert.Equal("Ranks 2-10: Gold x500", Label("UITimerGetHero2/RankReward1"));
        Assert.Contains("GameServer: SyncOperActivity 1 activities", log);
        Assert.Equal("Limited hero: Score points for the step rewards.", Label("UILuaCodeplexPanel/Activity0"));
        Assert.Contains("GameServer: GetOperActivityRewards refused with error 732", log);
        Assert.Contains("GameServer: GetRealTimeRankingList 1: score 0, rank 4", log);
        Assert.Contains("GameServer: LimitTimeActivityLotto 1: score 100, rank 3, gold 1100", log);
        Assert.Contains("GameServer: step 1 of limited-time activity 1 taken: gold 1200", log);
        Assert.Contains("GameServer: GetLimitTimeActivityMyRealTimeScore 1: rank 3", log);
        Assert.Equal("My score: 100", Label("UITimerGetHero/Score"));
        Assert.Equal("My rank: 3", Label("UITimerGetHero/Rank"));
        Assert.Equal("Gold x100", Label("UITimerGetHero/Reward"));
        Assert.Equal(1200, NGlobal.MGame.playerInfo.Gold);
        Assert.Equal("Score 300: Diamonds x20", Label("UITimerGetHero/Step1"));
        Assert.Equal("Ranks 1-1: Diamonds x100", Label("UITimerGetHero/RankReward0"));
        Assert.False(Object("UITimerGetHero").activeSelf);
        Assert.Contains("GameServer: the day ends in 8 s", log);
        Assert.Matches("GameServer: SyncEvent, the limited-time activity ends in [78] s", log);
        Assert.True(NGlobal.MGame.ActivityPackage.IsOpenOperLimitTimeActivity());
        Assert.Contains("DoCountdown callback: eventName = LimitActivityCountdownEvent", log);
        Assert.False(Object("UILobbyMap/TimerGetHero/OpenTimerGetSupperHeroPanel").activeSelf);
    }

    // A limited-time activity's free draw is once a day; a step reward (through GetStepReward or the operational
    // activity's item) needs its score and is taken once; an activity not running is refused. It lasts to the
    // end of the player's day.
    [Fact]
    public void LimitedActivityDrawsAndStepRewards()
    {
        Player player = new Player(FreePort(), DataFolder());
        Assert.Equal(player.Login("alice").OvernightSecs, player.SyncEvent().OperLimitTimerActivity.GetInfo(0).EndTime);
        Assert.Equal((int)ErrorCode.LIMIT_TIME_ACTIVITY_CAN_NOT_GET_STEP_REWARD,
            Assert.Throws<RpcRefused>(() => player.GetOperActivityRewards(1)).Code);
        Assert.Equal(100, player.LimitTimeActivityLotto(LimitTimeActivityLottoRequest.CreateBuilder().SetActivityId(1).Build()).Score);
        Assert.Equal((int)ErrorCode.LIMIT_TIME_ACTIVITY_CAN_NOT_FREE,
            Assert.Throws<RpcRefused>(() => player.LimitTimeActivityLotto(LimitTimeActivityLottoRequest.CreateBuilder().SetActivityId(1).Build())).Code);
        Assert.Equal(1200, player.GetOperActivityRewards(1).Data.PlayerInfo.Gold);
        Assert.Equal((int)ErrorCode.LIMIT_TIME_ACTIVITY_STEP_REWARD_HAS_GAIN,
            Assert.Throws<RpcRefused>(() => player.GetStepReward(GetStepRewardRequest.CreateBuilder().SetActivityId(1).SetStep(1).Build())).Code);
        Assert.True(player.SyncOperActivity().GetItems(0).GetItems(0).IsGetAward);
        Assert.Equal((int)ErrorCode.LIMIT_TIME_ACTIVITY_NOT_EXIST,
            Assert.Throws<RpcRefused>(() => player.GetLimitTimeActivityMyRealTimeScore(3)).Code);
    }

    // A lost level counts no play toward the day's level tasks (types 130 and 154); a clear does.
    [Fact]
    public void LostLevelCountsNoDailyPlay()
    {
        Player player = new Player(FreePort(), DataFolder());
        LevelEndRequest.Builder end = LevelEndRequest.CreateBuilder().SetLevelId(10101).SetLevelClear(false).SetTotalCount(5);
        player.LevelEnd(end.Build());
        Assert.Equal(0, player.LevelEnd(end.Build()).MapData.DailyCount);
        Assert.Equal(1, player.LevelEnd(end.SetLevelClear(true).Build()).MapData.DailyCount);
    }

    // Growth plan: the day-3 plan is refused by the package itself (the player has logged in 1 day: the tip,
    // no request); the day-1 plan gives its 100 gold once, a second tap is refused the same way.
    [Fact]
    public void GrowthPlan()
    {
        string log = Logged(DataFolder(), "alice", null, 300,
            "UILobbyMap/OpenUIGrowingFundsPanel@220", "UIGrowingFundsPanel/Plan1@240",
            "UIGrowingFundsPanel/Plan0@260", "UIGrowingFundsPanel/Plan0@280");
        Assert.Contains("GameServer: GetGrowthPlan 1: gold 1100", log);
        Assert.Equal(1, log.Split("sendMessage : GetGrowthPlan").Length - 1);
        Assert.Equal("Day 1: Gold x100", Label("UIGrowingFundsPanel/Plan0"));
        Assert.Equal("Gold x100", Label("UIGrowingFundsPanel/Reward"));
        Assert.Equal(1100, NGlobal.MGame.playerInfo.Gold);
        Assert.True(NGlobal.MGame.ActivityPackage.IsGrowthPlanGeted(1));
        Assert.Equal("This reward cannot be taken now.", Label("UITips/Bubble/Label"));
    }

    // A task completed by play: level 10101 won by the auto button counts toward the achievement "Level 1-1 today"
    // (0/1 -> 1/1 in the client's own count, which lets the claim through) and the daily "Daily battles"; back in
    // the lobby the achievements, done ones first, are claimed: "Chapter 1" (100 gold), then this task (80 gold).
    // The lobby's limited-time activity counts down the hours left to the day's end.
    [Fact]
    public void LevelClearCompletesTheLevelTask()
    {
        string log = Logged(DataFolder(), "alice", null, 2720,
            "UILobbyMap/LevelMapButton@220", "UILevelMap/Chapters/ChapterItem0(Clone)/Level1@280", "UILevelInfo/StartButton@340",
            "UISelectActor/GotoButton@420", "UIPlayerControl/AutoAttack@500", "UIAnylizeData/BackButton@2500",
            "UILobbyMenu/MessionTab@2600", "UIMession/MainTab@2615", "UIMession/Table/Cell@2630", "UILuaCommonReward/OkButton@2650",
            "UIMession/Table/Cell@2670", "UILuaCommonReward/OkButton@2690");
        Assert.Contains("GameServer: LevelEnd level=10101 clear=true", log);
        Assert.Contains("GameServer: ActivityGetReward 1001: ACTIVITY_ERROR_OK", log);
        Assert.Contains("GameServer: ActivityGetReward 1003: ACTIVITY_ERROR_OK", log);
        Assert.Equal(1, NGlobal.MTask.TaskUICompleteState(1003));
        Assert.Equal(1, NGlobal.MTask.TaskUICompleteState(1002));
        Assert.True(NGlobal.MTask.TaskIsGetAward(1003));
        Assert.Equal("Gold x80", Label("UILuaCommonReward/Text"));
        // The limited-time activity lasts the day: its countdown does not end in the level.
        Assert.DoesNotContain("DoCountdown callback: eventName = LimitActivityCountdownEvent", log);
        Assert.True(Object("UILobbyMap/TimerGetHero/OpenTimerGetSupperHeroPanel").activeSelf);
        Assert.Matches("^Ends in 23:5\\d:\\d\\d$", Label("UILobbyMap/TimerGetHero/OpenTimerGetSupperHeroPanel/Countdown"));
    }

    // Hero ribbon packs: the lobby map's button shows once ShowHeroPackage tells the packs are on sale; the
    // panel lists them from the ribbon package; the pack bought out is refused by the panel (the tip, no
    // purchase); another goes to the store stand-in, which answers unpaid.
    [Fact]
    public void HeroRibbon()
    {
        string log = Logged(DataFolder(), "alice", null, 340,
            "UILobbyMap/HeroRibbon/OpenHeroRibbonPanel@220", "UIHeroRibbonPanel/Pack2@240",
            "UIHeroRibbonPanel/Pack0@260", "UIMessageBox/CancelButton@300");
        Assert.Contains("GameServer: ShowHeroPackage 3 packs", log);
        Assert.Equal("Gold x500 (2/2 left)", Label("UIHeroRibbonPanel/Pack0"));
        Assert.Equal("Gold x3000 (0/1 left)", Label("UIHeroRibbonPanel/Pack2"));
        Assert.Equal(3, NGlobal.MGame.RibbonPackage.HeroItemList.Count);
        Assert.Equal("This pack is sold out.", Label("UITips/Bubble/Label"));
        // One order, for the pack on sale.
        Assert.Equal(1, log.Split(" product=hero_pack_").Length - 1);
        Assert.Contains(" product=hero_pack_1", log);
        Assert.Contains("GooglePlayBilling: purchase of hero_pack_1 answered unpaid", log);
        Assert.Equal("Purchase not paid (202)", Label("UIHeroRibbonPanel/PayResult"));
    }

    // Ceremony: day 1's login goal gives its 200 gold once (a second tap: the tip, no request); day 2's goal
    // is refused by the panel before its day comes (the tip, no request).
    [Fact]
    public void Ceremony()
    {
        string log = Logged(DataFolder(), "alice", null, 300,
            "UILobbyMap/OpenCeremony@220", "UICeremony/Row0@240", "UICeremony/Row0@260",
            "UICeremony/Day2Tab@270", "UICeremony/Row0@280");
        Assert.Contains("GameServer: CeremonyGetReward 1: AEC_OK, gold 1200", log);
        Assert.Equal(1, log.Split("sendMessage : CeremonyGetReward").Length - 1);
        Assert.True(NGlobal.MGame.CeremonyPackage.GetCeremonyAward(1));
        Assert.Equal(1200, NGlobal.MGame.playerInfo.Gold);
        Assert.Equal("Gold x200", Label("UICeremony/Reward"));
        Assert.Equal("Day 2 (today: day 1)", Label("UICeremony/Day"));
        Assert.Equal("Gold x300 1/2", Label("UICeremony/Row0"));
        Assert.Equal("This day has not come yet.", Label("UITips/Bubble/Label"));
    }

    // The ceremony's eight days: the end reward (one goal taken) and day 2 (not reached) are refused by the
    // panel (the tips, no request); day 1 opens its goals, one is taken, and back on the eight days the end
    // reward gives its 500 gold.
    [Fact]
    public void EightDays()
    {
        string log = Logged(DataFolder(), "alice", null, 340,
            "UILobbyMap/OpenFirstEnterEightDays@220", "UIFirstEnterEightDays/EndReward@240", "UIFirstEnterEightDays/Day2@250",
            "UIFirstEnterEightDays/Day1@260", "UICeremony/Row0@280", "UICeremony/CloseButton@300",
            "UIFirstEnterEightDays/EndReward@320");
        Assert.Contains("GameServer: CeremonyGetReward 1: AEC_OK, gold 1200", log);
        Assert.Contains("GameServer: CeremonyGetReward 4: AEC_OK, gold 1700", log);
        Assert.Equal(2, log.Split("sendMessage : CeremonyGetReward").Length - 1);
        Assert.Equal("Today: day 1 of 8", Label("UIFirstEnterEightDays/Today"));
        // The countdown to the ceremony's end, eight days from the role's creation.
        Assert.StartsWith("7d 23h ", Label("UIFirstEnterEightDays/Countdown"));
        Assert.Equal("Day 1: 1/2 taken", Label("UIFirstEnterEightDays/Day1"));
        Assert.Equal("Gold x500", Label("UIFirstEnterEightDays/Reward"));
        Assert.Equal(1700, NGlobal.MGame.playerInfo.Gold);
        Assert.Equal("This day has not come yet.", Label("UITips/Bubble/Label"));
    }
}
