/*
 * Holds the VIP lottery rewards for one date. LoadData reads the date, an actor id and up to three
 * item ids, then builds AwardList with the actor as an ELEMENT award followed by each item as an
 * ITEM award. NSysMonthVipLottoList finds the set for a given year, month and day by scanning its
 * rows in order.
 */
using System.Collections;
using System.Collections.Generic;
using com.norbelio.common.proto.client;

public class NSysMonthVipLotto : NDataElement
{
    int m_award_year;
    int m_award_month;
    int m_award_day;
    int m_award_actorId;
    List<int> m_award_item = new List<int>();

    ArrayList m_awardsList = new ArrayList();


    public int AwardYear { get { return m_award_year; } }
    public int AwardMonth { get { return m_award_month; } }
    public int Award_day { get { return m_award_day; } }
    public int AwardActorId { get { return m_award_actorId; } }
    public List<int> Award_items { get { return m_award_item; } }
    public ArrayList AwardList { get { return m_awardsList; } }
    public override void LoadData(NCSVElement pElement)
    {
        m_iID = NCSVHelper.ReadOneTag("ID", pElement, m_iID);
        m_sElementName = m_iID.ToString();

        m_award_year = NCSVHelper.ReadOneTag("AWARD_YEAR", pElement, m_award_year);
        m_award_month = NCSVHelper.ReadOneTag("AWARD_MONTH", pElement, m_award_month);
        m_award_day = NCSVHelper.ReadOneTag("AWARD_DAY", pElement, m_award_day);
        m_award_actorId = NCSVHelper.ReadOneTag("REWARD_ACTOR_ID", pElement, m_award_actorId);

        string[] tagId = new string[]{ "REWARD_ITEM_ID_1", "REWARD_ITEM_ID_2", "REWARD_ITEM_ID_3" };
        for (int i = 0; i < tagId.Length; i++)
        {
            // Item columns are read with 0 as the third argument, and zero ids are dropped, so
            // gaps leave no entry; ids 5, 0, 9 give the list [5, 9].
            int itemId = NCSVHelper.ReadOneTag(tagId[i], pElement, 0);
            if (itemId != 0)
            {
                m_award_item.Add(itemId);
            }
        }

        // One extra pass covers the actor entry at index 0, so with two items the loop runs three
        // times and entry j takes m_award_item[j - 1]. Neither list is cleared first, so a second
        // LoadData call appends to both.
        for (int j = 0; j < m_award_item.Count + 1; j++)
        {
            NRewardItemData rewardData = new NRewardItemData();
            if (j.Equals(0))
            {
                rewardData.AwardType = CommonAwardType.ELEMENT;
                rewardData.AwardId = m_award_actorId;
                rewardData.AwardCount = 1;
            }
            else
            {
                rewardData.AwardType = CommonAwardType.ITEM;
                rewardData.AwardId = m_award_item[j - 1];
                rewardData.AwardCount = 0;
            }
            AwardList.Add(rewardData);
        }

    }
}

public class NSysMonthVipLottoList : NData<NSysMonthVipLotto>
{
    /// <summary>
    /// Returns the first row whose year, month and day all match, or null if none does. The
    /// ArrayList returned is the row's own list, so changes to it show up in the row.
    /// </summary>
    public ArrayList GetVipLottoAwardsByDate(int years, int month, int days)
    {
        for (int i = 0; i < ElementList.Count; i++)
        {
            NSysMonthVipLotto roseMonthVipLotto = ElementList[i] ;
            if (roseMonthVipLotto.AwardYear.Equals(years))
            {
                if (roseMonthVipLotto.AwardMonth.Equals(month))
                {
                    if (roseMonthVipLotto.Award_day.Equals(days))
                    {
                        return roseMonthVipLotto.AwardList;
                    }
                }
            }

        }
        return null;
    }

    public override string GetFileName() { return string.Empty; }

    public override string GetElementTagName() { return "ROW"; }

    public override void Load(string sStr)
    {
        m_bID = true;
        base.Load(sStr);
    }
}
