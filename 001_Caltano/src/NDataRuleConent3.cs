/*
 * Fills the ranking reward rule panel when tree data arrives. TreeData reads the current rank and
 * award mail id from an NIntent and fills this player's award item. It pushes the best ranking,
 * picks one of three rule texts depending on how the rank falls in the reward table, and pushes
 * three fixed texts. It then resets each best-award row and asks the table to reposition.
 */
using UnityEngine;
using System;

using TouchScript.Gestures;

public class NDataRuleConent3 : NTreeLeaf
{
    //自己奖励
    public AwardsListItem m_myAwardsItem;
    //最佳排名
    public AwardsListItem[] m_bestAwardsItem;

    private int curRankingNum;
    #region 刷新数据

    protected override void TreeData(string eventKey, System.Object data)
    {
        NIntent intent = new NIntent();
        intent = data as NIntent;
        // data must be an NIntent carrying "_curRanking" and "_awardMailId". It is cast without a
        // null check.
        curRankingNum = intent.Value<int>("_curRanking");
        int mailId = intent.Value<int>("_awardMailId");
        m_myAwardsItem.SetAwardsItem(curRankingNum, mailId);
        Push("_bestRankingNum", NGlobal.MGame.CompetionPackage.HistoryMaxRanking);
        NSysRankingAward curReward = NGlobal.SysRankingAwardList.GetCompetitionAwardsByRank(curRankingNum);
        // With no reward entry for this rank, text key 1010011 is given the rank and rank minus
        // one. Otherwise a single-rank bracket (rank_up equal to rank_down) uses 1010000, and a
        // range uses 1010001 with both bounds.
        if (curReward == null)
        {
            string _ruleLabel1 = NManagerLanguage.TextByKeyAndValue(1010011, curRankingNum, curRankingNum - 1);
            Push("_ruleLabel1", _ruleLabel1);
        }
        else if (curReward.rank_up.Equals(curReward.rank_down))
        {
            string _ruleLabel1 = NManagerLanguage.TextByKeyAndValue(1010000, curRankingNum, curReward.rank_up);
            Push("_ruleLabel1", _ruleLabel1);
        }
        else
        {
            string _ruleLabel1 = NManagerLanguage.TextByKeyAndValue(1010001, curRankingNum, curReward.rank_up, curReward.rank_down);
            Push("_ruleLabel1", _ruleLabel1);
        }
        string _ruleLabel2 = NManagerLanguage.TextByKeyAndValue(1010004);
        Push("_ruleLabel2", _ruleLabel2);
        string _ruleLabel3 = NManagerLanguage.TextByKeyAndValue(1010006);
        Push("_ruleLabel3", _ruleLabel3);
        string _ruleLabel4 = NManagerLanguage.TextByKeyAndValue(1010008);
        Push("_ruleLabel4", _ruleLabel4);

        //重置位置 - 必须  可修改
		for (int i = 0;i < m_bestAwardsItem.Length;i++)
        {
            // Row i shows the award for rank i+1 with mail id 0. For example, the first row shows
            // rank 1.
            m_bestAwardsItem[i].SetAwardsItem(i + 1, 0);
        }
        // Pushed after every row is reset, so the table lays out the updated rows.
        Push("_tableReposition", null);
    }

    #endregion
}
