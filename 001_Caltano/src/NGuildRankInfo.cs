/*
 * NGuildRankInfoList is one row per guild rank read from CSV. It holds the rank, its experience,
 * the semicolon-separated function ids opened at that rank, an open level, and for three welfare
 * tiers the activeness needed and the parsed rewards. NGuildRankInfo loads these rows, and after
 * the base load it maps each function id to the rank of the first row listing it. Rank queries
 * scan ElementList for the first row with that rank, and most of them dereference that row at
 * once, so the rank must exist. The step-based queries choose a tier by step 1, 2 or 3 and give
 * null or 0 for any other step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NGuildRankInfoList : NDataElement
{
    int m_Rank;
    int m_Exp;
    string m_Function_Open = string.Empty;
    /// <summary>
    /// Filled from FUNCTION_OPEN in LoadData; NGuildRankInfo.Load reads it to build the
    /// function-to-rank map.
    /// </summary>
    List<int> m_functionId = new List<int>();
    string m_Level_Open = string.Empty;
    int m_weafare1_need_activeness;
    int m_weafare2_need_activeness;
    int m_weafare3_need_activeness;
    /// <summary>
    /// Set only in LoadData from m_weafare1_rewards. Unlike the third tier's list, its property has
    /// no setter.
    /// </summary>
    ArrayList m_weafare1awardsList = new ArrayList();
    /// 装备&宝石
    /// 装备（1~3110000）
    /// 宝石（3200000~10180900）
    /// 必须写最精确的道具ID，不能模糊分类
    /// 目前只支持100以内的装备和宝石
    string m_weafare1_rewards = string.Empty;
    /// <summary>
    /// Parsed from m_weafare2_rewards at the end of LoadData.
    /// </summary>
    ArrayList m_weafare2awardsList = new ArrayList();
    /// 天珠&终极钥匙
    /// 天珠10180901，4把终极钥匙10109237
    /// 必须写最精确的道具ID
    /// 目前只支持一个天珠
    string m_weafare2_rewards = string.Empty;
    /// <summary>
    /// Parsed from m_weafare3_rewards; its property also has a setter, so it can be replaced after
    /// loading.
    /// </summary>
    ArrayList m_weafare3awardsList = new ArrayList();
    /// 专属坐骑的碎片
    string m_weafare3_rewards = string.Empty;

    public NGuildRankInfoList()
    {
    }

    public int rank
    {
        get { return m_Rank; }
        set { m_Rank = value; }
    }

    public int exp
    {
        get { return m_Exp; }
        set { m_Exp = value; }
    }

    public string functionOpen
    {
        get { return m_Function_Open; }
        set { m_Function_Open = value; }
    }

    public List<int> FunctionId
    {
        get { return m_functionId; }
    }

    public string level_Open
    {
        get { return m_Level_Open; }
        set { m_Level_Open = value; }
    }

    public int weafare1_need_activeness
    {
        get { return m_weafare1_need_activeness; }
        set { m_weafare1_need_activeness = value; }
    }

    public int weafare2_need_activeness
    {
        get { return m_weafare2_need_activeness; }
        set { m_weafare2_need_activeness = value; }
    }

    public int weafare3_need_activeness
    {
        get { return m_weafare3_need_activeness; }
        set { m_weafare3_need_activeness = value; }
    }

    public ArrayList Weafare1AwardList
    {
        get { return m_weafare1awardsList; }
    }

    public string weafare1_rewards
    {
        get { return m_weafare1_rewards; }
        set { m_weafare1_rewards = value; }
    }

    public ArrayList Weafare2AwardList
    {
        get { return m_weafare2awardsList; }
    }

    public string weafare2_rewards
    {
        get { return m_weafare2_rewards; }
        set { m_weafare2_rewards = value; }
    }

    public ArrayList Weafare3AwardList
    {
        get { return m_weafare3awardsList; }
        set { m_weafare3awardsList = value; }
    }

    public string weafare3_rewards
    {
        get { return m_weafare3_rewards; }
        set { m_weafare3_rewards = value; }
    }

    [NoToLua]
    public override void LoadData(NCSVElement pElement)
    {

        // Does not call base.LoadData; it sets m_iID and uses the ID as decimal text for
        // m_sElementName.
        m_iID = NCSVHelper.ReadOneTag<int>("ID", pElement, m_iID);
        m_sElementName = m_iID.ToString();

        m_Rank = NCSVHelper.ReadOneTag<int>("RANK", pElement, m_Rank);
        m_Exp = NCSVHelper.ReadOneTag<int>("EXP", pElement, m_Exp);
        m_Function_Open = NCSVHelper.ReadOneTag<string>("FUNCTION_OPEN", pElement, m_Function_Open);
        // Empty pieces are skipped, so "3;7;" gives [3, 7] and an empty column adds no ids. A
        // non-numeric piece makes Convert.ToInt32 throw a FormatException.
        string[] str = m_Function_Open.Split(';');
        for(int i = 0;i < str.Length; i++)
        {
            if (!string.IsNullOrEmpty(str[i]))
            {
                m_functionId.Add(Convert.ToInt32(str[i]));
            }
        }
        m_Level_Open = NCSVHelper.ReadOneTag<string>("LEVEL_OPEN", pElement, m_Level_Open);
        m_weafare1_need_activeness = NCSVHelper.ReadOneTag<int>("WEAFARE1_NEED_ACTIVENESS", pElement, m_weafare1_need_activeness);
        m_weafare2_need_activeness = NCSVHelper.ReadOneTag<int>("WEAFARE2_NEED_ACTIVENESS", pElement, m_weafare2_need_activeness);
        m_weafare3_need_activeness = NCSVHelper.ReadOneTag<int>("WEAFARE3_NEED_ACTIVENESS", pElement, m_weafare3_need_activeness);
        m_weafare1_rewards = NCSVHelper.ReadOneTag<string>("WEAFARE1_REWARDS", pElement, m_weafare1_rewards);
        m_weafare2_rewards = NCSVHelper.ReadOneTag<string>("WEAFARE2_REWARDS", pElement, m_weafare2_rewards);
        m_weafare3_rewards = NCSVHelper.ReadOneTag<string>("WEAFARE3_REWARDS", pElement, m_weafare3_rewards);
        // The three lists are parsed only after all three reward strings are read, each from its
        // own column.
        m_weafare1awardsList = ParseAward(m_weafare1_rewards, false);
        m_weafare2awardsList = ParseAward(m_weafare2_rewards, false);
        m_weafare3awardsList = ParseAward(m_weafare3_rewards, false);

    }
}

public class NGuildRankInfo : NData<NGuildRankInfoList>
{
    /// <summary>
    /// Maps a function id to the rank of the first row in ElementList that lists it.
    /// </summary>
    Dictionary<int, int> m_functionOpenMap = new Dictionary<int, int>();
    public NGuildRankInfo()
    {
    }

    public NGuildRankInfoList GetItemByIndex(int id)
    {
        return this[id];
    }

    [NoToLua]
    public override string GetFileName()
    {
        return string.Empty;
    }
    [NoToLua]
    public override string GetElementTagName()
    {
        return "ROW";
    }

    /// <summary>
    /// Linear scan; the first row with the rank wins, and null is returned when none matches.
    /// </summary>
    public NGuildRankInfoList GetGuildRankInfoByRank(int rank)
    {
        for (int i = 0; i < ElementList.Count; i++)
        {
            NGuildRankInfoList rankinfo = ElementList[i];
            if (rankinfo.rank.Equals(rank))
            {
                return rankinfo;
            }
        }
        return null;
    }

    /// <summary>
    /// 取公会等级所对应的RankInfo.rank
    /// </summary>
    /// <param name="levelId">等级</param>
    /// <returns>RankInfo.rank</returns>
    public int GetRankLimitByGuildLevel(int levelId)
    {

        // Parses each row's level_Open as it scans, so a non-integer value reached before a match
        // throws a FormatException. For example, a row with level_Open "5" and rank 2 makes level
        // 5 return 2. When no row matches, the result is 0.
        for (int i = 0; i < ElementList.Count; i++)
        {
            NGuildRankInfoList rankinfo = ElementList[i];
            if (int.Parse(rankinfo.level_Open).Equals(levelId))
            {
                return rankinfo.rank;
            }
        }
        return 0;
    }
    public ArrayList GetWeafare3AwardsByRank(int rank)
    {
        // A rank with no row makes this throw a NullReferenceException.
        return GetGuildRankInfoByRank(rank).Weafare3AwardList;
    }

    //Step 1-3
    public ArrayList GetWeafareAwardsByRankAndStep(int rank, int step)
    {
        // The step picks the tier; for example, step 2 gives Weafare2AwardList. Steps such as 0 or
        // 4 return null without looking the rank up.
        if (step.Equals(1))
        {
            return GetGuildRankInfoByRank(rank).Weafare1AwardList;
        }
        else if (step.Equals(2))
        {
            return GetGuildRankInfoByRank(rank).Weafare2AwardList;
        }
        else if (step.Equals(3))
        {
            return GetGuildRankInfoByRank(rank).Weafare3AwardList;
        }
        return null;
    }
    //Step 1-3
    public int GetWeafareScoreByRankAndStep(int rank, int step)
    {
        // Same tier choice as for the awards, with 0 returned for any other step.
        if (step.Equals(1))
        {
            return GetGuildRankInfoByRank(rank).weafare1_need_activeness;
        }
        else if (step.Equals(2))
        {
            return GetGuildRankInfoByRank(rank).weafare2_need_activeness;
        }
        else if (step.Equals(3))
        {
            return GetGuildRankInfoByRank(rank).weafare3_need_activeness;
        }
        return 0;
    }

    public int GetGuildExpByRank(int rank)
    {
        // Ranks above the configured guild_max_lv are lowered to it; for example, with a cap of
        // 10, rank 12 returns the experience of rank 10. Lower ranks pass unchanged, and a rank
        // with no row throws.
        int guildMaxLv = NGlobal.SysConfig.GetIntConfigValue("guild_max_lv");
        if (rank > guildMaxLv)
        {
            rank = guildMaxLv;
        }
        return GetGuildRankInfoByRank(rank).exp;
    }

    public string GetGuildLevelOpenByRank(int rank)
    {
        // Dereferences the row, so the rank must exist.
        return GetGuildRankInfoByRank(rank).level_Open;
    }

    /// <summary>
    /// Reads the map built in Load, so it gives 0 with a warning for any function type no row
    /// lists, including every type before Load runs.
    /// </summary>
    public int GetRankByFunctionType(int functionType)
    {
        if(m_functionOpenMap.ContainsKey(functionType))
        {
            return m_functionOpenMap[functionType];
        }
        NDebug.LogWarning("FunctionType : {0} has config in guildRankInfo", functionType);
        return 0 ;
    }

    [NoToLua]
    public override void Load(string sStr)
    {
        m_bID = true;
        base.Load(sStr);
        
        // ElementList is filled by base.Load. The first row in list order that lists an id wins;
        // for example, if a rank 3 row comes before a rank 5 row and both list 12, then 12 maps to
        // 3.
        List<NGuildRankInfoList> tmpList = ElementList;
        for (int i = 0;i < tmpList.Count; i++)
        {
            NGuildRankInfoList infold = tmpList[i];
            List<int> functionIdList = infold.FunctionId;
            for(int j = 0;j < functionIdList.Count; j++)
            {
                if(!m_functionOpenMap.ContainsKey(functionIdList[j]))
                {
                    m_functionOpenMap.Add(functionIdList[j], infold.rank);
                }
            }
        }
    }
}
