/*
 * Holds one donation row read from CSV: its step, the guild experience it grants, what it consumes
 * and how much, its rewards and the activeness it adds. NGuildDonateInfoList loads these rows
 * under the same "GuildDonateInfo" tag as the donate buff list. It finds a row by step with a
 * linear scan that returns the first match, or null.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
///捐赠
/// </summary>
public  class NGuildDonateInfo : NDataElement
{
    int m_step;
    int m_addGuildExp;
    int m_consumeType;
    int m_consumeCount;
    /// <summary>
    /// Starts as an empty list so Rewards is not null before LoadData, which then replaces it with
    /// the result of ParseAward.
    /// </summary>
    ArrayList m_rewards = new ArrayList();
    int m_addActivenss;

    public NGuildDonateInfo()
    {
    }
    /// <summary>
    /// 捐赠次数
    /// </summary>
    public int Step
    {
        get { return m_step; }
    }
    /// <summary>
    /// 获得公会经验
    /// </summary>
    public int AddGuildExp
    {
        get { return m_addGuildExp; }
    }
    /// <summary>
    /// 消耗类型
    /// </summary>
    public int ConsumeType
    {
        get { return m_consumeType; }
    }
    /// <summary>
    /// 消耗数量
    /// </summary>
    public int ConsumeCount
    {
        get { return m_consumeCount; }
    }
    /// <summary>
    /// 奖励
    /// </summary>
    public ArrayList Rewards
    {
        get { return m_rewards; }
    }

    /// <summary>
    /// 增加公会活跃值
    /// </summary>
    public int AddActiveness
    {
        get { return m_addActivenss; }
    }
    /// <summary>
    /// base.LoadData runs first; then each column is read with the current field value passed as
    /// the fallback argument.
    /// </summary>
    public override void LoadData(NCSVElement pElement)
    {
        base.LoadData(pElement);
        m_step = NCSVHelper.ReadOneTag<int>("STEP", pElement, m_step);
        m_addGuildExp = NCSVHelper.ReadOneTag<int>("ADD_GUILD_EXP", pElement, m_addGuildExp);
        m_consumeType = NCSVHelper.ReadOneTag<int>("CONSUME_TYPE", pElement, m_consumeType);
        m_consumeCount = NCSVHelper.ReadOneTag<int>("CONSUME_COUNT", pElement, m_consumeCount);
        string awardsStr = string.Empty;
        awardsStr = NCSVHelper.ReadOneTag<string>("REWARDS", pElement, awardsStr);
        m_rewards = ParseAward(awardsStr, false);
        m_addActivenss = NCSVHelper.ReadOneTag<int>("ADD_ACTIVENESS", pElement, m_addActivenss);
    }

}

public  class NGuildDonateInfoList : NData<NGuildDonateInfo>
{
    public NGuildDonateInfoList()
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
    }

    public NGuildDonateInfo GetItemByIndex(int id)
    {
        return this[id];
    }

    /// <summary>
    /// Scans ElementList on every call and returns the first row whose Step matches. For example,
    /// with rows of steps 1, 2 and 2, step 2 returns the earlier of the two. It gives null when no
    /// row matches, so callers must check.
    /// </summary>
    public NGuildDonateInfo GetItemByStep(int step)
    {
        for (int i = 0; i < ElementList.Count; i++)
        {
            NGuildDonateInfo info = ElementList[i];
            if (info.Step.Equals(step))
            {
                return info;
            }
        }
        return null;
    }
}
