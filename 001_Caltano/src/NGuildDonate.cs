/*
 * Defines a CSV row for the guild hall donation buff, keyed by donation count (Step), and a list
 * that loads those rows. After the base load, the list indexes the rows by Step, and only the
 * first row for each Step is kept.
 */
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// 公会大厅捐赠buff
/// </summary>
public  class NGuildDonateBuffInfo : NDataElement
{
    public NGuildDonateBuffInfo()
    {
    }

    /// <summary>
    /// 捐赠次数
    /// </summary>
    public int Step { get; private set; }

    /// <summary>
    /// 获得的公会经验占玩家升阶经验的比例（取整）
    /// </summary>
    public int DonateExpPercent { get; private set; }

    /// <summary>
    /// 奖励
    /// </summary>
    public ArrayList Rewards { get; private set; }

    /// <summary>
    /// 增加公会活跃值
    /// </summary>
    public int AddActiveness { get; private set; }

    public override void LoadData(NCSVElement pElement)
    {
        base.LoadData(pElement);
        Step = NCSVHelper.ReadOneTag<int>("STEP", pElement, Step);
        DonateExpPercent = NCSVHelper.ReadOneTag<int>("DONATE_EXP_PERCENT", pElement, DonateExpPercent);
        string awardsStr = string.Empty;
        awardsStr = NCSVHelper.ReadOneTag<string>("REWARDS", pElement, awardsStr);
        // Rewards is always replaced with the parsed result of the REWARDS text, which starts as
        // an empty string before the read.
        Rewards = ParseAward(awardsStr, false);
        AddActiveness = NCSVHelper.ReadOneTag<int>("ADD_ACTIVENESS", pElement, AddActiveness);
    }

}

public  class NGuildDonateBuffInfoList : NData<NGuildDonateBuffInfo>
{
    /// <summary>
    /// Maps each Step to the first row that has it.
    /// </summary>
    Dictionary<int, NGuildDonateBuffInfo> m_map = new Dictionary<int, NGuildDonateBuffInfo>();
    public NGuildDonateBuffInfoList()
    {
    }

    public override string GetFileName()
    {
        return string.Empty;
    }

    public override string GetElementTagName()
    {
        return "GuildDonateInfo";
    }

    public override void Load(string sStr)
    {
        m_bID = true;
        base.Load(sStr);
        for (int i = 0; i < ElementList.Count; i++)
        {
            NGuildDonateBuffInfo info = ElementList[i];
            // A later row with a Step already present is skipped rather than replacing the stored
            // one.
            if (!m_map.ContainsKey(info.Step))
            {
                m_map.Add(info.Step, info);
            }
        }
    }

    public NGuildDonateBuffInfo GetItemByIndex(int id)
    {
        return this[id];
    }

    /// <summary>
    /// Uses the dictionary indexer, so an unknown step throws KeyNotFoundException instead of
    /// returning null, unlike NGuildDonateInfoList.GetItemByStep.
    /// </summary>
    public NGuildDonateBuffInfo GetItemByStep(int step)
    {
        return m_map[step];
    }
}
