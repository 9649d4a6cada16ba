// Stand-in for the game server's player store: one in-memory player that the replies are filled from.
using System;
using System.Collections.Generic;
using System.IO;
using com.norbelio.common.proto.client;

public partial class Player
{
    private class Team
    {
        public string CardIds = string.Empty;
        public string Positions = string.Empty;
    }

    private readonly object m_lock = new object();
    private readonly int m_gamePort;
    private long m_userId = 10001;
    private string m_nickName = "Player";
    private int m_level = 1;
    private int m_exp = 0;
    private int m_rmb = 100;
    private int m_gold = 1000;
    private int m_maxHeart;
    // Hearts come back one per HeartCdSeconds, as the client counts them; the time they are full again
    // stands for the count (full now: all of them).
    private const int HeartCdSeconds = 360;
    private int m_heartFullTime = NowSeconds();
    private int m_couragePoint = 10;
    private int m_maxCourage = 10;
    private int m_roleCreateTimestamp = NowSeconds();
    // "90000" marks the tutorial battle as done, so login goes straight to the lobby.
    private string m_userGuide = "90000";
    // A new player starts with the cards of these heroes; their stats come from the actor table.
    private static readonly int[] s_startActorIds = { 1001, 1002, 1003 };
    private const int FirstLevelId = 10101;
    private readonly List<OwnedCardInfo> m_cards = new List<OwnedCardInfo>();
    // Teams by team id; the client names a team by its index when it asks for it and by its id when it saves it.
    private readonly Dictionary<int, Team> m_teams = new Dictionary<int, Team>();
    private readonly Dictionary<PlayerTeamIndex, int> m_teamIds = new Dictionary<PlayerTeamIndex, int>();
    private readonly Dictionary<int, LevelData> m_levels = new Dictionary<int, LevelData>();
    private int m_nightmareDailyCount = 0;
    private int m_playingLevelId = -1;
    private readonly Dictionary<int, Dictionary<string, string>> m_mapTable;
    private readonly Dictionary<int, Dictionary<string, string>> m_actorTable;
    private readonly Dictionary<int, Dictionary<string, string>> m_playerRankTable;

    public Player(int gamePort, string dataDir) : this(gamePort, dataDir, null)
    {
    }

    // A player of a world takes its cards' ids from the world's, as a server's keys are not shared between its logins.
    private Player(int gamePort, string dataDir, World world)
    {
        m_world = world;
        m_gamePort = gamePort;
        m_dataDir = dataDir;
        m_mapTable = ReadTable(Path.Combine(dataDir, "Resources/Text/NMapInfos.bytes"));
        m_actorTable = ReadTable(Path.Combine(dataDir, "Resources/Text/NSysActorInfos.bytes"));
        m_playerRankTable = ReadTable(Path.Combine(dataDir, "Resources/Text/NPlayerRankInfos.bytes"));
        m_maxHeart = Column(m_playerRankTable, m_level, "HEART_MAX");
        LoadEconomy(dataDir);
        ReadPvETables(dataDir);
        ReadGuildTables(dataDir);
        for (int i = 0; i < s_startActorIds.Length; i++)
        {
            m_cards.Add(NewCard(NextCardId(), s_startActorIds[i]));
        }
        InitHeroes(dataDir);
        InitGuildWarItems(dataDir);
        // The player has cleared the first level once, which opens the battle's auto button
        // (ParameterInfo.AutoAttackLevelID).
        m_levels[FirstLevelId] = com.norbelio.common.proto.client.LevelData.CreateBuilder().SetLevelId(FirstLevelId).SetStar(1).Build();
    }

    public static int NowSeconds()
    {
        return (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    }

    /// <summary>
    /// A config table of the client's form: '@'-separated, a header row of column names, rows by their ID.
    /// A missing table reads as empty.
    /// </summary>
    private static Dictionary<int, Dictionary<string, string>> ReadTable(string path)
    {
        var rows = new Dictionary<int, Dictionary<string, string>>();
        if (!File.Exists(path))
        {
            Console.WriteLine("GameServer: no table " + path);
        }
        foreach (Dictionary<string, string> row in ReadRows(path))
        {
            int id;
            if (row.ContainsKey("ID") && int.TryParse(row["ID"], out id))
            {
                rows[id] = row;
            }
        }
        return rows;
    }

    /// <summary>
    /// The rows of a table, by its header's column names; a missing table has none.
    /// </summary>
    private static List<Dictionary<string, string>> ReadRows(string path)
    {
        List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
        if (!File.Exists(path))
        {
            return rows;
        }
        string[] lines = File.ReadAllText(path).Replace("\r", "").Split('\n');
        string[] columns = lines[0].Split('@');
        for (int i = 1; i < lines.Length; i++)
        {
            if (lines[i].Length == 0) continue;
            string[] values = lines[i].Split('@');
            Dictionary<string, string> row = new Dictionary<string, string>();
            for (int c = 0; c < columns.Length && c < values.Length; c++)
            {
                row[columns[c]] = values[c];
            }
            rows.Add(row);
        }
        return rows;
    }

    private static int Column(Dictionary<int, Dictionary<string, string>> table, int id, string column)
    {
        Dictionary<string, string> row;
        string text;
        float value;
        if (table.TryGetValue(id, out row) && row.TryGetValue(column, out text) && float.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value))
        {
            return (int)value;
        }
        return 0;
    }

    // The next id of a player's card, counted once for all players of the world.
    private int NextCardId()
    {
        return System.Threading.Interlocked.Increment(ref CoopWorld().LastCardId);
    }

    /// <summary>
    /// A level-1 card of the hero with the actor table's default attributes, full health in every mode.
    /// </summary>
    private OwnedCardInfo NewCard(int id, int actorId)
    {
        OwnedCardInfo.Builder card = OwnedCardInfo.CreateBuilder();
        card.Id = id;
        card.UserId = m_userId;
        card.ActorId = actorId;
        card.Level = 1;
        card.Star = Math.Max(1, Column(m_actorTable, actorId, "DEFAULT_STAR"));
        card.Quality = 10;
        card.Skill1Level = 1;
        card.Skill2Level = 1;
        card.Skill3Level = 1;
        card.Skill4Level = 1;
        card.Skill5Level = 1;
        card.Blood = Column(m_actorTable, actorId, "DEFAULT_BLOOD");
        card.PhysicalAttack = Column(m_actorTable, actorId, "DEFAULT_ATTACK");
        card.MagicAttack = Column(m_actorTable, actorId, "DEFAULT_ATTACK");
        card.Str = Column(m_actorTable, actorId, "DEFAULT_STR");
        card.Dex = Column(m_actorTable, actorId, "DEFAULT_DEX");
        card.Int = Column(m_actorTable, actorId, "DEFAULT_INTEL");
        card.Speed = Column(m_actorTable, actorId, "DEFAULT_SPEED");
        card.FightNum = (int)(card.Blood / 10 + card.PhysicalAttack + card.Str + card.Dex + card.Int);
        // Health and anger left per mode (demon tower, god road), as ratios.
        for (int i = 0; i < 2; i++)
        {
            card.AddOwnedCardInfoHpMp(OwnedCardInfoHpMp.CreateBuilder().SetHp(1f).SetMp(0f).Build());
        }
        return card.Build();
    }

    /// <summary>
    /// Logs the player in and starts a new session token; its first login gives it the name (if not
    /// empty), which a rename changes.
    /// </summary>
    public LoginResponse Login(string name)
    {
        lock (m_lock)
        {
            if (!string.IsNullOrEmpty(name) && m_token.Length == 0)
            {
                m_nickName = name;
            }
            LoginResponse.Builder builder = LoginResponse.CreateBuilder();
            builder.PlayerInfo = PlayerInfo();
            builder.SyncHeart = SyncHeart();
            builder.SyncCouragePoint = SyncCouragePoint();
            builder.Token = m_token = Guid.NewGuid().ToString("N");
            builder.SyncSkillPoint = SyncSkillPoint();
            builder.ZoneGameAddr = "127.0.0.1";
            builder.ZoneGamePort = m_gamePort;
            builder.RoleCreateTimestamp = m_roleCreateTimestamp;
            builder.Sign = Guid.NewGuid().ToString("N");
            builder.OvernightSecs = DayEnd();
            builder.IsCompetitionChampion = false;
            builder.ServerTimeZoneSeconds = (int)TimeZoneInfo.Local.BaseUtcOffset.TotalSeconds;
            builder.UserGuide = m_userGuide;
            return builder.Build();
        }
    }

    /// <summary>
    /// Exp for the player, who rises through NPlayerRankInfos (EXP is the total that reaches a rank, its
    /// ID the rank, as the client reads it). Each new rank gives its HEART_ADD hearts and sets the heart cap to
    /// its HEART_MAX: the hearts the player has stay, the given ones fill the bar first and the rest stand above it.
    /// </summary>
    private void AddExp(int exp)
    {
        m_exp += exp;
        while (m_playerRankTable.ContainsKey(m_level + 1) && m_exp >= Column(m_playerRankTable, m_level + 1, "EXP"))
        {
            m_level++;
            int now = NowSeconds();
            int hearts = Heart(now);
            int missing = m_maxHeart - Math.Min(m_maxHeart, hearts);
            hearts += Column(m_playerRankTable, m_level, "HEART_ADD");
            m_maxHeart = Column(m_playerRankTable, m_level, "HEART_MAX");
            m_heartFullTime = Math.Max(m_heartFullTime, now) + (m_maxHeart - Math.Min(m_maxHeart, hearts) - missing) * HeartCdSeconds;
            m_heartBought = Math.Max(0, hearts - m_maxHeart);
            Console.WriteLine("GameServer: rank " + m_level + ": heart " + Heart(now) + " / " + m_maxHeart);
        }
    }

    public PlayerInfo PlayerInfo()
    {
        lock (m_lock)
        {
            PlayerInfo.Builder builder = com.norbelio.common.proto.client.PlayerInfo.CreateBuilder();
            builder.UserId = m_userId;
            builder.NickName = m_nickName;
            builder.Level = m_level;
            builder.Exp = m_exp;
            builder.Rmb = m_rmb;
            builder.Gold = m_gold;
            GuildFields(builder);
            builder.Icon = m_icon;
            builder.Iconkuang = m_iconKuang;
            builder.NickNameCount = m_nickNameCount;
            builder.CompetitionGold = m_competitionGold;
            builder.CompetitionMaxRanking = m_bestRanking;
            return builder.Build();
        }
    }

    private int Heart(int now)
    {
        if (m_heartFullTime <= now)
        {
            // Bought hearts stand above a full bar.
            return m_maxHeart + m_heartBought;
        }
        return m_maxHeart - (m_heartFullTime - now + HeartCdSeconds - 1) / HeartCdSeconds;
    }

    public SyncHeart SyncHeart()
    {
        int now = NowSeconds();
        SyncHeart.Builder builder = com.norbelio.common.proto.client.SyncHeart.CreateBuilder();
        builder.Heart = Heart(now);
        builder.MaxHeart = m_maxHeart;
        builder.DailyCurrentCount = m_buyHeartCount;
        builder.CostHearts = m_costHearts;
        builder.CurrentTime = now;
        builder.HeartFullTime = Math.Max(m_heartFullTime, now);
        return builder.Build();
    }

    public SyncCouragePoint SyncCouragePoint()
    {
        SyncCouragePoint.Builder builder = com.norbelio.common.proto.client.SyncCouragePoint.CreateBuilder();
        builder.CouragePoint = m_couragePoint;
        builder.MaxCourage = m_maxCourage;
        builder.CourageFullTime = NowSeconds();
        return builder.Build();
    }

    /// <summary>
    /// The player's data after login: its cards, each card's three weapons (Player.Weapons.cs),
    /// its results on the levels of the asked type, its task states, growth plan, sign-in days
    /// and new-mail flag; everything else (config, stuff...) is left at the defaults of a new player,
    /// which the client reads as empty.
    /// </summary>
    public CommonUserDataResponse CommonUserData(LevelType levelType)
    {
        lock (m_lock)
        {
            CardInfoListResponse.Builder cards = CardInfoListResponse.CreateBuilder();
            cards.AddRangeOwnedCardInfo(m_cards);
            cards.AddRangeWantedCardInfo(WantedCards());
            CommonUserDataResponse.Builder builder = CommonUserDataResponse.CreateBuilder();
            builder.CardInfos = cards.Build();
            builder.StuffInfos = StuffInfos();
            builder.TalentInfo = TalentInfo();
            builder.ActorWeaponInfo = ActorWeapons();
            builder.LevelInfos = LevelData(levelType);
            builder.NightmareDailyCount = m_nightmareDailyCount;
            builder.ConfigInfos = ActivityConfig();
            AddPvEUserData(builder);
            builder.TaskInfos = TaskInfos();
            ChatFields(builder);
            builder.GrowthPlanData = GrowthPlanData();
            builder.IsFirstPushStr = m_pushTags;
            CeremonyFields(builder);
            builder.RewardedVipDaily = m_vipDailyAwardLevel;
            builder.SyncVipShop = VipShopState();
            builder.WishingWellInfo = WishingWellInfo();
            return builder.Build();
        }
    }

    /// <summary>
    /// The player's results on the levels of one type (the level table's TYPE); a level not played yet
    /// has none, and the client opens the first level after the last one with stars.
    /// </summary>
    public LevelDataResponse LevelData(LevelType type)
    {
        lock (m_lock)
        {
            LevelDataResponse.Builder builder = LevelDataResponse.CreateBuilder();
            foreach (LevelData data in m_levels.Values)
            {
                if (Column(m_mapTable, data.LevelId, "TYPE") == (int)type)
                {
                    builder.AddMapData(data);
                }
            }
            return builder.Build();
        }
    }

    private int TeamId(PlayerTeamIndex index)
    {
        int teamId;
        if (!m_teamIds.TryGetValue(index, out teamId))
        {
            // A team never saved holds the player's first cards, up to four (two for the co-op team).
            teamId = m_teams.Count + 1;
            Team team = new Team();
            int size = index == PlayerTeamIndex.PTIndex_ONLINE_TEAM ? 2 : 4;
            for (int i = 0; i < m_cards.Count && i < size; i++)
            {
                team.CardIds += m_cards[i].Id + ";";
            }
            m_teams[teamId] = team;
            m_teamIds[index] = teamId;
        }
        return teamId;
    }

    public PlayerTeamResponse PlayerTeam(PlayerTeamIndex index)
    {
        lock (m_lock)
        {
            int teamId = TeamId(index);
            Team team = m_teams[teamId];
            PlayerTeamResponse.Builder builder = PlayerTeamResponse.CreateBuilder();
            builder.PlayerCardIds = team.CardIds;
            builder.TeamId = teamId;
            builder.PositionInfos = team.Positions;
            return builder.Build();
        }
    }

    public void UpdatePlayerTeam(UpdatePlayerTeamRequest request)
    {
        lock (m_lock)
        {
            int teamId = request.HasPlayerTeamIndex ? TeamId(request.PlayerTeamIndex) : request.TeamId;
            Team team;
            if (!m_teams.TryGetValue(teamId, out team))
            {
                team = new Team();
                m_teams[teamId] = team;
            }
            team.CardIds = request.PlayerCardIds;
            team.Positions = request.PositionInfos;
            Console.WriteLine("GameServer: team " + teamId + " = " + team.CardIds
                + (string.IsNullOrEmpty(team.Positions) ? "" : " positions=" + team.Positions));
        }
    }

    /// <summary>
    /// The cards of a saved team, by the team's index.
    /// </summary>
    private List<OwnedCardInfo> TeamCards(PlayerTeamIndex index)
    {
        return TeamCardsOf(m_teams[TeamId(index)].CardIds);
    }

    /// <summary>
    /// Starts a story level with the story team: the level's heart cost (HEART_REQ) is spent.
    /// </summary>
    public LevelStartResponse LevelStart(int levelId)
    {
        lock (m_lock)
        {
            NightmareTries(levelId, 1);
            int now = NowSeconds();
            int cost = Math.Min(Heart(now), Column(m_mapTable, levelId, "HEART_REQ"));
            m_costHearts += cost;
            // Bought hearts are spent first.
            int bought = Math.Min(m_heartBought, cost);
            m_heartBought -= bought;
            m_heartFullTime = Math.Max(m_heartFullTime, now) + (cost - bought) * HeartCdSeconds;
            m_playingLevelId = levelId;
            List<OwnedCardInfo> cards = TeamCards(PlayerTeamIndex.PTIndex_Level);
            Console.WriteLine("GameServer: LevelStart level=" + levelId + " cards=" + cards.Count + " heart=" + Heart(now));
            LevelStartResponse.Builder builder = LevelStartResponse.CreateBuilder();
            builder.AddRangeOwnedCardInfo(cards);
            builder.SyncHeart = SyncHeart();
            return builder.Build();
        }
    }

    /// <summary>
    /// Records a level's end. A clear gives the level's EXP to the player and to each card of the team, its
    /// GOLD, and stars by the turns it took (at most 10: 3, at most 20: 2, more: 1); the level keeps its best
    /// stars and counts the day's clears.
    /// </summary>
    public LevelEndResponse LevelEnd(LevelEndRequest request)
    {
        lock (m_lock)
        {
            int levelId = request.LevelId;
            bool clear = request.LevelClear;
            Console.WriteLine("GameServer: LevelEnd level=" + levelId + " clear=" + (clear ? "true" : "false")
                + " clearCount=" + request.ClearCount + " totalCount=" + request.TotalCount
                + (levelId != m_playingLevelId ? " (started level " + m_playingLevelId + ")" : ""));
            m_playingLevelId = -1;

            int stars = 0;
            int exp = 0;
            int gold = 0;
            if (clear)
            {
                stars = request.TotalCount <= 10 ? 3 : request.TotalCount <= 20 ? 2 : 1;
                exp = Column(m_mapTable, levelId, "EXP");
                gold = Column(m_mapTable, levelId, "GOLD");
            }
            AddExp(exp);
            m_gold += gold;

            LevelData old;
            LevelData.Builder data = m_levels.TryGetValue(levelId, out old) ? old.ToBuilder() : com.norbelio.common.proto.client.LevelData.CreateBuilder().SetLevelId(levelId);
            data.Star = Math.Max(data.Star, stars);
            if (clear)
            {
                data.DailyCount = data.DailyCount + 1;
                CountLevelTasks(levelId, 1);
            }
            m_levels[levelId] = data.Build();
            if (Column(m_mapTable, levelId, "TYPE") == (int)LevelType.NightMare)
            {
                    m_nightmareDailyCount++;
            }

            LevelEndResponse.Builder builder = LevelEndResponse.CreateBuilder();
            foreach (OwnedCardInfo card in TeamCards(PlayerTeamIndex.PTIndex_Level))
            {
                OwnedCardInfo played = AddCardExp(card, exp).Build();
                m_cards[m_cards.IndexOf(card)] = played;
                builder.AddOwnedCardInfo(played);
            }
            builder.Result = clear;
            builder.ResultStar = stars;
            builder.AccountExpAdd = exp;
            builder.ActorExpAdd = exp;
            builder.GoldAdd = gold;
            builder.MapData = m_levels[levelId];
            builder.NightmareDailyCount = m_nightmareDailyCount;
            builder.PlayerInfo = PlayerInfo();
            builder.SyncHeart = SyncHeart();
            builder.SyncCouragePoint = SyncCouragePoint();
            return builder.Build();
        }
    }
}
