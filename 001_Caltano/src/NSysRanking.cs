/*
 * Loads ranking reward rows, each covering an inclusive rank range with a parsed award list, and
 * answers which row applies to a rank or a sign-in count. After the inherited load fills
 * ElementList, the rows are bucketed by ranking_type into per-type lists. Four of these lists are
 * sorted ascending by rank_up, and all five are mirrored into a map of ArrayLists keyed by type.
 * Rank lookups scan a bucket for the first range that contains the rank. Sign-in lookups instead
 * compare a count against rank_up thresholds and fall back to the last row.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

/// <summary>
/// One reward row: rank_up..rank_down is the inclusive rank range it covers (for sign-in rows
/// rank_up acts as the count threshold), ranking_type picks its bucket, and AwardList holds the
/// rewards parsed from the AWARD column.
/// </summary>
public class NSysRankingAward : NDataElement
{
    private int m_rank_up;
    public int rank_up
    {
        get { return m_rank_up; }
        set { m_rank_up = value; }
    }

    private int m_rank_down;
    public int rank_down
    {
        get { return m_rank_down; }
        set { m_rank_down = value; }
    }

    private int m_ranking_type;
    public int ranking_type
    {
        get { return m_ranking_type; }
        set { m_ranking_type = value; }
    }

    private ArrayList m_awardsList = new ArrayList();
    public ArrayList AwardList
    {
        get { return m_awardsList; }
    }

    private string m_awards = string.Empty;

    public NSysRankingAward()
    { }

    /// <summary>
    /// Sums AwardCount over every award whose AwardType equals type; e.g. two type-2 entries of 50
    /// and 30 give 80, and no match gives 0.
    /// </summary>
    public int AwardCountByType(int type)
    {
        int count = 0;
        for(int i = 0; i < m_awardsList.Count; ++i)
        {
            NRewardItemData data = m_awardsList[i] as NRewardItemData;
            if((int)data.AwardType == type)
            {
                count += data.AwardCount;
            }
        }

        return count;
    }

    [NoToLuaAttribute]
    public override void LoadData(NCSVElement pElement) 
    {
        base.LoadData(pElement);
        m_iID = NCSVHelper.ReadOneTag("ID", pElement, m_iID);
        m_rank_up = NCSVHelper.ReadOneTag("RANK_UP", pElement, m_rank_up);
        m_rank_down = NCSVHelper.ReadOneTag("RANK_DOWN", pElement, m_rank_down);
        m_awards = NCSVHelper.ReadOneTag("AWARD", pElement, m_awards);
        m_ranking_type = NCSVHelper.ReadOneTag("RANKING_TYPE", pElement, m_ranking_type);
        // Parsed last, once m_awards holds this row's AWARD text; the result replaces the list
        // created by the field initializer.
        m_awardsList = ParseAward(m_awards, false);
    }
}

public class NSysRankingAwardList : NData<NSysRankingAward>
{
    /// <summary>
    /// Type key to the ArrayList of that type's rows, filled once by AddLoadCompetitionAwards and
    /// served by GetRankAwardsByType.
    /// </summary>
    private Dictionary<int, ArrayList> m_rankAwardsMap = new Dictionary<int, ArrayList>();
    /// <summary>
    /// Per-type buckets; each row lands in at most one, and rows of any other ranking_type stay
    /// only in ElementList.
    /// </summary>
    private List<NSysRankingAward> m_competitionAwards = new List<NSysRankingAward>(); 
    private List<NSysRankingAward> m_demonTowerAwards = new List<NSysRankingAward>();
    private List<NSysRankingAward> m_signinAwards = new List<NSysRankingAward>();
    private List<NSysRankingAward> m_apvpAwards = new List<NSysRankingAward>();
    private List<NSysRankingAward> m_apvpCumulativeAwards = new List<NSysRankingAward>();

    public NSysRankingAwardList() : base()
    { }

    [NoToLuaAttribute]
    public override string GetFileName() 
    {
         return string.Empty;
    }
    
    [NoToLuaAttribute]
    public override string GetElementTagName() 
    {
         return "ROW";
    }

    [NoToLuaAttribute]
    public override void Load (string sStr)
    {
        // The bucketing must follow the inherited load because it reads the ElementList that load
        // fills; a second Load on one instance would re-add rows and make m_rankAwardsMap.Add
        // throw on the existing keys.
        m_bID = true;
        base.Load(sStr);

        AddLoadCompetitionAwards();
    }

    private void AddLoadCompetitionAwards()
    {
        for(int i = 0; i < ElementList.Count; ++i)
        {
            NSysRankingAward award = ElementList[i];
            if(award.ranking_type == (int)eRankingType.eCompetition)
            {
                m_competitionAwards.Add(award);
            }
            else if(award.ranking_type == (int)eRankingType.eDemonTower)
            {
                m_demonTowerAwards.Add(award);
            }
            else if(award.ranking_type == (int)eRankingType.eSignIn)
            {
                m_signinAwards.Add(award);
            }
            else if(award.ranking_type == (int)eRankingType.eAPVP)
            {
                m_apvpAwards.Add(award);
            }
            else if(award.ranking_type.Equals(90))
            {
                m_apvpCumulativeAwards.Add(award);
            }
        }

        // Ascending rank_up order lets the sign-in threshold search stop at the next unmet
        // threshold; List.Sort is unstable, so rows with equal rank_up have no fixed order.
        m_competitionAwards.Sort(CompareAward);
        m_demonTowerAwards.Sort(CompareAward);
        m_signinAwards.Sort(CompareAward);
        m_apvpAwards.Sort(CompareAward);

        ArrayList competitionAwards = new ArrayList();
        competitionAwards.CopyFromEnumerator(m_competitionAwards.GetEnumerator());
        m_rankAwardsMap.Add(1, competitionAwards);

        ArrayList demonTowerAwards = new ArrayList();
        demonTowerAwards.CopyFromEnumerator(m_demonTowerAwards.GetEnumerator());
        m_rankAwardsMap.Add((int)eRankingType.eDemonTower, demonTowerAwards);

        ArrayList signinAwards = new ArrayList();
        signinAwards.CopyFromEnumerator(m_signinAwards.GetEnumerator());
        m_rankAwardsMap.Add((int)eRankingType.eSignIn, signinAwards);

        ArrayList apvpAwards = new ArrayList();
        apvpAwards.CopyFromEnumerator(m_apvpAwards.GetEnumerator());
        m_rankAwardsMap.Add((int)eRankingType.eAPVP, apvpAwards);

        ArrayList apvpCumulativeAwards = new ArrayList();
        // Key 90 is filled from m_apvpCumulativeAwards, the same rows the per-type getter returns
        // for 90.
        apvpCumulativeAwards.CopyFromEnumerator(m_apvpCumulativeAwards.GetEnumerator());
        m_rankAwardsMap.Add(90, apvpCumulativeAwards);
    }

    private static int CompareAward(NSysRankingAward award1, NSysRankingAward award2)
    {
        return award1.rank_up.CompareTo(award2.rank_up);
    }

    /// <summary>
    /// Returns the stored ArrayList for a type key, or null for an unknown key; a known type with
    /// no rows gives an empty list, not null.
    /// </summary>
    public ArrayList GetRankAwardsByType(int rankType)
    {
        if(m_rankAwardsMap.ContainsKey(rankType))
        {
            return m_rankAwardsMap[rankType];
        }

        return null;
    }

    /// <summary>
    /// Returns the bucket list itself, so a caller's changes affect later lookups; types other than
    /// 1, 2, 3, 4 and 90 give null.
    /// </summary>
    [NoToLuaAttribute]
    public List<NSysRankingAward> GetRankingAwardByType(int rankType)
    {
        if(rankType.Equals(1))
        {
            return m_competitionAwards;
        }
        else if(rankType.Equals(2))
        {
            return m_demonTowerAwards;
        }
        else if(rankType.Equals(3))
        {
            return m_signinAwards;
        }
        else if(rankType.Equals(4))
        {
            return m_apvpAwards;
        }
        else if(rankType.Equals(90))
        {
            return m_apvpCumulativeAwards;
        }
        return null;
    }

    /// <summary>
    /// Gives the ID of the row covering rank for type 1 or 2, and 0 when no range contains it or
    /// for any other type.
    /// </summary>
    public int GetAwardIdByRankType(int rankType, int rank)
    {
        if(rankType.Equals(1))
        {
            return GetCompetitionAwardsByRank(rank) != null ? GetCompetitionAwardsByRank(rank).ID : 0;
        }
        else if(rankType.Equals(2))
        {
            return GetDemonTowerAwardsByRank(rank) != null ? GetDemonTowerAwardsByRank(rank).ID : 0;
        }
        return 0;
    }

    /// <summary>
    /// Linear scan that returns the first row whose inclusive range rank_up..rank_down contains
    /// rank. For example, with ranges 1-1, 2-3 and 4-10, rank 5 returns the 4-10 row. Rank 11 or an
    /// empty list gives null.
    /// </summary>
    public NSysRankingAward BinarySearch(List<NSysRankingAward> data, int rank)
    {
        NSysRankingAward ret = null;
        for(int i = 0; i < data.Count; ++i)
        {
            if(data[i].rank_up <= rank && data[i].rank_down >= rank)
            {
                ret = data[i];
                break;
            }
        }
        return ret;
    }

    public NSysRankingAward GetCompetitionAwardsByRank(int rank)
    {
        return BinarySearch(m_competitionAwards, rank);
    }

    public NSysRankingAward GetDemonTowerAwardsByRank(int rank)
    {
        return BinarySearch(m_demonTowerAwards, rank);
    }

    public NSysRankingAward GetAPVPAwardsByRank(int rank)
    {
        return BinarySearch(m_apvpAwards, rank);
    }

    public NSysRankingAward GetAPVPCumulativeAwardsByRank(int rank)
    {
        return BinarySearch(m_apvpCumulativeAwards, rank);
    }

    /// <summary>
    /// Returns the first row whose rank_up is still above count, i.e. the next tier not yet
    /// reached: thresholds 3, 7, 15 with count 5 give the 7 row, count 7 gives the 15 row, and
    /// count 20 falls back to the last row. The fallback indexes Count - 1, so at least one sign-in
    /// row is expected.
    /// </summary>
    public NSysRankingAward GetSignInAwardByCount(int count)
    {
        for(int i = 0; i < m_signinAwards.Count; ++i)
        {
            if(count < m_signinAwards[i].rank_up)
            {
                return m_signinAwards[i];
            }
        }

        return m_signinAwards[m_signinAwards.Count - 1];
    }

    /// <summary>
    /// 刷新界面展示时获取当前对应的奖励
    /// </summary>
    public NSysRankingAward GetSignInAwardById(int id)
    {
        // An unknown ID falls back to the last row, which after sorting has the highest rank_up.
        for (int i = 0; i < m_signinAwards.Count; ++i)
        {
            if (id == m_signinAwards[i].ID)
            {
                return m_signinAwards[i];
            }
        }
        
        //如果不领下个月就是空，需要返回最大的那一个.
        return m_signinAwards[m_signinAwards.Count - 1];
    }
    //如果配置表发生变化，需要按照前端存储数量+1判断修改数据id
    /// <summary>
    /// 真正领取时判断当前的累计登录是否达到奖励，用于修改ID
    /// </summary>
    public int AddSignInAwardByCount(int count)
    {
        // Matches count exactly against rank_up: thresholds 3, 7, 15 with count 7 return the 7
        // row's ID, while count 5 returns -1.
        for (int i = 0; i < m_signinAwards.Count; ++i)
        {
            if (count == m_signinAwards[i].rank_up)
            {
                return m_signinAwards[i].ID;
            }
        }
        return -1;
    }

    /// <summary>
    /// Returns null when the rank falls in no tier. For type 3, rank is used as the sign-in count.
    /// </summary>
    public ArrayList GetCompetitionAwards(int rank, int rankType)
    {
        if(rankType.Equals(1))
        {
            return GetCompetitionAwardsByRank(rank) != null ? GetCompetitionAwardsByRank(rank).AwardList : null;
        }
        else if(rankType.Equals(2))
        {
            return GetDemonTowerAwardsByRank(rank) != null ? GetDemonTowerAwardsByRank(rank).AwardList : null;
        }
        else if(rankType.Equals(3))
        {
            // No null check here because GetSignInAwardByCount returns a row whenever the sign-in
            // bucket is non-empty.
            return GetSignInAwardByCount(rank).AwardList;
        }
        else if(rankType.Equals(4))
        {
            return GetAPVPAwardsByRank(rank) != null ? GetAPVPAwardsByRank(rank).AwardList : null;
        }
        else if(rankType.Equals(90))
        {
            return GetAPVPCumulativeAwardsByRank(rank) != null ? GetAPVPCumulativeAwardsByRank(rank).AwardList : null;
        }
        return null;
    }
}
