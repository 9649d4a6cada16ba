// Stand-in for the game server's competition ladder and arena: the player's rank among a few small
// stand-in players (its rivals, each with a defence team of the hero table's heroes), the day's
// challenges and refreshes, fights against a rival's defence team (and their clocks) and the history of
// them with their videos; in the arena, best-of-three fights of three teams against a rival's three teams.
using System;
using System.Collections.Generic;
using com.norbelio.common.proto.client;

public partial class Player
{
    private class Rival
    {
        public long UserId;
        public string Name;
        public int Level;
        public int Ranking;
        public List<OwnedCardInfo> Cards = new List<OwnedCardInfo>();
    }

    // The rivals: the higher the rank, the more heroes in the defence team; a rival's heroes have the
    // table's health scaled by its level against the level cap (100).
    private List<Rival> m_rivals;
    private int m_ranking = 20;
    // The best rank the player has held on the ladder (PlayerInfo's competitionMaxRanking).
    private int m_bestRanking = 20;
    private int m_competitionedNum = 0;
    private int m_competitionFreshCount = 0;
    private int m_competitionBuyCount = 0;
    private string m_competitionSign;
    private int m_competitionStart;
    private Rival m_competing;
    private readonly List<CompetitionHistory> m_competitionHistory = new List<CompetitionHistory>();
    // After a challenge the next waits CompetitionWaitSeconds, unless the wait is bought off.
    private const int CompetitionWaitSeconds = 600;
    private int m_competitionWaitEnd = 0;
    // The day's free challenges: the client's config Free_Competition_num.
    private int FreeCompetitionNum
    {
        get { return ConfigValue("Free_Competition_num"); }
    }

    // A number of the client's config.bytes, 0 without the key.
    private int ConfigValue(string key)
    {
        string line = Array.Find(System.IO.File.ReadAllLines(System.IO.Path.Combine(m_dataDir, "Resources/Text/config.bytes")),
            l => l.StartsWith(key + ":"));
        return line == null ? 0 : int.Parse(line.Substring(line.IndexOf(':') + 1).Trim());
    }
    private const int CompetitionOverFreeTime = (int)ErrorCode.COMPETITION_OVER_FREE_TIME;

    private List<Rival> Rivals()
    {
        if (m_rivals == null)
        {
            m_rivals = new List<Rival>();
            int[] rankings = { 5, 10, 15 };
            for (int i = 0; i < rankings.Length; i++)
            {
                Rival rival = new Rival { UserId = 20001 + i, Name = "Rival" + (i + 1), Level = 10 - i * 3, Ranking = rankings[i] };
                for (int j = 0; j < s_startActorIds.Length - i; j++)
                {
                    OwnedCardInfo card = NewCard(100 + j, s_startActorIds[j]);
                    rival.Cards.Add(card.ToBuilder().SetUserId(rival.UserId).SetBlood(card.Blood * rival.Level / 100).Build());
                }
                m_rivals.Add(rival);
            }
        }
        return m_rivals;
    }

    /// <summary>
    /// Puts the player at the rank on the ladder, its best so far too ("--ladder-rank N").
    /// </summary>
    public void LadderRank(int rank)
    {
        lock (m_lock)
        {
            m_ranking = m_bestRanking = rank;
            Console.WriteLine("GameServer: ladder rank " + rank);
        }
    }

    private Competitor Competitor(Rival rival)
    {
        Competitor.Builder builder = com.norbelio.common.proto.client.Competitor.CreateBuilder();
        builder.UserId = rival.UserId;
        builder.UserName = rival.Name;
        builder.UserLevel = rival.Level;
        builder.Ranking = rival.Ranking;
        builder.Icon = string.Empty;
        builder.IconKuang = string.Empty;
        int fight = 0;
        foreach (OwnedCardInfo card in rival.Cards)
        {
            fight += card.FightNum;
            builder.AddCompetitorActors(CompetitorActor.CreateBuilder().SetActorId(card.ActorId).SetLevel(card.Level)
                .SetQuality(card.Quality).SetStar(card.Star).Build());
        }
        builder.FightingNum = fight;
        return builder.Build();
    }

    private Competitor SelfCompetitor()
    {
        Competitor.Builder builder = com.norbelio.common.proto.client.Competitor.CreateBuilder();
        builder.UserId = m_userId;
        builder.UserName = m_nickName;
        builder.UserLevel = m_level;
        builder.Ranking = m_ranking;
        builder.Icon = string.Empty;
        builder.IconKuang = string.Empty;
        return builder.Build();
    }

    /// <summary>
    /// The rivals ranked above the player, best first: the ones it may challenge.
    /// </summary>
    private List<Competitor> Competitors()
    {
        List<Rival> above = Rivals().FindAll(rival => rival.Ranking < m_ranking);
        above.Sort((a, b) => a.Ranking.CompareTo(b.Ranking));
        return above.ConvertAll(Competitor);
    }

    public OpenCompetitionResponse OpenCompetition()
    {
        lock (m_lock)
        {
            Console.WriteLine("GameServer: OpenCompetition ranking=" + m_ranking + " competitioned=" + m_competitionedNum);
            OpenCompetitionResponse.Builder builder = OpenCompetitionResponse.CreateBuilder();
            builder.Ranking = m_ranking;
            builder.CompetitionedNum = m_competitionedNum;
            builder.LastSec = CompetitionWait();
            builder.TodayBuyCount = m_competitionBuyCount;
            builder.DailyFreshCount = m_competitionFreshCount;
            builder.AddRangeCompetitors(Competitors());
            builder.SyncRankingAwardResponse = SyncRankingAwardResponse.CreateBuilder().AddRangeRankingAwardId(WaitingRankingAwards(1)).Build();
            return builder.Build();
        }
    }

    // SysPurchaseConfig's TYPE of a refresh (EPurchaseTimesType.PTT_RankFreshMax), paid in gold.
    private const int PurchaseFresh = 12;

    /// <summary>
    /// New opponents at the purchase table's gold price of the day's next refresh; refused without the gold.
    /// </summary>
    public FreshCompetitionResponse FreshCompetition()
    {
        lock (m_lock)
        {
            int cost = PurchaseCost(PurchaseFresh, m_competitionFreshCount);
            if (m_gold < cost)
            {
                throw new RpcRefused(ErrorNoGold);
            }
            m_gold -= cost;
            m_competitionFreshCount++;
            Console.WriteLine("GameServer: FreshCompetition count=" + m_competitionFreshCount + " cost=" + cost + " gold=" + m_gold);
            FreshCompetitionResponse.Builder builder = FreshCompetitionResponse.CreateBuilder();
            builder.AddRangeCompetitors(Competitors());
            builder.DailyCount = m_competitionFreshCount;
            builder.PlayerInfo = PlayerInfo();
            return builder.Build();
        }
    }

    // SysPurchaseConfig's TYPE of a bought challenge (EPurchaseTimesType.PTT_RankChallengeMax), and
    // NSysVipFunction's TYPE of the day's buys (VipFunctionType.VFT_PanelReset).
    private const int PurchaseChallenge = 11;
    private const int VipChallengeBuys = 1;

    /// <summary>
    /// Buys one more ladder challenge at the purchase table's price of the day's next buy; refused while a
    /// free one is left, past the VIP level's buys, or with too few diamonds.
    /// </summary>
    public BuyCountCompetitionResponse BuyCountCompetition()
    {
        lock (m_lock)
        {
            int cost = PurchaseCost(PurchaseChallenge, m_competitionBuyCount);
            if (m_competitionedNum < FreeCompetitionNum)
            {
                throw new RpcRefused((int)ErrorCode.COMPETITION_IN_FREE_TIME);
            }
            if (m_competitionBuyCount >= VipCount(VipChallengeBuys))
            {
                throw new RpcRefused((int)ErrorCode.NOT_BUY_MORE);
            }
            if (m_rmb < cost)
            {
                throw new RpcRefused((int)ErrorCode.RMB_NOT_ENOUGH);
            }
            m_rmb -= cost;
            m_competitionedNum--;
            m_competitionBuyCount++;
            Console.WriteLine("GameServer: BuyCountCompetition bought=" + m_competitionBuyCount + " cost=" + cost + " rmb=" + m_rmb);
            return BuyCountCompetitionResponse.CreateBuilder().SetCompetitionedNum(m_competitionedNum)
                .SetTodayBuyCount(m_competitionBuyCount).SetPlayerInfo(PlayerInfo()).Build();
        }
    }

    private int CompetitionWait()
    {
        return Math.Max(0, m_competitionWaitEnd - NowSeconds());
    }

    // NSysVipFunction's TYPE of buying off the wait (VipFunctionType.VFT_SingleCooldown): open from the
    // first VIP level whose row has UN_LOCK 1.
    private const int VipSingleCooldown = 0;

    /// <summary>
    /// Buys off the wait after a challenge for the config's buyTimePrice diamonds; refused below the VIP
    /// level that unlocks it, or with too few diamonds.
    /// </summary>
    public BuyTimeCompetitionResponse BuyTimeCompetition()
    {
        lock (m_lock)
        {
            int cost = ConfigValue("buyTimePrice");
            if (!m_vipFunctionTable.Exists(row => Value(row, "VIP_LEVEL") == m_vipLevel && Value(row, "TYPE") == VipSingleCooldown && Value(row, "UN_LOCK") == 1))
            {
                throw new RpcRefused((int)ErrorCode.VIP_LESS);
            }
            if (m_rmb < cost)
            {
                throw new RpcRefused((int)ErrorCode.RMB_NOT_ENOUGH);
            }
            m_rmb -= cost;
            m_competitionWaitEnd = 0;
            Console.WriteLine("GameServer: BuyTimeCompetition cost=" + cost + " rmb=" + m_rmb);
            return BuyTimeCompetitionResponse.CreateBuilder().SetLastSec(0).SetPlayerInfo(PlayerInfo()).Build();
        }
    }

    /// <summary>
    /// A fight of the attack team against a rival's defence team; refused once the day's free
    /// challenges are spent, during the wait after the last one, or when the rival's rank has changed
    /// since the client saw it.
    /// </summary>
    public StartCompetitionResponse StartCompetition(StartCompetitionRequest request)
    {
        lock (m_lock)
        {
            if (m_competitionedNum >= FreeCompetitionNum)
            {
                throw new RpcRefused(CompetitionOverFreeTime);
            }
            Rival rival = Rivals().Find(r => r.UserId == request.CompetitorUserId);
            if (rival == null || rival.Ranking != request.CompetitorRanking || CompetitionWait() > 0)
            {
                throw new RpcRefused((int)ErrorCode.COMPETITION_NOT_COOL_DOWN);
            }
            m_competing = rival;
            m_competitionSign = Guid.NewGuid().ToString("N");
            m_competitionStart = NowSeconds();
            CountTask(ActivityType.AT_Competition);
            List<OwnedCardInfo> cards = TeamCards(PlayerTeamIndex.CompetitionTeam2);
            string stance = m_teams[TeamId(PlayerTeamIndex.CompetitionTeam2)].Positions;
            Console.WriteLine("GameServer: StartCompetition against " + rival.Name + " (rank " + rival.Ranking + ", "
                + rival.Cards.Count + " heroes) with " + cards.Count + " heroes stance=" + stance);
            StartCompetitionResponse.Builder builder = StartCompetitionResponse.CreateBuilder();
            builder.CompetitionSign = m_competitionSign;
            // The attack team's saved stance; a rival's defence team keeps none (its heroes on the default places).
            builder.OwnerPositionInfo = stance;
            builder.EmemyPositionInfo = string.Empty;
            builder.AddRangeOwnedCardInfo(cards);
            builder.AddRangeOwnedCardInfos(rival.Cards);
            builder.LastSec = 0;
            return builder.Build();
        }
    }

    // The seconds since the fight of the sign started: the client's fight clock is set to them.
    public SyncCompetitionSecResponse SyncCompetitionSec(string sign)
    {
        lock (m_lock)
        {
            if (m_competing == null || sign != m_competitionSign)
            {
                throw new RpcRefused(CompetitionOverFreeTime);
            }
            int elapsed = NowSeconds() - m_competitionStart;
            Console.WriteLine("GameServer: SyncCompetitionSec lastSec=" + elapsed);
            return SyncCompetitionSecResponse.CreateBuilder().SetLastSec(elapsed).Build();
        }
    }

    /// <summary>
    /// A fight's end: a win over a better-ranked rival swaps the two ranks; the fight goes into the
    /// history with its video.
    /// </summary>
    public EndCompetitionResponse EndCompetition(EndCompetitionRequest request)
    {
        lock (m_lock)
        {
            Rival rival = m_competing;
            if (rival == null || request.CompetitionSign != m_competitionSign)
            {
                throw new RpcRefused(CompetitionOverFreeTime);
            }
            m_competing = null;
            m_competitionedNum++;
            m_competitionWaitEnd = NowSeconds() + CompetitionWaitSeconds;
            bool win = request.CompetitionSuccess;
            int old = m_ranking;
            Competitor before = Competitor(rival);
            if (win && rival.Ranking < m_ranking)
            {
                m_ranking = rival.Ranking;
                rival.Ranking = old;
                m_bestRanking = Math.Min(m_bestRanking, m_ranking);
            }
            Console.WriteLine("GameServer: EndCompetition against " + rival.Name + " win=" + (win ? "true" : "false")
                + " ranking " + old + " -> " + m_ranking + " video " + request.CompetitionVideo.Data.Length + " bytes");

            CompetitionHistory.Builder history = CompetitionHistory.CreateBuilder();
            history.CompetitionedTime = NowSeconds();
            history.UserCompetitor = SelfCompetitor();
            history.Competitor = before;
            history.Result = win;
            history.RankingUpOrDown = old - m_ranking;
            history.IsDisplay = !request.CompetitionVideo.Data.IsEmpty;
            history.Video = request.CompetitionVideo;
            m_competitionHistory.Insert(0, history.Build());

            EndCompetitionResponse.Builder builder = EndCompetitionResponse.CreateBuilder();
            builder.Ranking = m_ranking;
            builder.CompetitionedNum = m_competitionedNum;
            builder.PlayerInfo = PlayerInfo();
            builder.AddRangeOwnedCardInfo(TeamCards(PlayerTeamIndex.CompetitionTeam2));
            return builder.Build();
        }
    }

    public CompetitionHistoryListResponse CompetitionHistoryList()
    {
        lock (m_lock)
        {
            Console.WriteLine("GameServer: CompetitionHistoryList " + m_competitionHistory.Count + " fights");
            return CompetitionHistoryListResponse.CreateBuilder().AddRangeCompetitionHistorys(m_competitionHistory).Build();
        }
    }

    // The arena: its own rank, the day's fights and refreshes; after a fight the next waits
    // APVPWaitSeconds. A rival's arena teams are its heroes in turn, one each.
    private const int APVPWaitSeconds = 600;
    private int m_apvpRanking = 40;
    private int m_apvpWaitEnd = 0;
    private int m_apvpNum = 0;
    private int m_apvpFreshCount = 0;
    private Rival m_apvpCompeting;
    private string m_apvpSign;
    private int m_apvpStart;

    private APVPCompetitor APVPCompetitor(Rival rival)
    {
        APVPCompetitor.Builder builder = com.norbelio.common.proto.client.APVPCompetitor.CreateBuilder();
        builder.UserId = rival.UserId;
        builder.UserName = rival.Name;
        builder.UserLevel = rival.Level;
        builder.CurrentRank = rival.Ranking + 20;
        builder.BestRank = builder.CurrentRank;
        for (int i = 0; i < 3; i++)
        {
            OwnedCardInfo card = rival.Cards[i % rival.Cards.Count];
            CompetitorActor actor = CompetitorActor.CreateBuilder().SetActorId(card.ActorId).SetLevel(card.Level)
                .SetQuality(card.Quality).SetStar(card.Star).Build();
            if (i == 0) builder.AddTeam1Actors(actor);
            if (i == 1) builder.AddTeam2Actors(actor);
            if (i == 2) builder.AddTeam3Actors(actor);
        }
        return builder.Build();
    }

    /// <summary>
    /// The rivals ranked above the player in the arena (a rival's arena rank is its ladder rank + 20).
    /// </summary>
    private List<APVPCompetitor> APVPCompetitors()
    {
        List<APVPCompetitor> list = Rivals().ConvertAll(APVPCompetitor).FindAll(c => c.CurrentRank < m_apvpRanking);
        list.Sort((a, b) => a.CurrentRank.CompareTo(b.CurrentRank));
        return list;
    }

    // The player's three arena teams: its cards one by one, until UpdateAPVPPlayerTeam sets them (by
    // APVPPlayerTeamType: attack, defence).
    private readonly Dictionary<int, UpdateAPVPPlayerTeamRequest> m_apvpTeams = new Dictionary<int, UpdateAPVPPlayerTeamRequest>();
    private readonly List<APvpHistory> m_apvpHistory = new List<APvpHistory>();

    private APVPTeamActors APVPTeams(APVPPlayerTeamType type)
    {
        APVPTeamActors.Builder builder = APVPTeamActors.CreateBuilder();
        UpdateAPVPPlayerTeamRequest team;
        if (m_apvpTeams.TryGetValue((int)type, out team))
        {
            return builder.SetTeam1PlayerCardIds(team.Team1).SetTeam2PlayerCardIds(team.Team2).SetTeam3PlayerCardIds(team.Team3)
                .SetPositionInfo1(team.PositionInfo1).SetPositionInfo2(team.PositionInfo2).SetPositionInfo3(team.PositionInfo3).Build();
        }
        builder.Team1PlayerCardIds = m_cards[0].Id + ";";
        builder.Team2PlayerCardIds = m_cards[1 % m_cards.Count].Id + ";";
        builder.Team3PlayerCardIds = m_cards[2 % m_cards.Count].Id + ";";
        builder.PositionInfo1 = string.Empty;
        builder.PositionInfo2 = string.Empty;
        builder.PositionInfo3 = string.Empty;
        return builder.Build();
    }

    // The player's cards of a team's ids ("id;id;"), in their order.
    private List<OwnedCardInfo> TeamCardsOf(string ids)
    {
        List<OwnedCardInfo> cards = new List<OwnedCardInfo>();
        foreach (string id in ids.Split(';'))
        {
            cards.AddRange(m_cards.FindAll(card => card.Id.ToString() == id));
        }
        return cards;
    }

    /// <summary>
    /// Keeps the arena team of a type (its three teams' cards and stances) for the arena's page.
    /// </summary>
    public void UpdateAPVPPlayerTeam(UpdateAPVPPlayerTeamRequest request)
    {
        lock (m_lock)
        {
            m_apvpTeams[request.Type] = request;
            Console.WriteLine("GameServer: UpdateAPVPPlayerTeam type=" + request.Type + " teams=" + request.Team1 + "|" + request.Team2 + "|"
                + request.Team3 + " stances=" + request.PositionInfo1 + "|" + request.PositionInfo2 + "|" + request.PositionInfo3);
        }
    }

    public APvpHistoryListResponse APvpHistoryList()
    {
        lock (m_lock)
        {
            Console.WriteLine("GameServer: APvpHistoryList " + m_apvpHistory.Count + " fights");
            return APvpHistoryListResponse.CreateBuilder().AddRangeAPvpHistorys(m_apvpHistory).Build();
        }
    }

    public OpenAPVPPageResponse OpenAPVPPage()
    {
        lock (m_lock)
        {
            Console.WriteLine("GameServer: OpenAPVPPage rank=" + m_apvpRanking + " fights=" + m_apvpNum);
            OpenAPVPPageResponse.Builder builder = OpenAPVPPageResponse.CreateBuilder();
            builder.AddRangeApvpCompetitors(APVPCompetitors());
            builder.CurrentRank = m_apvpRanking;
            builder.LeftCDSec = Math.Max(0, m_apvpWaitEnd - NowSeconds());
            builder.MyActackTeamActors = APVPTeams(APVPPlayerTeamType.APTT_ATTACK);
            builder.MyDefendTeamActors = APVPTeams(APVPPlayerTeamType.APTT_DEFENSE);
            builder.SyncRankingAwardResponse = SyncRankingAwardResponse.DefaultInstance;
            builder.TodayBuyCount = 0;
            builder.TodayFreshCount = m_apvpFreshCount;
            builder.TodaycompetitionedNum = m_apvpNum;
            return builder.Build();
        }
    }

    /// <summary>
    /// New opponents: the rivals are shown again, in reverse order.
    /// </summary>
    public ChangeAPvpCompetitiorsResponse ChangeAPvpCompetitiors()
    {
        lock (m_lock)
        {
            m_apvpFreshCount++;
            List<APVPCompetitor> list = APVPCompetitors();
            list.Reverse();
            Console.WriteLine("GameServer: ChangeAPvpCompetitiors count=" + m_apvpFreshCount + " first=" + (list.Count > 0 ? list[0].UserName : "-"));
            ChangeAPvpCompetitiorsResponse.Builder builder = ChangeAPvpCompetitiorsResponse.CreateBuilder();
            builder.AddRangeApvpCompetitors(list);
            builder.PlayerInfo = PlayerInfo();
            builder.TodayFreshCount = m_apvpFreshCount;
            return builder.Build();
        }
    }

    public StartAPVPResponse StartAPVP(StartAPVPRequest request)
    {
        lock (m_lock)
        {
            Rival rival = Rivals().Find(r => r.UserId == request.CompetitorUserId);
            if (rival == null || rival.Ranking + 20 != request.CompetitorRank)
            {
                throw new RpcRefused((int)ErrorCode.COMPETITION_NOT_COOL_DOWN);
            }
            m_apvpCompeting = rival;
            m_apvpSign = Guid.NewGuid().ToString("N");
            m_apvpStart = NowSeconds();
            CountTask(ActivityType.AT_APVP);
            Console.WriteLine("GameServer: StartAPVP against " + rival.Name + " (rank " + request.CompetitorRank + ")");
            StartAPVPResponse.Builder builder = StartAPVPResponse.CreateBuilder();
            builder.CompetitionSign = m_apvpSign;
            APVPTeamActors attack = APVPTeams(APVPPlayerTeamType.APTT_ATTACK);
            builder.AddRangeOwnerTeam1CardInfos(TeamCardsOf(attack.Team1PlayerCardIds));
            builder.AddRangeOwnerTeam2CardInfos(TeamCardsOf(attack.Team2PlayerCardIds));
            builder.AddRangeOwnerTeam3CardInfos(TeamCardsOf(attack.Team3PlayerCardIds));
            builder.AddCompetitorTeam1CardInfos(rival.Cards[0]);
            builder.AddCompetitorTeam2CardInfos(rival.Cards[1 % rival.Cards.Count]);
            builder.AddCompetitorTeam3CardInfos(rival.Cards[2 % rival.Cards.Count]);
            builder.OwnerTeamPositionInfo1 = attack.PositionInfo1;
            builder.OwnerTeamPositionInfo2 = attack.PositionInfo2;
            builder.OwnerTeamPositionInfo3 = attack.PositionInfo3;
            builder.CompetitorPositionInfo1 = string.Empty;
            builder.CompetitorPositionInfo2 = string.Empty;
            builder.CompetitorPositionInfo3 = string.Empty;
            return builder.Build();
        }
    }

    // The seconds since the arena fight of the sign started.
    public SyncAPVPSecResponse SyncAPVPSec(string sign)
    {
        lock (m_lock)
        {
            if (m_apvpCompeting == null || sign != m_apvpSign)
            {
                throw new RpcRefused(CompetitionOverFreeTime);
            }
            int elapsed = NowSeconds() - m_apvpStart;
            Console.WriteLine("GameServer: SyncAPVPSec lastSec=" + elapsed);
            return SyncAPVPSecResponse.CreateBuilder().SetLastSec(elapsed).Build();
        }
    }

    /// <summary>
    /// An arena fight's end: a win takes the rival's arena rank when it is better; the fight goes into
    /// the history with its video.
    /// </summary>
    public EndAPVPResponse EndAPVP(EndAPVPRequest request)
    {
        lock (m_lock)
        {
            Rival rival = m_apvpCompeting;
            if (rival == null || request.CompetitionSign != m_apvpSign)
            {
                throw new RpcRefused(CompetitionOverFreeTime);
            }
            m_apvpCompeting = null;
            m_apvpNum++;
            m_apvpWaitEnd = NowSeconds() + APVPWaitSeconds;
            int old = m_apvpRanking;
            if (request.Result && rival.Ranking + 20 < m_apvpRanking)
            {
                m_apvpRanking = rival.Ranking + 20;
            }
            Console.WriteLine("GameServer: EndAPVP against " + rival.Name + " win=" + (request.Result ? "true" : "false")
                + " rank " + old + " -> " + m_apvpRanking + " video " + request.Video.Data.Length + " bytes");
            m_apvpHistory.Insert(0, APvpHistory.CreateBuilder().SetUserCompetitor(com.norbelio.common.proto.client.APVPCompetitor.CreateBuilder().SetUserId(m_userId)
                .SetUserName(m_nickName).SetUserLevel(m_level).SetCurrentRank(m_apvpRanking)).SetCompetitor(Competitor(rival))
                .SetResult(request.Result ? 1 : 0).SetRankingUpOrDown(old - m_apvpRanking).SetCompetitionedTime(NowSeconds())
                .SetIsDisplay(!request.Video.Data.IsEmpty).SetVideo(request.Video).Build());
            EndAPVPResponse.Builder builder = EndAPVPResponse.CreateBuilder();
            builder.APVPNum = m_apvpNum;
            builder.PlayerInfo = PlayerInfo();
            builder.Ranking = m_apvpRanking;
            return builder.Build();
        }
    }
}
