using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Guild pve table: one row per guild pve buff level (the row ID), giving the next level to start.
/// </summary>
public class NSysGuildPve : NDataElement
{
    public int NextLevelID { get; private set; }

    public override void LoadData(NCSVElement pElement)
    {
        base.LoadData(pElement);
        NextLevelID = NCSVHelper.ReadOneTag("NEXT_LEVEL_ID", pElement, NextLevelID);
    }
}

public class NSysGuildPveList : NData<NSysGuildPve>
{
    public override void Load(string sCSVString)
    {
        m_bID = true;
        base.Load(sCSVString);
    }

    /// <summary>
    /// 0 when the table has no row for the buff level.
    /// </summary>
    public int GetNextLevelIDByGuildPveBuffLeve(int buffLevel)
    {
        NSysGuildPve row = this[buffLevel];
        if (row != null)
        {
            return row.NextLevelID;
        }
        return 0;
    }
}
