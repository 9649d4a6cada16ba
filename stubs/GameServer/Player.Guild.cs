// Stand-in for the game server's guilds: two guilds with members, and the player's own membership.
using System;
using System.Collections.Generic;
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
    }

    // Guild log types: a member joined (param1: the member's rank), left, the notice changed.
    private const int GuildLogJoin = 1;
    private const int GuildLogQuit = 2;
    private const int GuildLogNote = 3;

    private readonly Dictionary<int, Guild> m_guilds = StandInGuilds();
    private int m_guildId = 0;

    private static Dictionary<int, Guild> StandInGuilds()
    {
        var guilds = new Dictionary<int, Guild>();
        Guild wolves = new Guild { Id = 101, Name = "Iron Wolves", Note = "Hunt together.", Level = 2, Exp = 120 };
        wolves.Members.Add(StandInMember(20001, "Greymane", 12, GuildRole.Leader));
        wolves.Members.Add(StandInMember(20002, "Fenra", 8, GuildRole.Elder));
        Guild oaks = new Guild { Id = 102, Name = "Silver Oaks", Note = "Ask to join.", ApplyType = GuildApplyType.NOTIFY_JOIN };
        oaks.Members.Add(StandInMember(20003, "Elmwood", 15, GuildRole.Leader));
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

    private Guild MyGuild()
    {
        Guild guild;
        return m_guildId != 0 && m_guilds.TryGetValue(m_guildId, out guild) ? guild : null;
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
    }

    /// <summary>
    /// A new guild led by the player, under a name no other guild has; a player already in a guild may not.
    /// </summary>
    public CreateGuildResponse CreateGuild(CreateGuildRequest request)
    {
        lock (m_lock)
        {
            string name = request.HasName ? request.Name : request.GuildName;
            if (MyGuild() != null || string.IsNullOrEmpty(name) || m_guilds.Values.Any(g => g.Name == name))
            {
                throw new RpcRefused(1);
            }
            Guild guild = new Guild { Id = m_guilds.Keys.Max() + 1, Name = name, Note = request.Note ?? string.Empty,
                ApplyType = request.GuildApplyType, RankLimit = request.RankLimit };
            if (request.HasIcon) guild.Icon = request.Icon;
            if (request.HasIconKuang) guild.IconKuang = request.IconKuang;
            m_guilds[guild.Id] = guild;
            Join(guild, GuildRole.Leader);
            Console.WriteLine("GameServer: CreateGuild name=" + name + " id=" + guild.Id);
            return CreateGuildResponse.CreateBuilder().SetPlayerInfo(PlayerInfo()).Build();
        }
    }

    public ShowGuildListResponse ShowGuildList()
    {
        lock (m_lock)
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
        lock (m_lock)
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
        lock (m_lock)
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
            throw new RpcRefused(1);
        }
        return guild;
    }

    public ShowGuildPageResponse ShowGuildPage()
    {
        lock (m_lock)
        {
            Guild guild = MyGuildOrRefuse();
            ShowGuildPageResponse.Builder builder = ShowGuildPageResponse.CreateBuilder();
            builder.GuildInfo = GuildInfoOf(guild);
            builder.AddRangeGuildMember(guild.Members);
            builder.GuildRole = guild.Members.First(m => m.UserId == m_userId).GuildRole;
            builder.IsApply = guild.Applicants.Count > 0;
            builder.MyActive = MyActive.CreateBuilder().Build();
            builder.TodayGainWelfareInfo = GuildUserTodayGainWelfareInfo.CreateBuilder().Build();
            builder.DonateExpLog = GuildDonateExpLog.CreateBuilder().Build();
            Console.WriteLine("GameServer: ShowGuildPage guild=" + guild.Id + " members=" + guild.Members.Count);
            return builder.Build();
        }
    }

    public GuildMemberListResponse GuildMemberList()
    {
        lock (m_lock)
        {
            Guild guild = MyGuildOrRefuse();
            Console.WriteLine("GameServer: GuildMemberList guild=" + guild.Id + " members=" + guild.Members.Count);
            return GuildMemberListResponse.CreateBuilder().AddRangeGuildMember(guild.Members).Build();
        }
    }

    public GuildLogResponse GuildLogs()
    {
        lock (m_lock)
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
        lock (m_lock)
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
        lock (m_lock)
        {
            Guild guild = MyGuildOrRefuse();
            GuildMember me = guild.Members.First(m => m.UserId == m_userId);
            guild.Members.Remove(me);
            guild.Logs.Add(GuildLog.CreateBuilder().SetLogTime(NowSeconds()).SetLogType(GuildLogQuit).SetParam1(m_level).Build());
            if (guild.Members.Count == 0)
            {
                m_guilds.Remove(guild.Id);
            }
            else if (me.GuildRole == GuildRole.Leader)
            {
                guild.Members[0] = guild.Members[0].ToBuilder().SetGuildRole(GuildRole.Leader).Build();
            }
            m_guildId = 0;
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
}
