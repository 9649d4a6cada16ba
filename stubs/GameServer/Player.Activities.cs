// Stand-in for the game server's activities and rewards: the player's mails, month sign-in, growth plan, tasks,
// rankings and events.
using System;
using System.Collections.Generic;
using com.norbelio.common.proto.client;

public partial class Player
{
    // The mailbox: mails holding 100 gold and 50 diamonds (currencies as "type,count;": 2 GOLD, 1 RMB), and two
    // with nothing to accept.
    private readonly List<MailInfo> m_mails = new List<MailInfo>
    {
        MailInfo.CreateBuilder().SetId(1).SetMailId(0).SetTitle("Welcome").SetSenderName("System")
            .SetContent("A gift to start with.").SetCreateTimeSecond(NowSeconds()).SetIsRead(0)
            .SetMailAttachment(MailAttachment.CreateBuilder().SetCurrency("2,100;").Build()).Build(),
        MailInfo.CreateBuilder().SetId(2).SetMailId(0).SetTitle("Notice").SetSenderName("System")
            .SetContent("The servers are open.").SetCreateTimeSecond(NowSeconds()).SetIsRead(0)
            .SetMailAttachment(MailAttachment.CreateBuilder().SetCurrency("").Build()).Build(),
        MailInfo.CreateBuilder().SetId(3).SetMailId(0).SetTitle("Gift").SetSenderName("System")
            .SetContent("For the first week.").SetCreateTimeSecond(NowSeconds()).SetIsRead(0)
            .SetMailAttachment(MailAttachment.CreateBuilder().SetCurrency("1,50;").Build()).Build(),
        MailInfo.CreateBuilder().SetId(4).SetMailId(0).SetTitle("News").SetSenderName("System")
            .SetContent("A new chapter is coming.").SetCreateTimeSecond(NowSeconds()).SetIsRead(0)
            .SetMailAttachment(MailAttachment.CreateBuilder().SetCurrency("").Build()).Build(),
    };

    private static bool HasAttachment(MailInfo mail)
    {
        return mail.HasMailAttachment && (mail.MailAttachment.MailAttachmentItemCount > 0 || mail.MailAttachment.Currency != "");
    }

    /// <summary>
    /// Gives the gold and diamonds of awards written "type,...,count;" with the count at countAt ("type,count;"
    /// 1, "type,id,count;" 2); other award types are not kept.
    /// </summary>
    private void GiveAwards(string awards, int countAt)
    {
        foreach (string entry in awards.Split(';'))
        {
            string[] parts = entry.Split(',');
            if (parts.Length <= countAt)
            {
                continue;
            }
            GiveAward((CommonAwardType)int.Parse(parts[0]), int.Parse(parts[countAt]));
        }
    }

    private void GiveAward(CommonAwardType type, int count)
    {
        switch (type)
        {
            case CommonAwardType.GOLD:
                m_gold += count;
                break;
            case CommonAwardType.RMB:
                m_rmb += count;
                break;
        }
    }

    /// <summary>
    /// The new-mail flag of the lobby's sync point: some mail is still unread.
    /// </summary>
    public PickUpMsg MailSyncPoint()
    {
        lock (m_lock)
        {
            return PickUpMsg.CreateBuilder().SetSyncPoint(SyncPoint()).Build();
        }
    }

    // The static system mail (NSysStaticMail) in the box: its row's title, sender, content and currencies
    // ("type,id,count;" as "type,count;"); put in at the first look at the box.
    private const int StaticMailId = 4;
    private bool m_staticMailSent = false;

    private MailInfo StaticMail(int mailId)
    {
        Dictionary<string, string> row = ReadTable(System.IO.Path.Combine(m_dataDir, "Resources/Text/NSysStaticMail.bytes"))[mailId];
        string currency = "";
        foreach (string entry in row["CURRENCY"].Split(';', StringSplitOptions.RemoveEmptyEntries))
        {
            string[] parts = entry.Split(',');
            currency += parts[0] + "," + parts[2] + ";";
        }
        return MailInfo.CreateBuilder().SetId(m_mails.Count == 0 ? 1 : m_mails[m_mails.Count - 1].Id + 1).SetMailId(mailId)
            .SetTitle(row["TITLE"]).SetSenderName(row["SENDER_NAME"]).SetContent(row["CONTENT"]).SetCreateTimeSecond(NowSeconds())
            .SetIsRead(0).SetMailAttachment(MailAttachment.CreateBuilder().SetCurrency(currency).Build()).Build();
    }

    public ShowMailResponse ShowMail()
    {
        lock (m_lock)
        {
            if (!m_staticMailSent)
            {
                m_staticMailSent = true;
                m_mails.Add(StaticMail(StaticMailId));
            }
            Console.WriteLine("GameServer: ShowMail " + m_mails.Count + " mails");
            return ShowMailResponse.CreateBuilder().AddRangeMailInfo(m_mails).Build();
        }
    }

    /// <summary>
    /// A mail is read: one with nothing to accept leaves the box, as the client drops it.
    /// </summary>
    public void LookMail(int id)
    {
        lock (m_lock)
        {
            int index = m_mails.FindIndex(m => m.Id == id);
            if (index < 0)
            {
                return;
            }
            if (HasAttachment(m_mails[index]))
            {
                m_mails[index] = m_mails[index].ToBuilder().SetIsRead(1).Build();
            }
            else
            {
                m_mails.RemoveAt(index);
            }
            Console.WriteLine("GameServer: LookMail " + id + ", " + m_mails.Count + " mails left");
        }
    }

    /// <summary>
    /// Accepts the attachments of the given mails (the client names them in id or idList): their currencies
    /// ("type,count;", gold and diamonds) go to the player, and the mails leave the box.
    /// </summary>
    public AcceptMailResponse AcceptMail(AcceptMailRequest request)
    {
        lock (m_lock)
        {
            List<int> ids = new List<int>(request.IdList);
            ids.AddRange(request.IdListList);
            int oldGold = m_gold;
            int oldRmb = m_rmb;
            foreach (int id in ids)
            {
                MailInfo mail = m_mails.Find(m => m.Id == id);
                if (mail == null || !HasAttachment(mail))
                {
                    continue;
                }
                GiveAwards(mail.MailAttachment.Currency, 1);
                m_mails.Remove(mail);
            }
            Console.WriteLine("GameServer: AcceptMail " + string.Join(",", ids) + ": gold " + oldGold + " -> " + m_gold
                + ", diamonds " + oldRmb + " -> " + m_rmb + ", " + m_mails.Count + " mails left");
            return AcceptMailResponse.CreateBuilder().SetPlayerInfo(PlayerInfo()).Build();
        }
    }
}

public partial class Player
{
    private readonly string m_dataDir;
    private Dictionary<int, Dictionary<string, string>> m_monthRegisterTable;
    // Sign-in: the days signed this month, the day of the last sign (days since 1970), the days signed in all,
    // and the cumulative sign-in awards taken (ranking award ids).
    private int m_signInDays = 0;
    private int m_lastSignDay = -1;
    private int m_signInAll = 0;
    private readonly List<int> m_signInAwardIds = new List<int>();
    // The month (year * 12 + month) the days signed are of.
    private int m_signInMonth = 0;

    // A new month starts the days signed this month again.
    private void StartMonth()
    {
        DateTime now = DateTimeOffset.FromUnixTimeSeconds(NowSeconds()).UtcDateTime;
        if (m_signInMonth != 0 && m_signInMonth != now.Year * 12 + now.Month)
        {
            m_signInDays = 0;
        }
        m_signInMonth = now.Year * 12 + now.Month;
    }

    /// <summary>
    /// The ranking awards by ranking type as the client reads them: 3, the cumulative sign-in awards taken; 1, the
    /// awards of the player's rank not yet taken (a taken one leaves the list).
    /// </summary>
    public SyncRankingAwardResponse SyncRankingAward(RankingType type)
    {
        lock (m_lock)
        {
            SyncRankingAwardResponse.Builder builder = SyncRankingAwardResponse.CreateBuilder();
            if ((int)type == 3)
            {
                builder.AddRangeRankingAwardId(m_signInAwardIds);
            }
            else if ((int)type == 1)
            {
                builder.AddRangeRankingAwardId(WaitingRankingAwards(1));
            }
            else if ((int)type == 2)
            {
                builder.AddRangeRankingAwardId(TowerAwards());
            }
            Console.WriteLine("GameServer: SyncRankingAward type " + (int)type + ": " + builder.RankingAwardIdCount + " awards");
            return builder.Build();
        }
    }

    /// <summary>
    /// Puts the player's days signed this month, and in all, at the days ("--sign-in-days N").
    /// </summary>
    public void SignedInDays(int days)
    {
        lock (m_lock)
        {
            m_signInDays = m_signInAll = days;
            Console.WriteLine("GameServer: days signed " + days);
        }
    }

    /// <summary>
    /// Signs today in for the month's sign-in row (NSysMonthRegister): the row must be of this month and the
    /// next day to sign, once a day; its award (gold or diamonds) goes to the player.
    /// </summary>
    public GetMonthRegisterRewardResponse GetMonthRegisterReward(int id)
    {
        lock (m_lock)
        {
            if (m_monthRegisterTable == null)
            {
                m_monthRegisterTable = ReadTable(System.IO.Path.Combine(m_dataDir, "Resources/Text/NSysMonthRegister.bytes"));
            }
            StartMonth();
            GetMonthRegisterRewardResponse.Builder builder = GetMonthRegisterRewardResponse.CreateBuilder();
            DateTime now = DateTimeOffset.FromUnixTimeSeconds(NowSeconds()).UtcDateTime;
            if (m_lastSignDay == Today())
            {
                builder.RegisterErrorCode = RegisterErrorCode.RepeatTimeout;
            }
            else if (!m_monthRegisterTable.ContainsKey(id) || Column(m_monthRegisterTable, id, "AWARD_YEAR") != now.Year
                || Column(m_monthRegisterTable, id, "AWARD_MONTH") != now.Month || Column(m_monthRegisterTable, id, "AWARD_DAY") != m_signInDays + 1)
            {
                builder.RegisterErrorCode = RegisterErrorCode.NoRegister;
            }
            else
            {
                GiveAward((CommonAwardType)Column(m_monthRegisterTable, id, "AWARD_TYPE"), Column(m_monthRegisterTable, id, "AWARD_COUNT"));
                m_signInDays++;
                m_signInAll++;
                m_lastSignDay = Today();
                builder.RegisterErrorCode = RegisterErrorCode.Success;
            }
            builder.PlayerInfo = PlayerInfo();
            Console.WriteLine("GameServer: GetMonthRegisterReward " + id + ": " + builder.RegisterErrorCode + ", days signed " + m_signInDays
                + ", gold " + m_gold + ", diamonds " + m_rmb);
            return builder.Build();
        }
    }
}

public partial class Player
{
    private Dictionary<int, Dictionary<string, string>> m_activityTable;
    // The tasks whose rewards the player has taken.
    private readonly List<int> m_rewardedTaskIds = new List<int>();

    private Dictionary<int, Dictionary<string, string>> ActivityTable()
    {
        if (m_activityTable == null)
        {
            m_activityTable = ReadTable(System.IO.Path.Combine(m_dataDir, "Resources/Text/NSysActivity.bytes"));
        }
        return m_activityTable;
    }

    // The counts of the tasks of the kinds the client counts itself (NTask.DoTask), by task id; a day's end
    // starts the daily ones (SUB_TYPE 1) again.
    private readonly Dictionary<int, int> m_taskCounts = new Dictionary<int, int>();

    /// <summary>
    /// A request the client reports as a task kind done count times (for a goal: a level), as NTask.DoTask counts it.
    /// </summary>
    private void CountTask(ActivityType type, int count = 1, int goalId = 0)
    {
        foreach (int id in ActivityTable().Keys)
        {
            if (Column(ActivityTable(), id, "TYPE") == (int)type && Column(ActivityTable(), id, "GOAL_ID") == goalId)
            {
                int done;
                m_taskCounts.TryGetValue(id, out done);
                m_taskCounts[id] = done + count;
            }
        }
    }

    // A level cleared times, as the client's CompleteLevel reports it: for the level, and a god road level's
    // (NMapInfos TYPE 4, the client's ELT_Country).
    private void CountLevelTasks(int levelId, int times)
    {
        CountTask(ActivityType.AT_TeamLevel, times, levelId);
        if (Column(m_mapTable, levelId, "TYPE") == 4)
        {
            CountTask(ActivityType.AT_CountryLevel, times);
        }
    }

    /// <summary>
    /// A task's progress by its type: a reach-level task (146) is done once its level (GOAL_ID) has a star;
    /// an any-level task (130) counts the day's level plays, a level task (154) the day's plays of its level;
    /// the heroes of a quality or star (156, 140: GOAL_ID or more) and all heroes (137) are counted as the client
    /// counts its cards; the other kinds count their requests (CountTask).
    /// </summary>
    private int TaskProgress(int id)
    {
        int type = Column(ActivityTable(), id, "TYPE");
        if (type == (int)ActivityType.ACTIVITY_TYPE_REACH_LEVEL)
        {
            LevelData level;
            return m_levels.TryGetValue(Column(ActivityTable(), id, "GOAL_ID"), out level) && level.Star > 0 ? 1 : 0;
        }
        if (type == (int)ActivityType.ACTIVITY_TYPE_LEVEL)
        {
            LevelData level;
            return m_levels.TryGetValue(Column(ActivityTable(), id, "GOAL_ID"), out level) ? level.DailyCount : 0;
        }
        if (type == (int)ActivityType.ACTIVITY_TYPE_ANY_LEVEL)
        {
            int plays = 0;
            foreach (LevelData level in m_levels.Values)
            {
                plays += level.DailyCount;
            }
            return plays;
        }
        if (type == (int)ActivityType.ACTIVITY_TYPE_CARD_QUALITY)
        {
            return m_cards.FindAll(c => c.Quality >= Column(ActivityTable(), id, "GOAL_ID")).Count;
        }
        if (type == (int)ActivityType.ACTIVITY_TYPE_CARD_STAR)
        {
            return m_cards.FindAll(c => c.Star >= Column(ActivityTable(), id, "GOAL_ID")).Count;
        }
        if (type == (int)ActivityType.ACTIVITY_TYPE_CARDS)
        {
            return m_cards.Count;
        }
        int counted;
        return m_taskCounts.TryGetValue(id, out counted) ? counted : 0;
    }

    private ActivityState TaskState(int type)
    {
        ActivityState.Builder state = ActivityState.CreateBuilder().SetActivityType((ActivityType)type);
        foreach (int id in ActivityTable().Keys)
        {
            if (Column(ActivityTable(), id, "TYPE") != type)
            {
                continue;
            }
            if (m_rewardedTaskIds.Contains(id))
            {
                state.AddRewardActivityIds(id);
            }
            // As the client's NTask reads them: types above 100 count per task, SUB_TYPE 2 per goal, daily
            // tasks (SUB_TYPE 1) per task in the day items.
            if (type > 100)
            {
                state.AddStateItem(ActivityStateItem.CreateBuilder().SetActivityId(id).SetCompleteState(TaskProgress(id)).Build());
            }
            else if (Column(ActivityTable(), id, "SUB_TYPE") == 2)
            {
                state.AddStateItem(ActivityStateItem.CreateBuilder().SetGoldId(Column(ActivityTable(), id, "GOAL_ID")).SetCompleteState(TaskProgress(id)).Build());
            }
            else
            {
                state.AddDayStateItem(ActivityDayStateItem.CreateBuilder().SetActivityId(id).SetCompleteState(TaskProgress(id)).Build());
            }
        }
        return state.Build();
    }

    /// <summary>
    /// The states of the task types in the task table, as login hands them to the client's task manager.
    /// </summary>
    public SyncUserRewardsResponse TaskInfos()
    {
        lock (m_lock)
        {
            SyncUserRewardsResponse.Builder builder = SyncUserRewardsResponse.CreateBuilder();
            List<int> types = new List<int>();
            foreach (int id in ActivityTable().Keys)
            {
                int type = Column(ActivityTable(), id, "TYPE");
                if (!types.Contains(type))
                {
                    types.Add(type);
                    builder.AddActivityStates(TaskState(type));
                }
            }
            return builder.Build();
        }
    }

    /// <summary>
    /// Gives a finished task's rewards (AWARD_TYPE_1..5: gold, diamonds) once.
    /// </summary>
    public ActivityGetRewardResponse ActivityGetReward(int id)
    {
        lock (m_lock)
        {
            ActivityGetRewardResponse.Builder builder = ActivityGetRewardResponse.CreateBuilder();
            if (!ActivityTable().ContainsKey(id))
            {
                builder.Result = ActivityErrorCode.ActivityNotFound;
            }
            else if (m_rewardedTaskIds.Contains(id))
            {
                builder.Result = ActivityErrorCode.ACTIVITY_ERROR_HAVE_GOT_AWARD;
            }
            else if (TaskProgress(id) < Column(ActivityTable(), id, "TARGET"))
            {
                builder.Result = ActivityErrorCode.ActivityUnfinished;
            }
            else
            {
                for (int i = 1; i <= 5; i++)
                {
                    GiveAward((CommonAwardType)Column(ActivityTable(), id, "AWARD_TYPE_" + i), Column(ActivityTable(), id, "AWARD_COUNT_" + i));
                }
                m_rewardedTaskIds.Add(id);
                builder.Result = ActivityErrorCode.ACTIVITY_ERROR_OK;
            }
            if (ActivityTable().ContainsKey(id))
            {
                builder.ActivityState = TaskState(Column(ActivityTable(), id, "TYPE"));
            }
            builder.PlayerInfo = PlayerInfo();
            Console.WriteLine("GameServer: ActivityGetReward " + id + ": " + builder.Result + ", gold " + m_gold + ", diamonds " + m_rmb);
            return builder.Build();
        }
    }
}

public partial class Player
{
    private class Ranked
    {
        public long UserId;
        public string Name;
        public int Level;
        public int FightNum;
    }

    // The other players of the rankings.
    private static readonly Ranked[] s_rankedPlayers =
    {
        new Ranked { UserId = 20001, Name = "Aria", Level = 30, FightNum = 50000 },
        new Ranked { UserId = 20002, Name = "Bram", Level = 20, FightNum = 30000 },
        new Ranked { UserId = 20003, Name = "Cid", Level = 10, FightNum = 10 },
    };
    private Dictionary<int, Dictionary<string, string>> m_rankingAwardTable;
    private readonly List<int> m_rankingAwardsTaken = new List<int>();

    /// <summary>
    /// A ranking: type 1 (COMPETITION_RANKING) the ladder, its rivals and the player at their ladder ranks;
    /// otherwise the stand-in players and the player, type 3 by fight number (the player's: its cards'), any
    /// other by level; ranks from 1.
    /// </summary>
    private List<Competitor> RankingRows(int type)
    {
        int fightNum = 0;
        foreach (OwnedCardInfo card in m_cards)
        {
            fightNum += card.FightNum;
        }
        if (type == (int)RankingType.COMPETITION_RANKING)
        {
            List<Competitor> ladder = Rivals().ConvertAll(Competitor);
            ladder.Add(SelfCompetitor().ToBuilder().SetFightingNum(fightNum).Build());
            ladder.Sort((a, b) => a.Ranking.CompareTo(b.Ranking));
            return ladder;
        }
        List<Ranked> players = new List<Ranked>(s_rankedPlayers);
        players.Add(new Ranked { UserId = m_userId, Name = m_nickName, Level = m_level, FightNum = fightNum });
        players.Sort((a, b) => type == 3 ? b.FightNum.CompareTo(a.FightNum) : b.Level.CompareTo(a.Level));
        List<Competitor> rows = new List<Competitor>();
        for (int i = 0; i < players.Count; i++)
        {
            rows.Add(com.norbelio.common.proto.client.Competitor.CreateBuilder().SetUserId(players[i].UserId).SetUserName(players[i].Name).SetUserLevel(players[i].Level)
                .SetFightingNum(players[i].FightNum).SetRanking(i + 1).Build());
        }
        return rows;
    }

    public RankingResponse Ranking(int type)
    {
        lock (m_lock)
        {
            RankingResponse.Builder builder = RankingResponse.CreateBuilder();
            foreach (Competitor row in RankingRows(type))
            {
                builder.AddCompetitors(row);
                if (row.UserId == m_userId)
                {
                    builder.UserCompetitor = row;
                }
            }
            Console.WriteLine("GameServer: Ranking " + type + ": " + builder.CompetitorsCount + " rows, the player's rank " + builder.UserCompetitor.Ranking);
            return builder.Build();
        }
    }

    private Dictionary<int, Dictionary<string, string>> RankingAwardTable()
    {
        if (m_rankingAwardTable == null)
        {
            m_rankingAwardTable = ReadTable(System.IO.Path.Combine(m_dataDir, "Resources/Text/NSysRankingAward.bytes"));
        }
        return m_rankingAwardTable;
    }

    // The awards of a ranking whose ranks hold the player's rank there, not yet taken.
    private List<int> WaitingRankingAwards(int type)
    {
        int rank = RankingRows(type).Find(row => row.UserId == m_userId).Ranking;
        List<int> ids = new List<int>();
        foreach (int id in RankingAwardTable().Keys)
        {
            if (!m_rankingAwardsTaken.Contains(id) && Column(m_rankingAwardTable, id, "RANKING_TYPE") == type
                && rank >= Column(m_rankingAwardTable, id, "RANK_UP") && rank <= Column(m_rankingAwardTable, id, "RANK_DOWN"))
            {
                ids.Add(id);
            }
        }
        return ids;
    }

    /// <summary>
    /// Gives a ranking award (NSysRankingAward: "type,id,count;" gold and diamonds) once, when the player's
    /// rank in its ranking lies in the award's ranks (the tower's: its points reach them); else refuses (error 1).
    /// </summary>
    public RewardRankingAwardResponse RewardRankingAward(int awardId, int type)
    {
        lock (m_lock)
        {
            int rank = RankingRows(type).Find(row => row.UserId == m_userId).Ranking;
            if (!(type == 2 ? TowerAwards() : WaitingRankingAwards(type)).Contains(awardId))
            {
                throw new RpcRefused(1);
            }
            GiveAwards(m_rankingAwardTable[awardId]["AWARD"], 2);
            m_rankingAwardsTaken.Add(awardId);
            Console.WriteLine("GameServer: RewardRankingAward " + awardId + " for rank " + rank + ": gold " + m_gold + ", diamonds " + m_rmb);
            return RewardRankingAwardResponse.CreateBuilder().SetRes(AcceptMailResponse.CreateBuilder().SetPlayerInfo(PlayerInfo())).Build();
        }
    }
}

public partial class Player
{
    private Dictionary<int, Dictionary<string, string>> m_eventTable;
    // The player's events (id -> the NSysEvent row) and those whose reward it has taken.
    private static readonly int[][] s_playerEvents = { new[] { 1, 501 }, new[] { 2, 502 }, new[] { 3, 701 } };
    private readonly List<int> m_eventsTaken = new List<int>();

    private Dictionary<int, Dictionary<string, string>> EventTable()
    {
        if (m_eventTable == null)
        {
            m_eventTable = ReadTable(System.IO.Path.Combine(m_dataDir, "Resources/Text/NSysEvent.bytes"));
        }
        return m_eventTable;
    }

    /// <summary>
    /// One event: its target is the player's progress (its level; the welcome event's login counts as 1; the
    /// first-purchase event's, the diamonds topped up);
    /// a taken event is no longer visible.
    /// </summary>
    private PlayerEvent Event(int id, int eventId)
    {
        return PlayerEvent.CreateBuilder().SetId(id).SetEventId(eventId).SetType(Column(EventTable(), eventId, "TYPE"))
            .SetSubType(Column(EventTable(), eventId, "SUB_TYPE")).SetTarget(eventId == 501 ? 1 : Column(EventTable(), eventId, "TYPE") == FirstPurchaseEventType ? m_rechargedDiamonds : m_level)
            .SetIsAccept(m_eventsTaken.Contains(id)).SetIsVisible(!m_eventsTaken.Contains(id))
            .SetSortedLine(Column(EventTable(), eventId, "SORT_LINE")).Build();
    }

    public GetPlayerEventResponse GetPlayerEvent()
    {
        lock (m_lock)
        {
            GetPlayerEventResponse.Builder builder = GetPlayerEventResponse.CreateBuilder();
            foreach (int[] e in s_playerEvents)
            {
                if (EventTable().ContainsKey(e[1]) && !m_eventsTaken.Contains(e[0]))
                {
                    builder.AddPlayerEvent(Event(e[0], e[1]));
                }
            }
            builder.TodayFinished = false;
            Console.WriteLine("GameServer: GetPlayerEvent " + builder.PlayerEventCount + " events");
            return builder.Build();
        }
    }

    /// <summary>
    /// Gives a finished event's REWARD ("type,id,count;": gold, diamonds) once.
    /// </summary>
    public GetPlayerEventRewardResponse GetPlayerEventReward(int id)
    {
        lock (m_lock)
        {
            GetPlayerEventRewardResponse.Builder builder = GetPlayerEventRewardResponse.CreateBuilder();
            int[] found = Array.Find(s_playerEvents, e => e[0] == id);
            if (found == null || !EventTable().ContainsKey(found[1]))
            {
                builder.Result = ActivityErrorCode.ActivityNotFound;
            }
            else if (m_eventsTaken.Contains(id) || Event(id, found[1]).Target < Column(EventTable(), found[1], "TARGET"))
            {
                builder.Result = ActivityErrorCode.ActivityUnfinished;
            }
            else
            {
                GiveAwards(EventTable()[found[1]]["REWARD"], 2);
                m_eventsTaken.Add(id);
                builder.Result = ActivityErrorCode.ACTIVITY_ERROR_OK;
                builder.PlayerEvent = Event(id, found[1]);
            }
            builder.PlayerInfo = PlayerInfo();
            Console.WriteLine("GameServer: GetPlayerEventReward " + id + ": " + builder.Result + ", gold " + m_gold + ", diamonds " + m_rmb);
            return builder.Build();
        }
    }
}

public partial class Player
{
    // A limited-time activity (the hero activity with step rewards) that ends at the end of the player's day
    // of its first SyncEvent (--day-seconds), when it is set.
    private int m_limitedActivityEnd = 0;

    // The player's score in each limited-time activity (by id), raised by its draws; the other players'
    // scores are their levels x 10. A draw scores LimitedDrawScore; one free draw a day. The steps taken.
    private readonly Dictionary<int, int> m_limitedActivityScores = new Dictionary<int, int>();
    private readonly Dictionary<int, int> m_limitedFreeDraws = new Dictionary<int, int>();
    private readonly List<string> m_limitedStepsTaken = new List<string>();
    private const int LimitedDrawScore = 100;
    private const int LimitedDailyFreeDraws = 1;

    private int LimitedScore(int id)
    {
        int score;
        m_limitedActivityScores.TryGetValue(id, out score);
        return score;
    }

    private int LimitedRank(int id)
    {
        return 1 + Array.FindAll(s_rankedPlayers, p => p.Level * 10 > LimitedScore(id)).Length;
    }

    private static CommonItem Award(CommonAwardType type, int count)
    {
        return CommonItem.CreateBuilder().SetAwardType(type).SetStuffItemId(0).SetStuffItemCount(count).Build();
    }

    /// <summary>
    /// A limited-time hero activity of the lobby's button (client use 1) or of the second set (2): its step
    /// rewards by score, its rank rewards, the player's score and real-time rank among the players.
    /// </summary>
    private OperLimitTimeActivityInfo LimitedActivity(int id, int clientUse, int now)
    {
        int draws;
        m_limitedFreeDraws.TryGetValue(id, out draws);
        ActivityStepRewardInfo steps = ActivityStepRewardInfo.CreateBuilder()
            .AddSubInfo(ActivityStepRewardSubInfo.CreateBuilder().SetStep(1).SetTarget(100).AddRewards(Award(CommonAwardType.GOLD, 100)).SetIsGetReward(m_limitedStepsTaken.Contains(id + ":1")))
            .AddSubInfo(ActivityStepRewardSubInfo.CreateBuilder().SetStep(2).SetTarget(300).AddRewards(Award(CommonAwardType.RMB, 20)).SetIsGetReward(m_limitedStepsTaken.Contains(id + ":2"))).Build();
        ActivityRankingListInfo ranks = ActivityRankingListInfo.CreateBuilder()
            .AddSubInfo(ActivityRankingListSubInfo.CreateBuilder().SetLevel(1).SetRankMin(1).SetRankMax(1).SetNeedScore(300).AddRewards(Award(CommonAwardType.RMB, 100)))
            .AddSubInfo(ActivityRankingListSubInfo.CreateBuilder().SetLevel(2).SetRankMin(2).SetRankMax(10).SetNeedScore(100).AddRewards(Award(CommonAwardType.GOLD, 500))).Build();
        return OperLimitTimeActivityInfo.CreateBuilder().SetId(id).SetActorId(s_startActorIds[id - 1]).SetClientUseParam(clientUse)
            .SetStartTime(now).SetEndTime(m_limitedActivityEnd).SetStepRewardInfo(steps).SetRankingListInfo(ranks)
            .SetSingleLottoScore(LimitedDrawScore).SetFreeLottoInfo(FreeLottoInfo.CreateBuilder().SetDailyFreeCount(LimitedDailyFreeDraws).SetTodayUseFreeCount(draws))
            .SetMyScore(LimitedScore(id)).SetMyRanking(LimitedRank(id)).Build();
    }

    // The running limited-time activity of an id (1 or 2, its client use the same), else refused with the game's 730.
    private OperLimitTimeActivityInfo RunningLimitedActivity(int id)
    {
        int now = NowSeconds();
        if ((id != 1 && id != 2) || now >= m_limitedActivityEnd)
        {
            throw new RpcRefused((int)ErrorCode.LIMIT_TIME_ACTIVITY_NOT_EXIST);
        }
        return LimitedActivity(id, id, now);
    }

    /// <summary>
    /// A free draw of a limited-time activity (the only draw type): once a day (else 731), it raises the score by
    /// the activity's SingleLottoScore and gives 100 gold.
    /// </summary>
    public LimitTimeActivityLottoResponse LimitTimeActivityLotto(LimitTimeActivityLottoRequest request)
    {
        lock (m_lock)
        {
            OperLimitTimeActivityInfo info = RunningLimitedActivity(request.ActivityId);
            if (info.FreeLottoInfo.TodayUseFreeCount >= info.FreeLottoInfo.DailyFreeCount)
            {
                throw new RpcRefused((int)ErrorCode.LIMIT_TIME_ACTIVITY_CAN_NOT_FREE);
            }
            m_limitedFreeDraws[info.Id] = info.FreeLottoInfo.TodayUseFreeCount + 1;
            m_limitedActivityScores[info.Id] = info.MyScore + info.SingleLottoScore;
            GiveAward(CommonAwardType.GOLD, 100);
            info = RunningLimitedActivity(info.Id);
            Console.WriteLine("GameServer: LimitTimeActivityLotto " + info.Id + ": score " + info.MyScore + ", rank " + info.MyRanking + ", gold " + m_gold);
            return LimitTimeActivityLottoResponse.CreateBuilder().SetCommonRes(AcceptMailResponse.CreateBuilder().SetPlayerInfo(PlayerInfo()))
                .SetFreeLottoInfo(info.FreeLottoInfo).SetRank(info.MyRanking).SetScore(info.MyScore)
                .AddRewards(CommonReward.CreateBuilder().SetAwardType(CommonAwardType.GOLD).SetStuffItemId(0).SetStuffItemCount(100)).Build();
        }
    }

    /// <summary>
    /// Gives a step reward of a limited-time activity once (else 733), when the score reaches its target (else 732).
    /// </summary>
    private void TakeLimitedStep(int id, int step)
    {
        OperLimitTimeActivityInfo info = RunningLimitedActivity(id);
        ActivityStepRewardSubInfo sub = null;
        foreach (ActivityStepRewardSubInfo s in info.StepRewardInfo.SubInfoList)
        {
            if (s.Step == step) sub = s;
        }
        if (sub == null || info.MyScore < sub.Target)
        {
            throw new RpcRefused((int)ErrorCode.LIMIT_TIME_ACTIVITY_CAN_NOT_GET_STEP_REWARD);
        }
        if (sub.IsGetReward)
        {
            throw new RpcRefused((int)ErrorCode.LIMIT_TIME_ACTIVITY_STEP_REWARD_HAS_GAIN);
        }
        foreach (CommonItem reward in sub.RewardsList)
        {
            GiveAward(reward.AwardType, reward.StuffItemCount);
        }
        m_limitedStepsTaken.Add(id + ":" + step);
        Console.WriteLine("GameServer: step " + step + " of limited-time activity " + id + " taken: gold " + m_gold + ", diamonds " + m_rmb);
    }

    public GetStepRewardResponse GetStepReward(GetStepRewardRequest request)
    {
        lock (m_lock)
        {
            TakeLimitedStep(request.ActivityId, request.Step);
            return GetStepRewardResponse.CreateBuilder().SetCommonRes(AcceptMailResponse.CreateBuilder().SetPlayerInfo(PlayerInfo())).Build();
        }
    }

    /// <summary>
    /// An operational activity's item: the step of the limited-time activity 1 (SyncOperActivity's items).
    /// </summary>
    public GetOperActivityRewardsResponse GetOperActivityRewards(int id)
    {
        lock (m_lock)
        {
            TakeLimitedStep(1, id);
            return GetOperActivityRewardsResponse.CreateBuilder().SetData(CommonRewardRes.CreateBuilder().SetPlayerInfo(PlayerInfo())).Build();
        }
    }

    public GetLimitTimeActivityMyRealTimeScoreResponse GetLimitTimeActivityMyRealTimeScore(int activityId)
    {
        lock (m_lock)
        {
            int rank = RunningLimitedActivity(activityId).MyRanking;
            Console.WriteLine("GameServer: GetLimitTimeActivityMyRealTimeScore " + activityId + ": rank " + rank);
            return GetLimitTimeActivityMyRealTimeScoreResponse.CreateBuilder().SetRank(rank).Build();
        }
    }

    /// <summary>
    /// The real-time ranking of a limited-time activity: its info with the player's score and rank now.
    /// </summary>
    public GetRealTimeRankingListResponse GetRealTimeRankingList(int id)
    {
        lock (m_lock)
        {
            OperLimitTimeActivityInfo info = RunningLimitedActivity(id);
            Console.WriteLine("GameServer: GetRealTimeRankingList " + id + ": score " + info.MyScore + ", rank " + info.MyRanking);
            return GetRealTimeRankingListResponse.CreateBuilder().AddInfo(info).Build();
        }
    }

    public SyncEventResponse SyncEvent()
    {
        lock (m_lock)
        {
            int now = NowSeconds();
            if (m_limitedActivityEnd == 0)
            {
                m_limitedActivityEnd = DayEnd();
            }
            SyncEventResponse.Builder builder = SyncEventResponse.CreateBuilder();
            if (now < m_limitedActivityEnd)
            {
                // Client use 1: the step-reward activity the lobby's hero button stands for; 2: the second set.
                builder.OperLimitTimerActivity = GetRealTimeRankingListResponse.CreateBuilder()
                    .AddInfo(LimitedActivity(1, 1, now)).AddInfo(LimitedActivity(2, 2, now)).Build();
            }
            builder.PurchaseGetHero = PurchaseGetHero();
            builder.DayPurchase = DayPurchase();
            builder.AddRangeMonthPacket(MonthPackets());
            builder.FacebookShare = FacebookShare();
            Console.WriteLine("GameServer: SyncEvent, the limited-time activity ends in " + Math.Max(0, m_limitedActivityEnd - now) + " s");
            return builder.Build();
        }
    }

    /// <summary>
    /// The operational activities while the limited-time activity runs: its step rewards as the activity's items
    /// (target, the player's score, the rewards).
    /// </summary>
    public SyncOperActivityResponse SyncOperActivity()
    {
        lock (m_lock)
        {
            int now = NowSeconds();
            SyncOperActivityResponse.Builder builder = SyncOperActivityResponse.CreateBuilder();
            if (now < m_limitedActivityEnd)
            {
                SyncOperActivity.Builder activity = com.norbelio.common.proto.client.SyncOperActivity.CreateBuilder().SetId(1)
                    .SetCaption("Limited hero").SetTitle("Limited hero").SetContent("Score points for the step rewards.")
                    .SetCaptionResource("").SetStartTime(now).SetEndTime(m_limitedActivityEnd).SetSortedLine(1).SetType(1);
                foreach (ActivityStepRewardSubInfo step in LimitedActivity(1, 1, now).StepRewardInfo.SubInfoList)
                {
                    activity.AddItems(OperActivity.CreateBuilder().SetId(step.Step).SetType(1).SetGoldId(0).SetTarget(step.Target)
                        .SetUserTarget(LimitedScore(1)).SetIsGetAward(step.IsGetReward).AddRangeAwardItems(step.RewardsList));
                }
                builder.AddItems(activity);
            }
            Console.WriteLine("GameServer: SyncOperActivity " + builder.ItemsCount + " activities");
            return builder.Build();
        }
    }
}

public partial class Player
{
    private Dictionary<int, Dictionary<string, string>> m_growthPlanTable;
    // The growth plan: the days the player has logged in (the stand-in's player: this one) and the plans taken.
    private const int LoginDays = 1;
    private readonly List<int> m_growthPlansTaken = new List<int>();

    public GrowthPlanData GrowthPlanData()
    {
        lock (m_lock)
        {
            return com.norbelio.common.proto.client.GrowthPlanData.CreateBuilder().AddRangeCompletedIds(m_growthPlansTaken).SetTotalLoginDays(LoginDays).Build();
        }
    }

    /// <summary>
    /// Gives a growth plan's AWARD_1..5 ("type,id,count": gold, diamonds) once its TARGET login days are
    /// reached; else refuses (error 1).
    /// </summary>
    public GetGrowthPlanResponse GetGrowthPlan(int id)
    {
        lock (m_lock)
        {
            if (m_growthPlanTable == null)
            {
                m_growthPlanTable = ReadTable(System.IO.Path.Combine(m_dataDir, "Resources/Text/NSysGrowthPlan.bytes"));
            }
            if (!m_growthPlanTable.ContainsKey(id) || m_growthPlansTaken.Contains(id) || Column(m_growthPlanTable, id, "TARGET") > LoginDays)
            {
                throw new RpcRefused(1);
            }
            for (int i = 1; i <= 5; i++)
            {
                string award;
                if (!m_growthPlanTable[id].TryGetValue("AWARD_" + i, out award))
                {
                    continue;
                }
                GiveAwards(award, 2);
            }
            m_growthPlansTaken.Add(id);
            Console.WriteLine("GameServer: GetGrowthPlan " + id + ": gold " + m_gold + ", diamonds " + m_rmb);
            return GetGrowthPlanResponse.CreateBuilder().SetCommonRes(CommonRewardRes.CreateBuilder().SetPlayerInfo(PlayerInfo())).Build();
        }
    }
}

public partial class Player
{
    /// <summary>
    /// The login's sync: the player's settings (SyncConfig) and the month's sign-in
    /// days (today's sign counted once).
    /// </summary>
    public SyncConfigResponse ActivityConfig()
    {
        lock (m_lock)
        {
            StartMonth();
            SyncConfigResponse.Builder builder = SyncConfig().ToBuilder();
            builder.RegisterDays = RegisterDaysInfo.CreateBuilder().SetRegisterDays(m_signInDays).SetRegisterCount(m_signInAll)
                .SetTodayRegisterNum(m_lastSignDay == Today() ? 1 : 0).Build();
            return builder.Build();
        }
    }
}

public partial class Player
{
    // The hero ribbon packs on sale for a day from the role's creation: id, product, packs that may be
    // bought, the value shown (percent) and the gold each holds. The player bought pack 3 once before.
    private static readonly object[][] s_heroPacks =
    {
        new object[] { 1, "hero_pack_1", 2, 300, 500 },
        new object[] { 2, "hero_pack_2", 1, 500, 1500 },
        new object[] { 3, "hero_pack_3", 1, 800, 3000 },
    };
    private readonly Dictionary<int, int> m_heroPacksBought = new Dictionary<int, int> { { 3, 1 } };

    public ShowHeroPackageResponse ShowHeroPackage()
    {
        lock (m_lock)
        {
            ShowHeroPackageResponse.Builder builder = ShowHeroPackageResponse.CreateBuilder().SetId(1)
                .SetEndTime(m_roleCreateTimestamp + 86400).SetTitleKey("hero_ribbon_title").SetRes("xms").SetDescriptionKey("hero_ribbon_desc");
            foreach (object[] pack in s_heroPacks)
            {
                int bought;
                m_heroPacksBought.TryGetValue((int)pack[0], out bought);
                builder.AddHeroPackages(HeroPackageItem.CreateBuilder().SetId((int)pack[0]).SetProductId((string)pack[1])
                    .SetCanBuyCount((int)pack[2]).SetBoughtCount(bought).SetSuperValuePercent((int)pack[3]).SetIsPaying(false)
                    .AddExtraItems(CommonItem.CreateBuilder().SetAwardType(CommonAwardType.GOLD).SetStuffItemId(0).SetStuffItemCount((int)pack[4])).Build());
            }
            Console.WriteLine("GameServer: ShowHeroPackage " + builder.HeroPackagesCount + " packs, on sale until " + builder.EndTime);
            return builder.Build();
        }
    }
}

public partial class Player
{
    private Dictionary<int, Dictionary<string, string>> m_ceremonyTable;
    // The ceremony: eight days from the role's creation; the goals whose rewards the player has taken.
    private const int CeremonyDays = 8;
    private const int CeremonyEndRewardType = 99;
    private readonly List<int> m_ceremoniesTaken = new List<int>();

    private Dictionary<int, Dictionary<string, string>> CeremonyTable()
    {
        if (m_ceremonyTable == null)
        {
            m_ceremonyTable = ReadTable(System.IO.Path.Combine(m_dataDir, "Resources/Text/NSysCeremony.bytes"));
        }
        return m_ceremonyTable;
    }

    // The ceremony's day today, 1 on the role's first day.
    private int CeremonyDay()
    {
        return (NowSeconds() - m_roleCreateTimestamp) / 86400 + 1;
    }

    // A goal type's progress: the login days (LOGIN_COUNT), the player's level (AT_PlayerLevel), the goals
    // taken for the end rewards (type 99).
    private int CeremonyProgress(int type)
    {
        if (type == CeremonyEndRewardType)
        {
            return m_ceremoniesTaken.FindAll(id => Column(CeremonyTable(), id, "TYPE") != CeremonyEndRewardType).Count;
        }
        if (type == (int)ActivityType.LOGIN_COUNT)
        {
            return LoginDays;
        }
        if (type == (int)ActivityType.AT_PlayerLevel)
        {
            return m_level;
        }
        return 0;
    }

    private CeremonyState CeremonyStateOf(int type)
    {
        CeremonyState.Builder state = CeremonyState.CreateBuilder().SetActivityType(type).SetState(CeremonyProgress(type));
        foreach (int id in m_ceremoniesTaken)
        {
            if (Column(CeremonyTable(), id, "TYPE") == type)
            {
                state.AddRewardCeremonyIds(id);
            }
        }
        return state.Build();
    }

    /// <summary>
    /// The login's ceremony: its end and the state of each goal type in the table.
    /// </summary>
    public void CeremonyFields(CommonUserDataResponse.Builder builder)
    {
        SyncCeremony.Builder sync = SyncCeremony.CreateBuilder();
        List<int> types = new List<int>();
        foreach (int id in CeremonyTable().Keys)
        {
            int type = Column(CeremonyTable(), id, "TYPE");
            if (!types.Contains(type))
            {
                types.Add(type);
                sync.AddCeremonyStates(CeremonyStateOf(type));
            }
        }
        builder.CeremonyLastTime = m_roleCreateTimestamp + CeremonyDays * 86400;
        builder.SyncCeremony = sync.Build();
    }

    /// <summary>
    /// Gives a ceremony goal's AWARD once, on or after its day (DAY_OPEN) with its TARGET reached.
    /// </summary>
    public CeremonyGetRewardResponse CeremonyGetReward(int id)
    {
        lock (m_lock)
        {
            CeremonyGetRewardResponse.Builder builder = CeremonyGetRewardResponse.CreateBuilder();
            int type = Column(CeremonyTable(), id, "TYPE");
            if (!CeremonyTable().ContainsKey(id))
            {
                builder.Result = ActivityErrorCode.ActivityNotFound;
            }
            else if (m_ceremoniesTaken.Contains(id))
            {
                builder.Result = ActivityErrorCode.ACTIVITY_ERROR_HAVE_GOT_AWARD;
            }
            else if (Column(CeremonyTable(), id, "DAY_OPEN") > CeremonyDay() || CeremonyProgress(type) < Column(CeremonyTable(), id, "TARGET"))
            {
                builder.Result = ActivityErrorCode.ActivityUnfinished;
            }
            else
            {
                GiveAwards(CeremonyTable()[id]["AWARD"], 2);
                m_ceremoniesTaken.Add(id);
                builder.Result = ActivityErrorCode.AEC_OK;
                builder.CeremonyState = CeremonyStateOf(type);
            }
            builder.CommonRes = CommonRewardRes.CreateBuilder().SetPlayerInfo(PlayerInfo()).Build();
            Console.WriteLine("GameServer: CeremonyGetReward " + id + ": " + builder.Result + ", gold " + m_gold + ", diamonds " + m_rmb);
            return builder.Build();
        }
    }
}

public partial class Player
{
    // The day's top-up reward (the events' dayPurchase): gold for the diamonds topped up today reaching its
    // target, taken once a day. The day of the diamonds counted and of the take (days since 1970).
    private const int DayTopUpItem = 101;
    private const int DayTopUpTarget = 300;
    private const int DayTopUpGold = 300;
    private int m_dayTopUp = 0;
    private int m_dayTopUpDay = -1;
    private int m_dayTopUpTakenDay = -1;

    private void AddDayTopUp(int diamonds)
    {
        if (m_dayTopUpDay != Today()) m_dayTopUp = 0;
        m_dayTopUpDay = Today();
        m_dayTopUp += diamonds;
    }

    // As the client reads the offer: the need is the first reward's count, the progress TodayPurchaseValue.
    private SyncEventContinueDay0 DayTopUpItem0()
    {
        return SyncEventContinueDay0.CreateBuilder().SetId(DayTopUpItem).SetTodayPurchaseValue(m_dayTopUpDay == Today() ? m_dayTopUp : 0)
            .SetIsBuy(m_dayTopUpTakenDay == Today()).AddGetReward(Award(CommonAwardType.GOLD, DayTopUpGold))
            .AddCostReward(Award(CommonAwardType.RMB, DayTopUpTarget)).Build();
    }

    private SyncEventContinueDay DayPurchase()
    {
        return SyncEventContinueDay.CreateBuilder().SetTitle("Daily top-up").SetStartTime(m_roleCreateTimestamp)
            .SetEndTime(m_roleCreateTimestamp + 7 * 86400L).AddItems(DayTopUpItem0()).Build();
    }

    /// <summary>
    /// Takes an event offer's item: the day's top-up reward once the diamonds topped up today reach its target
    /// (else 753), once a day (else 754).
    /// </summary>
    public EventRewardResponse EventReward(int eventId)
    {
        lock (m_lock)
        {
            SyncEventContinueDay0 item = DayTopUpItem0();
            if (eventId != DayTopUpItem) throw new RpcRefused((int)ErrorCode.CLIENT_REQUEST_PARAM_ERROR);
            if (item.IsBuy) throw new RpcRefused((int)ErrorCode.EVENT_HAVE_GET_REWARD);
            if (item.TodayPurchaseValue < DayTopUpTarget) throw new RpcRefused((int)ErrorCode.EVENT_NOT_UP_TO_THE_STANDARD);
            GiveAward(CommonAwardType.GOLD, DayTopUpGold);
            m_dayTopUpTakenDay = Today();
            Console.WriteLine("GameServer: EventReward " + eventId + " for " + item.TodayPurchaseValue + " diamonds topped up today: gold " + m_gold);
            return EventRewardResponse.CreateBuilder().SetContinueDayItems(DayTopUpItem0())
                .SetRewardRes(CommonRewardRes.CreateBuilder().SetPlayerInfo(PlayerInfo())).Build();
        }
    }
}
