// Stand-in for the game server's guilds: two guilds with members, held once in the world all logins share
// (a guild one login creates is found, applied to and approved by the others), and the player's own membership.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using com.norbelio.common.proto.client;

public partial class Player
{
    private class Guild
    {
        public int Id;
        public string Name;
        public string Icon = "guild_icon_1";
        public string IconKuang = "guild_kuang_1";
        public string Note = string.Empty;
        public GuildApplyType ApplyType = GuildApplyType.ALL_JOIN;
        public int RankLimit = 1;
        public int Level = 1;
        public int Exp = 0;
        public long BuildTime = NowSeconds();
        public readonly List<GuildMember> Members = new List<GuildMember>();
        public readonly List<GuildLog> Logs = new List<GuildLog>();
        public readonly List<long> Applicants = new List<long>();
        public int BuffType = 1;
        public int BuffStep = 0;
        public int BuffExp = 0;
        public readonly List<RedPacket> RedPackets = new List<RedPacket>();
        // The guild's boss: its level, HP left (of its monster's DEFAULT_BLOOD), each member's damage.
        public int BossLevelId = GuildBossLevelId;
        public int BossHp = -1;
        // The guild level its leader published today (0: none).
        public int PublishedLevelId = 0;
        // The donations to the guild's exp, the newest first.
        public readonly List<GuildOneDonateBuffLog> DonateExpLog = new List<GuildOneDonateBuffLog>();
        public readonly Dictionary<long, GuildPvePlayerDamage> BossDamages = new Dictionary<long, GuildPvePlayerDamage>();
        // The heroes other members lent as mercenaries (member's user id, actor id).
        public readonly Dictionary<long, int> LentActors = new Dictionary<long, int>();
    }

    private class RedPacket
    {
        public int Id;
        public long SenderUserId;
        public string SenderName;
        public int Type;
        public int TotalDiamond;
        public int Count;
        public readonly List<long> Gainers = new List<long>();
        public readonly List<RedPackageOneGainLog> GainLog = new List<RedPackageOneGainLog>();
    }

    // Guild log types (the game's GuildLogType): a member joined (param1: the member's rank), left, the notice changed.
    private const int GuildLogJoin = (int)GuildLogType.Join;
    private const int GuildLogQuit = (int)GuildLogType.Quit;
    private const int GuildLogNote = (int)GuildLogType.Notice;

    // What all players share of the guilds: the guilds (their members, applicants, logs, donations, red
    // packets, boss, published level, lent actors), the next guild's id and the next red packet's.
    private partial class World
    {
        public readonly Dictionary<int, Guild> Guilds = StandInGuilds();
        public int NextGuildId = 103; // after the stand-in guilds, 101 and 102
        public int NextRedPacketId = 1;
    }

    // The guilds of the player's world; a guild request holds them locked.
    private Dictionary<int, Guild> m_guilds { get { return CoopWorld().Guilds; } }
    private int m_guildId = 0;
    private Dictionary<int, Dictionary<string, string>> m_guildDonateTable;
    private Dictionary<int, Dictionary<string, string>> m_guildDonateBuffTable;
    private Dictionary<int, Dictionary<string, string>> m_redPacketTable;
    // The guild's ranks (exp, welfare) and its buff's steps and exp.
    private Dictionary<int, Dictionary<string, string>> m_guildRankTable;
    private Dictionary<int, Dictionary<string, string>> m_guildBuffTable;
    private Dictionary<int, Dictionary<string, string>> m_guildBuffExpTable;
    private int m_donateBuffMaxExp;
    private int m_quickDonateBuffRatio = 1;
    private int m_guildBuyLevelMax = 0;
    // The player's own donations to the guild buff, the welfare steps taken, the cards lent as mercenaries.
    private int m_donateBuffExp = 0;
    private readonly List<int> m_welfareSteps = new List<int>();
    private readonly List<MyMercenaryInfo> m_mercenaries = new List<MyMercenaryInfo>();
    // The mercenary hired for each mode (the tower's, the god road's).
    private readonly Dictionary<GuildMercenaryIndex, MercenaryInfo> m_hiredMercenaries = new Dictionary<GuildMercenaryIndex, MercenaryInfo>();
    private const int GuildBossLevelId = 90101;
    private Dictionary<int, Dictionary<string, string>> m_monsterTable;

    private void ReadGuildTables(string dataDir)
    {
        m_guildDonateTable = ReadTable(Path.Combine(dataDir, "Resources/Text/NSysGuildDonate.bytes"));
        m_guildDonateBuffTable = ReadTable(Path.Combine(dataDir, "Resources/Text/NSysGuildDonateBuff.bytes"));
        m_redPacketTable = ReadTable(Path.Combine(dataDir, "Resources/Text/NSysRedPacket.bytes"));
        m_monsterTable = ReadTable(Path.Combine(dataDir, "Resources/Text/NSysMonsterInfos.bytes"));
        // The guild's levels (the boss's among them) join the map table, as the client merges them into its map list.
        foreach (var level in ReadTable(Path.Combine(dataDir, "Resources/Text/NSysGuildLevel.bytes"))) m_mapTable[level.Key] = level.Value;
        m_guildRankTable = ReadTable(Path.Combine(dataDir, "Resources/Text/NSysGuildRank.bytes"));
        m_guildBuffTable = ReadTable(Path.Combine(dataDir, "Resources/Text/NSysGuildBuff.bytes"));
        m_guildBuffExpTable = ReadTable(Path.Combine(dataDir, "Resources/Text/NSysGuildBuffExp.bytes"));
        m_donateBuffMaxExp = 0;
        string config = Path.Combine(dataDir, "Resources/Text/config.bytes");
        foreach (string line in File.Exists(config) ? File.ReadAllLines(config) : new string[0])
        {
            if (line.StartsWith("guild_donate_buff_max_exp:"))
            {
                m_donateBuffMaxExp = int.Parse(line.Substring(line.IndexOf(':') + 1).Trim());
            }
            if (line.StartsWith("guild_buy_level_max_count:"))
            {
                m_guildBuyLevelMax = int.Parse(line.Substring(line.IndexOf(':') + 1).Trim());
            }
            if (line.StartsWith("guild_quick_donate_buff_ratio:"))
            {
                m_quickDonateBuffRatio = int.Parse(line.Substring(line.IndexOf(':') + 1).Trim());
            }
        }
    }

    private static Dictionary<int, Guild> StandInGuilds()
    {
        var guilds = new Dictionary<int, Guild>();
        Guild wolves = new Guild { Id = 101, Name = "Iron Wolves", Note = "Hunt together.", Level = 2, Exp = 120, PublishedLevelId = GuildBossLevelId };
        wolves.Members.Add(StandInMember(20001, "Greymane", 12, GuildRole.GuildRoleArchduke));
        wolves.Members.Add(StandInMember(20002, "Fenra", 8, GuildRole.Elder));
        wolves.LentActors[20001] = s_startActorIds[1];
        Guild oaks = new Guild { Id = 102, Name = "Silver Oaks", Note = "Ask to join.", ApplyType = GuildApplyType.NOTIFY_JOIN };
        oaks.Members.Add(StandInMember(20003, "Elmwood", 15, GuildRole.GuildRoleArchduke));
        foreach (Guild guild in new[] { wolves, oaks })
        {
            foreach (GuildMember member in guild.Members)
            {
                guild.Logs.Add(GuildLog.CreateBuilder().SetLogTime(guild.BuildTime).SetLogType(GuildLogJoin).SetParam1(member.Rank).Build());
            }
            guilds[guild.Id] = guild;
        }
        return guilds;
    }

    private static GuildMember StandInMember(long userId, string name, int rank, GuildRole role)
    {
        return GuildMember.CreateBuilder().SetUserId(userId).SetName(name).SetRank(rank).SetGuildRole(role)
            .SetLastLoginTime(NowSeconds()).SetJoinGuildTime(NowSeconds()).Build();
    }

    // The player's guild, while the guild holds the player among its members (a member removed is out).
    private Guild MyGuild()
    {
        Guild guild;
        return m_guildId != 0 && m_guilds.TryGetValue(m_guildId, out guild) && Member(guild, m_userId) != null ? guild : null;
    }

    // The player's guild in its PlayerInfo.
    private void GuildFields(PlayerInfo.Builder builder)
    {
        Guild guild = MyGuild();
        builder.GuildId = guild != null ? guild.Id : 0;
        builder.GuildName = guild != null ? guild.Name : string.Empty;
    }

    private GuildInfo GuildInfoOf(Guild guild)
    {
        return GuildInfo.CreateBuilder().SetId(guild.Id).SetName(guild.Name).SetIcon(guild.Icon).SetIconKuang(guild.IconKuang)
            .SetNote(guild.Note).SetGuildApplyType(guild.ApplyType).SetRankLimit(guild.RankLimit)
            .SetCurrentMemNo(guild.Members.Count).SetGuildLv(guild.Level).SetGuildExp(guild.Exp)
            .SetBuildGuildTime(guild.BuildTime).Build();
    }

    private void Join(Guild guild, GuildRole role)
    {
        guild.Members.Add(GuildMember.CreateBuilder().SetUserId(m_userId).SetName(m_nickName).SetRank(m_level)
            .SetGuildRole(role).SetLastLoginTime(NowSeconds()).SetJoinGuildTime(NowSeconds()).Build());
        guild.Logs.Add(GuildLog.CreateBuilder().SetLogTime(NowSeconds()).SetLogType(GuildLogJoin).SetParam1(m_level).Build());
        guild.Applicants.Remove(m_userId);
        m_guildId = guild.Id;
        CardsJoinGuildBoss(true);
    }

    private void CardsJoinGuildBoss(bool can)
    {
        for (int i = 0; i < m_cards.Count; i++)
        {
            m_cards[i] = m_cards[i].ToBuilder().SetCanJoinGuildBoss(can).Build();
        }
    }

    /// <summary>
    /// A new guild led by the player, under a name no other guild has; a player already in a guild may not.
    /// </summary>
    public CreateGuildResponse CreateGuild(CreateGuildRequest request)
    {
        lock (m_lock) lock (m_guilds)
        {
            string name = request.HasName ? request.Name : request.GuildName;
            if (MyGuild() != null || string.IsNullOrEmpty(name) || m_guilds.Values.Any(g => g.Name == name))
            {
                throw new RpcRefused(1);
            }
            Guild guild = new Guild { Id = CoopWorld().NextGuildId++, Name = name, Note = request.Note ?? string.Empty,
                ApplyType = request.GuildApplyType, RankLimit = request.RankLimit };
            if (request.HasIcon) guild.Icon = request.Icon;
            if (request.HasIconKuang) guild.IconKuang = request.IconKuang;
            m_guilds[guild.Id] = guild;
            guild.Applicants.AddRange(s_guildless.Select(m => m.UserId));
            Join(guild, GuildRole.GuildRoleArchduke);
            Console.WriteLine("GameServer: CreateGuild name=" + name + " id=" + guild.Id);
            return CreateGuildResponse.CreateBuilder().SetPlayerInfo(PlayerInfo()).Build();
        }
    }

    public ShowGuildListResponse ShowGuildList()
    {
        lock (m_lock) lock (m_guilds)
        {
            ShowGuildListResponse.Builder builder = ShowGuildListResponse.CreateBuilder();
            foreach (Guild guild in m_guilds.Values)
            {
                builder.AddGuildInfo(GuildInfoOf(guild));
            }
            builder.PlayerInfo = PlayerInfo();
            return builder.Build();
        }
    }

    /// <summary>
    /// The guilds of the asked id, or whose name holds the key word.
    /// </summary>
    public SearchGuildResponse SearchGuild(SearchGuildRequest request)
    {
        lock (m_lock) lock (m_guilds)
        {
            SearchGuildResponse.Builder builder = SearchGuildResponse.CreateBuilder();
            foreach (Guild guild in m_guilds.Values)
            {
                if (guild.Id == request.Id || (!string.IsNullOrEmpty(request.KeyWord) && guild.Name.Contains(request.KeyWord)))
                {
                    builder.AddGuildInfo(GuildInfoOf(guild));
                }
            }
            Console.WriteLine("GameServer: SearchGuild id=" + request.Id + " found=" + builder.GuildInfoCount);
            return builder.Build();
        }
    }

    /// <summary>
    /// An application: an open guild takes the player at once (result 1), one that asks its leader keeps the
    /// application (result 2), a closed one, a full rank limit, a player already in a guild or an unknown
    /// guild refuses it (result 0).
    /// </summary>
    public UserGuildApplyResponse UserGuildApply(int guildId)
    {
        lock (m_lock) lock (m_guilds)
        {
            Guild guild;
            int result = 0;
            if (MyGuild() == null && m_guilds.TryGetValue(guildId, out guild) && m_level >= guild.RankLimit)
            {
                if (guild.ApplyType == GuildApplyType.ALL_JOIN)
                {
                    Join(guild, GuildRole.Normal);
                    result = 1;
                }
                else if (guild.ApplyType == GuildApplyType.NOTIFY_JOIN)
                {
                    if (!guild.Applicants.Contains(m_userId)) guild.Applicants.Add(m_userId);
                    result = 2;
                }
            }
            Console.WriteLine("GameServer: UserGuildApply guild=" + guildId + " result=" + result);
            return UserGuildApplyResponse.CreateBuilder().SetResult(result).SetPlayerInfo(PlayerInfo()).Build();
        }
    }

    private Guild MyGuildOrRefuse()
    {
        Guild guild = MyGuild();
        if (guild == null)
        {
            // A member the guild removed: GUILD_MEMBER_NOT_EXIST, on which the game clears its guild.
            throw new RpcRefused(m_guildId != 0 && m_guilds.ContainsKey(m_guildId) ? (int)ErrorCode.GUILD_MEMBER_NOT_EXIST : 1);
        }
        return guild;
    }

    public ShowGuildPageResponse ShowGuildPage()
    {
        lock (m_lock) lock (m_guilds)
        {
            Guild guild = MyGuildOrRefuse();
            ShowGuildPageResponse.Builder builder = ShowGuildPageResponse.CreateBuilder();
            builder.GuildInfo = GuildInfoOf(guild);
            builder.AddRangeGuildMember(guild.Members);
            builder.GuildRole = guild.Members.First(m => m.UserId == m_userId).GuildRole;
            builder.IsApply = guild.Applicants.Count > 0;
            builder.MyActive = MyActive.CreateBuilder().Build();
            builder.TodayGainWelfareInfo = GuildUserTodayGainWelfareInfo.CreateBuilder().Build();
            builder.DonateExpLog = GuildDonateExpLog.CreateBuilder().AddRangeLog(guild.DonateExpLog).Build();
            Console.WriteLine("GameServer: ShowGuildPage guild=" + guild.Id + " members=" + guild.Members.Count);
            return builder.Build();
        }
    }

    public GuildMemberListResponse GuildMemberList()
    {
        lock (m_lock) lock (m_guilds)
        {
            Guild guild = MyGuildOrRefuse();
            Console.WriteLine("GameServer: GuildMemberList guild=" + guild.Id + " members=" + guild.Members.Count
                + " (" + string.Join(", ", guild.Members.Select(m => m.Name)) + ")");
            return GuildMemberListResponse.CreateBuilder().AddRangeGuildMember(guild.Members).Build();
        }
    }

    public GuildLogResponse GuildLogs()
    {
        lock (m_lock) lock (m_guilds)
        {
            Guild guild = MyGuildOrRefuse();
            Console.WriteLine("GameServer: GuildLog guild=" + guild.Id + " entries=" + guild.Logs.Count);
            return GuildLogResponse.CreateBuilder().AddRangeGuildLog(guild.Logs).Build();
        }
    }

    /// <summary>
    /// The guild's notice, as its leader or an elder writes it.
    /// </summary>
    public void UpdateGuildNote(string note)
    {
        lock (m_lock) lock (m_guilds)
        {
            Guild guild = MyGuildOrRefuse();
            if (guild.Members.First(m => m.UserId == m_userId).GuildRole == GuildRole.Normal)
            {
                throw new RpcRefused(1);
            }
            guild.Note = note ?? string.Empty;
            guild.Logs.Add(GuildLog.CreateBuilder().SetLogTime(NowSeconds()).SetLogType(GuildLogNote).Build());
            Console.WriteLine("GameServer: guild " + guild.Id + " notice=" + guild.Note);
        }
    }

    /// <summary>
    /// The player leaves the guild; a guild left empty is gone, and a leader leaving hands the lead to the next member.
    /// </summary>
    public QuitGuildResponse QuitGuild()
    {
        lock (m_lock) lock (m_guilds)
        {
            Guild guild = MyGuildOrRefuse();
            GuildMember me = guild.Members.First(m => m.UserId == m_userId);
            guild.Members.Remove(me);
            guild.Logs.Add(GuildLog.CreateBuilder().SetLogTime(NowSeconds()).SetLogType(GuildLogQuit).SetParam1(m_level).Build());
            if (guild.Members.Count == 0)
            {
                m_guilds.Remove(guild.Id);
            }
            else if (me.GuildRole == GuildRole.GuildRoleArchduke)
            {
                guild.Members[0] = guild.Members[0].ToBuilder().SetGuildRole(GuildRole.GuildRoleArchduke).Build();
            }
            m_guildId = 0;
            CardsJoinGuildBoss(false);
            BackMercenaries();
            Console.WriteLine("GameServer: QuitGuild guild=" + guild.Id + " members left=" + guild.Members.Count);
            return QuitGuildResponse.CreateBuilder().SetPlayerInfo(PlayerInfo()).Build();
        }
    }

    public CardInfoListResponse CardInfoList()
    {
        lock (m_lock)
        {
            return CardInfoListResponse.CreateBuilder().AddRangeOwnedCardInfo(m_cards).Build();
        }
    }

    private GuildMember Member(Guild guild, long userId)
    {
        return guild.Members.FirstOrDefault(m => m.UserId == userId);
    }

    private CommonRewardRes PlayerReward()
    {
        return CommonRewardRes.CreateBuilder().SetPlayerInfo(PlayerInfo()).Build();
    }

    /// <summary>
    /// A gold donation to a guild member: the guild donation table's first step (CONSUME_COUNT gold, ADD_GUILD_EXP
    /// for the guild); a player short of gold is refused.
    /// </summary>
    public DonateResponse Donate(DonateRequest request)
    {
        lock (m_lock) lock (m_guilds)
        {
            Guild guild = MyGuildOrRefuse();
            GuildMember member = Member(guild, request.UserId);
            int cost = Column(m_guildDonateTable, 1, "CONSUME_COUNT");
            if (member == null || request.Type != DonateType.DONATE_GOLD)
            {
                throw new RpcRefused(1);
            }
            if (member.UserId == m_userId) throw new RpcRefused((int)ErrorCode.GUILD_ISSELF);
            if (m_gold < cost) throw new RpcRefused(ErrorNoGold);
            m_gold -= cost;
            AddGuildExp(guild, Column(m_guildDonateTable, 1, "ADD_GUILD_EXP"));
            guild.Members[guild.Members.IndexOf(member)] = member.ToBuilder().SetDonatedCount(member.DonatedCount + 1)
                .SetDonatedGoldCount(member.DonatedGoldCount + cost).Build();
            Console.WriteLine("GameServer: Donate " + cost + " gold to " + member.Name + " gold=" + m_gold + " guildExp=" + guild.Exp);
            return DonateResponse.CreateBuilder().SetPlayerInfo(PlayerInfo()).SetSyncHeart(SyncHeart()).Build();
        }
    }

    // The guild's rank rises while its exp reaches its rank's EXP and a next rank is in the table.
    private void AddGuildExp(Guild guild, int exp)
    {
        guild.Exp += exp;
        while (RowWhere(m_guildRankTable, "RANK", guild.Level + 1) != null && guild.Exp >= Value(RowWhere(m_guildRankTable, "RANK", guild.Level), "EXP"))
        {
            guild.Level++;
        }
    }

    private com.norbelio.common.proto.client.MyGuildBuffInfo MyGuildBuff(Guild guild)
    {
        return com.norbelio.common.proto.client.MyGuildBuffInfo.CreateBuilder().SetDonateExp(m_donateBuffExp)
            .SetGuildBuffInfo(GuildBuffInfo.CreateBuilder().SetBuffType(guild.BuffType).SetStep(guild.BuffStep).SetBuffExp(guild.BuffExp).Build())
            .SetLog(GuildDonateBuffLog.CreateBuilder().Build()).Build();
    }

    public MyGuildBuffInfoResponse MyGuildBuff()
    {
        lock (m_lock) lock (m_guilds)
        {
            return MyGuildBuffInfoResponse.CreateBuilder().SetMyGuildBuffInfo(MyGuildBuff(MyGuildOrRefuse())).Build();
        }
    }

    /// <summary>
    /// Items donated to the guild buff: they leave the bag, each counting its GUILD_BUFF_ADD exp (NSysItemInfos)
    /// for the guild's buff and the player's own donations; items the bag lacks are refused. The steps of the
    /// donate-buff table (DONATE_EXP_PERCENT of guild_donate_buff_max_exp) that the player's exp passes are
    /// gained and their REWARDS paid.
    /// </summary>
    public GuildDonateBuffResponse GuildDonateBuff(GuildDonateBuffRequest request)
    {
        lock (m_lock) lock (m_guilds)
        {
            Guild guild = MyGuildOrRefuse();
            int exp = 0;
            foreach (CommonItem item in request.ItemInfosList)
            {
                int each = Column(m_itemTable, item.StuffItemId, "GUILD_BUFF_ADD");
                if (each <= 0 || item.StuffItemCount <= 0 || StuffByItemId(item.StuffItemId).Count < item.StuffItemCount)
                {
                    throw new RpcRefused(ErrorNoItems);
                }
                exp += each * item.StuffItemCount;
            }
            if (exp <= 0)
            {
                throw new RpcRefused(ErrorNoItems);
            }
            List<StuffInfo> stuff = request.ItemInfosList.Select(item => TakeStuff(item.StuffItemId, item.StuffItemCount)).ToList();
            GuildDonateBuffResponse.Builder builder = GuildDonateBuffResponse.CreateBuilder();
            builder.AddRangeGainRewardSteps(AddDonateBuffExp(guild, exp));
            Console.WriteLine("GameServer: GuildDonateBuff exp+" + exp + " donateExp=" + m_donateBuffExp + " buffExp=" + guild.BuffExp
                + " steps=" + string.Join(",", builder.GainRewardStepsList) + " buffStep=" + guild.BuffStep + " gold=" + m_gold);
            builder.CommonRes = PlayerReward().ToBuilder().AddRangeOwnedStuffInfo(stuff).Build();
            builder.MyActive = MyActive.CreateBuilder().Build();
            builder.MyGuildBuffInfo = MyGuildBuff(guild);
            return builder.Build();
        }
    }

    // Exp donated to the guild buff: the buff's step is the highest of its type (NSysGuildBuff) whose
    // NEED_PERCENT of the type's exp span (NSysGuildBuffExp, cumulative by type) the guild's buff exp reaches;
    // the donate-buff steps the player's exp passes are gained, their REWARDS paid.
    private List<int> AddDonateBuffExp(Guild guild, int exp)
    {
        int before = m_donateBuffExp;
        m_donateBuffExp += exp;
        guild.BuffExp += exp;
        int span = Column(m_guildBuffExpTable, guild.BuffType + 1, "EXP") - Column(m_guildBuffExpTable, guild.BuffType, "EXP");
        guild.BuffStep = m_guildBuffTable.Values.Where(row => Value(row, "TYPE") == guild.BuffType && guild.BuffExp >= span * Value(row, "NEED_PERCENT") / 100)
            .Select(row => Value(row, "STEP")).DefaultIfEmpty(0).Max();
        List<int> steps = new List<int>();
        foreach (int step in m_guildDonateBuffTable.Keys.OrderBy(k => k))
        {
            if (before < DonateBuffNeed(step) && m_donateBuffExp >= DonateBuffNeed(step))
            {
                steps.Add(step);
                GiveAwards(m_guildDonateBuffTable[step]["REWARDS"], 2);
            }
        }
        return steps;
    }

    private int DonateBuffNeed(int step)
    {
        return m_donateBuffMaxExp * Column(m_guildDonateBuffTable, step, "DONATE_EXP_PERCENT") / 100;
    }

    /// <summary>
    /// The guild buff's quick donation: the exp up to the player's next donate-buff step, bought with one
    /// diamond for each guild_quick_donate_buff_ratio exp; a player past the last step or short of diamonds
    /// is refused.
    /// </summary>
    public GuildQuickDonateBuffResponse GuildQuickDonateBuff()
    {
        lock (m_lock) lock (m_guilds)
        {
            Guild guild = MyGuildOrRefuse();
            int step = m_guildDonateBuffTable.Keys.OrderBy(k => k).FirstOrDefault(k => m_donateBuffExp < DonateBuffNeed(k));
            int exp = step == 0 ? 0 : DonateBuffNeed(step) - m_donateBuffExp;
            int cost = (int)Math.Ceiling((double)exp / m_quickDonateBuffRatio);
            if (exp <= 0 || m_rmb < cost)
            {
                throw new RpcRefused(1);
            }
            m_rmb -= cost;
            List<int> steps = AddDonateBuffExp(guild, exp);
            Console.WriteLine("GameServer: GuildQuickDonateBuff exp+" + exp + " rmb=" + m_rmb + " donateExp=" + m_donateBuffExp
                + " steps=" + string.Join(",", steps) + " buffStep=" + guild.BuffStep + " gold=" + m_gold);
            return GuildQuickDonateBuffResponse.CreateBuilder().SetCommonRes(PlayerReward()).SetGainRewardStep(steps.Last())
                .SetMyActive(MyActive.CreateBuilder().Build()).SetMyGuildBuffInfo(MyGuildBuff(guild)).Build();
        }
    }

    /// <summary>
    /// The day's guild welfare, once a step: the WEAFAREn_REWARDS of the guild's rank (NSysGuildRank).
    /// </summary>
    public GetGuildWelfareResponse GetGuildWelfare(int step)
    {
        lock (m_lock) lock (m_guilds)
        {
            Guild guild = MyGuildOrRefuse();
            Dictionary<string, string> rank = RowWhere(m_guildRankTable, "RANK", guild.Level);
            if (step < 1 || step > 3 || rank == null || m_welfareSteps.Contains(step))
            {
                throw new RpcRefused(1);
            }
            m_welfareSteps.Add(step);
            GiveAwards(rank["WEAFARE" + step + "_REWARDS"], 2);
            Console.WriteLine("GameServer: GetGuildWelfare step=" + step + " gold=" + m_gold);
            return GetGuildWelfareResponse.CreateBuilder().SetCommonRes(PlayerReward()).SetStep(step).Build();
        }
    }

    /// <summary>
    /// A red packet of the red-packet table's row of its TYPE and ITEM_ID (0: bought with diamonds): BUY_RMB
    /// diamonds spent, TOTAL_DIAMOND diamonds in TOTAL_COUNT shares for the guild, the sender paid its
    /// SENDER_GAIN_REWARDS; a player short of diamonds is refused.
    /// </summary>
    public SendGuildRedPacketResponse SendGuildRedPacket(SendGuildRedPacketRequest request)
    {
        lock (m_lock) lock (m_guilds)
        {
            Guild guild = MyGuildOrRefuse();
            int row = m_redPacketTable.Keys.FirstOrDefault(id => Column(m_redPacketTable, id, "TYPE") == request.Type
                && Column(m_redPacketTable, id, "ITEM_ID") == request.ItemId);
            int cost = Column(m_redPacketTable, row, "BUY_RMB");
            int diamonds = Column(m_redPacketTable, row, "TOTAL_DIAMOND");
            int count = Column(m_redPacketTable, row, "TOTAL_COUNT");
            if (request.ItemId != 0 || diamonds <= 0 || count <= 0 || m_rmb < cost)
            {
                throw new RpcRefused(1);
            }
            m_rmb -= cost;
            GiveAwards(m_redPacketTable[row]["SENDER_GAIN_REWARDS"], 2);
            LimitTimeActivityLottoResponse.Builder shown = LimitTimeActivityLottoResponse.CreateBuilder();
            foreach (string[] award in m_redPacketTable[row]["SENDER_GAIN_REWARDS"].Split(';').Select(a => a.Split(',')).Where(a => a.Length == 3))
            {
                shown.AddRewards(CommonReward.CreateBuilder().SetType(int.Parse(award[0])).SetId(int.Parse(award[1])).SetCount(int.Parse(award[2])));
            }
            RedPacket packet = new RedPacket { Id = CoopWorld().NextRedPacketId++, SenderUserId = m_userId, SenderName = m_nickName,
                Type = request.Type, TotalDiamond = diamonds, Count = count };
            guild.RedPackets.Add(packet);
            Console.WriteLine("GameServer: SendGuildRedPacket id=" + packet.Id + " diamonds=" + diamonds + " rmb=" + m_rmb + " gold=" + m_gold);
            return SendGuildRedPacketResponse.CreateBuilder().SetCommonRes(PlayerReward()).SetMyActive(MyActive.CreateBuilder().Build())
                .SetShowRewards(shown).Build();
        }
    }

    private int GainedInGuild(Guild guild)
    {
        return guild.RedPackets.Sum(p => p.Gainers.Contains(m_userId) ? p.TotalDiamond / p.Count : 0);
    }

    public GetOneGuildAllRedPacketResponse GetOneGuildAllRedPacket()
    {
        lock (m_lock) lock (m_guilds)
        {
            Guild guild = MyGuildOrRefuse();
            GetOneGuildAllRedPacketResponse.Builder builder = GetOneGuildAllRedPacketResponse.CreateBuilder();
            foreach (RedPacket packet in guild.RedPackets.Where(p => p.Gainers.Count < p.Count))
            {
                builder.AddInfo(RedPacketInfo.CreateBuilder().SetId(packet.Id).SetSenderUserId(packet.SenderUserId)
                    .SetSenderNickName(packet.SenderName).SetType(packet.Type).SetTotalDiamond(packet.TotalDiamond)
                    .SetTotalPacketCount(packet.Count).SetUsedCount(packet.Gainers.Count)
                    .SetGainLog(GainLog.CreateBuilder().AddRangeOneLog(packet.GainLog)).Build());
            }
            builder.TotalGainRedPacketDiamondInTheGuild = GainedInGuild(guild);
            return builder.Build();
        }
    }

    /// <summary>
    /// One share of a red packet; a packet already gained by the player (fail code 1) or emptied (2) gives none.
    /// </summary>
    public GainGuildRedPacketResponse GainGuildRedPacket(int id)
    {
        lock (m_lock) lock (m_guilds)
        {
            Guild guild = MyGuildOrRefuse();
            RedPacket packet = guild.RedPackets.FirstOrDefault(p => p.Id == id);
            GainGuildRedPacketResponse.Builder builder = GainGuildRedPacketResponse.CreateBuilder();
            int fail = packet == null || packet.Gainers.Count >= packet.Count ? 2 : packet.Gainers.Contains(m_userId) ? 1 : 0;
            if (fail != 0)
            {
                Console.WriteLine("GameServer: GainGuildRedPacket id=" + id + " fail=" + fail);
                return builder.SetIsSuccess(false).SetFailCode(fail).Build();
            }
            int share = packet.TotalDiamond / packet.Count;
            packet.Gainers.Add(m_userId);
            packet.GainLog.Add(RedPackageOneGainLog.CreateBuilder().SetUserId(m_userId).SetNickName(m_nickName)
                .SetGainDiamondCount(share).SetPlayerLv(m_level).Build());
            m_rmb += share;
            Console.WriteLine("GameServer: GainGuildRedPacket id=" + id + " share=" + share + " rmb=" + m_rmb);
            builder.SetIsSuccess(true).SetCommonRes(PlayerReward()).SetTotalGainRedPacketDiamondInTheGuild(GainedInGuild(guild));
            builder.ShowRewards = LimitTimeActivityLottoResponse.CreateBuilder()
                .AddRewards(CommonReward.CreateBuilder().SetType((int)CommonAwardType.RMB).SetId(0).SetCount(share).Build()).Build();
            return builder.Build();
        }
    }

    /// <summary>
    /// One of the player's cards lent to the guild as a mercenary; a card not the player's, or lent already, is refused.
    /// </summary>
    public SendMercenaryResponse SendMercenary(int ownedCardId)
    {
        lock (m_lock) lock (m_guilds)
        {
            MyGuildOrRefuse();
            if (!m_cards.Any(c => c.Id == ownedCardId) || m_mercenaries.Any(m => m.OwnedCardId == ownedCardId))
            {
                throw new RpcRefused(1);
            }
            m_mercenaries.Add(MyMercenaryInfo.CreateBuilder().SetOwnedCardId(ownedCardId).SetSendTime(NowSeconds()).SetEmployGold(0).Build());
            LentCards().Add(m_cards.First(c => c.Id == ownedCardId));
            Console.WriteLine("GameServer: SendMercenary card=" + ownedCardId + " lent=" + m_mercenaries.Count);
            return SendMercenaryResponse.CreateBuilder().AddRangeMyMercenaryInfo(m_mercenaries).Build();
        }
    }

    // The cards each login lent as mercenaries, as they were lent, by the login's user id.
    private partial class World
    {
        public readonly Dictionary<long, List<OwnedCardInfo>> LentCards = new Dictionary<long, List<OwnedCardInfo>>();
    }

    // The player's lent cards in the world; a guild request holds them locked.
    private List<OwnedCardInfo> LentCards()
    {
        List<OwnedCardInfo> cards;
        if (!CoopWorld().LentCards.TryGetValue(m_userId, out cards))
        {
            CoopWorld().LentCards[m_userId] = cards = new List<OwnedCardInfo>();
        }
        return cards;
    }

    // The chat: open, with one world room (the id the game's editor platform keeps history for) and, for a
    // guild's member, the guild's room; a line sent costs no safety score.
    private const string WorldRoomId = "mock_leancloud_world_room";
    private const int ChatSafeScore = 100;
    private int m_chatSendCount = 0;

    private GetJoinConversationSignatureResponse ChatRoom(ChatRoomType room, string conversationId)
    {
        return GetJoinConversationSignatureResponse.CreateBuilder()
            .SetChatType(ChatType.ChatTypePublic).SetRoomType(room).SetConversationId(conversationId)
            .SetSignature(Guid.NewGuid().ToString("N")).SetTimestamp(NowSeconds().ToString()).SetNonce(Guid.NewGuid().ToString("N")).Build();
    }

    private GetLeanCloudChatInfoResponse LeanCloudChatInfo()
    {
        GetLeanCloudChatInfoResponse.Builder builder = GetLeanCloudChatInfoResponse.CreateBuilder().SetClientId("chat_" + m_userId).SetIsForbid(false)
            .SetLoginSignature(Guid.NewGuid().ToString("N")).SetLoginTimestamp(NowSeconds().ToString()).SetLoginNonce(Guid.NewGuid().ToString("N"))
            .SetSafeScore(ChatSafeScore).SetTodaySendCount(m_chatSendCount).AddConversationSignature(ChatRoom(ChatRoomType.ChatRoomTypeWorld, WorldRoomId));
        if (MyGuild() != null)
        {
            builder.AddConversationSignature(ChatRoom(ChatRoomType.ChatRoomTypeGuildRoom, "guild_room_" + m_guildId));
        }
        return builder.Build();
    }

    // The war's two chat rooms: its guild's own and the one both guilds share.
    private GuildBattleChatRoomInfo WarChatRooms(Guild guild, Guild enemy)
    {
        return GuildBattleChatRoomInfo.CreateBuilder().SetIsOpenChat(true)
            .AddRoomInfo(WarChatRoom(GuildBattleChatMsgTypeEnum.GuildRoom, "guild_battle_room_" + guild.Id))
            .AddRoomInfo(WarChatRoom(GuildBattleChatMsgTypeEnum.BattleRoom, "guild_battle_room_" + Math.Min(guild.Id, enemy.Id) + "_" + Math.Max(guild.Id, enemy.Id)))
            .Build();
    }

    private JoinGuildBattleChatRoomConversationSignature WarChatRoom(GuildBattleChatMsgTypeEnum room, string conversationId)
    {
        return JoinGuildBattleChatRoomConversationSignature.CreateBuilder().SetMsgType(room).SetConversationId(conversationId)
            .SetSignature(Guid.NewGuid().ToString("N")).SetTimestamp(NowSeconds().ToString()).SetNonce(Guid.NewGuid().ToString("N")).Build();
    }

    // Chat is open, with its sign-in, in the player's data after login.
    private void ChatFields(CommonUserDataResponse.Builder builder)
    {
        builder.IsOpenChat = true;
        builder.LeanCloudInfo = LeanCloudChatInfo();
    }

    public GetLeanCloudChatInfoResponse GetLeanCloudChatInfo()
    {
        lock (m_lock)
        {
            return LeanCloudChatInfo();
        }
    }

    /// <summary>
    /// A line the player sent, as the chat's log keeps it.
    /// </summary>
    public ChatLogResponse ChatLog(ChatLogRequest request)
    {
        lock (m_lock)
        {
            m_chatSendCount++;
            Console.WriteLine("GameServer: ChatLog room=" + request.ConversationId + " " + m_nickName + ": " + request.Text);
            return ChatLogResponse.CreateBuilder().SetSafeScore(ChatSafeScore).SetTodaySendCount(m_chatSendCount).Build();
        }
    }

    // The boss's full HP: its monster's (the map's first MONSTER_INFO) DEFAULT_BLOOD.
    private int GuildBossMaxHp(Guild guild)
    {
        Dictionary<string, string> row;
        string monsters;
        int monsterId;
        if (m_mapTable.TryGetValue(guild.BossLevelId, out row) && row.TryGetValue("MONSTER_INFO", out monsters)
            && int.TryParse(monsters.Split(';')[0], out monsterId))
        {
            return Column(m_monsterTable, monsterId, "DEFAULT_BLOOD");
        }
        return 0;
    }

    private Guild GuildWithBoss()
    {
        Guild guild = MyGuildOrRefuse();
        if (guild.BossHp < 0)
        {
            guild.BossHp = GuildBossMaxHp(guild);
            // The stand-in guild's leader has fought its boss once already.
            GuildMember leader = guild.Members.FirstOrDefault(m => m.GuildRole == GuildRole.GuildRoleArchduke && m.UserId != m_userId);
            if (leader != null)
            {
                AddBossDamage(guild, leader.UserId, leader.Name, guild.BossHp / 5);
            }
        }
        return guild;
    }

    private void AddBossDamage(Guild guild, long userId, string name, int damage)
    {
        damage = Math.Min(damage, guild.BossHp);
        GuildPvePlayerDamage old;
        int total = guild.BossDamages.TryGetValue(userId, out old) ? old.Playerdamage + damage : damage;
        guild.BossDamages[userId] = GuildPvePlayerDamage.CreateBuilder().SetUserid((int)userId).SetPlayername(name).SetPlayerdamage(total).Build();
        guild.BossHp -= damage;
    }

    private List<GuildPvePlayerDamage> BossRank(Guild guild)
    {
        return guild.BossDamages.Values.OrderByDescending(d => d.Playerdamage).ToList();
    }

    /// <summary>
    /// The guild boss's level with the guild-boss team: its cards, and the boss's HP left as a ratio of its full HP.
    /// The boss is the level the guild published today: the level the request names (the game's team path names
    /// none, 0: it reads NSysGuildPveList, a table the game does not load) must be it; none published is refused.
    /// </summary>
    public GuildPveStartResponse GuildPveStart(int levelId)
    {
        lock (m_lock) lock (m_guilds)
        {
            Guild guild = GuildWithBoss();
            if (guild.PublishedLevelId == 0 || (levelId != 0 && levelId != guild.PublishedLevelId))
            {
                throw new RpcRefused((int)ErrorCode.GUILD_LEVEL_NOT_PUBLISH);
            }
            int maxHp = GuildBossMaxHp(guild);
            if (guild.BossHp <= 0 || maxHp <= 0)
            {
                throw new RpcRefused(1);
            }
            List<OwnedCardInfo> cards = new List<OwnedCardInfo>();
            foreach (string id in m_teams[TeamId(PlayerTeamIndex.PTIndex_GuildPve)].CardIds.Split(';'))
            {
                cards.AddRange(m_cards.Where(c => c.Id.ToString() == id));
            }
            m_playingLevelId = guild.BossLevelId;
            Console.WriteLine("GameServer: GuildPveStart level=" + guild.BossLevelId + " cards=" + cards.Count + " bossHp=" + guild.BossHp + "/" + maxHp);
            LevelStartResponse level = LevelStartResponse.CreateBuilder().AddRangeOwnedCardInfo(cards).SetSyncHeart(SyncHeart()).Build();
            return GuildPveStartResponse.CreateBuilder().SetBossHp((float)guild.BossHp / maxHp).SetLevelStart(level)
                .SetLevelStartResponse(level).AddRangePlayerDamge(BossRank(guild)).Build();
        }
    }

    /// <summary>
    /// The damage the player dealt the boss since the last sync: the boss's HP left (absolute) and the damage rank.
    /// </summary>
    public SyncGuildPveBloodResponse SyncGuildPveBlood(int damage)
    {
        lock (m_lock) lock (m_guilds)
        {
            Guild guild = GuildWithBoss();
            AddBossDamage(guild, m_userId, m_nickName, Math.Max(0, damage));
            Console.WriteLine("GameServer: SyncGuildPveBlood damage=" + damage + " bossHp=" + guild.BossHp + "/" + GuildBossMaxHp(guild));
            return SyncGuildPveBloodResponse.CreateBuilder().SetBossHp(guild.BossHp).AddRangePlayerDamge(BossRank(guild)).Build();
        }
    }

    /// <summary>
    /// The boss's level won: the player's last blow took the HP it had left; the level counts as played once
    /// today; the guild's next boss comes at full HP.
    /// </summary>
    public SyncGuildPveBloodResponse GuildPveLevelClear()
    {
        lock (m_lock) lock (m_guilds)
        {
            Guild guild = GuildWithBoss();
            AddBossDamage(guild, m_userId, m_nickName, guild.BossHp);
            LevelData old;
            LevelData.Builder data = m_levels.TryGetValue(guild.BossLevelId, out old) ? old.ToBuilder()
                : com.norbelio.common.proto.client.LevelData.CreateBuilder().SetLevelId(guild.BossLevelId);
            data.Star = Math.Max(data.Star, 1);
            data.DailyCount = data.DailyCount + 1;
            m_levels[guild.BossLevelId] = data.Build();
            m_playingLevelId = -1;
            Console.WriteLine("GameServer: GuildPveLevelClear level=" + guild.BossLevelId + " bossHp=" + guild.BossHp + " plays=" + data.DailyCount);
            SyncGuildPveBloodResponse response = SyncGuildPveBloodResponse.CreateBuilder().SetBossHp(guild.BossHp)
                .SetLevelData(m_levels[guild.BossLevelId]).AddRangePlayerDamge(BossRank(guild)).Build();
            guild.BossHp = GuildBossMaxHp(guild);
            guild.BossDamages.Clear();
            return response;
        }
    }

    // The stand-in's players without a guild: both ask to join each guild the player creates.
    private static readonly GuildMember[] s_guildless = { StandInMember(20004, "Rowan", 6, GuildRole.Normal),
        StandInMember(20005, "Birch", 4, GuildRole.Normal) };
    private long m_guildMailTime = 0;
    private int m_donateExpToday = 0;
    private int m_beDonateTaken = 0;
    private const int GuildMailSeconds = 3600;

    private GuildRole MyRole(Guild guild)
    {
        return Member(guild, m_userId).GuildRole;
    }

    public GuildApplyListResponse GuildApplyList()
    {
        lock (m_lock) lock (m_guilds)
        {
            Guild guild = MyGuildOrRefuse();
            GuildApplyListResponse.Builder builder = GuildApplyListResponse.CreateBuilder();
            foreach (long userId in guild.Applicants)
            {
                builder.AddApplyInfos(ApplyInfo.CreateBuilder().SetUserId((int)userId));
            }
            Console.WriteLine("GameServer: GuildApplyList guild=" + guild.Id + " applicants=" + builder.ApplyInfosCount);
            return builder.Build();
        }
    }

    /// <summary>
    /// The leader or an elder takes an applicant into the guild, or turns the application down; a normal
    /// member, or an application not waiting, is refused. An applicant who logged in joins under its own
    /// name and rank (one in another guild by now is refused); the stand-in's own join as they are.
    /// </summary>
    public ApproveApplyResponse ApproveApply(ApproveApplyRequest request)
    {
        Player player;
        lock (CoopWorld()) CoopWorld().PlayersById.TryGetValue(request.UserId, out player);
        lock (m_lock) lock (m_guilds)
        {
            Guild guild = MyGuildOrRefuse();
            GuildMember applicant = s_guildless.FirstOrDefault(m => m.UserId == request.UserId)
                ?? (player != null ? StandInMember(player.m_userId, player.m_nickName, player.m_level, GuildRole.Normal) : null);
            if (MyRole(guild) == GuildRole.Normal)
            {
                throw new RpcRefused((int)ErrorCode.GUILD_NOT_HAVE_RIGHT);
            }
            if (applicant == null || !guild.Applicants.Remove(request.UserId))
            {
                throw new RpcRefused(1);
            }
            if (request.Result && player != null && player.MyGuild() != null)
            {
                throw new RpcRefused((int)ErrorCode.GUILD_APPLYOPER_BUT_USER_IN_ORTHER);
            }
            ApproveApplyResponse.Builder builder = ApproveApplyResponse.CreateBuilder();
            if (request.Result && player != null)
            {
                player.Join(guild, GuildRole.Normal);
                builder.GuildMember = Member(guild, player.m_userId);
            }
            else if (request.Result)
            {
                GuildMember member = applicant.ToBuilder().SetJoinGuildTime(NowSeconds()).Build();
                guild.Members.Add(member);
                guild.Logs.Add(GuildLog.CreateBuilder().SetLogTime(NowSeconds()).SetLogType(GuildLogJoin).SetParam1(member.Rank).Build());
                builder.GuildMember = member;
            }
            Console.WriteLine("GameServer: ApproveApply " + applicant.Name + " result=" + request.Result + " members=" + guild.Members.Count);
            return builder.Build();
        }
    }

    /// <summary>
    /// The leader sets another member's role (not the leader's own); anyone else gets result false.
    /// </summary>
    public UpdateGuildRoleResponse UpdateGuildRole(UpdateGuildRoleRequest request)
    {
        lock (m_lock) lock (m_guilds)
        {
            Guild guild = MyGuildOrRefuse();
            GuildMember member = Member(guild, request.MemberUserId);
            bool result = MyRole(guild) == GuildRole.GuildRoleArchduke && member != null && member.UserId != m_userId
                && request.GuildRole != GuildRole.GuildRoleArchduke;
            if (result)
            {
                guild.Members[guild.Members.IndexOf(member)] = member.ToBuilder().SetGuildRole(request.GuildRole).Build();
            }
            Console.WriteLine("GameServer: UpdateGuildRole user=" + request.MemberUserId + " role=" + request.GuildRole + " result=" + result);
            return UpdateGuildRoleResponse.CreateBuilder().SetResult(result).Build();
        }
    }

    /// <summary>
    /// The leader removes a member, an elder a normal member; anyone else gets result false.
    /// </summary>
    public RemoveGuildMemberResponse RemoveGuildMember(int userId)
    {
        Player player;
        lock (CoopWorld()) CoopWorld().PlayersById.TryGetValue(userId, out player);
        bool result;
        lock (m_lock) lock (m_guilds)
        {
            Guild guild = MyGuildOrRefuse();
            GuildMember member = Member(guild, userId);
            GuildRole role = MyRole(guild);
            result = member != null && member.UserId != m_userId && (role == GuildRole.GuildRoleArchduke
                || (role == GuildRole.Elder && member.GuildRole == GuildRole.Normal));
            if (result)
            {
                guild.Members.Remove(member);
                guild.Logs.Add(GuildLog.CreateBuilder().SetLogTime(NowSeconds()).SetLogType(GuildLogQuit).SetParam1(member.Rank).Build());
            }
            Console.WriteLine("GameServer: RemoveGuildMember user=" + userId + " result=" + result + " members=" + guild.Members.Count);
        }
        if (result && player != null)
        {
            player.BackMercenaries();
        }
        return RemoveGuildMemberResponse.CreateBuilder().SetResult(result).Build();
    }

    /// <summary>
    /// The leader's mail to all members, once an hour: each member who logged in (the player among them) gets
    /// it in its mailbox; the reply is the seconds until the next may go, a mail sent earlier within the hour is not sent.
    /// </summary>
    public SendGuildMailResponse SendGuildMail(SendGuildMailRequest request)
    {
        List<Player> players;
        lock (CoopWorld()) players = CoopWorld().PlayersById.Values.ToList();
        List<Player> members = new List<Player>();
        long wait;
        lock (m_lock) lock (m_guilds)
        {
            Guild guild = MyGuildOrRefuse();
            if (MyRole(guild) != GuildRole.GuildRoleArchduke)
            {
                throw new RpcRefused((int)ErrorCode.GUILD_NOT_HAVE_RIGHT);
            }
            wait = m_guildMailTime + GuildMailSeconds - NowSeconds();
            if (wait <= 0)
            {
                m_guildMailTime = NowSeconds();
                wait = GuildMailSeconds;
                members = players.Where(p => p.MyGuild() == guild).ToList();
                Console.WriteLine("GameServer: SendGuildMail guild=" + guild.Id + " to=" + guild.Members.Count + " title=" + request.Title);
            }
        }
        foreach (Player member in members)
        {
            member.GetGuildMail(request);
        }
        return SendGuildMailResponse.CreateBuilder().SetToNextSendSecs((int)wait).Build();
    }

    // A guild mail in the player's mailbox: the new-mail flag is pushed to its connections.
    private void GetGuildMail(SendGuildMailRequest request)
    {
        lock (m_lock)
        {
            m_mails.Add(MailInfo.CreateBuilder().SetId(m_mails.Count == 0 ? 1 : m_mails[m_mails.Count - 1].Id + 1)
                .SetTitle(request.Title).SetContent(request.Content).SetSenderName(request.SenderName)
                .SetCreateTimeSecond(NowSeconds()).SetIsRead(0).SetMailAttachment(MailAttachment.CreateBuilder().SetCurrency("").Build()).Build());
            Console.WriteLine("GameServer: guild mail to " + m_nickName + ": " + m_mails.Count + " mails");
        }
        Program.Push("#SocketSyncPointPush", MailSyncPoint(), m_userId);
    }

    /// <summary>
    /// The leader's change of the guild's name, icons, notice, apply type and rank limit; a name another guild
    /// has, or a member who is not the leader, is refused.
    /// </summary>
    public UpdateGuildInfoResponse UpdateGuildInfo(GuildInfo info)
    {
        lock (m_lock) lock (m_guilds)
        {
            Guild guild = MyGuildOrRefuse();
            if (MyRole(guild) != GuildRole.GuildRoleArchduke)
            {
                throw new RpcRefused((int)ErrorCode.GUILD_NOT_HAVE_RIGHT);
            }
            if (string.IsNullOrEmpty(info.Name) || m_guilds.Values.Any(g => g != guild && g.Name == info.Name))
            {
                throw new RpcRefused((int)ErrorCode.GUILD_NAME_REPEAT);
            }
            guild.Name = info.Name;
            guild.Icon = info.Icon;
            guild.IconKuang = info.IconKuang;
            guild.Note = info.Note;
            guild.ApplyType = info.GuildApplyType;
            guild.RankLimit = info.RankLimit;
            Console.WriteLine("GameServer: UpdateGuildInfo guild=" + guild.Id + " name=" + guild.Name + " icon=" + guild.Icon);
            return UpdateGuildInfoResponse.CreateBuilder().SetPlayerInfo(PlayerInfo()).Build();
        }
    }

    /// <summary>
    /// The leader dismisses the guild: it is gone and its members are out; anyone else gets result false.
    /// </summary>
    public GuildDismissResponse GuildDismiss()
    {
        List<Player> players;
        lock (CoopWorld()) players = CoopWorld().PlayersById.Values.ToList();
        List<Player> members = new List<Player>();
        GuildDismissResponse response;
        lock (m_lock) lock (m_guilds)
        {
            Guild guild = MyGuildOrRefuse();
            bool result = MyRole(guild) == GuildRole.GuildRoleArchduke;
            if (result)
            {
                members = players.Where(p => p != this && p.MyGuild() == guild).ToList();
                m_guilds.Remove(guild.Id);
                m_guildId = 0;
                CardsJoinGuildBoss(false);
                BackMercenaries();
            }
            Console.WriteLine("GameServer: GuildDismiss guild=" + guild.Id + " result=" + result);
            response = GuildDismissResponse.CreateBuilder().SetResult(result).SetPlayerInfo(PlayerInfo()).Build();
        }
        foreach (Player member in members)
        {
            member.BackMercenaries();
        }
        return response;
    }

    public ShowMyMercenaryResponse ShowMyMercenary()
    {
        lock (m_lock)
        {
            return ShowMyMercenaryResponse.CreateBuilder().AddRangeMyMercenaryInfo(m_mercenaries).Build();
        }
    }

    /// <summary>
    /// The guild's mercenaries: the cards its members lent (the player's own among them), the one hired for
    /// the mode asked marked hired; outside a guild none.
    /// </summary>
    public ShowGuildMercenaryResponse ShowGuildMercenary(GuildMercenaryIndex index)
    {
        lock (m_lock) lock (m_guilds)
        {
            Guild guild = MyGuild();
            ShowGuildMercenaryResponse.Builder builder = ShowGuildMercenaryResponse.CreateBuilder();
            if (guild == null)
            {
                return builder.Build();
            }
            MercenaryInfo hired = Hired(guild, index);
            foreach (MercenaryInfo offered in MembersMercenaries(guild))
            {
                bool isHired = hired != null && hired.OwnedCardInfo.Id == offered.OwnedCardInfo.Id && hired.OwnedCardInfo.UserId == offered.OwnedCardInfo.UserId;
                builder.AddMercenaryInfo(isHired ? hired : offered);
            }
            Console.WriteLine("GameServer: ShowGuildMercenary index=" + (int)index + " mercenaries=" + builder.MercenaryInfoCount + " hired=" + (hired != null));
            return builder.Build();
        }
    }

    // The cards the members lent: a login's as it lent them, a stand-in member's a card of the hero with the
    // member's user id as its id; the tables give no price.
    private List<MercenaryInfo> MembersMercenaries(Guild guild)
    {
        var list = new List<MercenaryInfo>();
        foreach (GuildMember member in guild.Members)
        {
            int actorId;
            List<OwnedCardInfo> cards;
            var lent = new List<OwnedCardInfo>();
            if (guild.LentActors.TryGetValue(member.UserId, out actorId))
            {
                lent.Add(NewCard((int)member.UserId, actorId).ToBuilder().SetUserId(member.UserId).Build());
            }
            if (CoopWorld().LentCards.TryGetValue(member.UserId, out cards))
            {
                lent.AddRange(cards);
            }
            foreach (OwnedCardInfo card in lent)
            {
                list.Add(MercenaryInfo.CreateBuilder().SetOwnedCardInfo(card).SetOwnerName(member.Name).SetPayGold(0).SetIsMercenary(false).Build());
            }
        }
        return list;
    }

    /// <summary>
    /// Another member's lent card hired for one mode from the hero selection, at its price (the tables give
    /// none); a card the guild does not offer, the player's own, or a second hire for the same mode, is refused.
    /// </summary>
    public EmployMercenaryResponse EmployMercenary(EmployMercenaryRequest request)
    {
        lock (m_lock) lock (m_guilds)
        {
            Guild guild = MyGuildOrRefuse();
            MercenaryInfo offered = MembersMercenaries(guild).FirstOrDefault(m => m.OwnedCardInfo.Id == request.OwnedCardId
                && m.OwnedCardInfo.UserId == request.OwnedCardUserId && m.OwnedCardInfo.UserId != m_userId);
            if (offered == null || Hired(guild, request.FunctionId) != null)
            {
                throw new RpcRefused((int)ErrorCode.MERCENARY_CANNOT_EMPLOY);
            }
            MercenaryInfo hired = offered.ToBuilder().SetIsMercenary(true).Build();
            m_hiredMercenaries[request.FunctionId] = hired;
            m_gold -= hired.PayGold;
            Console.WriteLine("GameServer: EmployMercenary card=" + request.OwnedCardId + " owner=" + hired.OwnerName
                + " mode=" + request.FunctionId + " gold=" + m_gold);
            return EmployMercenaryResponse.CreateBuilder().SetInfo(hired).SetPlayerInfo(PlayerInfo()).Build();
        }
    }

    // The mercenary hired for a mode while the guild still offers it: its owner's call-back ends the hire.
    private MercenaryInfo Hired(Guild guild, GuildMercenaryIndex mode)
    {
        MercenaryInfo hired;
        if (m_hiredMercenaries.TryGetValue(mode, out hired) && (guild == null || !MembersMercenaries(guild).Any(m =>
            m.OwnedCardInfo.Id == hired.OwnedCardInfo.Id && m.OwnedCardInfo.UserId == hired.OwnedCardInfo.UserId)))
        {
            m_hiredMercenaries.Remove(mode);
            hired = null;
        }
        return hired;
    }

    // The mercenary hired for a mode, when the mode's team holds its card.
    private List<OwnedCardInfo> HiredCards(GuildMercenaryIndex mode, PlayerTeamIndex team)
    {
        var cards = new List<OwnedCardInfo>();
        MercenaryInfo hired;
        lock (m_guilds) hired = Hired(MyGuild(), mode);
        if (hired != null && m_teams[TeamId(team)].CardIds.Split(';').Contains(hired.OwnedCardInfo.Id.ToString()))
        {
            cards.Add(hired.OwnedCardInfo);
        }
        return cards;
    }

    /// <summary>
    /// A lent card called back from the guild: the gold its hires earned is paid; a card not lent is refused.
    /// </summary>
    public BackMercenaryResponse BackMercenary(int ownedCardId)
    {
        lock (m_lock) lock (m_guilds)
        {
            MyMercenaryInfo lent = m_mercenaries.FirstOrDefault(m => m.OwnedCardId == ownedCardId);
            if (lent == null)
            {
                throw new RpcRefused(1);
            }
            m_mercenaries.Remove(lent);
            LentCards().RemoveAll(c => c.Id == ownedCardId);
            m_gold += lent.EmployGold;
            Console.WriteLine("GameServer: BackMercenary card=" + ownedCardId + " employGold=" + lent.EmployGold + " lent=" + m_mercenaries.Count);
            return BackMercenaryResponse.CreateBuilder().SetEmployGold(lent.EmployGold).SetSendGold(0)
                .AddRangeMyMercenaryInfo(m_mercenaries).SetPlayerInfo(PlayerInfo()).Build();
        }
    }

    // A member out of the guild (quit, removed, dismissed) calls back the cards lent to it.
    private void BackMercenaries()
    {
        lock (m_lock)
        {
            foreach (MyMercenaryInfo lent in m_mercenaries.ToList())
            {
                BackMercenary(lent.OwnedCardId);
            }
        }
    }

    // The guild levels its rank has opened: the LEVEL_OPEN of each rank of NSysGuildRank up to the guild's.
    private List<int> OpenGuildLevels(Guild guild)
    {
        return m_guildRankTable.Values.Where(row => Value(row, "RANK") <= guild.Level)
            .SelectMany(row => row["LEVEL_OPEN"].Split(';')).Select(id => int.TryParse(id, out int level) ? level : 0)
            .Where(level => level > 0).ToList();
    }

    private LevelData GuildLevelData(int levelId)
    {
        LevelData data;
        return m_levels.TryGetValue(levelId, out data) ? data : com.norbelio.common.proto.client.LevelData.CreateBuilder().SetLevelId(levelId).Build();
    }

    public GuildLevelResponse GuildLevel()
    {
        lock (m_lock) lock (m_guilds)
        {
            Guild guild = GuildWithBoss();
            int maxHp = GuildBossMaxHp(guild);
            GuildLevelResponse.Builder builder = GuildLevelResponse.CreateBuilder().SetPublishLevelId(guild.PublishedLevelId)
                .SetGuildLevelBossBlood(maxHp > 0 ? guild.BossHp * 100 / maxHp : 0);
            foreach (int levelId in OpenGuildLevels(guild))
            {
                builder.AddMapData(GuildLevelData(levelId));
            }
            Console.WriteLine("GameServer: GuildLevel guild=" + guild.Id + " levels=" + builder.MapDataCount + " published=" + guild.PublishedLevelId);
            return builder.Build();
        }
    }

    /// <summary>
    /// The leader or an elder publishes one of the guild's levels for the day; a level the guild's rank has not
    /// opened, a second publication or a normal member is refused.
    /// </summary>
    public PublishGuildLevelResponse PublishGuildLevel(int levelId)
    {
        lock (m_lock) lock (m_guilds)
        {
            Guild guild = MyGuildOrRefuse();
            if (MyRole(guild) == GuildRole.Normal)
            {
                throw new RpcRefused((int)ErrorCode.GUILD_NOT_HAVE_RIGHT);
            }
            if (guild.PublishedLevelId != 0)
            {
                throw new RpcRefused((int)ErrorCode.GUILD_LEVEL_HAD_PUBLISH);
            }
            if (!OpenGuildLevels(guild).Contains(levelId))
            {
                throw new RpcRefused((int)ErrorCode.LEVEL_RANK_LIMITED);
            }
            guild.PublishedLevelId = levelId;
            guild.BossLevelId = levelId;
            Console.WriteLine("GameServer: PublishGuildLevel guild=" + guild.Id + " level=" + levelId);
            return PublishGuildLevelResponse.CreateBuilder().SetPublishLevelData(GuildLevelData(levelId)).Build();
        }
    }

    /// <summary>
    /// One more try of the published level, for the diamonds of purchase type 20 (SysPurchaseConfig) at the
    /// tries bought today; none published, guild_buy_level_max_count reached or too few diamonds is refused.
    /// </summary>
    public BuyGuildLevelResponse BuyGuildLevel()
    {
        lock (m_lock) lock (m_guilds)
        {
            Guild guild = MyGuildOrRefuse();
            LevelData data = GuildLevelData(guild.PublishedLevelId);
            int cost = PurchaseCost(PurchaseGuildLevel, data.DailyBuyCount);
            if (guild.PublishedLevelId == 0)
            {
                throw new RpcRefused((int)ErrorCode.GUILD_LEVEL_NOT_PUBLISH);
            }
            if (data.DailyBuyCount >= m_guildBuyLevelMax)
            {
                throw new RpcRefused((int)ErrorCode.NOT_BUY_MORE);
            }
            if (m_rmb < cost)
            {
                throw new RpcRefused((int)ErrorCode.RMB_NOT_ENOUGH);
            }
            m_rmb -= cost;
            m_levels[data.LevelId] = data = data.ToBuilder().SetDailyBuyCount(data.DailyBuyCount + 1).Build();
            Console.WriteLine("GameServer: BuyGuildLevel level=" + data.LevelId + " bought=" + data.DailyBuyCount + " rmb=" + m_rmb);
            return BuyGuildLevelResponse.CreateBuilder().SetCommonRes(PlayerReward()).SetPublishLevelData(data).Build();
        }
    }

    private const int PurchaseGuildLevel = 20;

    /// <summary>
    /// The members who gained from the guild's red packets, by the diamonds gained.
    /// </summary>
    public ShowGuildRedPackageRankingResponse ShowGuildRedPackageRanking(int guildId)
    {
        lock (m_lock) lock (m_guilds)
        {
            Guild guild;
            if (!m_guilds.TryGetValue(guildId, out guild))
            {
                throw new RpcRefused(1);
            }
            var gains = guild.Members.Select(m => new { Member = m, Diamonds = guild.RedPackets.Where(p => p.Gainers.Contains(m.UserId))
                .Sum(p => p.TotalDiamond / p.Count) }).Where(g => g.Diamonds > 0).OrderByDescending(g => g.Diamonds).ToList();
            ShowGuildRedPackageRankingResponse.Builder builder = ShowGuildRedPackageRankingResponse.CreateBuilder();
            for (int i = 0; i < gains.Count; i++)
            {
                builder.AddRedPackageMemberInfo(RedPackageMemberInfo.CreateBuilder().SetRanking(i + 1).SetDiamond(gains[i].Diamonds)
                    .SetPlayerName(gains[i].Member.Name).SetLv(gains[i].Member.Rank));
            }
            Console.WriteLine("GameServer: ShowGuildRedPackageRanking guild=" + guildId + " members=" + builder.RedPackageMemberInfoCount);
            return builder.Build();
        }
    }

    /// <summary>
    /// The members' output on the requested level: on the guild's boss level each one's share of the damage dealt,
    /// by rank; on another level none.
    /// </summary>
    public ShowOutputRankingResponse ShowOutputRanking(ShowOutputRankingRequest request)
    {
        lock (m_lock) lock (m_guilds)
        {
            Guild guild = GuildWithBoss();
            if (guild.Id != request.GuildId)
            {
                throw new RpcRefused(1);
            }
            List<GuildPvePlayerDamage> rank = guild.BossLevelId == request.LevelId ? BossRank(guild) : new List<GuildPvePlayerDamage>();
            int total = Math.Max(1, rank.Sum(d => d.Playerdamage));
            ShowOutputRankingResponse.Builder builder = ShowOutputRankingResponse.CreateBuilder();
            for (int i = 0; i < rank.Count; i++)
            {
                builder.AddMemberOutputInfo(MemberOutputInfo.CreateBuilder().SetUserId(rank[i].Userid).SetRanking(i + 1)
                    .SetOutputPerCent(rank[i].Playerdamage * 100 / total).SetPlayerName(rank[i].Playername).SetRewardsString(""));
            }
            Console.WriteLine("GameServer: ShowOutputRanking level=" + request.LevelId + " first=" + rank.Select(d => d.Playername).FirstOrDefault());
            return builder.Build();
        }
    }

    /// <summary>
    /// The day's donation to the guild's exp, by a step of the guild donation table: its CONSUME_COUNT of gold
    /// (CONSUME_TYPE 2) or diamonds (1) for its ADD_GUILD_EXP; a second one today, or a player short of the
    /// price, is refused.
    /// </summary>
    public GuildDonateExpResponse GuildDonateExp(int step)
    {
        lock (m_lock) lock (m_guilds)
        {
            Guild guild = MyGuildOrRefuse();
            int row = m_guildDonateTable.Keys.FirstOrDefault(id => Column(m_guildDonateTable, id, "STEP") == step);
            int cost = Column(m_guildDonateTable, row, "CONSUME_COUNT");
            bool gold = Column(m_guildDonateTable, row, "CONSUME_TYPE") == (int)CommonAwardType.GOLD;
            if (row == 0)
            {
                throw new RpcRefused(1);
            }
            if (m_donateExpToday > 0) throw new RpcRefused((int)ErrorCode.GUILD_DONATE_EXP_OVER_TIME_LIMIT);
            if ((gold ? m_gold : m_rmb) < cost) throw new RpcRefused(gold ? ErrorNoGold : 2);
            if (gold) m_gold -= cost; else m_rmb -= cost;
            m_donateExpToday++;
            AddGuildExp(guild, Column(m_guildDonateTable, row, "ADD_GUILD_EXP"));
            guild.DonateExpLog.Insert(0, GuildOneDonateBuffLog.CreateBuilder().SetNickName(m_nickName).SetStep(step).Build());
            Console.WriteLine("GameServer: GuildDonateExp step=" + step + " guildExp=" + guild.Exp + " gold=" + m_gold + " rmb=" + m_rmb);
            return GuildDonateExpResponse.CreateBuilder().SetCommonRes(AcceptMailResponse.CreateBuilder().SetPlayerInfo(PlayerInfo()))
                .SetGuildInfo(GuildInfoOf(guild)).SetLog(GuildDonateExpLog.CreateBuilder().AddRangeLog(guild.DonateExpLog))
                .SetMyActive(MyActive.CreateBuilder().Build()).SetTodayHasDonateExpTime(m_donateExpToday).Build();
        }
    }

    /// <summary>
    /// The gold the guild's members donated to the player since it was last taken, paid to the player.
    /// </summary>
    public GetBeDonateResponse GetBeDonate()
    {
        lock (m_lock) lock (m_guilds)
        {
            Guild guild = MyGuild();
            int donated = guild == null ? 0 : Member(guild, m_userId).DonatedGoldCount;
            int gold = Math.Max(0, donated - m_beDonateTaken);
            m_beDonateTaken = donated;
            m_gold += gold;
            Console.WriteLine("GameServer: GetBeDonate gold+" + gold + " gold=" + m_gold);
            return GetBeDonateResponse.CreateBuilder().SetBeDonateGold(gold).Build();
        }
    }
}
