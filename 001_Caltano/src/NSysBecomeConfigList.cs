/*
 * Wraps the become-event table. InitDatas splits its rows into today's and tomorrow's lists and
 * picks the earliest unfinished event whose boss is YMId. Because InitDatas reads the current
 * server time, it must run after Load, and its lists reflect only the moment it was called. Before
 * InitDatas runs, both getters return null.
 */
using System.Collections.Generic;

public class NSysBecomeConfigList : NData<NSysBecomeConfig>
{
	private List<NSysBecomeConfig> m_todayDatas;
	private List<NSysBecomeConfig> m_tomorrowDatas;
	public int YMId = 150034;
	private int m_ymBecomeId = 0;
	public int YMBecomeId {
		get {
			return m_ymBecomeId;
		}
	}

	public override string GetFileName ()
	{
		return string.Empty;
	}

	public override string GetElementTagName ()
	{
		return "ROW";
	}

	public override void Load (string sStr)
	{
		m_bID = true;
		base.Load (sStr);
	}

	public List<NSysBecomeConfig> GetTodayBecomeData ()
	{
		return m_todayDatas;
	}

	public List<NSysBecomeConfig> GetTomorrowBecomeData ()
	{
		return m_tomorrowDatas;
	}

	public void InitDatas ()
	{
		List<NSysBecomeConfig> ymConfigList = new List<NSysBecomeConfig> ();
		m_todayDatas = new List<NSysBecomeConfig> ();
		m_tomorrowDatas = new List<NSysBecomeConfig> ();
		for (int i = 0; i < ElementList.Count; i++) {
			NSysBecomeConfig becomeInfo = ElementList [i]; 
			if (becomeInfo.IsTomorrow ())
				m_tomorrowDatas.Add (becomeInfo);
			if (becomeInfo.IsToday ())
				m_todayDatas.Add (becomeInfo);
			if (becomeInfo.BossId () == YMId && !becomeInfo.IsOver ()) {
				ymConfigList.Add (becomeInfo);
			}
		}

		m_todayDatas.Sort (CompareBecome);
		m_tomorrowDatas.Sort (CompareBecome);
		ymConfigList.Sort (CompareBecome);
		// The lists are sorted by CompareBecome first, so the chosen ID is the earliest-starting
		// match. With no match the previous value stays, which is 0 at first.
		if (ymConfigList.Count > 0)
			m_ymBecomeId = ymConfigList [0].ID;
	}

	/// <summary>
	/// Ascending by StartTime, then EndTime, then SortLine, then ID.
	/// </summary>
	private static int CompareBecome (NSysBecomeConfig becomeInfo1, NSysBecomeConfig becomeInfo2)
	{
		if (becomeInfo1.StartTime != becomeInfo2.StartTime)
			return becomeInfo1.StartTime.CompareTo (becomeInfo2.StartTime);
		if (becomeInfo1.EndTime != becomeInfo2.EndTime)
			return becomeInfo1.EndTime.CompareTo (becomeInfo2.EndTime);
		if (becomeInfo1.SortLine != becomeInfo2.SortLine)
			return becomeInfo1.SortLine.CompareTo (becomeInfo2.SortLine);
		return becomeInfo1.ID.CompareTo (becomeInfo2.ID);
	}
}
