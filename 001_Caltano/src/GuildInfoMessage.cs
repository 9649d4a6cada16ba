using System.Collections.Generic;
using com.norbelio.common.proto.client;

// The guild info last seen for one guild, so ModifyGuild can tell a changed guild from an unchanged one.
public class GuildInfoMessage
{
    public bool SyncHp;
    public GuildInfo guildInfo;
    public bool isUpgrade;
}

// NManagerGame.guildInfoPackage: the GuildInfoMessage of each guild by guild id, and the guild last shown.
public class NGuildInfoPackage
{
    private Dictionary<int, GuildInfoMessage> m_infos = new Dictionary<int, GuildInfoMessage>();

    public int CurrentGuildId { get; private set; }

    public GuildInfoMessage GetGuildMessage(int guildId)
    {
        GuildInfoMessage info;
        m_infos.TryGetValue(guildId, out info);
        return info;
    }

    public void AddInfo(int guildId, GuildInfoMessage info)
    {
        m_infos[guildId] = info;
    }

    public void SetInfo(int guildId)
    {
        CurrentGuildId = guildId;
    }
}
