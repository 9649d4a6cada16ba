/*
 * Loads the VIP level table. Each NSysVip row holds the recharge amount, purchase prices and up to
 * five award slots, and NSysVipList looks rows up by level. Awards are kept twice: all five slots
 * in VipAward, and only the non-empty ones in CanShowVipAward, which GetVipAwards hands out as an
 * ArrayList.
 */
using System;
using System.Collections.Generic;
using System.Collections;

public class SVipAward
{
    public SVipAward()
    {
        int t = 0;
        AwardCount = t;
        AwardId = t;
        AwardType = t;
    }
    public int AwardType { get; set; }
    public int AwardId { get; set; }
    public int AwardCount { get; set; }
}
public class NSysVip : NDataElement
{
    int m_vipLevel;
    int m_rmb;

	int buy_originalRmb;
	int buy_soldRmb;
	/// <summary>
	/// Fixed five slots, filled at indexes 0–4 from the AWARD_*_1 to AWARD_*_5 columns.
	/// </summary>
	SVipAward[] m_vipAward = new SVipAward[5];


    List<SVipAward> m_canShowVipAward = new List<SVipAward>();//在客户端上取到vip数据时只显示 奖项 

    public NSysVip()
    {

    }
    public int VipLevel
    {
        get { return m_vipLevel; }
    }
    public int RMB
    {
        get { return m_rmb; }
    }
	public int Buy_OriginalRmb
	{
		get { return buy_originalRmb; }
	}
	public int Buy_SoldRmb
	{
		get { return buy_soldRmb; }
	}
    public SVipAward[] VipAward
    {
        get { return m_vipAward; }
    }
    public List<SVipAward> CanShowVipAward
    {
        get { return m_canShowVipAward; }
    }


    public override void LoadData(NCSVElement pElement)
    {
        base.LoadData(pElement);
        m_sElementName = ID.ToString();
        m_vipLevel = NCSVHelper.ReadOneTag("VIP_LEVEL", pElement, m_vipLevel);
        m_rmb = NCSVHelper.ReadOneTag("RMB", pElement, m_rmb);
		buy_originalRmb = NCSVHelper.ReadOneTag("AWARD_BUY_ORIGINAL_RMB", pElement, buy_originalRmb);
		buy_soldRmb = NCSVHelper.ReadOneTag("AWARD_BUY_SOLD_RMB", pElement, buy_soldRmb);

        // Slot i reads AWARD_TYPE_i, AWARD_ID_i and AWARD_COUNT_i, with locals starting at 0
        // passed as the fallback values.
        for (int i = 1; i <= 5; i++)
        {
            string strType = string.Format("AWARD_TYPE_{0}", i);
            string strId = string.Format("AWARD_ID_{0}", i);
            string strCount = string.Format("AWARD_COUNT_{0}", i);

            int awardType = 0;
            int awardID = 0;
            int awardCount = 0;

            awardType = NCSVHelper.ReadOneTag(strType, pElement, awardType);
            awardID = NCSVHelper.ReadOneTag(strId, pElement, awardID);
            awardCount = NCSVHelper.ReadOneTag(strCount, pElement, awardCount);
            VipAward[i - 1] = new SVipAward();
            VipAward[i - 1].AwardType = awardType;
            VipAward[i - 1].AwardId = awardID;
            VipAward[i - 1].AwardCount = awardCount;

            // A slot shows only when both its type and count are non-zero; the award ID is not
            // checked, so type 2, ID 0, count 5 still shows.
            if ((!awardType.Equals(0)) && (!awardCount.Equals(0)))
            {
                m_canShowVipAward.Add(VipAward[i - 1]);
            }
        }
    }
}

public class NSysVipList : NData<NSysVip>
{
    public NSysVipList()
    {

    }
    public override string GetElementTagName()
    {
        return "ROW";
    }
    public override void Load(string sStr)
    {
        m_bID = true;
        base.Load(sStr);
    }

    public NSysVip Vip(int vipLevel)
    {
        NSysVip theVip = null;
        // There is no early exit, so if several rows share a level the last one wins; the result
        // is null when none match.
        for (int i = 0; i < ElementList.Count; i++)
        {
            if (ElementList[i].VipLevel == vipLevel)
            {
                theVip = ElementList[i];
            }
        }

        return theVip;
    }

    public ArrayList GetVipAwards(int vipLevel)
    {
        ArrayList retList = new ArrayList();

        // Vip(vipLevel) must find a row, because its CanShowVipAward is read directly.
        return retList.CopyFromEnumerator(Vip(vipLevel).CanShowVipAward.GetEnumerator());
    }

}
