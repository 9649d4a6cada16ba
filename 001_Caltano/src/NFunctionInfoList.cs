/*
 * Indexes function unlock rows by function ID and answers whether a function is open and which
 * functions a rank or stage unlocks. Load fills m_functionMap after the base load, and a repeated
 * function ID makes Dictionary.Add throw. IsOpenByFunctionType and OpenIdsByLevel read the
 * player's level from NGlobal.MGame.
 */
using System.Collections.Generic;

public class NFunctionInfoList : NData<NFunctionInfo>
{
    private Dictionary<int, NFunctionInfo> m_functionMap = new Dictionary<int, NFunctionInfo>();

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
    public override void Load(string sCSVString)
    {
        m_bID = true;
        base.Load(sCSVString);
        for (int i = 0; i < ElementList.Count; i++)
        {
            NFunctionInfo item = ElementList[i];
            m_functionMap.Add(item.FunctionId, item);
        }
    }

    public int FunctionLevelById(int functionId)
    {
        // Returns the row's RankLimit, or 0 when the ID is unknown.
        NFunctionInfo functionInfo = FunctionInfoById(functionId);
        if(functionInfo!=null)
        {
            return functionInfo.RankLimit;
        }

        return 0;
    }

    public NFunctionInfo FunctionInfoById(int functionId)
    {
        NFunctionInfo itemInfo = null;
        if(m_functionMap.ContainsKey(functionId))
        {
            itemInfo = m_functionMap[functionId];
        }

        return itemInfo;
    }

    public List<int> OpenIdsByRank(int rank)
    {
        List<int> openIds = new List<int>();
        for(int i = 0;i < ElementList.Count;i++)
        {
            NFunctionInfo itemInfo = ElementList[i];
            // The match is exact: rank 10 returns only the functions whose RankLimit is 10, not
            // those below it.
            if(itemInfo.RankLimit.Equals(rank))
            {
                openIds.Add(itemInfo.FunctionId);
            }
        }

        return openIds;
    }

    public List<int> OpenIdsByLevel(int level)
    {
        List<int> openIds = new List<int>();
        int selfLevel = NGlobal.MGame.playerInfo.Level;
        for (int i = 0; i < ElementList.Count; i++)
        {
            NFunctionInfo itemInfo = ElementList[i];
            // A function is listed only if its LevelLimit matches exactly and the player's level
            // is at or above its RankLimit.
            if (itemInfo.LevelLimit == level&&selfLevel>=itemInfo.RankLimit)
            {
                openIds.Add(itemInfo.FunctionId);
            }
        }

        return openIds;
    }

    public bool IsOpenByFunctionType(EFunctionType functionType)
    {
        NFunctionInfo itemInfo = null;
        if (m_functionMap.ContainsKey((int)functionType))
        {
            itemInfo = m_functionMap[(int)functionType];
        }
        int selfLevel = NGlobal.MGame.playerInfo.Level;

        // A function with no row counts as open.
        if(itemInfo==null)
        {
            return true;
        }

        if(itemInfo!=null&&selfLevel>=itemInfo.RankLimit)
        {
            // Once the level requirement is met, a LevelLimit of 0 opens the function outright;
            // otherwise that stage must be complete. For example, RankLimit 20 with LevelLimit 0
            // and player level 25 gives true.
            if(itemInfo.LevelLimit==0||NGlobal.MGame.LevelIsComplete(itemInfo.LevelLimit))
            {
                return true;
            }
        }

        return false;
    }
}
