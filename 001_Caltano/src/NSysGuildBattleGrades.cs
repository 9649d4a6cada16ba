/*
 * Holds guild battle grade rows, each with a step, the score needed for it and a parsed reward
 * list, plus a list that maps a score to a grade. The score lookup compares neighbouring rows, so
 * it only yields grades when needScore rises with row order. The step-based getters index rows by
 * position.
 */
using System;
using System.Collections;

public class NSysGuildBattleGrades : NDataElement
{

    private int m_step;
    private int m_needScore;
    private string m_grades_rewards = string.Empty;

    private ArrayList m_gradesRewardList = new ArrayList();
    public int step
    {
        get { return this.m_step; }
    }

    public int needScore
    {
        get { return this.m_needScore; }
    }

    public string grades_rewards
    {
        get { return this.m_grades_rewards; }
        set { this.m_grades_rewards = value; }
    }
    public ArrayList GradesRewardList
    {
        get { return this.m_gradesRewardList; }
    }

    [NoToLua]
    public override void LoadData(NCSVElement pElement)
    {
        base.LoadData(pElement);
        m_iID = NCSVHelper.ReadOneTag("ID", pElement, this.m_iID);
        m_step = NCSVHelper.ReadOneTag("STEP", pElement, this.m_step);
        m_needScore = NCSVHelper.ReadOneTag("NEED_SCORE", pElement, this.m_needScore);
        m_grades_rewards = NCSVHelper.ReadOneTag("REWARDS", pElement, this.m_grades_rewards);

        m_gradesRewardList = NSysGuildBattleGrades.ParseAward(m_grades_rewards, false);

    }
}

public class NSysGuildBattleGradesList : NData<NSysGuildBattleGrades>
{

    /// <summary>
    /// 根据当前积分确认积分段
    /// </summary>
    [NoToLua]
    public NSysGuildBattleGrades GetListByScore(int score)
    {
        for (int i = 0; i < ElementList.Count; i++)
        {
            // Each pass first checks the last row: a score at or above its needScore returns that
            // row at once.
            NSysGuildBattleGrades curinfo = ElementList[ElementList.Count - 1];
            if (score >= curinfo.needScore)
            {
                return curinfo;
            }

            if (i + 1 >= ElementList.Count)
            {
                break;
            }

            NSysGuildBattleGrades cinfo = ElementList[i];
            NSysGuildBattleGrades ninfo = ElementList[i + 1];

            // Otherwise, the row whose range [needScore, next needScore) holds the score is
            // returned. With needScores [0, 100, 300], a score of 150 returns row 1 and 350
            // returns the last row.
            if (score >= cinfo.needScore
                && score < ninfo.needScore)
            {
                return cinfo;
            }

        }
        // Reached when the score is below the first row's needScore or the list is empty, such as
        // -5 with the rows above.
        return null;

    }

    public ArrayList GetRewardsByGrade(int step)
    {
        // step is used as a position in ElementList; it is not matched against the step field.
        NSysGuildBattleGrades grade = ElementList[step];
        return grade.GradesRewardList;
    }

    /// <summary>
    /// 根据积分获得所需积分
    /// </summary>
    /// <returns>The need score by step.</returns>
    /// <param name="step">Step.</param>
    public int GetNeedScoreByStep(int step)
    {
        NSysGuildBattleGrades grade = ElementList[step];
        return grade.needScore;
    }

    public int GetStepByScore(int score)
    {
        if (GetListByScore(score) != null)
        {
            return GetListByScore(score).step;
        }
        // 0 when no grade covers the score.
        return 0;
    }

    public int GetMaxStep()
    {
        // The row count, not the largest step value.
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
        m_bID = true;
        base.Load(sStr);
    }
}
