/*
 * Loads the weapon rank experience table, where each row gives the total experience needed to
 * reach a rank under a solution type. GetExpBySolutionTypeAndRank reads that table by the key
 * solutionType-rank. GetRankBySolutionTypeAndExp binary-searches it to find how far a given total
 * lifts a weapon.
 */
using System.Collections.Generic;

public class NSysWeaponRankSolution : NDataElement
{
    public int SolutionType { get; private set; }
    public int Rank { get; private set; }
    public int Exp { get; private set; }

    public override void LoadData(NCSVElement pElement)
    {
        base.LoadData(pElement);

        SolutionType = NCSVHelper.ReadOneTag("SOLUTION_TYPE", pElement, SolutionType);
        Rank = NCSVHelper.ReadOneTag("RANK", pElement, Rank);
        Exp = NCSVHelper.ReadOneTag("EXP", pElement, Exp);
    }
}

public class NSysWeaponRankSolutionList : NData<NSysWeaponRankSolution>
{
    private Dictionary<string, NSysWeaponRankSolution> m_configMap = new Dictionary<string, NSysWeaponRankSolution>();

    public override void Load(string sCSVString)
    {
        m_bID = true;
        base.Load(sCSVString);

        //制作方便的查询表

        for (int i = 0; i < ElementList.Count; ++i)
        {
            NSysWeaponRankSolution config = ElementList[i];
            string key = GetHashCode(config.SolutionType, config.Rank);
            if (!m_configMap.ContainsKey(key))
            {
                m_configMap.Add(key, config);
            }
            else
            {
                NDebug.LogError("the weapon solution rank has add!");
            }
        }
    }

    //获取可以升到的等级(二分法查找)
    public int GetRankBySolutionTypeAndExp(int solutionType, int totalExp)
    {
        // Searches ranks 1 to 80 for the highest rank whose required total is at most totalExp,
        // which relies on the totals rising with rank. If rank r needs 100 * (r - 1), totalExp 250
        // narrows end to 39, 19, 9 and 4, then begin to 3 and 4, then end to 3, and returns 3. A
        // total below rank 1's requirement returns 0.
        int begin = 1;
        int end = 80;

        while(begin <= end)
        {
            int medium = (begin + end)/2;
            int exp = GetExpBySolutionTypeAndRank(solutionType, medium);
            if(totalExp < exp)
            {
                end = medium - 1;
            }else
            {
                begin = medium + 1;
            }
        }

        return end;
    }

    //获取这级需要的总经验
    public int GetExpBySolutionTypeAndRank(int solutionType, int rank)
    {
        string key = GetHashCode(solutionType, rank);
        if (m_configMap.ContainsKey(key))
        {
            return m_configMap[key].Exp;
        }

        // Returns 0 when the pair is absent.
        return 0;
    }

    private string GetHashCode(int solutionType, int rank)
    {
        return solutionType + "-" + rank;
    }
    

}
