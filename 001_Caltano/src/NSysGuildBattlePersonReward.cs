/*
 * Holds one personal reward row for guild battle: a step, the score needed, and separate reward
 * strings for a guild win and a guild loss. Each string is parsed into its own list during
 * LoadData.
 */
using System.Collections;

public class NSysGuildBattlePersonReward : NDataElement
{

    private int m_step;
    private int m_needScore;
    private string m_guildWin_rewards = string.Empty;
    private string m_guildLose_rewards = string.Empty;

    private ArrayList m_guildWinRewardList = new ArrayList();
    private ArrayList m_guildLoseRewardList = new ArrayList();
    public int step
    {
        get { return this.m_step; }
    }

    public int needScore
    {
        get { return this.m_needScore; }
    }

    public string guildWin_rewards
    {
        get { return this.m_guildWin_rewards; }
        // Assigning the string does not re-parse GuildWinRewardList; the list keeps what LoadData
        // parsed.
        set { this.m_guildWin_rewards = value; }
    }

    public string guildLose_rewards
    {
        get { return this.m_guildLose_rewards; }
        // Likewise, this setter does not update GuildLoseRewardList.
        set { this.m_guildLose_rewards = value; }
    }

    public ArrayList GuildWinRewardList
    {
        get { return this.m_guildWinRewardList; }

    }

    public ArrayList GuildLoseRewardList
    {
        get { return this.m_guildLoseRewardList; }
    }

    [NoToLua]
    public override void LoadData(NCSVElement pElement)
    {
        // Base fields load first, and the ID is then read again from the ID column.
        base.LoadData(pElement);
        m_iID = NCSVHelper.ReadOneTag("ID", pElement, this.m_iID);
        m_step = NCSVHelper.ReadOneTag("STEP", pElement, this.m_step);
        m_needScore = NCSVHelper.ReadOneTag("NEED_SCORE", pElement, this.m_needScore);

        m_guildWin_rewards = NCSVHelper.ReadOneTag("GUILD_WIN_REWARDS", pElement, this.m_guildWin_rewards);
        m_guildLose_rewards = NCSVHelper.ReadOneTag("GUILD_LOSE_REWARDS", pElement, this.m_guildLose_rewards);

        // Both lists are built only here, from the strings just read.
        m_guildWinRewardList = NSysGuildBattlePersonReward.ParseAward(m_guildWin_rewards, false);
        m_guildLoseRewardList = NSysGuildBattlePersonReward.ParseAward(m_guildLose_rewards, false);

    }
}
