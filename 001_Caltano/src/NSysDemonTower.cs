/*
 * Holds one tower floor row. It reads the row's ID, level, type, sort order and award strings from
 * a CSV element, then parses the awards into lists that NSysDemonTowerList reads by layer. VIP
 * levels and VIP awards arrive as parallel '|'-separated strings and are paired by position.
 */
using System;
using System.Collections;
using System.Collections.Generic;

public class NSysDemonTower : NDataElement {

    private int m_sort;
    private int m_levelId;
    private int m_type;
    private string m_awards = string.Empty;
    private string m_vipLevel;
    private string m_vipAward;

    private ArrayList m_awardsList = new ArrayList();
    private List<int> m_vipList = new List<int>();
    private ArrayList m_vipAwardList = new ArrayList();

    public int SortLine
    {
        get { return this.m_sort; }
    }

    public int LevelId
    {
        get { return this.m_levelId; }
    }

    public int Type
    {
        get { return this.m_type; }
    }

    public ArrayList AwardList
    {
        get { return this.m_awardsList; }
    }

    public List<int> VipList
    {
        get { return this.m_vipList; }
    }

    public ArrayList VipAwardList
    {
        get { return this.m_vipAwardList; }
    }

    [NoToLua]
	public override void LoadData(NCSVElement pElement)
	{
        m_iID = NCSVHelper.ReadOneTag("ID", pElement, this.m_iID);
        m_levelId = NCSVHelper.ReadOneTag("LEVEL_ID", pElement, this.m_levelId);
        m_type = NCSVHelper.ReadOneTag("TYPE", pElement, this.m_type);
        m_sort = NCSVHelper.ReadOneTag("SORT", pElement, this.m_sort);
        m_awards = NCSVHelper.ReadOneTag("AWARD", pElement, this.m_awards);
        m_vipLevel = NCSVHelper.ReadOneTag("VIP_LEVEL", pElement, this.m_vipLevel);

        m_vipAward = NCSVHelper.ReadOneTag("VIP_AWARD", pElement, this.m_vipAward);

        // Type 1 rows skip award parsing, so their AwardList stays the empty list created with the
        // object.
        if (m_type != 1)
        {
            m_awardsList = NDataElement.ParseAward(m_awards, false);
        }

        string[] vipLevels = this.m_vipLevel.Split('|');
        string[] vipAwards = this.m_vipAward.Split('|');

        // Entry i of VipList and of VipAwardList come from the same position: "3|6" with "a|b"
        // gives VipList [3, 6] and VipAwardList [parsed a, parsed b].
        for (int i = 0; i < vipLevels.Length; i++)
        {
            int level = Convert.ToInt32(vipLevels[i]);
            ArrayList awards = NDataElement.ParseAward(vipAwards[i], true);
            
            m_vipList.Add(level);
            m_vipAwardList.Add(awards);
        }
	}
}
