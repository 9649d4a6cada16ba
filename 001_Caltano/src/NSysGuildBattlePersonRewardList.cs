using System.Collections;

public class NSysGuildBattlePersonRewardList : NData<NSysGuildBattlePersonReward>
{
	public NSysGuildBattlePersonRewardList()
    {
    }

    /// <summary>
    /// Returns the first tier, in table order, whose next tier's needScore is above the score, so tiers are
    /// expected in ascending needScore order. A score above every tier falls back to the last row.
    /// An empty table throws on the last-row lookup.
    /// </summary>
    public NSysGuildBattlePersonReward GetListByScore(int score)
    {
        for (int i = 0; i < ElementList.Count; i++)
        {
            NSysGuildBattlePersonReward data = ElementList[i];
            if (i == ElementList.Count - 1 || score < ElementList[i + 1].needScore)
            {
                return data;
            }
        }

        //最高档的奖励
        NSysGuildBattlePersonReward maxReward = ElementList[ElementList.Count - 1];
        // The loop returns for any non-empty table, so this is reached only with an empty one,
        // where the lookup above throws.
        if (score > maxReward.needScore)
        {
            return maxReward;
        }
        return null;
    }

    ArrayList GetWinRewardsByScore(int score)
    {
        if (GetListByScore(score) != null)
        {
            return GetListByScore(score).GuildWinRewardList;
        }
        return null;
    }

    ArrayList GetLoseRewardsByScore(int score)
    {
        if (GetListByScore(score) != null)
        {
            return GetListByScore(score).GuildLoseRewardList;
        }
        return null;
    }

    public ArrayList GetRewardsByIsWin(bool isWin, int score)
    {
        if (isWin)
        {
            return GetWinRewardsByScore(score);
        }
        return GetLoseRewardsByScore(score);
    }

    /// <summary>
    /// Returns the needScore of the row whose step matches, or 0 when no row has that step.
    /// </summary>
    public int GetCurrentScoreByStep(int step)
    {
        for (int i = 0; i < ElementList.Count; i++)
        {
            NSysGuildBattlePersonReward data = ElementList[i];
            if (step == data.step)
            {
                return data.needScore;
            }
        }
        return 0;
    }

    public int GetMinScoreByStep(int step)
    {
        return GetCurrentScoreByStep(step);
    }

    /// <summary>
    /// The upper bound of a step is one below the next step's needScore. For example, if step 2
    /// needs 100 and step 3 needs 250, step 2 covers 100 to 249. The last step has no next row, so
    /// its bound equals its own needScore.
    /// </summary>
    public int GetMaxScoreByStep(int step)
    {
        if (step == GetMaxStep())
        {
            return  GetCurrentScoreByStep(step);
        }
        return GetCurrentScoreByStep(step + 1) - 1;
    }

    /// <summary>
    /// Takes the row count as the top step, which holds only when steps run 1..Count with no gaps.
    /// </summary>
    public int GetMaxStep()
    {
        return ElementList.Count;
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

    [NoToLua]
    public override void Load(string sStr)
    {
        // Set before base.Load so that rows are keyed by ID.
        m_bID = true;
        base.Load(sStr);
    }
}
