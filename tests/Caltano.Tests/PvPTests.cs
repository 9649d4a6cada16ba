using System.IO;
using Xunit;
using static PlayerRun;

// The PvP jobs from the lobby, played by the host against the server stand-in.
public class PvPTests
{
    private const string Ladder = "UILobbyMap/PVPButton@420";
    // The third opponent is the weakest rival (rank 15, one hero).
    private const string FightRank15 = "UIPVPPanel/Content1/Competitors/Opponent2/FightButton@460";

    // The ladder's fight against the rank-15 rival is won on the Level scene; the server swaps the
    // ranks, the profit panel leads back to the ladder with the new rank, whose history tab lists the
    // fight; its replay plays the recorded fight to the same end and sends no end of its own.
    [Fact]
    public void LadderFightWinsTheRivalsRankAndReplaysFromTheHistory()
    {
        string output = Logged(DataFolder(), "alice", null, 1535, Ladder, FightRank15,
            "UIAnylizeData/BackButton@1040", "UIProfit/CloseButton@1100", "UIPVPPanel/Tabs/HistoryTab@1110",
            "UIPVPPanel/Content2/History/Cell0/ReplayButton@1130");
        Assert.Contains("GameServer: StartCompetition against Rival3 (rank 15, 1 heroes) with 3 heroes", output);
        Assert.Contains("GameServer: EndCompetition against Rival3 win=true ranking 20 -> 15", output);
        Assert.Contains("GameServer: OpenCompetition ranking=15 competitioned=1", output);
        Assert.Equal(15, NGlobal.MGame.CompetionPackage.CurRank);
        Assert.Contains("GameServer: CompetitionHistoryList 1 fights", output);
        string replay = output.Substring(output.IndexOf("Cell0/ReplayButton"));
        Assert.Contains("Level end: EBR_Win", replay);
        Assert.Contains(":UIVideoResult", replay);
        Assert.DoesNotContain("EndCompetition", replay);
        Assert.DoesNotContain("LevelEnd", replay);
    }

    // The refresh button asks for new opponents (FreshCompetition); with no free challenge left and no
    // ticket, a fight button then offers to buy one, and no fight is asked for.
    [Fact]
    public void LadderRefreshesOpponentsAndWithNoChallengesLeftOffersToBuyOne()
    {
        string config = File.ReadAllText(Path.Combine(ResourcesFolder(), "Text", "config.bytes"))
            .Replace("Free_Competition_num:5", "Free_Competition_num:0");
        string output = Logged(DataFolder(("config", config)), "alice", "NViewContainerBase.Instance._message.gameObject.activeSelf",
            600, Ladder, "UIPVPPanel/Content1/RefreshButton@440", FightRank15);
        Assert.Contains("GameServer: OpenCompetition ranking=20 competitioned=0", output);
        Assert.Contains("GameServer: FreshCompetition count=1", output);
        Assert.DoesNotContain("StartCompetition", output);
    }
}
