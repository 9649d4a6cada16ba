/*
 * Holds the client's arena competition state: the current rank and daily counters set by callers,
 * a cooldown value with its local start time, and the server's per-award claim states in
 * SyncAwardsId. GetAwardStateById combines the player's best historic ranking with SyncAwardsId.
 * SetAllMoney uses it to add up the rewards of every award still in state 0 into AddRmb, AddGlod
 * and AddCurrency.
 */
using UnityEngine;
using com.norbelio.common.proto.client;
using System.Collections.Generic;

public class NDataCompetitionPackage : NDataPackage
{
	int m_curRank;
    int m_sync_competition;
    NSyncTimer m_syncCompetitionTimer = new NSyncTimer();

    public Dictionary<int, int> SyncAwardsId = new Dictionary<int, int>();

    CompetitionHistoryListResponse m_competitionHistoryListRes;

    public bool CompletionTaskComplete
    {
        get;
        set;
    }

    /// <summary>
    /// Setting rank 1 raises CompletionTaskComplete; other values never lower it again, and only
    /// ClearData resets it.
    /// </summary>
    public int CurRank
    {
		get{
			return m_curRank;
		}
		set{
			m_curRank = value;
			if(value == 1){
				CompletionTaskComplete = true;
			}
		}
    }

    public int CurCompetionCount
    {
        get;
        set;
    }

    public NSyncTimer SyncCompetitionTimer
    {
        get
        {
            return m_syncCompetitionTimer;
        }
    }

    /// <summary>
    /// The setter also stamps the timer's start with the local time, so the countdown read through
    /// SyncCompetitionTimer runs from the moment a value is assigned.
    /// </summary>
    public int SyncCompetion
    {
        get
        {
            return m_sync_competition;
        }
        set
        {
            m_syncCompetitionTimer.StartTime = NSyncTimer.GetLocalTime();
            m_sync_competition = value;
        }
    }

    public int HistoryMaxRanking
    {
        get
        {
            return NGlobal.MGame.playerInfo.CompetitionMaxRanking;
        }
    }

    public int TodayBuyCount
    {
        get;
        set;
    }

    public int FreshCount
    {
        get;
        set;
    }

	public int MaxRankingDepth
	{
		get;
		set;
	}

    public CompetitionHistoryListResponse CompetitionHistoryListRes
    {
        get
        {
            return m_competitionHistoryListRes;
        }
        set
        {
            m_competitionHistoryListRes = value;
        }
    }

    /// <summary>
    /// Besides the base data, only the task flag and the daily buy count are reset; rank, award
    /// states and the other counters keep their values.
    /// </summary>
    public override void ClearData()
    {
        base.ClearData();
        CompletionTaskComplete = false;
        TodayBuyCount = 0;
    }

    /// <summary>
    /// Returns 2 when the best ranking number is above rankDown; otherwise it returns the server
    /// state for awardId, or 0 when there is none. Example: HistoryMaxRanking 150 with rankDown 100
    /// gives 2, while HistoryMaxRanking 50 falls through to SyncAwardsId.
    /// </summary>
    public int GetAwardStateById(int rankDown, int awardId)
    {
        int awardState = 0;
        if (HistoryMaxRanking > rankDown)
        {
            awardState = 2;
        }
        else
        {
            if (SyncAwardsId.ContainsKey(awardId))
            {
                awardState = SyncAwardsId[awardId];
            }
            else
            {
                awardState = 0;
            }
        }
        return awardState;
    }

	int m_addGold;
    public int AddGlod
    {
        get { return m_addGold; }
        set { m_addGold = value; }
    }

	int m_addRmb;
    public int AddRmb
    {
        get { return m_addRmb; }
        set { m_addRmb = value; }
    }

	int m_addCurrency;
    public int AddCurrency
    {
        get { return m_addCurrency; }
        set { m_addCurrency = value; }
    }

	int m_viewIndex;
    public int ViewIndex
    {
        get { return m_viewIndex; }
        set { m_viewIndex = value; }
    }


    /// <summary>
    /// All three totals restart at zero on each call; award types 1, 2 and 3 feed Rmb, gold and
    /// currency respectively.
    /// </summary>
    public void SetAllMoney(int rankType)
    {
        List<NSysRankingAward> rankArr = NGlobal.SysRankingAwardList.GetRankingAwardByType(rankType);
        m_addGold = m_addRmb = m_addCurrency = 0;
        for (int i = 0; i < rankArr.Count; i++)
        {
            NSysRankingAward rankAward = rankArr[i];
            int awardState = GetAwardStateById(rankAward.rank_down, rankAward.ID);
            if (awardState == 0)
            {
                m_addRmb+= rankAward.AwardCountByType(1);
                m_addGold += rankAward.AwardCountByType(2);
                m_addCurrency += rankAward.AwardCountByType(3);
            }
        }
    }

    /// <summary>
    /// True whenever SyncAwardsId has any entry, whatever its state values are.
    /// </summary>
    public bool GetAwardBtnPoint()
    {
        if (SyncAwardsId.Count > 0)
        {
            return true;
        }
        return false;
    }
}
