/*
 * Holds one rank row with a rank, experience, two heart values and an actor level maximum. The row
 * is read from uppercase CSV tags under the "ROW" element tag. Public setters allow values to be
 * changed after loading, and the list sets m_bID before loading.
 */
using UnityEngine;

public class NPlayerRankInfo : NDataElement  
{
    //id	指挥官等级	升级经验	挂机奖励体力加成	体力上限	等级上限
    private int m_Rank;
    private int m_Exp;
    private int m_Heart_Add;
    private int m_Heart_Max;
    private int m_Actor_Level_Max;
	
    public int rank
    {
        get { return m_Rank; }
        set { m_Rank = value; }
    }

    public int exp
    {
        get { return m_Exp; }
        set { m_Exp = value; }
    }

    public int heart_add
    {
        get { return m_Heart_Add; }
        set { m_Heart_Add = value; }
    }

    public int heart_Max
    {
        get { return m_Heart_Max; }
        set { m_Heart_Max = value; }
    }

    public int actor_Level_Max
    {
        get { return m_Actor_Level_Max; }
        set { m_Actor_Level_Max = value; }
    }

    [NoToLua]
    public override void LoadData(NCSVElement pElement)
    {
        // LoadData does not call base.LoadData. Instead it reads ID itself and sets the element
        // name to the ID's decimal string, so ID 12 gives "12".
        m_iID = NCSVHelper.ReadOneTag("ID", pElement, m_iID);
        m_sElementName = m_iID.ToString();
        m_Rank = NCSVHelper.ReadOneTag("RANK", pElement, m_Rank);
        m_Exp = NCSVHelper.ReadOneTag("EXP", pElement, m_Exp);
        m_Heart_Add = NCSVHelper.ReadOneTag("HEART_ADD", pElement, m_Heart_Add);
        m_Heart_Max = NCSVHelper.ReadOneTag("HEART_MAX", pElement, m_Heart_Max);
        m_Actor_Level_Max = NCSVHelper.ReadOneTag("ACTOR_LEVEL_MAX", pElement, m_Actor_Level_Max);
    }
}

public class NPlayerRankInfoList : NData<NPlayerRankInfo>
{
    public NPlayerRankInfo GetItemByIndex(int id)
    {
        return this[id];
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
        // Set to true before base.Load, as in the monster and move lists.
        m_bID = true;
        base.Load(sStr);
    }
}
