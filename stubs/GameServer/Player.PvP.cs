// Stand-in for the game server's competition ladder: the player's rank among a few small stand-in
// players (its rivals, each with a defence team of the hero table's heroes), the day's challenges and
// refreshes, fights against a rival's defence team and the history of them with their videos.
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
    private int m_competitionedNum = 0;
    private int m_competitionFreshCount = 0;
    private string m_competitionSign;
    private Rival m_competing;
    private readonly List<CompetitionHistory> m_competitionHistory = new List<CompetitionHistory>();
    // The day's free challenges (the client's config Free_Competition_num).
    private const int FreeCompetitionNum = 5;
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
            builder.LastSec = 0;
            builder.TodayBuyCount = 0;
            builder.DailyFreshCount = m_competitionFreshCount;
            builder.AddRangeCompetitors(Competitors());
            builder.SyncRankingAwardResponse = SyncRankingAwardResponse.DefaultInstance;
            return builder.Build();
        }
    }

    public FreshCompetitionResponse FreshCompetition()
    {
        lock (m_lock)
        {
            m_competitionFreshCount++;
            Console.WriteLine("GameServer: FreshCompetition count=" + m_competitionFreshCount);
            FreshCompetitionResponse.Builder builder = FreshCompetitionResponse.CreateBuilder();
            builder.AddRangeCompetitors(Competitors());
            builder.DailyCount = m_competitionFreshCount;
            builder.PlayerInfo = PlayerInfo();
            return builder.Build();
        }
    }

    /// <summary>
    /// A fight of the attack team against a rival's defence team; refused once the day's free
    /// challenges are spent, or when the rival's rank has changed since the client saw it.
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
            if (rival == null || rival.Ranking != request.CompetitorRanking)
            {
                throw new RpcRefused((int)ErrorCode.COMPETITION_NOT_COOL_DOWN);
            }
            m_competing = rival;
            m_competitionSign = Guid.NewGuid().ToString("N");
            List<OwnedCardInfo> cards = TeamCards(PlayerTeamIndex.CompetitionTeam2);
            Console.WriteLine("GameServer: StartCompetition against " + rival.Name + " (rank " + rival.Ranking + ", "
                + rival.Cards.Count + " heroes) with " + cards.Count + " heroes");
            StartCompetitionResponse.Builder builder = StartCompetitionResponse.CreateBuilder();
            builder.CompetitionSign = m_competitionSign;
            builder.AddRangeOwnedCardInfo(cards);
            builder.AddRangeOwnedCardInfos(rival.Cards);
            builder.LastSec = 0;
            return builder.Build();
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
            bool win = request.CompetitionSuccess;
            int old = m_ranking;
            Competitor before = Competitor(rival);
            if (win && rival.Ranking < m_ranking)
            {
                m_ranking = rival.Ranking;
                rival.Ranking = old;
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
}
