// Stand-in for the game server's guild war: the player's guild signs up, enters a war with another guild on
// the map of the guild-battle tables (forts and roads), moves its army along the roads; the war's events are
// numbered in order and pushed to the guild's members in the war (the war is the guild's, held once for its
// members in the world they share; each member's army is his own); the army garrisons forts (taking them), is
// recalled and sped up, calls its guild's support; the guilds are ranked by their war scores, and the war ends at the map's win score or its time. On the
// first entry the player sets the army from the heroes it holds; the other guild's leader garrisons its born fort
// with an army the player may fight. A fort's full info, and the guilds' and players' reports (the news, and after
// the end the war's report) are answered from the war in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using com.norbelio.common.proto.client;

public partial class Player
{
    private const int GuildWarMapId = 1;
    private const int GuildWarSignUpSuccess = 1;
    private const int GuildWarAlreadySignedUp = 3;
    // The page's states: the guild may sign up, or it has and may enter.
    private const int GuildWarStateOpen = 1;
    private const int GuildWarStateSignedUp = 2;
    private const int GuildWarSeconds = 3600;
    // GUILD_BATTLE_CANNOT_EXECUTE_OPERATION: an order the war no longer takes.
    private const int GuildWarCannotExecute = 1155;
    // The player's zone (the server list's), and the other guild's.
    private const int OwnZoneId = 1;
    private const int EnemyZoneId = 2;

    // A guild's war, held once for its members: the war's events, the players' places on the map, the guild
    // holding each fort taken, the members who set their armies, the other guild's leader's army and war score;
    // the war is over once its end is confirmed, or at its end (milliseconds): WarSeconds after the sign-up.
    private class GuildWar
    {
        public readonly List<GuildBattleOneEventMsg> Events = new List<GuildBattleOneEventMsg>();
        public readonly Dictionary<long, GuildBattlePlayerPosition> Positions = new Dictionary<long, GuildBattlePlayerPosition>();
        public readonly Dictionary<int, int> Owners = new Dictionary<int, int>();
        public readonly List<Player> Members = new List<Player>();
        public GuildBattleOneArmyInfo EnemyArmy;
        public int EnemyScore;
        public bool Over;
        public long EndsAt;
    }

    // What all players share of the wars: the guilds signed up, each guild's war score (the stand-in guilds have
    // played before), each guild's war.
    private partial class World
    {
        public readonly List<int> WarGuilds = new List<int>();
        public readonly Dictionary<int, int> WarScores = new Dictionary<int, int> { { 101, 200 }, { 102, 300 } };
        public readonly Dictionary<int, GuildWar> Wars = new Dictionary<int, GuildWar>();
    }

    // The war of the player's guild; a war request holds the guilds locked.
    private GuildWar MyWar()
    {
        GuildWar war;
        if (!CoopWorld().Wars.TryGetValue(m_guildId, out war)) CoopWorld().Wars[m_guildId] = war = new GuildWar();
        return war;
    }

    private List<int> m_warGuilds { get { return CoopWorld().WarGuilds; } }
    private Dictionary<int, int> m_warScores { get { return CoopWorld().WarScores; } }
    private List<GuildBattleOneEventMsg> m_warEvents { get { return MyWar().Events; } }
    private Dictionary<long, GuildBattlePlayerPosition> m_warPositions { get { return MyWar().Positions; } }
    private Dictionary<int, int> m_warOwners { get { return MyWar().Owners; } }
    private GuildBattleOneArmyInfo m_enemyArmy { get { return MyWar().EnemyArmy; } set { MyWar().EnemyArmy = value; } }
    private int m_warEnemyScore { get { return MyWar().EnemyScore; } set { MyWar().EnemyScore = value; } }
    private bool m_warOver { get { return MyWar().Over; } set { MyWar().Over = value; } }
    private long m_warEndsAt { get { return MyWar().EndsAt; } set { MyWar().EndsAt = value; } }
    private Dictionary<int, Dictionary<string, string>> m_warPoints;
    private Dictionary<int, Dictionary<string, string>> m_warRoads;
    private Dictionary<int, Dictionary<string, string>> m_warConfig;
    // The player's own army in the war, its war score, kills and deaths, and when it was beaten (seconds).
    private GuildBattleOneArmyInfo m_warArmy;
    private int m_warMyScore, m_warKills, m_warDeaths;
    private int m_warArmyDeadAt;
    // How long a war lasts (an hour unless the server is told --war-seconds).
    public int WarSeconds = GuildWarSeconds;

    // The war is over once its end is confirmed or its time has run out.
    private bool WarOver()
    {
        return m_warOver || (m_warEndsAt > 0 && DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() >= m_warEndsAt);
    }

    private void ReadGuildWarTables(string dataDir)
    {
        m_warPoints = ReadTable(Path.Combine(dataDir, "Resources/Text/NSysGuildBattleMapPoint.bytes"));
        m_warRoads = ReadTable(Path.Combine(dataDir, "Resources/Text/NSysGuildBattleMapRoad.bytes"));
        m_warConfig = ReadTable(Path.Combine(dataDir, "Resources/Text/NSysGuildBattleConfig.bytes"));
    }

    // A value of the guild-battle config by its key, 0 when it has none.
    private int WarConfig(string key)
    {
        if (m_warConfig == null) ReadGuildWarTables(m_dataDir);
        var row = m_warConfig.Values.FirstOrDefault(r => r["CONFIG_KEY"] == key);
        return row != null ? int.Parse(row["CONFIG_VALUE"]) : 0;
    }

    // The war's speed-up items the player starts with.
    private void InitGuildWarItems(string dataDir)
    {
        m_warConfig = ReadTable(Path.Combine(dataDir, "Resources/Text/NSysGuildBattleConfig.bytes"));
        if (WarConfig("guild_speed_up_item") > 0) AddStuff(WarConfig("guild_speed_up_item"), 2);
    }

    private List<int> WarPointIds()
    {
        if (m_warPoints == null) ReadGuildWarTables(m_dataDir);
        return m_warPoints.Keys.Where(id => Column(m_warPoints, id, "MAP_ID") == GuildWarMapId)
            .Select(id => Column(m_warPoints, id, "POINT_ID")).OrderBy(id => id).ToList();
    }

    // The road's distance between two forts, 0 when no road joins them.
    private int RoadDistance(int from, int to)
    {
        if (m_warRoads == null) ReadGuildWarTables(m_dataDir);
        foreach (int id in m_warRoads.Keys)
        {
            int a = Column(m_warRoads, id, "POINT_ID_1"), b = Column(m_warRoads, id, "POINT_ID_2");
            if (Column(m_warRoads, id, "MAP_ID") == GuildWarMapId && ((a == from && b == to) || (a == to && b == from)))
            {
                return Column(m_warRoads, id, "DISTANCE");
            }
        }
        return 0;
    }

    // The other guild of the war: the first stand-in guild that is not the player's.
    private Guild EnemyGuild()
    {
        return m_guilds.Values.First(g => g.Id != m_guildId);
    }

    private UniqueUserInfo WarUser(Guild guild, GuildMember member, int zoneId)
    {
        return UniqueUserInfo.CreateBuilder().SetZoneId(zoneId).SetUserId(member.UserId).SetNickName(member.Name)
            .SetGuildId(guild.Id).SetVipLevel(0).SetUserRank(member.Rank).Build();
    }

    private UniqueUserInfo MyWarUser()
    {
        return WarUser(MyGuildOrRefuse(), Member(MyGuildOrRefuse(), m_userId), OwnZoneId);
    }

    private com.norbelio.common.proto.client.GuildBattlePage WarPage()
    {
        Guild guild = MyGuild();
        int score = guild != null && m_warScores.ContainsKey(guild.Id) ? m_warScores[guild.Id] : 0;
        return com.norbelio.common.proto.client.GuildBattlePage.CreateBuilder().SetGuildBattleState(guild != null && m_warGuilds.Contains(guild.Id) ? GuildWarStateSignedUp : GuildWarStateOpen)
            .SetMapId(GuildWarMapId).SetGuildScore(score).SetLastScore(score).SetSeasonTotalNum(m_warGuilds.Count)
            .SetNextActiveTime(NowSeconds()).Build();
    }

    public GuildBattlePageResponse GuildBattlePage()
    {
        lock (m_lock) lock (m_guilds)
        {
            MyGuildOrRefuse();
            return GuildBattlePageResponse.CreateBuilder().SetPageInfo(WarPage()).Build();
        }
    }

    /// <summary>
    /// The player's guild signs up for the war once; the war lasts WarSeconds from then (its entry tells the time left).
    /// </summary>
    public GuildBattleSignUpResponse GuildBattleSignUp(int timeId)
    {
        lock (m_lock) lock (m_guilds)
        {
            Guild guild = MyGuildOrRefuse();
            int state = m_warGuilds.Contains(guild.Id) ? GuildWarAlreadySignedUp : GuildWarSignUpSuccess;
            if (state == GuildWarSignUpSuccess)
            {
                m_warGuilds.Add(guild.Id);
                m_warEndsAt = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + WarSeconds * 1000L;
            }
            Console.WriteLine("GameServer: GuildBattleSignUp guild=" + guild.Id + " time=" + timeId + " state=" + state);
            return GuildBattleSignUpResponse.CreateBuilder().SetSignUpState(state).SetPageInfo(WarPage()).Build();
        }
    }

    // The war's next event; the guild's other members in the war get it pushed.
    private int AddWarEvent(GuildBattleOneEventMsg.Builder msg)
    {
        msg.EventId = m_warEvents.Count + 1;
        m_warEvents.Add(msg.Build());
        foreach (Player member in MyWar().Members.Where(p => p != this))
        {
            Program.Push("#GuildBattleNewEventPushResponse", GuildBattleNewEventPushResponse.CreateBuilder().SetOneEventMsg(m_warEvents.Last()).Build(), member.m_userId);
        }
        return msg.EventId;
    }

    // An army of the player's heroes (actor ids) the request names, each the player's card of that hero with its
    // strength; null when a hero is not the player's or named twice.
    private GuildBattleOneArmyInfo WarArmy(GuildBattleOneArmyInfo request)
    {
        GuildBattleOneArmyAllHeroInfo.Builder heroes = GuildBattleOneArmyAllHeroInfo.CreateBuilder();
        int fight = 0;
        var heroIds = request.AllHeroInfo.HeroInfoList.Select(hero => hero.HeroId).ToList();
        if (heroIds.Count == 0 || heroIds.Distinct().Count() != heroIds.Count) return null;
        foreach (int heroId in heroIds)
        {
            OwnedCardInfo card = m_cards.FirstOrDefault(c => c.ActorId == heroId);
            if (card == null) return null;
            heroes.AddHeroInfo(GuildBattleOneArmyHeroInfo.CreateBuilder().SetHeroId(card.ActorId).SetFightNum(card.FightNum).SetStar(card.Star)
                .SetQuality(card.Quality).SetRank(card.Level));
            fight += card.FightNum;
        }
        return GuildBattleOneArmyInfo.CreateBuilder().SetNumber(request.Number).SetAllHeroInfo(heroes).SetCurrentFightNum(fight)
            .SetState(GuildBattleArmyState.EGBAS_FIGHT).SetPointId(0).Build();
    }

    // A fort: the guild holding it and the armies garrisoned there (the player's, the other guild's leader's).
    private GuildBattleOnePointInfo WarPointInfo(int point)
    {
        Guild guild = MyGuildOrRefuse(), enemy = EnemyGuild();
        GuildBattleGarrisonInfo.Builder garrisons = GuildBattleGarrisonInfo.CreateBuilder();
        foreach (Player member in MyWar().Members.Where(p => p.m_warArmy.State == GuildBattleArmyState.EGBAS_INPOINT && p.m_warArmy.PointId == point))
            garrisons.AddGarrisonInfo(GuildBattleOneGarrisonInfo.CreateBuilder().SetArmyId(member.m_warArmy.Number).SetArmyInfo(member.m_warArmy)
                .SetUserInfo(m_warPositions[member.m_userId].UserInfo));
        if (EnemyGarrison(point) != null)
            garrisons.AddGarrisonInfo(GuildBattleOneGarrisonInfo.CreateBuilder().SetArmyId(m_enemyArmy.Number).SetArmyInfo(m_enemyArmy)
                .SetUserInfo(WarUser(enemy, enemy.Members[0], EnemyZoneId)));
        GuildBattleOnePointInfo.Builder info = GuildBattleOnePointInfo.CreateBuilder().SetPointId(point).SetGarrisonInfo(garrisons);
        if (m_warOwners.ContainsKey(point) && m_warOwners[point] == guild.Id) info.SetOccupyGuildId(guild.Id).SetOccupyZoneId(OwnZoneId).SetOccupyUserName(m_nickName);
        if (m_warOwners.ContainsKey(point) && m_warOwners[point] == enemy.Id) info.SetOccupyGuildId(enemy.Id).SetOccupyZoneId(EnemyZoneId).SetOccupyUserName(enemy.Members[0].Name);
        return info.Build();
    }

    // The other guild's leader's army garrisoned at the fort, null when none is.
    private GuildBattleOneArmyInfo EnemyGarrison(int point)
    {
        return m_enemyArmy != null && m_enemyArmy.State == GuildBattleArmyState.EGBAS_INPOINT && m_enemyArmy.PointId == point ? m_enemyArmy : null;
    }

    /// <summary>
    /// Entering the war of a signed-up guild: on the first entry the other guild's leader comes onto the map at its
    /// born fort (the map's last), an event, its army (ten to its rank) garrisoned there. The player
    /// is not listed until it has set its army (SelfState 1, then 2).
    /// </summary>
    public GuildBattleEnterGameResponse GuildBattleEnterGame()
    {
        lock (m_lock) lock (m_guilds)
        {
            Guild guild = MyGuildOrRefuse();
            if (!m_warGuilds.Contains(guild.Id))
            {
                throw new RpcRefused(1);
            }
            Guild enemy = EnemyGuild();
            List<int> points = WarPointIds();
            int bornPoint = points.First(), enemyBornPoint = points.Last();
            UniqueUserInfo enemyUser = WarUser(enemy, enemy.Members[0], EnemyZoneId);
            if (!m_warPositions.ContainsKey(enemyUser.UserId))
            {
                m_warOwners[bornPoint] = guild.Id;
                m_warOwners[enemyBornPoint] = enemy.Id;
                m_warPositions[enemyUser.UserId] = GuildBattlePlayerPosition.CreateBuilder().SetUserInfo(enemyUser).SetState(1).SetPointId(enemyBornPoint).Build();
                m_enemyArmy = GuildBattleOneArmyInfo.CreateBuilder().SetNumber(1).SetAllHeroInfo(GuildBattleOneArmyAllHeroInfo.CreateBuilder())
                    .SetCurrentFightNum(enemyUser.UserRank * 10).SetState(GuildBattleArmyState.EGBAS_INPOINT).SetPointId(enemyBornPoint).Build();
                AddWarEvent(GuildBattleOneEventMsg.CreateBuilder().SetType(GuildBattleEventType.Guild_Battle_Event_New_Player_Enter)
                    .SetPlayerEnterParam(GuildBattleEventNewPlayerEnter.CreateBuilder().SetUserInfo(enemyUser)));
            }
            GuildBattleAllPointInfo.Builder allPoints = GuildBattleAllPointInfo.CreateBuilder();
            foreach (int point in points)
            {
                allPoints.AddOnePointInfo(WarPointInfo(point));
            }
            GuildBattleAllPlayerPositionInfo.Builder positions = GuildBattleAllPlayerPositionInfo.CreateBuilder();
            positions.AddRangeOnePlayerPosition(m_warPositions.Values);
            Console.WriteLine("GameServer: GuildBattleEnterGame guild=" + guild.Id + " enemy=" + enemy.Id + " points=" + points.Count
                + " players=" + m_warPositions.Count + " lastEvent=" + m_warEvents.Count);
            GuildBattleOneUserAllArmyInfo.Builder armies = GuildBattleOneUserAllArmyInfo.CreateBuilder();
            if (m_warArmy != null) armies.AddArmyInfo(m_warArmy);
            return GuildBattleEnterGameResponse.CreateBuilder()
                .SetAllArmyInfo(armies)
                .SetAllPlayerPositionInfo(positions).SetAllPointInfo(allPoints)
                .SetBornPoint(bornPoint).SetEnemyBornPoint(enemyBornPoint)
                .SetCurrentScoreInfo(WarScore())
                .SetEndTimeStemp(m_warEndsAt - DateTimeOffset.UtcNow.ToUnixTimeMilliseconds())
                .SetEnemyGuildId(enemy.Id).SetEnemyGuildName(enemy.Name).SetEnemyZoneId(EnemyZoneId)
                .SetEnemyGuildIcon(enemy.Icon).SetEnemyGuildIconBorder(enemy.IconKuang)
                .SetMyGuildIcon(guild.Icon).SetMyGuildIconBorder(guild.IconKuang)
                .SetLastEventId(m_warEvents.Count)
                .SetSelfState(m_warArmy != null ? 2 : 1)
                .SetChatRoomInfo(WarChatRooms(guild, enemy))
                .SetUserInfo(MyWarUser()).Build();
        }
    }

    /// <summary>
    /// The player's army set from the heroes it holds (the stand-in's player has one army); the first set brings the
    /// player onto the map at its born fort, an event. Heroes it does not hold, more armies or a second set are not taken.
    /// </summary>
    public GuildBattleSetBattleArmyResponse GuildBattleSetBattleArmy(GuildBattleSetBattleArmyRequest request)
    {
        lock (m_lock) lock (m_guilds)
        {
            Guild guild = MyGuildOrRefuse();
            GuildBattleOneArmyInfo army = request.ArmyInfoCount == 1 ? WarArmy(request.ArmyInfoList[0]) : null;
            if (WarOver() || m_warArmy != null || army == null || !m_warGuilds.Contains(guild.Id))
            {
                Console.WriteLine("GameServer: GuildBattleSetBattleArmy armies=" + request.ArmyInfoCount + " success=False");
                return GuildBattleSetBattleArmyResponse.CreateBuilder().SetIsSuccess(false).Build();
            }
            m_warArmy = army;
            MyWar().Members.Add(this);
            UniqueUserInfo user = MyWarUser();
            m_warPositions[m_userId] = GuildBattlePlayerPosition.CreateBuilder().SetUserInfo(user).SetState(1).SetPointId(WarPointIds().First()).Build();
            int eventId = AddWarEvent(GuildBattleOneEventMsg.CreateBuilder().SetType(GuildBattleEventType.Guild_Battle_Event_New_Player_Enter)
                .SetPlayerEnterParam(GuildBattleEventNewPlayerEnter.CreateBuilder().SetUserInfo(user)));
            Console.WriteLine("GameServer: GuildBattleSetBattleArmy army=" + army.Number + " heroes="
                + string.Join(",", army.AllHeroInfo.HeroInfoList.Select(h => h.HeroId)) + " fight=" + army.CurrentFightNum + " event=" + eventId);
            return GuildBattleSetBattleArmyResponse.CreateBuilder().SetIsSuccess(true).SetEventId(eventId)
                .SetAllArmyInfo(GuildBattleOneUserAllArmyInfo.CreateBuilder().AddArmyInfo(m_warArmy)).Build();
        }
    }

    private GuildBattleCurrentScore WarScore()
    {
        int mine = m_warScores.ContainsKey(m_guildId) ? m_warScores[m_guildId] : 0;
        int theirs = m_warScores.ContainsKey(EnemyGuild().Id) ? m_warScores[EnemyGuild().Id] : 0;
        return GuildBattleCurrentScore.CreateBuilder().SetMyGuildScore(mine).SetEnemyGuildScore(theirs).SetMyScore(m_warMyScore).Build();
    }

    // A move along a road, from now to its distance in seconds later (milliseconds, as the client counts); on
    // arrival the army stands (state 1) again.
    private GuildBattleEventMove WarMove(long userId, int from, int to)
    {
        long start = NowSeconds() * 1000L;
        var move = GuildBattleEventMove.CreateBuilder().SetUserInfo(m_warPositions[userId].UserInfo).SetFromPointId(from)
            .SetEndPointId(to).SetStartTimeStamp(start).SetEndTimeStamp(start + RoadDistance(from, to) * 1000L).Build();
        var positions = m_warPositions;
        positions[userId] = positions[userId].ToBuilder().SetState(2).SetMoveInfo(move).SetPointId(to).Build();
        Task.Delay(RoadDistance(from, to) * 1000).ContinueWith(_ =>
        {
            lock (m_lock) lock (m_guilds) positions[userId] = positions[userId].ToBuilder().SetState(1).Build();
        });
        return move;
    }

    /// <summary>
    /// The player's army marches from its fort to a fort a road joins it to. A second after each arrival, the other
    /// guild's leader, standing at its fort, marches toward it, an event pushed to the guild's members in the war.
    /// </summary>
    public GuildBattleMoveArmyResponse GuildBattleMoveArmy(GuildBattleMoveArmyRequest request)
    {
        lock (m_lock) lock (m_guilds)
        {
            if (WarOver()) throw new RpcRefused(GuildWarCannotExecute);
            GuildBattlePlayerPosition me;
            if (!m_warPositions.TryGetValue(m_userId, out me) || me.PointId != request.FromPointId || RoadDistance(request.FromPointId, request.ToPointId) == 0)
            {
                throw new RpcRefused(1);
            }
            GuildBattleEventMove move = WarMove(m_userId, request.FromPointId, request.ToPointId);
            int eventId = AddWarEvent(GuildBattleOneEventMsg.CreateBuilder().SetType(GuildBattleEventType.Guild_Battle_Event_Move).SetMoveParam(move));
            Console.WriteLine("GameServer: GuildBattleMoveArmy " + request.FromPointId + "->" + request.ToPointId + " event=" + eventId
                + " arrives in " + (move.EndTimeStamp - move.StartTimeStamp) / 1000 + " s");
            long userId = m_userId;
            Task.Delay((int)(move.EndTimeStamp - move.StartTimeStamp) + 1000).ContinueWith(_ => EnemyAnswers(userId, request.ToPointId));
            return GuildBattleMoveArmyResponse.CreateBuilder().SetEventId(eventId).SetMoveInfo(move).Build();
        }
    }

    // The other guild's leader marches from its fort toward the fort the player reached, if a road joins them.
    private void EnemyAnswers(long userId, int point)
    {
        GuildBattleOneEventMsg msg;
        lock (m_lock) lock (m_guilds)
        {
            GuildBattlePlayerPosition enemy = m_warPositions.Values.FirstOrDefault(p => p.UserInfo.ZoneId == EnemyZoneId);
            if (WarOver() || enemy == null || enemy.State != 1 || RoadDistance(enemy.PointId, point) == 0) return;
            GuildBattleEventMove move = WarMove(enemy.UserInfo.UserId, enemy.PointId, point);
            AddWarEvent(GuildBattleOneEventMsg.CreateBuilder().SetType(GuildBattleEventType.Guild_Battle_Event_Move).SetMoveParam(move));
            msg = m_warEvents.Last();
            Console.WriteLine("GameServer: guild war event " + msg.EventId + ": " + enemy.UserInfo.NickName + " moves " + move.FromPointId + "->" + move.EndPointId);
        }
        Program.Push("#GuildBattleNewEventPushResponse", GuildBattleNewEventPushResponse.CreateBuilder().SetOneEventMsg(msg).Build(), userId);
    }

    /// <summary>
    /// The war's events after the last one the client has, in order, with the scores.
    /// </summary>
    public GetGuildBattleCurrentEventResponse GetGuildBattleCurrentEvent(int receivedEventId)
    {
        lock (m_lock) lock (m_guilds)
        {
            var events = m_warEvents.Where(e => e.EventId > receivedEventId).ToList();
            Console.WriteLine("GameServer: GetGuildBattleCurrentEvent after=" + receivedEventId + " events=" + events.Count);
            return GetGuildBattleCurrentEventResponse.CreateBuilder().AddRangeAllEventMsg(events).SetCurrentScoreInfo(WarScore()).Build();
        }
    }

    /// <summary>
    /// The guilds ranked by their war scores, and the asked guild's place.
    /// </summary>
    public GuildBattleScoreRankingResponse GuildBattleScoreRanking(int guildId)
    {
        lock (m_lock) lock (m_guilds)
        {
            GuildBattleScoreRankingResponse.Builder builder = GuildBattleScoreRankingResponse.CreateBuilder();
            var ranked = m_guilds.Values.OrderByDescending(g => m_warScores.ContainsKey(g.Id) ? m_warScores[g.Id] : 0).ThenBy(g => g.Id).ToList();
            for (int i = 0; i < ranked.Count; i++)
            {
                Guild guild = ranked[i];
                ScoreRankingInfo info = ScoreRankingInfo.CreateBuilder().SetGuildId(guild.Id).SetGuildName(guild.Name).SetGuildLevel(guild.Level)
                    .SetLeaderName(guild.Members.Count > 0 ? guild.Members[0].Name : string.Empty).SetRanking(i + 1)
                    .SetScore(m_warScores.ContainsKey(guild.Id) ? m_warScores[guild.Id] : 0).SetGuildMemberCount(guild.Members.Count)
                    .SetZoneId(guild.Id == m_guildId ? OwnZoneId : EnemyZoneId).SetGuildNotice(guild.Note).Build();
                builder.AddGuildRankingInfos(info);
                if (guild.Id == guildId) builder.MyInfo = info;
            }
            Console.WriteLine("GameServer: GuildBattleScoreRanking guild=" + guildId + " first=" + ranked[0].Name
                + " rank=" + (builder.HasMyInfo ? builder.MyInfo.Ranking : 0));
            return builder.Build();
        }
    }

    // The player's army of the request, refused unless it stands in the given state (and fort, when given).
    private GuildBattleOneArmyInfo MyWarArmy(int armyId, GuildBattleArmyState state, int pointId)
    {
        // A beaten army is back in the field, at its heroes' strength, once its recover time has passed.
        if (m_warArmy != null && m_warArmy.State == GuildBattleArmyState.EGBAS_DEAD && NowSeconds() - m_warArmyDeadAt >= WarRecoverSeconds)
        {
            m_warArmy = m_warArmy.ToBuilder().SetState(GuildBattleArmyState.EGBAS_FIGHT).SetPointId(0)
                .SetCurrentFightNum(m_warArmy.AllHeroInfo.HeroInfoList.Sum(hero => hero.FightNum)).Build();
        }
        GuildBattlePlayerPosition me;
        if (WarOver() || m_warArmy == null || m_warArmy.Number != armyId || m_warArmy.State != state
            || !m_warPositions.TryGetValue(m_userId, out me) || me.State != 1 || me.PointId != pointId
            || (state == GuildBattleArmyState.EGBAS_INPOINT && m_warArmy.PointId != pointId))
        {
            throw new RpcRefused(1);
        }
        return m_warArmy;
    }

    /// <summary>
    /// The player's army, in the field at the fort it stands at, garrisons it; a fort the guild did not hold
    /// is taken, and the guild scores the fort's OCCUPY_SCORE (NSysGuildBattleMapPoint).
    /// </summary>
    public GuildBattleArrangeResponse GuildBattleArrange(GuildBattleArrangeRequest request)
    {
        lock (m_lock) lock (m_guilds)
        {
            Guild guild = MyGuildOrRefuse();
            MyWarArmy(request.ArmyId, GuildBattleArmyState.EGBAS_FIGHT, request.PointId);
            if (EnemyGarrison(request.PointId) != null) throw new RpcRefused(1);
            m_warArmy = m_warArmy.ToBuilder().SetState(GuildBattleArmyState.EGBAS_INPOINT).SetPointId(request.PointId).Build();
            var arrange = GuildBattleEventArrange.CreateBuilder().SetArmyId(request.ArmyId).SetPointId(request.PointId).SetUserInfo(m_warPositions[m_userId].UserInfo);
            bool taken = !m_warOwners.ContainsKey(request.PointId) || m_warOwners[request.PointId] != guild.Id;
            if (taken)
            {
                m_warOwners[request.PointId] = guild.Id;
                int pointRow = m_warPoints.Keys.First(id => Column(m_warPoints, id, "MAP_ID") == GuildWarMapId && Column(m_warPoints, id, "POINT_ID") == request.PointId);
                m_warScores[guild.Id] = (m_warScores.ContainsKey(guild.Id) ? m_warScores[guild.Id] : 0) + Column(m_warPoints, pointRow, "OCCUPY_SCORE");
                arrange.SetIsChangePointState(true);
            }
            int eventId = AddWarEvent(GuildBattleOneEventMsg.CreateBuilder().SetType(GuildBattleEventType.Guild_Battle_Event_Arrange).SetArrangeParam(arrange));
            Console.WriteLine("GameServer: GuildBattleArrange point=" + request.PointId + " army=" + request.ArmyId + " event=" + eventId
                + " taken=" + taken + " score=" + m_warScores[guild.Id]);
            return GuildBattleArrangeResponse.CreateBuilder().SetEventId(eventId).SetArrangeResult(arrange).Build();
        }
    }

    /// <summary>
    /// The player's army garrisoned at a fort goes back to the field; the fort stays the guild's.
    /// </summary>
    public GuildBattleRecallResponse GuildBattleRecall(GuildBattleRecallRequest request)
    {
        lock (m_lock) lock (m_guilds)
        {
            MyGuildOrRefuse();
            MyWarArmy(request.ArmyId, GuildBattleArmyState.EGBAS_INPOINT, request.PointId);
            m_warArmy = m_warArmy.ToBuilder().SetState(GuildBattleArmyState.EGBAS_FIGHT).SetPointId(0).Build();
            UniqueUserInfo user = m_warPositions[m_userId].UserInfo;
            var recall = GuildBattleEventRecallArmy.CreateBuilder().SetArmyId(request.ArmyId).SetPointId(request.PointId).SetIsChangePointState(false)
                .SetUserInfo(RoomUserInfo.CreateBuilder().SetUserId(user.UserId).SetZoneId(user.ZoneId).SetNickName(user.NickName));
            int eventId = AddWarEvent(GuildBattleOneEventMsg.CreateBuilder().SetType(GuildBattleEventType.Guild_Battle_Event_Recall).SetRecallParam(recall));
            Console.WriteLine("GameServer: GuildBattleRecall point=" + request.PointId + " army=" + request.ArmyId + " event=" + eventId);
            return GuildBattleRecallResponse.CreateBuilder().SetEventId(eventId).SetRecallArmyResult(recall).Build();
        }
    }

    /// <summary>
    /// The war's speed-up item (config guild_speed_up_item) ends the player's march at once; one leaves the bag.
    /// </summary>
    public GuildBattleUseSpeedUpItemResponse GuildBattleUseSpeedUpItem(int itemId)
    {
        lock (m_lock) lock (m_guilds)
        {
            GuildBattlePlayerPosition me;
            if (WarOver() || itemId != WarConfig("guild_speed_up_item") || !m_warPositions.TryGetValue(m_userId, out me) || me.State != 2)
            {
                throw new RpcRefused(1);
            }
            TakeStuff(itemId, 1);
            long now = NowSeconds() * 1000L;
            m_warPositions[m_userId] = me.ToBuilder().SetState(1).SetMoveInfo(me.MoveInfo.ToBuilder().SetEndTimeStamp(now)).Build();
            var speedUp = GuildBattleEventUseSpeedUpItem.CreateBuilder().SetIsArrive(true).SetNewEndTimeStamp(now).SetUserInfo(me.UserInfo);
            int eventId = AddWarEvent(GuildBattleOneEventMsg.CreateBuilder().SetType(GuildBattleEventType.Guild_Battle_Event_Use_SpeedUp_Item).SetUseSpeedUpItemParam(speedUp));
            Console.WriteLine("GameServer: GuildBattleUseSpeedUpItem item=" + itemId + " event=" + eventId + " arrived at " + me.PointId
                + " left=" + StuffByItemId(itemId).Count);
            return GuildBattleUseSpeedUpItemResponse.CreateBuilder().SetEventId(eventId).SetUseSpeenUpItemResult(speedUp).Build();
        }
    }

    /// <summary>
    /// A player of the war and its armies: the player's own, or the other guild's leader's one army.
    /// </summary>
    public GetGuildBattleOneUserAllInfoResponse GetGuildBattleOneUserAllInfo(GetGuildBattleOneUserAllInfoRequest request)
    {
        lock (m_lock) lock (m_guilds)
        {
            GuildBattlePlayerPosition player;
            if (!m_warPositions.TryGetValue(request.UserId, out player) || player.UserInfo.ZoneId != request.ZoneId)
            {
                throw new RpcRefused(1);
            }
            Player member = MyWar().Members.FirstOrDefault(p => p.m_userId == request.UserId);
            GuildBattleOneArmyInfo army = member != null ? member.m_warArmy : m_enemyArmy;
            Console.WriteLine("GameServer: GetGuildBattleOneUserAllInfo " + player.UserInfo.NickName + " armies=1 fight=" + army.CurrentFightNum);
            return GetGuildBattleOneUserAllInfoResponse.CreateBuilder().SetUserInfo(player.UserInfo)
                .SetAllArmyInfo(GuildBattleOneUserAllArmyInfo.CreateBuilder().AddArmyInfo(army)).Build();
        }
    }

    /// <summary>
    /// The player calls the guild's members to a fort the guild holds; any other fort is not granted.
    /// </summary>
    public GuildBattleRequestSupportResponse GuildBattleRequestSupport(int pointId)
    {
        lock (m_lock) lock (m_guilds)
        {
            Guild guild = MyGuildOrRefuse();
            bool granted = !WarOver() && m_warOwners.ContainsKey(pointId) && m_warOwners[pointId] == guild.Id;
            Console.WriteLine("GameServer: GuildBattleRequestSupport point=" + pointId + " guild=" + guild.Id + " members=" + guild.Members.Count + " success=" + granted);
            return GuildBattleRequestSupportResponse.CreateBuilder().SetIsSuccess(granted).Build();
        }
    }

    /// <summary>
    /// The war ends once a guild's score reaches the map's win score (config guild_map_win_score_<map>), or its time runs out.
    /// </summary>
    public GuildBattleEndResponse GuildBattleEnd()
    {
        lock (m_lock) lock (m_guilds)
        {
            Guild guild = MyGuildOrRefuse();
            int win = WarConfig("guild_map_win_score_" + GuildWarMapId);
            m_warOver = WarOver() || m_warScores.Values.Any(score => score >= win);
            GuildBattleCurrentScore score = WarScore();
            Console.WriteLine("GameServer: GuildBattleEnd guild=" + guild.Id + " finished=" + m_warOver + " score=" + score.MyGuildScore + ":" + score.EnemyGuildScore);
            GuildBattleEndResponse.Builder builder = GuildBattleEndResponse.CreateBuilder().SetIsFinish(m_warOver);
            if (m_warOver) builder.SetResult(GuildBattleEventFinish.CreateBuilder());
            return builder.Build();
        }
    }
    // Seconds a beaten army takes to recover (the fight's DeadTime is the seconds since, RecoverTime these).
    private const int WarRecoverSeconds = 60;

    /// <summary>
    /// The player's army, in the field at the fort it stands at, fights the other guild's army garrisoned there: the
    /// stronger wins and keeps the difference, the beaten army is dead until it recovers. A won fight takes the fort
    /// (the guild scores its OCCUPY_SCORE) and garrisons the army there; each side's player scores the config's
    /// fight_success_gain_person_score or fight_fail_gain_person_score.
    /// </summary>
    public GuildBattleFightResponse GuildBattleFight(GuildBattleFightRequest request)
    {
        lock (m_lock) lock (m_guilds)
        {
            Guild guild = MyGuildOrRefuse(), enemy = EnemyGuild();
            GuildBattleOneArmyInfo mine = MyWarArmy(request.ArmyId, GuildBattleArmyState.EGBAS_FIGHT, request.PointId);
            GuildBattleOneArmyInfo theirs = EnemyGarrison(request.PointId);
            if (theirs == null || request.DefenceUserId != enemy.Members[0].UserId || request.DefenceArmyId != theirs.Number || request.DefenceZoneId != EnemyZoneId)
            {
                throw new RpcRefused(1);
            }
            bool win = mine.CurrentFightNum > theirs.CurrentFightNum;
            int remain = Math.Abs(mine.CurrentFightNum - theirs.CurrentFightNum);
            int success = WarConfig("fight_success_gain_person_score"), fail = WarConfig("fight_fail_gain_person_score");
            var fight = GuildBattleEventFight.CreateBuilder().SetPointId(request.PointId).SetChallengerInfo(MyWarUser()).SetChallengerArmyId(mine.Number)
                .SetDefenderInfo(WarUser(enemy, enemy.Members[0], EnemyZoneId)).SetDefenderArmyId(theirs.Number).SetIsChallengerWin(win)
                .SetRemainFightNum(remain).SetIsChangePointState(win).SetDeadTime(0).SetRecoverTime(WarRecoverSeconds);
            GuildBattleOneArmyInfo.Builder dead = (win ? theirs : mine).ToBuilder().SetState(GuildBattleArmyState.EGBAS_DEAD).SetCurrentFightNum(0)
                .SetDeadTime(0).SetRecoverTime(WarRecoverSeconds).SetPointId(win ? -1 : mine.PointId);
            if (win)
            {
                m_enemyArmy = dead.Build();
                m_warArmy = mine.ToBuilder().SetCurrentFightNum(remain).SetState(GuildBattleArmyState.EGBAS_INPOINT).SetPointId(request.PointId).Build();
                m_warOwners[request.PointId] = guild.Id;
                int pointRow = m_warPoints.Keys.First(id => Column(m_warPoints, id, "MAP_ID") == GuildWarMapId && Column(m_warPoints, id, "POINT_ID") == request.PointId);
                m_warScores[guild.Id] = (m_warScores.ContainsKey(guild.Id) ? m_warScores[guild.Id] : 0) + Column(m_warPoints, pointRow, "OCCUPY_SCORE");
                m_warMyScore += success;
                m_warEnemyScore += fail;
                m_warKills++;
            }
            else
            {
                m_warArmy = dead.Build();
                m_warArmyDeadAt = NowSeconds();
                m_enemyArmy = theirs.ToBuilder().SetCurrentFightNum(remain).Build();
                m_warMyScore += fail;
                m_warEnemyScore += success;
                m_warDeaths++;
            }
            int eventId = AddWarEvent(GuildBattleOneEventMsg.CreateBuilder().SetType(GuildBattleEventType.Guild_Battle_Event_Fight).SetFightParam(fight));
            Console.WriteLine("GameServer: GuildBattleFight point=" + request.PointId + " army=" + mine.Number + " defender=" + enemy.Members[0].Name
                + " event=" + eventId + " win=" + win + " remain=" + remain + " score=" + m_warScores[guild.Id] + " myScore=" + m_warMyScore);
            return GuildBattleFightResponse.CreateBuilder().SetEventId(eventId).SetFightResult(fight).Build();
        }
    }

    /// <summary>
    /// A fort of the war's map: the guild holding it and the armies garrisoned there.
    /// </summary>
    public GuildBattleGetOnePointFullInfoResponse GuildBattleGetOnePointFullInfo(int pointId)
    {
        lock (m_lock) lock (m_guilds)
        {
            if (!WarPointIds().Contains(pointId)) throw new RpcRefused(1);
            GuildBattleOnePointInfo info = WarPointInfo(pointId);
            Console.WriteLine("GameServer: GuildBattleGetOnePointFullInfo point=" + pointId + " occupant=" + info.OccupyUserName
                + " garrisons=" + info.GarrisonInfo.GarrisonInfoCount);
            return GuildBattleGetOnePointFullInfoResponse.CreateBuilder().SetInfo(info).Build();
        }
    }

    private GuildBattleReport WarGuildReport(Guild guild, int zoneId, int fight, int kills)
    {
        int score = m_warScores.ContainsKey(guild.Id) ? m_warScores[guild.Id] : 0;
        int other = m_warScores.Where(e => e.Key != guild.Id && m_guilds.ContainsKey(e.Key)).Select(e => e.Value).DefaultIfEmpty(0).Max();
        return GuildBattleReport.CreateBuilder().SetZoneId(zoneId).SetGuildId(guild.Id).SetGuildLevel(guild.Level).SetGuildName(guild.Name)
            .SetRanking(score >= other ? 1 : 2).SetGuildScore(score).SetIcon(guild.Icon).SetIconBorder(guild.IconKuang)
            .SetGuildheroTotalFightNum(fight).SetOccupiedPointCount(m_warOwners.Values.Count(id => id == guild.Id))
            .SetKillCount(kills).SetIsWin(WarOver() && score >= other).Build();
    }

    private GuildBattlePersonalReport WarPersonalReport(GuildMember member, int score, int kills, int deaths, GuildBattleOneArmyInfo army, int points)
    {
        return GuildBattlePersonalReport.CreateBuilder().SetUserId(member.UserId).SetUserLevel(member.Rank).SetUserName(member.Name)
            .SetRanking(score >= Math.Max(MyWar().Members.Select(p => p.m_warMyScore).DefaultIfEmpty(m_warMyScore).Max(), m_warEnemyScore) ? 1 : 2)
            .SetScore(score).SetKillCount(kills).SetDeadCount(deaths)
            .SetFightNum(FightNum.CreateBuilder().SetAllFightingNum(army != null ? army.CurrentFightNum : 0)).SetOccupiedPoint(points).Build();
    }

    /// <summary>
    /// The war's report: both guilds' (scores, forts held, kills, the winner once the war is over), the player's own
    /// and the MVP's (the player of the highest war score, of the guild's members and the other guild's leader). A poll (after the end) gets it only once the war is over.
    /// </summary>
    public GetGuildBattleReportResponse GetGuildBattleReport(bool isPolling)
    {
        lock (m_lock) lock (m_guilds)
        {
            Guild guild = MyGuildOrRefuse(), enemy = EnemyGuild();
            GetGuildBattleReportResponse.Builder builder = GetGuildBattleReportResponse.CreateBuilder();
            if ((isPolling && !WarOver()) || !m_warGuilds.Contains(guild.Id))
            {
                Console.WriteLine("GameServer: GetGuildBattleReport polling=" + isPolling + " report=False");
                return builder.Build();
            }
            GuildBattlePersonalReport mine = WarPersonalReport(Member(guild, m_userId), m_warMyScore, m_warKills, m_warDeaths, m_warArmy,
                m_warOwners.Values.Count(id => id == guild.Id));
            List<Player> members = MyWar().Members.Where(p => Member(guild, p.m_userId) != null).ToList();
            int kills = members.Sum(p => p.m_warKills), deaths = members.Sum(p => p.m_warDeaths);
            GuildBattlePersonalReport theirs = WarPersonalReport(enemy.Members[0], m_warEnemyScore, deaths, kills, m_enemyArmy,
                m_warOwners.Values.Count(id => id == enemy.Id));
            Player best = members.OrderByDescending(p => p.m_warMyScore).FirstOrDefault() ?? this;
            GuildBattlePersonalReport top = best == this ? mine : WarPersonalReport(Member(guild, best.m_userId), best.m_warMyScore, best.m_warKills,
                best.m_warDeaths, best.m_warArmy, mine.OccupiedPoint);
            GuildBattlePersonalReport mvp = top.Score >= theirs.Score ? top : theirs;
            builder.SetMyGuildReport(WarGuildReport(guild, OwnZoneId, members.Sum(p => p.m_warArmy.CurrentFightNum), kills))
                .SetEmemyGuildReport(WarGuildReport(enemy, EnemyZoneId, m_enemyArmy != null ? m_enemyArmy.CurrentFightNum : 0, deaths))
                .SetMyReport(mine).SetMvpReport(mvp);
            Console.WriteLine("GameServer: GetGuildBattleReport polling=" + isPolling + " report=True finished=" + WarOver()
                + " score=" + builder.MyGuildReport.GuildScore + ":" + builder.EmemyGuildReport.GuildScore + " mvp=" + mvp.UserName + " " + mvp.Score);
            return builder.Build();
        }
    }
}
