/*
 * Defines one ceremony row and two comparers that order ceremonies. NSysCeremony reads its columns
 * and turns AWARD into an award list through the base ParseAward. NCompareCeremony orders boxed
 * ceremony IDs by looking each one up in NGlobal.SysCeremonyList. NCompareCeremonyReward orders
 * the row objects themselves.
 */
using System.Collections;

public class NSysCeremony : NDataElement
{
	private int m_sortLine = 0;
	private int m_dayOpen = 0;
	private int m_type = 0;
	private int m_goalId = 0;
	private int m_target = 0;
	private int m_index = 0;
	/// <summary>
	/// Stays null until LoadData runs.
	/// </summary>
	private ArrayList m_awardList = null;

    public int SortLine
    {
        get
        {
            return m_sortLine;
        }
    }

    public int DayOpen
    {
        get
        {
            return m_dayOpen;
        }
    }

    public int Type
    {
        get
        {
            return m_type;
        }
    }

    public int GoalId
    {
        get
        {
            return m_goalId;
        }
    }

    public int Target
    {
        get
        {
            return m_target;
        }
    }

    public int Index
    {
        get
        {
            return m_index;
        }
    }

    public ArrayList AwardList
    {
        get
        {
            return m_awardList;
        }
    }

	[NoToLuaAttribute]
	public override void LoadData (NCSVElement pElement)
	{
		// DAY_OPEN and INDEX feed the day/index grouping in NSysCeremonyList, and a TYPE of 99
		// sends the row to its end-reward list.
		m_iID = NCSVHelper.ReadOneTag ("ID", pElement, m_iID);
		m_sortLine = NCSVHelper.ReadOneTag ("SORT_LINE", pElement, m_sortLine);
		m_dayOpen = NCSVHelper.ReadOneTag ("DAY_OPEN", pElement, m_dayOpen);
		m_type = NCSVHelper.ReadOneTag ("TYPE", pElement, m_type);
		m_goalId = NCSVHelper.ReadOneTag ("GOAL_ID", pElement, m_goalId);
		m_target = NCSVHelper.ReadOneTag ("TARGET", pElement, m_target);
		m_index = NCSVHelper.ReadOneTag ("INDEX", pElement, m_index);

		string award = string.Empty;
		award = NCSVHelper.ReadOneTag ("AWARD", pElement, award);
		m_awardList = ParseAward (award, false);
	}
}

class NCompareCeremony : IComparer
{
	/// <summary>
	/// The arguments are ceremony IDs, not rows, so NGlobal.SysCeremonyList must already hold them.
	/// Orders by ascending SortLine, with ties broken by ID.
	/// </summary>
	public int Compare (object param1, object param2)
	{
		NSysCeremony sysCeremony1 = NGlobal.SysCeremonyList [(int)param1];
		NSysCeremony sysCeremony2 = NGlobal.SysCeremonyList [(int)param2];
		if (sysCeremony1.SortLine != sysCeremony2.SortLine)
			return sysCeremony1.SortLine.CompareTo (sysCeremony2.SortLine);
		return sysCeremony1.ID.CompareTo (sysCeremony2.ID);
	}
}

class NCompareCeremonyReward : IComparer
{
	/// <summary>
	/// Descending Target, with ties broken by ascending ID, so the largest target sorts first;
	/// targets 30, 10 and 20 become 30, 20, 10.
	/// </summary>
	public int Compare (object v1, object v2)
	{
		NSysCeremony ceremony1 = v1 as NSysCeremony;
		NSysCeremony ceremony2 = v2 as NSysCeremony;
		if (ceremony1.Target != ceremony2.Target)
			return ceremony2.Target.CompareTo (ceremony1.Target);
		return ceremony1.ID.CompareTo (ceremony2.ID);
	}
}
