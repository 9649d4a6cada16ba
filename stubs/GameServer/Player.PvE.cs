// Stand-in for the game server's PvE modes beside the story levels: mop-up and bought tries of a
// level, the chapter star boxes, the demon tower, practice and become levels, god road, cloister
// and auto jungling.
using System;
using System.Collections.Generic;
using com.norbelio.common.proto.client;

public partial class Player
{
    // The mop-up ticket (the client counts its sweeps by this item) and the tickets a new player holds.
    private const int SweepItemId = 880040;
    private int m_sweepItems = 5;

    private StuffInfo SweepStuff()
    {
        return StuffInfo.CreateBuilder().SetId(SweepItemId).SetItemId(SweepItemId).SetCount(m_sweepItems).Build();
    }

    /// <summary>
    /// The PvE parts of the data after login: the mop-up tickets beside the bag, the practice counts,
    /// the chapter star boxes opened, the becomes' plays of the day, the caves' end times.
    /// </summary>
    private void AddPvEUserData(CommonUserDataResponse.Builder builder)
    {
        builder.StuffInfos = builder.StuffInfos.ToBuilder().AddOwnedStuffInfo(SweepStuff()).Build();
        SyncConfigResponse.Builder config = builder.HasConfigInfos ? builder.ConfigInfos.ToBuilder() : SyncConfigResponse.CreateBuilder();
        config.SetPracticeParameter(PracticeNow()).SetChapterStarAwardData(StarAwardData());
        foreach (int becomeId in m_becomeTable.Keys)
        {
            config.AddBecomeDailyCount(BecomeCount(becomeId));
        }
        builder.ConfigInfos = config.Build();
        if (m_cavesById != null)
        {
            foreach (Cave cave in m_cavesById.Values)
            {
                builder.AddJunglingEndTime(cave.EndTime);
            }
        }
    }

    /// <summary>
    /// Clears a level the player has cleared before, the asked number of times at once: each time costs a
    /// ticket and the level's hearts (HEART_REQ), and gives its EXP and GOLD; the day's plays go up (a
    /// nightmare level's, the day's nightmare plays; a practice level's, its chapter's tries). A level never
    /// cleared, a nightmare or practice level past the day's plays, or too few tickets or hearts, is refused.
    /// </summary>
    public LevelMopUpResponse LevelMopUp(LevelMopUpRequest request)
    {
        lock (m_lock)
        {
            int levelId = request.LevelId;
            int times = Math.Max(1, request.Type);
            int now = NowSeconds();
            int hearts = Column(m_mapTable, levelId, "HEART_REQ") * times;
            LevelData old;
            if (!m_levels.TryGetValue(levelId, out old) || old.Star == 0)
            {
                throw new RpcRefused(ErrorLevelLimited);
            }
            NightmareTries(levelId, times);
            int chapter = Column(m_mapTable, levelId, "CHARPTER");
            bool practice = Column(m_mapTable, levelId, "TYPE") == (int)LevelType.LT_PRACTICE;
            if (practice && m_practiceCounts[chapter] + times > PracticeTries)
            {
                throw new RpcRefused(ErrorOverLimit);
            }
            if (m_sweepItems < times || Heart(now) < hearts)
            {
                throw new RpcRefused(ErrorNoItems);
            }
            m_sweepItems -= times;
            // Hearts above the bar (bought or given) are spent first.
            int above = Math.Min(m_heartBought, hearts);
            m_heartBought -= above;
            m_heartFullTime = Math.Max(m_heartFullTime, now) + (hearts - above) * HeartCdSeconds;
            m_costHearts += hearts;
            int exp = Column(m_mapTable, levelId, "EXP");
            int gold = Column(m_mapTable, levelId, "GOLD");
            AddExp(exp * times);
            m_gold += gold * times;
            LevelData data = old.ToBuilder().SetDailyCount(old.DailyCount + times).Build();
            CountLevelTasks(levelId, times);
            m_levels[levelId] = data;
            if (Column(m_mapTable, levelId, "TYPE") == (int)LevelType.NightMare)
            {
                m_nightmareDailyCount += times;
            }
            if (practice)
            {
                m_practiceCounts[chapter] += times;
            }
            Console.WriteLine("GameServer: LevelMopUp level=" + levelId + " times=" + times + " tickets=" + m_sweepItems
                + " dailyCount=" + data.DailyCount + " gold=" + m_gold);

            LevelMopUpResponse.Builder builder = LevelMopUpResponse.CreateBuilder();
            for (int i = 0; i < times; i++)
            {
                builder.AddMopUpDropItems(LevelEndResponse.CreateBuilder().SetResult(true)
                    .SetAccountExpAdd(exp).SetActorExpAdd(exp).SetGoldAdd(gold).Build());
            }
            builder.MapData = data;
            builder.AddOwnedStuffInfo(SweepStuff());
            builder.PlayerInfo = PlayerInfo();
            builder.SyncHeart = SyncHeart();
            return builder.Build();
        }
    }

    // A nightmare level's plays share the day's count (config level_limit_times_nightmare): past it, refused.
    private void NightmareTries(int levelId, int times)
    {
        if (Column(m_mapTable, levelId, "TYPE") == (int)LevelType.NightMare
            && m_nightmareDailyCount + times > ConfigInt("level_limit_times_nightmare"))
        {
            throw new RpcRefused(ErrorOverLimit);
        }
    }

    // The demon tower: the layer the player stands on, and the layers' levels (NSysDemonTower: ID is the layer).
    private int m_towerLayer = 1;
    private Dictionary<int, Dictionary<string, string>> m_towerTable;

    private void ReadPvETables(string dataDir)
    {
        m_towerTable = ReadTable(System.IO.Path.Combine(dataDir, "Resources/Text/NSysDemonTower.bytes"));
        m_junglingTable = ReadTable(System.IO.Path.Combine(dataDir, "Resources/Text/NSysAutoJunglingConfig.bytes"));
        m_starBoxTable = ReadTable(System.IO.Path.Combine(dataDir, "Resources/Text/NSysChapterStarAward.bytes"));
        m_cloisterDropTable = ReadTable(System.IO.Path.Combine(dataDir, "Resources/Text/NSysCloisterDropItem.bytes"));
        m_becomeTable = ReadTable(System.IO.Path.Combine(dataDir, "Resources/Text/SysBecomeConfig.bytes"));
    }

    private SyncDemonTowerResponse SyncDemonTowerNow()
    {
        return SyncDemonTowerResponse.CreateBuilder().SetLayer(m_towerLayer).SetDemonPoint(m_towerLayer - 1)
            .SetIsSkip(TowerSkippable()).SetEnemyHpMp(string.Empty).Build();
    }

    public SyncDemonTowerResponse SyncDemonTower()
    {
        lock (m_lock)
        {
            return SyncDemonTowerNow();
        }
    }

    /// <summary>
    /// Starts the fight of the layer the player stands on with the tower team; another layer's level is refused.
    /// </summary>
    public DemonTowerStartResponse DemonTowerStart(int levelId)
    {
        lock (m_lock)
        {
            if (levelId != Column(m_towerTable, m_towerLayer, "LEVEL_ID"))
            {
                throw new RpcRefused(ErrorLevelLimited);
            }
            m_playingLevelId = levelId;
            List<OwnedCardInfo> cards = TeamCards(PlayerTeamIndex.PTI_DemonTower);
            cards.AddRange(HiredCards(GuildMercenaryIndex.DEMONTOWER_MER, PlayerTeamIndex.PTI_DemonTower));
            Console.WriteLine("GameServer: DemonTowerStart layer=" + m_towerLayer + " level=" + levelId + " cards=" + cards.Count);
            LevelStartResponse start = LevelStartResponse.CreateBuilder().AddRangeOwnedCardInfo(cards).SetSyncHeart(SyncHeart()).Build();
            return DemonTowerStartResponse.CreateBuilder().SetLevelStart(start).SetBossHpMp(string.Empty).Build();
        }
    }

    /// <summary>
    /// A tower fight's end: a clear puts the player one layer higher and gives the level's GOLD.
    /// </summary>
    public DemonTowerEndResponse DemonTowerEnd(DemonTowerEndRequest request)
    {
        lock (m_lock)
        {
            bool clear = request.LevelClear && request.LevelId == m_playingLevelId;
            m_playingLevelId = -1;
            if (clear)
            {
                m_towerLayer++;
                m_gold += Column(m_mapTable, request.LevelId, "GOLD");
            }
            Console.WriteLine("GameServer: DemonTowerEnd level=" + request.LevelId + " clear=" + (clear ? "true" : "false") + " layer=" + m_towerLayer);
            DemonTowerEndResponse.Builder builder = DemonTowerEndResponse.CreateBuilder();
            builder.AddRangeOwnedCardInfo(TeamCards(PlayerTeamIndex.PTI_DemonTower));
            builder.PlayerInfo = PlayerInfo();
            builder.Res = SyncDemonTowerNow();
            return builder.Build();
        }
    }

    /// <summary>
    /// Opens the box of the layer the player stands on (NSysDemonTower TYPE 2): its AWARD ("type,id,count;...")
    /// is given (gold and diamonds) and the player goes one layer higher. Another layer is refused.
    /// </summary>
    public DemonTowerBoxRewardResponse DemonTowerBoxReward(int layer)
    {
        lock (m_lock)
        {
            if (layer != m_towerLayer || Column(m_towerTable, layer, "TYPE") != 2)
            {
                throw new RpcRefused(ErrorLevelLimited);
            }
            foreach (string award in m_towerTable[layer]["AWARD"].Split(';'))
            {
                string[] parts = award.Split(',');
                if (parts.Length < 3) continue;
                int count = int.Parse(parts[2]);
                if (parts[0] == ((int)CommonAwardType.GOLD).ToString()) m_gold += count;
                if (parts[0] == ((int)CommonAwardType.RMB).ToString()) m_rmb += count;
            }
            m_towerLayer++;
            Console.WriteLine("GameServer: DemonTowerBoxReward layer=" + layer + " gold=" + m_gold + " now layer=" + m_towerLayer);
            AcceptMailResponse rewards = AcceptMailResponse.CreateBuilder().SetPlayerInfo(PlayerInfo()).Build();
            return DemonTowerBoxRewardResponse.CreateBuilder().SetRes(SyncDemonTowerNow()).SetRewards(rewards).Build();
        }
    }

    // Auto jungling: a cave (NSysAutoJunglingConfig's JUNGLING_ID) holds a team of its own (team ids from
    // CaveTeamBase up) and, once sent, its start and end; a cave's run lasts JunglingSeconds.
    private class Cave
    {
        public int TeamId;
        public int StartTime;
        public int EndTime;
    }

    private const int CaveTeamBase = 100;
    private const int JunglingSeconds = 5;
    private Dictionary<int, Dictionary<string, string>> m_junglingTable;
    private Dictionary<int, Cave> m_cavesById;

    private Dictionary<int, Cave> m_caves
    {
        get
        {
            if (m_cavesById == null)
            {
                m_cavesById = new Dictionary<int, Cave>();
                foreach (Dictionary<string, string> row in m_junglingTable.Values)
                {
                    int id = int.Parse(row["JUNGLING_ID"]);
                    if (m_cavesById.ContainsKey(id)) continue;
                    m_cavesById[id] = new Cave { TeamId = CaveTeamBase + id };
                    m_teams[CaveTeamBase + id] = new Team();
                }
            }
            return m_cavesById;
        }
    }

    private JunglingStatus CaveStatus(Cave cave, int now)
    {
        if (cave.EndTime == 0) return JunglingStatus.JunglingStatusFree;
        return cave.EndTime <= now ? JunglingStatus.JunglingStatusDone : JunglingStatus.JunglingStatusDoing;
    }

    public SyncJunglingPlayerTeamResponse SyncJunglingPlayerTeam()
    {
        lock (m_lock)
        {
            int now = NowSeconds();
            SyncJunglingPlayerTeamResponse.Builder builder = SyncJunglingPlayerTeamResponse.CreateBuilder();
            foreach (KeyValuePair<int, Cave> cave in m_caves)
            {
                PlayerTeamResponse team = PlayerTeamResponse.CreateBuilder().SetTeamId(cave.Value.TeamId)
                    .SetPlayerCardIds(m_teams[cave.Value.TeamId].CardIds).Build();
                builder.AddJunglingTeamResponse(JunglingTeamInfo.CreateBuilder().SetJunglingId(cave.Key)
                    .SetJunglingStartTime(cave.Value.StartTime).SetJunglingEndTime(cave.Value.EndTime)
                    .SetJunglingStatus(CaveStatus(cave.Value, now)).SetPlayerTeamResponse(team).Build());
            }
            return builder.Build();
        }
    }

    public void UpdatePlayerTeamList(UpdatePlayerTeamListRequest request)
    {
        foreach (UpdatePlayerTeamRequest team in request.PlayerTeamListList)
        {
            UpdatePlayerTeam(team);
        }
    }

    /// <summary>
    /// Sends a free cave's team out for JunglingSeconds; a cave out already is refused.
    /// </summary>
    public StartJunglingResponse StartJungling(int junglingId)
    {
        lock (m_lock)
        {
            int now = NowSeconds();
            Cave cave;
            if (!m_caves.TryGetValue(junglingId, out cave) || CaveStatus(cave, now) != JunglingStatus.JunglingStatusFree)
            {
                throw new RpcRefused(ErrorLevelLimited);
            }
            cave.StartTime = now;
            cave.EndTime = now + JunglingSeconds;
            CountTask(ActivityType.AT_StarJungle);
            Console.WriteLine("GameServer: StartJungling cave=" + junglingId + " team=" + m_teams[cave.TeamId].CardIds + " seconds=" + JunglingSeconds);
            return StartJunglingResponse.CreateBuilder().SetJunglingStartTime(cave.StartTime).SetJunglingEndTime(cave.EndTime).Build();
        }
    }

    /// <summary>
    /// A finished cave's reward: its row's AWARD gold, and the cave is free again; a cave still out is refused.
    /// </summary>
    public RewardJunglingAwardResponse RewardJunglingAward(int junglingId)
    {
        lock (m_lock)
        {
            int now = NowSeconds();
            Cave cave;
            if (!m_caves.TryGetValue(junglingId, out cave) || CaveStatus(cave, now) != JunglingStatus.JunglingStatusDone)
            {
                throw new RpcRefused(ErrorLevelLimited);
            }
            foreach (Dictionary<string, string> row in m_junglingTable.Values)
            {
                if (row["JUNGLING_ID"] != junglingId.ToString()) continue;
                foreach (string award in row["AWARD"].Split(';'))
                {
                    string[] parts = award.Split(',');
                    if (parts.Length >= 3 && parts[0] == ((int)CommonAwardType.GOLD).ToString()) m_gold += int.Parse(parts[2]);
                }
                break;
            }
            cave.StartTime = 0;
            cave.EndTime = 0;
            Console.WriteLine("GameServer: RewardJunglingAward cave=" + junglingId + " gold=" + m_gold);
            QuickBuyItemResponse res = QuickBuyItemResponse.CreateBuilder().SetPlayerInfo(PlayerInfo()).Build();
            return RewardJunglingAwardResponse.CreateBuilder().SetRes(res).Build();
        }
    }

    // Practice levels (TYPE 6; chapters 1-4: physic, magic, gold, exp): the tries of the day per chapter.
    // Gold and exp practice are open, PracticeTries a day; physic and magic are closed.
    private const int PracticeTries = 3;
    private readonly int[] m_practiceCounts = new int[5];
    private int m_practiceLevelId = -1;

    private PracticeParameter PracticeNow()
    {
        return PracticeParameter.CreateBuilder()
            .SetPhysicOpen(false).SetPhysicCount(m_practiceCounts[1]).SetPhysicMaxCount(PracticeTries)
            .SetMagicOpen(false).SetMagicCount(m_practiceCounts[2]).SetMagicMaxCount(PracticeTries)
            .SetGoldOpen(true).SetGoldCount(m_practiceCounts[3]).SetGoldMaxCount(PracticeTries)
            .SetExpOpen(true).SetExpCount(m_practiceCounts[4]).SetExpMaxCount(PracticeTries).Build();
    }

    private static bool PracticeOpen(int chapter)
    {
        return chapter == 3 || chapter == 4;
    }

    /// <summary>
    /// Starts a practice level with its chapter's practice team (PTIndex_PracticeSkill is chapter 1's);
    /// a closed chapter, or one with no tries left, is refused.
    /// </summary>
    public PracticeLevelStartResponse PracticeLevelStart(int levelId)
    {
        lock (m_lock)
        {
            int chapter = Column(m_mapTable, levelId, "CHARPTER");
            if (Column(m_mapTable, levelId, "TYPE") != (int)LevelType.LT_PRACTICE || !PracticeOpen(chapter))
            {
                throw new RpcRefused(ErrorLevelLimited);
            }
            if (m_practiceCounts[chapter] >= PracticeTries)
            {
                throw new RpcRefused(ErrorOverLimit);
            }
            m_practiceLevelId = levelId;
            List<OwnedCardInfo> cards = TeamCards(PlayerTeamIndex.PTIndex_PracticeSkill + chapter - 1);
            Console.WriteLine("GameServer: PracticeLevelStart level=" + levelId + " chapter=" + chapter + " cards=" + cards.Count
                + " left=" + (PracticeTries - m_practiceCounts[chapter]));
            LevelStartResponse start = LevelStartResponse.CreateBuilder().AddRangeOwnedCardInfo(cards).SetSyncHeart(SyncHeart()).Build();
            return PracticeLevelStartResponse.CreateBuilder().SetLevelStartResponse(start).Build();
        }
    }

    /// <summary>
    /// A practice level's end: a clear uses one of the chapter's tries, gives the level's EXP and GOLD and
    /// records the level's three stars (a sweep asks for them).
    /// </summary>
    public PracticeLevelEndResponse PracticeLevelEnd(PracticeLevelEndRequest request)
    {
        lock (m_lock)
        {
            int levelId = request.SysLevelId;
            int chapter = Column(m_mapTable, levelId, "CHARPTER");
            bool clear = request.LevelClear && levelId == m_practiceLevelId;
            m_practiceLevelId = -1;
            int exp = 0;
            int gold = 0;
            if (clear)
            {
                m_practiceCounts[chapter]++;
                exp = Column(m_mapTable, levelId, "EXP");
                gold = Column(m_mapTable, levelId, "GOLD");
                AddExp(exp);
                m_gold += gold;
                LevelData old;
                m_levels[levelId] = (m_levels.TryGetValue(levelId, out old) ? old.ToBuilder()
                    : com.norbelio.common.proto.client.LevelData.CreateBuilder().SetLevelId(levelId)).SetStar(3).Build();
            }
            Console.WriteLine("GameServer: PracticeLevelEnd level=" + levelId + " clear=" + (clear ? "true" : "false")
                + " left=" + (PracticeTries - m_practiceCounts[chapter]) + " gold=" + m_gold);
            LevelEndResponse.Builder end = LevelEndResponse.CreateBuilder();
            end.AddRangeOwnedCardInfo(TeamCards(PlayerTeamIndex.PTIndex_PracticeSkill + chapter - 1));
            end.Result = clear;
            end.ResultStar = clear ? 3 : 0;
            end.AccountExpAdd = exp;
            end.ActorExpAdd = exp;
            end.GoldAdd = gold;
            end.MapData = com.norbelio.common.proto.client.LevelData.CreateBuilder().SetLevelId(levelId).SetStar(end.ResultStar).Build();
            end.PlayerInfo = PlayerInfo();
            end.SyncHeart = SyncHeart();
            end.SyncCouragePoint = SyncCouragePoint();
            return PracticeLevelEndResponse.CreateBuilder().SetLevelEndResponse(end.Build()).Build();
        }
    }

    // Buying more tries of a level (SysPurchaseConfig TYPE 3) and the daily buys the VIP level allows
    // (NSysVipFunction TYPE 2, VipFunctionType.VFT_CountChallenge).
    private const int PurchaseLevelTries = 3;
    private const int VipLevelTries = 2;

    // Refusals of the PvE modes' plays, by the game's codes the client has texts for (NNetErrorImpl):
    // LEVEL_RANK_LIMITED and VIP_LESS. The game reads 11 as a lack of gold, so a day's plays used up are
    // refused as a play the level does not allow now (LEVEL_RANK_LIMITED).
    private const int ErrorOverLimit = (int)ErrorCode.LEVEL_RANK_LIMITED;
    private const int ErrorLevelLimited = (int)ErrorCode.LEVEL_RANK_LIMITED;
    private const int ErrorVipLess = (int)ErrorCode.VIP_LESS;

    /// <summary>
    /// Buys another round of an elite level's daily tries (DAILY_FREE_COUNT): the day's plays start again
    /// and the buy is counted. A level with tries left, past the VIP level's buys, or too few diamonds
    /// is refused.
    /// </summary>
    public BuyLevelPlayNumResponse BuyLevelPlayNum(int levelId)
    {
        lock (m_lock)
        {
            LevelData old;
            if (!m_levels.TryGetValue(levelId, out old) || Column(m_mapTable, levelId, "TYPE") != (int)LevelType.ELITE
                || old.DailyCount < Column(m_mapTable, levelId, "DAILY_FREE_COUNT"))
            {
                throw new RpcRefused(ErrorLevelLimited);
            }
            int cost = PurchaseCost(PurchaseLevelTries, old.DailyBuyCount);
            if (old.DailyBuyCount >= VipCount(VipLevelTries))
            {
                throw new RpcRefused(ErrorVipLess);
            }
            if (m_rmb < cost)
            {
                throw new RpcRefused((int)ErrorCode.RMB_NOT_ENOUGH);
            }
            m_rmb -= cost;
            LevelData data = old.ToBuilder().SetDailyCount(0).SetDailyBuyCount(old.DailyBuyCount + 1).Build();
            m_levels[levelId] = data;
            Console.WriteLine("GameServer: BuyLevelPlayNum level=" + levelId + " bought=" + data.DailyBuyCount + " cost=" + cost + " rmb=" + m_rmb);
            return BuyLevelPlayNumResponse.CreateBuilder().SetMapData(data).SetPlayerInfo(PlayerInfo()).Build();
        }
    }

    // The chapter star boxes opened: chapter, level type and grade (NSysChapterStarAward's CHAPTER, TYPE, GRADE).
    private readonly HashSet<Tuple<int, int, int>> m_starBoxes = new HashSet<Tuple<int, int, int>>();
    private Dictionary<int, Dictionary<string, string>> m_starBoxTable;

    private ChapterStarAwardData StarAwardData()
    {
        ChapterStarAwardData.Builder all = ChapterStarAwardData.CreateBuilder();
        foreach (Dictionary<string, string> row in m_starBoxTable.Values)
        {
            if (row["GRADE"] != "1") continue;
            int chapter = int.Parse(row["CHAPTER"]);
            int type = int.Parse(row["TYPE"]);
            ChapterStarAwardData.Builder data = ChapterStarAwardData.CreateBuilder().SetChapter(chapter).SetLevelType((LevelType)type);
            for (int grade = 1; grade <= 3; grade++)
            {
                data.AddStatus(ChapterStarAwardStatus.CreateBuilder().SetType((ChapterStarAwardType)grade)
                    .SetIsGet(m_starBoxes.Contains(Tuple.Create(chapter, type, grade))).Build());
            }
            all.AddDatas(data.Build());
        }
        return all.Build();
    }

    /// <summary>
    /// The stars of a chapter's levels of one type, as the client counts them: levels of BOSS_TYPE 0 only.
    /// </summary>
    private int ChapterStars(int chapter, int type)
    {
        int stars = 0;
        foreach (LevelData data in m_levels.Values)
        {
            if (Column(m_mapTable, data.LevelId, "TYPE") == type && Column(m_mapTable, data.LevelId, "CHARPTER") == chapter
                && Column(m_mapTable, data.LevelId, "BOSS_TYPE") == 0)
            {
                stars += data.Star;
            }
        }
        return stars;
    }

    /// <summary>
    /// Opens a chapter's star box of one grade once the chapter has its STAR_REQ stars: its diamonds or gold
    /// (AWARD_TYPE_1, AWARD_COUNT_1). A box opened before, or short of stars, answers no result with the
    /// boxes as they are.
    /// </summary>
    public GetChapterStarAwardResponse GetChapterStarAward(GetChapterStarAwardRequest request)
    {
        lock (m_lock)
        {
            int chapter = request.Chapter;
            int type = request.HasLevelType ? (int)request.LevelType : request.EliteOrCommon;
            int grade = request.HasType ? (int)request.Type : (int)request.StarAwardType;
            Dictionary<string, string> box = null;
            foreach (Dictionary<string, string> row in m_starBoxTable.Values)
            {
                if (row["CHAPTER"] == chapter.ToString() && row["TYPE"] == type.ToString() && row["GRADE"] == grade.ToString()) box = row;
            }
            int stars = ChapterStars(chapter, type);
            Tuple<int, int, int> key = Tuple.Create(chapter, type, grade);
            bool result = box != null && stars >= int.Parse(box["STAR_REQ"]) && !m_starBoxes.Contains(key);
            if (result)
            {
                m_starBoxes.Add(key);
                int count = int.Parse(box["AWARD_COUNT_1"]);
                if (box["AWARD_TYPE_1"] == ((int)CommonAwardType.RMB).ToString()) m_rmb += count;
                if (box["AWARD_TYPE_1"] == ((int)CommonAwardType.GOLD).ToString()) m_gold += count;
            }
            Console.WriteLine("GameServer: GetChapterStarAward chapter=" + chapter + " type=" + type + " grade=" + grade
                + " stars=" + stars + " result=" + (result ? "true" : "false") + " rmb=" + m_rmb);
            CreateGuildResponse res = CreateGuildResponse.CreateBuilder().SetPlayerInfo(PlayerInfo()).Build();
            return GetChapterStarAwardResponse.CreateBuilder().SetRes(res).SetResult(result).SetSyncData(StarAwardData()).Build();
        }
    }

    /// <summary>
    /// Gives a chapter's award (NSysChapterAward: the row on the chapter's last level, "type,id,count;" gold and
    /// diamonds) once that level is cleared; a level with no award, not cleared or rewarded before is refused.
    /// </summary>
    public RewardChapterAwardResponse RewardChapterAward(int levelId)
    {
        lock (m_lock)
        {
            Dictionary<string, string> award = null;
            foreach (Dictionary<string, string> row in ReadTable(System.IO.Path.Combine(m_dataDir, "Resources/Text/NSysChapterAward.bytes")).Values)
            {
                if (row["LEVEL_ID"] == levelId.ToString()) award = row;
            }
            LevelData data;
            if (award == null || !m_levels.TryGetValue(levelId, out data) || data.Star == 0 || data.RewardedChapter)
            {
                throw new RpcRefused(ErrorLevelLimited);
            }
            GiveAwards(award["AWARD"], 2);
            m_levels[levelId] = data.ToBuilder().SetRewardedChapter(true).Build();
            Console.WriteLine("GameServer: RewardChapterAward level=" + levelId + " gold=" + m_gold + " rmb=" + m_rmb);
            return RewardChapterAwardResponse.CreateBuilder().SetRes(AcceptMailResponse.CreateBuilder().SetPlayerInfo(PlayerInfo())).Build();
        }
    }

    // The cloister: its ranks, each a recorded team (CloisterRanks of them, one hero with a tenth of its
    // health); the ranks passed, the cards frozen by their fight, and the rank being fought.
    private const int CloisterRanks = 2;
    private readonly List<int> m_cloisterPassed = new List<int>();
    private readonly List<int> m_cloisterFrozen = new List<int>();
    private int m_cloisterRank = -1;
    private readonly Dictionary<int, int> m_cloisterResets = new Dictionary<int, int>();
    private Dictionary<int, Dictionary<string, string>> m_cloisterDropTable;
    // NSysVipFunction's TYPE of a rank's resets (NDataCloisterPackage.GetItemResetMaxCount).
    private const int VipCloisterResets = 21;

    private int CloisterResets(int rank)
    {
        int resets;
        m_cloisterResets.TryGetValue(rank, out resets);
        return resets;
    }

    private CloisterItemMessage CloisterItem(int rank)
    {
        long userId = 30000 + rank;
        OwnedCardInfo card = NewCard(200 + rank, s_startActorIds[(rank - 1) % s_startActorIds.Length]).ToBuilder().SetUserId(userId)
            .AddOwnedCardInfoHpMp(OwnedCardInfoHpMp.CreateBuilder().SetHp(0.1f).SetMp(0f).Build()).Build();
        PlayerInfo player = com.norbelio.common.proto.client.PlayerInfo.CreateBuilder().SetUserId(userId).SetNickName("Keeper" + rank).SetLevel(rank).Build();
        RuneItemState state = m_cloisterPassed.Contains(rank) ? RuneItemState.RuneIsPass
            : rank == 1 || m_cloisterPassed.Contains(rank - 1) ? RuneItemState.RuneIsCanPass : RuneItemState.RuneIsUnlock;
        return CloisterItemMessage.CreateBuilder().SetPlayerInfo(player).AddOwnedCardInfos(card).SetState(state).SetResetTime(CloisterResets(rank)).Build();
    }

    public SyncCloisterResponse SyncCloister()
    {
        lock (m_lock)
        {
            SyncCloisterResponse.Builder builder = SyncCloisterResponse.CreateBuilder().SetActorResetTime(m_cloisterCalls).SetFreezeActorBuyTime(m_cloisterCallRounds);
            builder.AddRangeCloisterLevelPassed(m_cloisterPassed);
            builder.AddRangeFreezePlayerCardIds(m_cloisterFrozen);
            for (int rank = 1; rank <= CloisterRanks; rank++)
            {
                builder.AddItems(CloisterItem(rank));
            }
            return builder.Build();
        }
    }

    /// <summary>
    /// Starts the fight of a rank that can be passed with the cloister team; a rank passed or locked, or a
    /// team with a frozen card, is refused.
    /// </summary>
    public CloisterStartResponse CloisterStart(int ranking)
    {
        lock (m_lock)
        {
            List<OwnedCardInfo> cards = TeamCards(PlayerTeamIndex.PTI_Cloister);
            if (ranking < 1 || ranking > CloisterRanks || CloisterItem(ranking).State != RuneItemState.RuneIsCanPass
                || cards.Exists(card => m_cloisterFrozen.Contains(card.Id)))
            {
                throw new RpcRefused(ErrorLevelLimited);
            }
            m_cloisterRank = ranking;
            Console.WriteLine("GameServer: CloisterStart rank=" + ranking + " cards=" + cards.Count);
            LevelStartResponse start = LevelStartResponse.CreateBuilder().AddRangeOwnedCardInfo(cards).SetSyncHeart(SyncHeart()).Build();
            return CloisterStartResponse.CreateBuilder().SetLevelStart(start).Build();
        }
    }

    /// <summary>
    /// A cloister fight's end: its team's cards are frozen; a win passes the rank and gives its drop
    /// (NSysCloisterDropItem of the rank and its resets: gold).
    /// </summary>
    public CloisterClearResponse CloisterClear(CloisterClearRequest request)
    {
        lock (m_lock)
        {
            int rank = m_cloisterRank;
            m_cloisterRank = -1;
            if (rank < 1)
            {
                throw new RpcRefused(ErrorLevelLimited);
            }
            foreach (OwnedCardInfo card in TeamCards(PlayerTeamIndex.PTI_Cloister))
            {
                if (!m_cloisterFrozen.Contains(card.Id)) m_cloisterFrozen.Add(card.Id);
            }
            if (request.Result && !m_cloisterPassed.Contains(rank))
            {
                m_cloisterPassed.Add(rank);
                string resets = CloisterResets(rank).ToString();
                foreach (Dictionary<string, string> row in m_cloisterDropTable.Values)
                {
                    if (row["CHAPTER"] == rank.ToString() && row["LEVEL"] == resets && row["AWARD_TYPE_1"] == ((int)CommonAwardType.GOLD).ToString())
                    {
                        m_gold += int.Parse(row["AWARD_COUNT_1"]);
                    }
                }
            }
            CountTask(ActivityType.AT_Cloister);
            Console.WriteLine("GameServer: CloisterClear rank=" + rank + " win=" + (request.Result ? "true" : "false")
                + " passed=" + m_cloisterPassed.Count + " frozen=" + m_cloisterFrozen.Count + " gold=" + m_gold);
            return CloisterClearResponse.CreateBuilder().SetPlayerInfo(PlayerInfo()).SetResult(true).SetRuneItem(CloisterItem(rank)).Build();
        }
    }

    /// <summary>
    /// Resets a passed rank: it can be fought again, for the drop of its resets (NSysCloisterDropItem's LEVEL).
    /// A rank not passed is refused, and so is a reset past the VIP level's resets of a rank.
    /// </summary>
    public ResetCloisterMessageResponse ResetCloisterMessage(int layer)
    {
        lock (m_lock)
        {
            if (!m_cloisterPassed.Contains(layer))
            {
                throw new RpcRefused(ErrorLevelLimited);
            }
            int resets = CloisterResets(layer);
            if (resets >= VipCount(VipCloisterResets))
            {
                throw new RpcRefused(ErrorVipLess);
            }
            m_cloisterPassed.Remove(layer);
            m_cloisterResets[layer] = resets + 1;
            Console.WriteLine("GameServer: ResetCloisterMessage rank=" + layer + " resets=" + (resets + 1));
            return ResetCloisterMessageResponse.CreateBuilder().SetItem(CloisterItem(layer)).SetPlayerInfo(PlayerInfo()).Build();
        }
    }

    // Become levels: the becomes (SysBecomeConfig: SYS_LEVEL_ID, DAILY_COUNT) and the day's plays of each.
    private Dictionary<int, Dictionary<string, string>> m_becomeTable;
    private readonly Dictionary<int, int> m_becomePlays = new Dictionary<int, int>();
    private readonly Dictionary<int, int> m_becomeBuys = new Dictionary<int, int>();
    private int m_becomeLevelId = -1;
    // SysPurchaseConfig's TYPE and NSysVipFunction's TYPE (VFT_EliteCountChallenge) of a become's bought tries.
    private const int PurchaseBecomeTries = 10;
    private const int VipBecomeTries = 3;

    private BecomeDailyCount BecomeCount(int becomeId)
    {
        int plays, buys;
        m_becomePlays.TryGetValue(becomeId, out plays);
        m_becomeBuys.TryGetValue(becomeId, out buys);
        return BecomeDailyCount.CreateBuilder().SetBecomeId(becomeId).SetBecomeDailyCount_(plays).SetBecomeBuyDailyCount(buys).Build();
    }

    /// <summary>
    /// Buys a become's tries of the day again: its plays start again and the buy is counted. An unknown become,
    /// past the VIP level's buys, or too few diamonds is refused.
    /// </summary>
    public BuyBecomePlayNumResponse BuyBecomePlayNum(int becomeId)
    {
        lock (m_lock)
        {
            if (!m_becomeTable.ContainsKey(becomeId))
            {
                throw new RpcRefused(ErrorLevelLimited);
            }
            int buys;
            m_becomeBuys.TryGetValue(becomeId, out buys);
            if (buys >= VipCount(VipBecomeTries))
            {
                throw new RpcRefused(ErrorVipLess);
            }
            int cost = PurchaseCost(PurchaseBecomeTries, buys);
            if (m_rmb < cost)
            {
                throw new RpcRefused((int)ErrorCode.RMB_NOT_ENOUGH);
            }
            m_rmb -= cost;
            m_becomePlays[becomeId] = 0;
            m_becomeBuys[becomeId] = buys + 1;
            Console.WriteLine("GameServer: BuyBecomePlayNum become=" + becomeId + " bought=" + (buys + 1) + " cost=" + cost + " rmb=" + m_rmb);
            return BuyBecomePlayNumResponse.CreateBuilder().SetBecomeDailyCount(BecomeCount(becomeId)).SetPlayerInfo(PlayerInfo()).Build();
        }
    }

    /// <summary>
    /// Starts a become's level with the become team; a level not of the become, or a become with no tries
    /// left today, is refused.
    /// </summary>
    public BecomeStartResponse BecomeStart(BecomeStartRequest request)
    {
        lock (m_lock)
        {
            Dictionary<string, string> become;
            int plays;
            m_becomePlays.TryGetValue(request.SysBecomeID, out plays);
            if (!m_becomeTable.TryGetValue(request.SysBecomeID, out become)
                || Array.IndexOf(become["SYS_LEVEL_ID"].Split(';'), request.SysLevelId.ToString()) < 0)
            {
                throw new RpcRefused(ErrorLevelLimited);
            }
            if (plays >= Column(m_becomeTable, request.SysBecomeID, "DAILY_COUNT"))
            {
                throw new RpcRefused(ErrorOverLimit);
            }
            m_becomeLevelId = request.SysLevelId;
            List<OwnedCardInfo> cards = TeamCards(PlayerTeamIndex.PTIndex_ChangeFive);
            Console.WriteLine("GameServer: BecomeStart become=" + request.SysBecomeID + " level=" + request.SysLevelId
                + " cards=" + cards.Count + " left=" + (Column(m_becomeTable, request.SysBecomeID, "DAILY_COUNT") - plays));
            return BecomeStartResponse.CreateBuilder().AddRangeOwnedCardInfo(cards).SetSyncHeart(SyncHeart()).Build();
        }
    }

    /// <summary>
    /// A become level's end: a clear uses one of the become's tries of the day and gives the level's EXP and GOLD.
    /// </summary>
    public BecomeEndResponse BecomeEnd(BecomeEndRequest request)
    {
        lock (m_lock)
        {
            int levelId = request.SysLevelId;
            bool clear = request.LevelClear && levelId == m_becomeLevelId;
            m_becomeLevelId = -1;
            int exp = 0;
            int gold = 0;
            if (clear)
            {
                int plays;
                m_becomePlays.TryGetValue(request.SysBecomeID, out plays);
                m_becomePlays[request.SysBecomeID] = plays + 1;
                exp = Column(m_mapTable, levelId, "EXP");
                gold = Column(m_mapTable, levelId, "GOLD");
                AddExp(exp);
                m_gold += gold;
            }
            BecomeDailyCount count = BecomeCount(request.SysBecomeID);
            Console.WriteLine("GameServer: BecomeEnd become=" + request.SysBecomeID + " level=" + levelId + " clear=" + (clear ? "true" : "false")
                + " plays=" + count.BecomeDailyCount_ + " gold=" + m_gold);
            LevelEndResponse.Builder end = LevelEndResponse.CreateBuilder();
            end.AddRangeOwnedCardInfo(TeamCards(PlayerTeamIndex.PTIndex_ChangeFive));
            end.Result = clear;
            end.ResultStar = clear ? 3 : 0;
            end.AccountExpAdd = exp;
            end.ActorExpAdd = exp;
            end.GoldAdd = gold;
            end.PlayerInfo = PlayerInfo();
            end.SyncHeart = SyncHeart();
            end.SyncCouragePoint = SyncCouragePoint();
            return BecomeEndResponse.CreateBuilder().SetLevelEndResponse(end.Build()).SetBecomeDailyCount(count).Build();
        }
    }

    // God road: the layer the player stands on, against a recorded team (another player's, GodRoadRivalId):
    // one hero, the first starting hero, whose health left (the god road ratio) is GodRoadRivalHp.
    private const long GodRoadRivalId = 20001;
    private const float GodRoadRivalHp = 0.1f;
    private int m_godRoadLayer = 1;
    private bool m_godRoadPlaying;

    private GodRoadResponse GodRoadNow()
    {
        GodRoadResponse.Builder builder = GodRoadResponse.CreateBuilder();
        builder.CurrentItem = m_godRoadLayer;
        builder.RemainResetCount = 1;
        builder.Result = true;
        for (int i = 0; i < 1; i++)
        {
            OwnedCardInfo card = NewCard(100 + i, s_startActorIds[i]).ToBuilder().SetUserId(GodRoadRivalId).Build();
            OwnedCardInfo.Builder rival = card.ToBuilder().ClearOwnedCardInfoHpMp();
            for (int j = 0; j < card.OwnedCardInfoHpMpCount; j++)
            {
                rival.AddOwnedCardInfoHpMp(OwnedCardInfoHpMp.CreateBuilder().SetHp(j == 1 ? GodRoadRivalHp : 1f).SetMp(0f).Build());
            }
            builder.AddPlayerCards(rival.Build());
        }
        return builder.Build();
    }

    /// <summary>
    /// The god road's data; a reset first starts a new road: layer 1, no layer passed, no box taken (the client
    /// clears its god road team and mercenaries).
    /// </summary>
    public GodRoadResponse GodRoad(bool reset)
    {
        lock (m_lock)
        {
            if (reset)
            {
                m_godRoadLayer = 1;
                m_godRoadBest = 1;
                m_godRoadBoxTaken = false;
                Console.WriteLine("GameServer: GodRoad reset layer=" + m_godRoadLayer + " best=" + m_godRoadBest);
            }
            return GodRoadData();
        }
    }

    /// <summary>
    /// Starts the fight of the layer the player stands on with the god road team.
    /// </summary>
    public GodRoadStartResponse GodRoadStart()
    {
        lock (m_lock)
        {
            m_godRoadPlaying = true;
            List<OwnedCardInfo> cards = TeamCards(PlayerTeamIndex.PTIndex_GodRoad);
            cards.AddRange(HiredCards(GuildMercenaryIndex.GODROAD_MER, PlayerTeamIndex.PTIndex_GodRoad));
            Console.WriteLine("GameServer: GodRoadStart layer=" + m_godRoadLayer + " cards=" + cards.Count);
            return GodRoadStartResponse.CreateBuilder().SetResult(true).AddRangeOwnedCardInfo(cards).Build();
        }
    }

    /// <summary>
    /// A god road fight's end: a win puts the player one layer higher, against the next recorded team.
    /// </summary>
    public GodRoadEndResponse GodRoadEnd(GodRoadEndRequest request)
    {
        lock (m_lock)
        {
            bool clear = request.LevelClear && m_godRoadPlaying;
            m_godRoadPlaying = false;
            if (clear)
            {
                m_godRoadLayer++;
                m_godRoadBest = Math.Max(m_godRoadBest, m_godRoadLayer);
                m_godRoadBoxTaken = false;
            }
            Console.WriteLine("GameServer: GodRoadEnd clear=" + (clear ? "true" : "false") + " layer=" + m_godRoadLayer);
            GodRoadEndResponse.Builder builder = GodRoadEndResponse.CreateBuilder();
            builder.Result = true;
            builder.AddRangeOwnedCardInfo(TeamCards(PlayerTeamIndex.PTIndex_GodRoad));
            builder.Data = GodRoadData();
            return builder.Build();
        }
    }
}
