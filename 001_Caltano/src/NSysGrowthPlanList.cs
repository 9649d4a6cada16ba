/*
 * After the base load, copies the rows into a list sorted by the growth plan comparer and maps
 * each target to its first position in that sorted list.
 */
using System;
using System.Collections;
using System.Collections.Generic;

public class NSysGrowthPlanList : NData<NSysGrowthPlan>
{

    private ArrayList m_plans = new ArrayList();
    private Dictionary<int, int> m_targetIndexMap = new Dictionary<int, int>();

    public NSysGrowthPlan GetItemByIndex(int index)
    {
        return this[index];
    }

    public override void Load(string sCSVString)
    {
        m_bID = true;
        base.Load(sCSVString);
        
        for (int i = 0; i < ElementList.Count; i++)
        {
            m_plans.Add(ElementList[i]);
        }

        // 排序
        m_plans.Sort(new NGrowthPlanComparer());

        // 添加目标到坐标的映射
        for (int j = 0; j < m_plans.Count; j++ )
        {
            // Only the first index per target is kept: sorted targets [10, 10, 20] give {10: 0,
            // 20: 2}.
            NSysGrowthPlan plan = m_plans[j] as NSysGrowthPlan;
            if (!m_targetIndexMap.ContainsKey(plan.Target))
            {
                m_targetIndexMap.Add(plan.Target, j);
            }
        }

    }

    public int GetIndexByTarget(int target)
    {
        if (m_targetIndexMap.ContainsKey(target))
        {
            return m_targetIndexMap[target];
        }
        return -1;
    }

    public ArrayList GetAllPlans()
    {
        // Returns the internal sorted list itself, not a copy.
        return m_plans;
    }


}
