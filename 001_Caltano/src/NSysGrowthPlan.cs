/*
 * Holds one growth plan row with a target, sort line, notice key and up to five awards, plus a
 * comparer that orders plans by target and then by ID.
 */
using System;
using System.Collections;
using System.Collections.Generic;


public class NSysGrowthPlan : NDataElement
{
    public int Target { get; private set; }

    public int SortLine { get; private set; }

    private ArrayList m_awardsList = new ArrayList();
    public ArrayList Awards
    {
        get { return this.m_awardsList; }
    }

    private string m_noticeKey = string.Empty;
    public string Notice
    {
        get 
        {
            if (!string.IsNullOrEmpty(this.m_noticeKey))
            {
                return NManagerLanguage.TextByKeyAndValue(this.m_noticeKey);
            }
            return string.Empty;
        }
    }

    public override void LoadData(NCSVElement pElement)
    {
        base.LoadData(pElement);

        Target = NCSVHelper.ReadOneTag("TARGET", pElement, Target);
        SortLine = NCSVHelper.ReadOneTag("SORT_LINE", pElement, Target);


        // Reads AWARD_1 to AWARD_5 and keeps only the first parsed award of each column. An empty
        // column adds nothing, so with AWARD_2 empty, the award at index 1 comes from AWARD_3.
        for (int i = 1; i <= 5; i++)
        {
            string awardStr = string.Empty;
            string key = string.Format("AWARD_{0}", i);

            awardStr = NCSVHelper.ReadOneTag(key, pElement, awardStr);

            ArrayList tempAwards = NSysGrowthFoundation.ParseAward(awardStr, false);
            if (tempAwards.Count > 0)
            {
                m_awardsList.Add(tempAwards[0]);
            }
        }

        this.m_noticeKey = NCSVHelper.ReadOneTag("NOTICE", pElement, this.m_noticeKey);

    }
}

internal class NGrowthPlanComparer : IComparer
{
    int IComparer.Compare(object v1, object v2)
    {
        NSysGrowthPlan first = v1 as NSysGrowthPlan;
        NSysGrowthPlan second = v2 as NSysGrowthPlan;

        // Sorts by ascending target; rows with equal targets fall back to ascending ID, so (target
        // 10, ID 4) sorts before (10, 7).
        if (first.Target != second.Target)
        {
            return first.Target.CompareTo(second.Target);
        }
        else
        {
            return first.ID.CompareTo(second.ID);
        }
    }
}
