/*
 * Loads red-packet config rows and finds the row, or its sender rewards, for an item ID; each
 * row's SENDER_GAIN_REWARDS text is parsed into GainRewardsList during LoadData, and lookups scan
 * ElementList in order.
 */
using UnityEngine;
using System.Collections;
using System;

public class NSysRedPacketList : NDataElement
{
    private int m_buyRmb;
    public int BuyRmb
    {
        get { return m_buyRmb; }
        set { m_buyRmb = value; }
    }

    private int m_type;
    public int type
    {
        get { return m_type; }
        set { m_type = value; }
    }

    private int m_totalDiamond;
    public int TotalDiamond
    {
        get { return m_totalDiamond; }
        set { m_totalDiamond = value; }
    }

    private int m_totalCount;
    public int TotalCount
    {
        get { return m_totalCount; }
        set { m_totalCount = value; }
    }

    private int m_gainGuildActive;
    public int GainGuildActive
    {
        get { return m_gainGuildActive; }
        set { m_gainGuildActive = value; }
    }

    private int m_itemId;
    public int ItemId
    {
        get { return m_itemId; }
        set { m_itemId = value; }
    }

    private ArrayList m_gainRewardsList = new ArrayList();
    public ArrayList GainRewardsList
    {
        get { return m_gainRewardsList; }
    }

    private string m_rewards = string.Empty;

    public NSysRedPacketList()
    { }

    [NoToLuaAttribute]
    public override void LoadData(NCSVElement pElement) 
    {
        m_iID = NCSVHelper.ReadOneTag("ID", pElement, m_iID);
        // The element name is derived from the ID, so ID is read first.
        m_sElementName = m_iID.ToString();
        m_buyRmb = NCSVHelper.ReadOneTag("BUY_RMB", pElement, m_buyRmb);
        m_type = NCSVHelper.ReadOneTag("TYPE", pElement, m_type);
        m_totalDiamond = NCSVHelper.ReadOneTag("TOTAL_DIAMOND", pElement, m_totalDiamond);
        m_totalCount = NCSVHelper.ReadOneTag("TOTAL_COUNT", pElement, m_totalCount);
        m_gainGuildActive = NCSVHelper.ReadOneTag("GAIN_GUILD_ACTIVE", pElement, m_gainGuildActive);
        m_itemId = NCSVHelper.ReadOneTag("ITEM_ID", pElement, m_itemId);

        m_rewards = NCSVHelper.ReadOneTag("SENDER_GAIN_REWARDS", pElement, m_rewards);
        // Parsed once m_rewards holds this row's text, replacing the initializer's empty list.
        m_gainRewardsList = ParseAward(m_rewards, false);
    }
}

public class NSysRedPacket : NData<NSysRedPacketList>
{
    public NSysRedPacket()
    {}

    public NSysRedPacketList GetItemByIndex(int id)
    {
        return this[id];
    }

    [NoToLuaAttribute]
    public override string GetFileName() 
    {
         return string.Empty;
    }

    [NoToLuaAttribute]
    public override string GetElementTagName() 
    {
         return "ROW";
    }

    /// <summary>
    /// Returns the first row in ElementList whose ItemId equals itemId, or null; duplicate ItemIds
    /// resolve to the earliest row.
    /// </summary>
    public NSysRedPacketList GetRedPacketInfoByCost(int itemId)
    {
        for(int i = 0; i < ElementList.Count; ++i)
        {
            NSysRedPacketList info = ElementList[i];
            if(info.ItemId.Equals(itemId))
            {
                return info;
            }
        }
        return null;
    }

    public ArrayList GetAwardsByCost(int itemId)
    {
        // Expects itemId to exist: a missing one yields null from the lookup and this property
        // access throws NullReferenceException.
        return GetRedPacketInfoByCost(itemId).GainRewardsList;
    }

    [NoToLuaAttribute]
    public override void Load (string sStr)
    {
        // m_bID is set before the inherited load runs; no post-processing follows.
        m_bID = true;
        base.Load(sStr);
    }
}
