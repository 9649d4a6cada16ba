/*
 * Reads one monthly sign-in reward row: a date, a VIP level, a VIP count and an award given as
 * type, id and count. LoadData packs the award into an NRewardItemData for callers, and the list
 * class turns on its ID flag before delegating parsing to NData.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NSysMonthRegister : NDataElement
{
    int m_award_year;
    int m_award_month;
    int m_award_day;
    int m_vip_level;
    int m_award_type;
    int m_award_id;
    int m_award_count;
    int m_vip_count;
    /// <summary>
    /// Stays null until LoadData runs; each call replaces it with a new object.
    /// </summary>
    public NRewardItemData AwardData = null;
   

   
   public int AwardYear { get { return m_award_year; } }
   public int AwardMonth { get { return m_award_month; } }
   public int AwardDay { get { return m_award_day; } }
   public int VipLevel { get { return m_vip_level; } }
   public int VipCount { get { return m_vip_count; } }
    
    public override void LoadData(NCSVElement pElement)
    {
        m_iID = NCSVHelper.ReadOneTag("ID", pElement, m_iID);
        // Rows have no name column, so the ID as text serves as the name; ID 12 gives "12".
        m_sElementName = m_iID.ToString();

        m_award_year = NCSVHelper.ReadOneTag("AWARD_YEAR", pElement, m_award_year);
        m_award_month = NCSVHelper.ReadOneTag("AWARD_MONTH", pElement, m_award_month);
        m_award_day = NCSVHelper.ReadOneTag("AWARD_DAY", pElement, m_award_day);
        m_vip_level = NCSVHelper.ReadOneTag("VIP_LEVEL", pElement, m_vip_level);
        m_award_type = NCSVHelper.ReadOneTag("AWARD_TYPE", pElement, m_award_type);
        m_award_id = NCSVHelper.ReadOneTag("AWARD_ID", pElement, m_award_id);
        m_award_count = NCSVHelper.ReadOneTag("AWARD_COUNT", pElement, m_award_count);
        m_vip_count = NCSVHelper.ReadOneTag("VIP_COUNT", pElement, m_vip_count);

        AwardData = new NRewardItemData();
        // The raw integer is cast straight to the enum; C# accepts any value here, even one with
        // no named member.
        AwardData.AwardType = ((CommonAwardType)m_award_type);
        AwardData.AwardId = m_award_id;
        AwardData.AwardCount = m_award_count;

    }
}

public class NSysMonthRegisterList : NData<NSysMonthRegister>
{
    public override string GetFileName() { return string.Empty; }
    
    public override string GetElementTagName() { return "ROW"; }

    public override void Load(string sStr)
    {
        m_bID = true;
        base.Load(sStr);
    }
}
