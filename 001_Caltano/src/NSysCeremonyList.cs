/*
 * Indexes the ceremony table by day and index, and moves TYPE 99 rows into an end-reward list
 * sorted by target. Also defines the chapter award and chapter star award tables. Load builds the
 * day/index ID lists, the per-day highest index and the two row lists in one pass. The ID lists
 * are sorted on the first GetItemsByDayAndIndex call, and their comparer resolves IDs through
 * NGlobal.SysCeremonyList, so that list must be populated by then. NSysChapterAward parses a
 * packed award string into reward items, and NSysChapterStarAward reads five fixed award slots per
 * row.
 */
using System.Collections;
using System.Collections.Generic;

public class NSysCeremonyList : NData<NSysCeremony>
{
	/// <summary>
	/// Set by SortCeremonys, so the lazy sort runs at most once.
	/// </summary>
	private bool m_sorted = false;
	/// <summary>
	/// Maps HashKey(day, index) to the IDs of ceremonies sharing that day and index, in table order
	/// until sorted.
	/// </summary>
	private Dictionary<int, ArrayList> m_dayIndexMap = new Dictionary<int, ArrayList> ();
	/// <summary>
	/// For each day, the highest Index seen, not the number of distinct indices.
	/// </summary>
	private Dictionary<int, int> m_dayMaxIndexMap = new Dictionary<int, int> ();

	// endreward
	private ArrayList m_endRewardList = new ArrayList ();
	private ArrayList m_ceremonyList = new ArrayList ();

	[NoToLuaAttribute]
	public override void Load (string sCSVString)
	{
		m_bID = true;
		base.Load (sCSVString);

		for (int i = 0; i < ElementList.Count; i++) {
			NSysCeremony ceremony = ElementList [i];

			// DayOpen 3 with Index 7 gives key 300007.
			int key = HashKey (ceremony.DayOpen, ceremony.Index);

			if (m_dayIndexMap.ContainsKey (key)) {
				ArrayList items = m_dayIndexMap [key];
				items.Add (ceremony.ID);
			} else {
				ArrayList ids = new ArrayList ();
				ids.Add (ceremony.ID);
				m_dayIndexMap.Add (key, ids);
			}

			int day = ceremony.DayOpen;
			// Stores the index when the day is new or when this index exceeds the stored maximum.
			if (m_dayMaxIndexMap.ContainsKey (day) && m_dayMaxIndexMap [day] < ceremony.Index
			    || !m_dayMaxIndexMap.ContainsKey (day)) {
				m_dayMaxIndexMap [day] = ceremony.Index;
			}

			// Only TYPE 99 rows go to the end-reward list; every other row goes to the ceremony
			// list in table order.
			if (ceremony.Type == 99) {
				m_endRewardList.Add (ceremony); 
			} else {
				m_ceremonyList.Add (ceremony);
			}
		}
		m_endRewardList.Sort (new NCompareCeremonyReward ());
	}

	private int HashKey (int day, int index)
	{
		// Keys stay distinct only while index lies in 0..99999.
		return day * 100000 + index;
	}

	public NSysCeremony GetItemByIndex (int id)
	{
		return this [id];
	}

	private void SortCeremonys ()
	{
		m_sorted = true;
		foreach (ArrayList ids in m_dayIndexMap.Values) {
			// Each list is sorted in place, so callers already holding one see the new order.
			ids.Sort (new NCompareCeremony ());
		}
	}

	/// <summary>
	/// Returns the stored list itself, sorted on first use, or a fresh empty list for an unknown
	/// key, so it never returns null.
	/// </summary>
	public ArrayList GetItemsByDayAndIndex (int day, int index)
	{
		if (!m_sorted) {
			SortCeremonys ();
		}
		int key = HashKey (day, index);
		if (m_dayIndexMap.ContainsKey (key)) {
			return m_dayIndexMap [key];
		}
		return new ArrayList ();
	}

	public int GetDayIndexCount (int day)
	{
		if (m_dayMaxIndexMap.ContainsKey (day)) {
			// The highest Index for the day, so indices 1, 2 and 4 give 4. An unknown day gives 0.
			return m_dayMaxIndexMap [day];
		}
		return 0;
	}

	public NSysCeremony GetMaxEndReward ()
	{
		if (m_endRewardList.Count > 0) {
			// Load sorted this list with NCompareCeremonyReward, so index 0 holds the largest
			// Target.
			return (NSysCeremony)m_endRewardList [0];
		}
		return null;
	}

	public ArrayList GetEndRewards ()
	{
		return m_endRewardList;
	}

	public ArrayList GetCeremonys ()
	{
		return m_ceremonyList;
	}
}



public class NSysChapterAward : NDataElement
{
	private int m_levelID; 				
	private string m_award; 				
	/// <summary>
	/// Filled by LoadData from AWARD, and cleared first so a reload does not duplicate items.
	/// </summary>
	public List<NRewardItemData> awardItemList = new List<NRewardItemData>();

	public int LevelID {
		set {
			m_levelID = value;
		}
		get {
			return m_levelID;
		}
	}

	[NoToLuaAttribute]
	public override void LoadData (NCSVElement pLevelElement)
	{
		awardItemList.Clear ();
		m_iID = NCSVHelper.ReadOneTag ("ID", pLevelElement, m_iID);
		m_levelID = NCSVHelper.ReadOneTag ("LEVEL_ID", pLevelElement, m_levelID);
		// The element name is the LEVEL_ID string, which the level lookups in NSysChapterAwardList
		// use as their key.
		m_sElementName = m_levelID.ToString ();
		m_award = NCSVHelper.ReadOneTag ("AWARD", pLevelElement, m_award);

		// AWARD holds type,id,count triples joined by ';', so "1,200,5;2,300,1" gives two items.
		// Empty pieces are skipped and a failed TryParse leaves 0. A piece with fewer than three
		// fields throws IndexOutOfRangeException.
		string[] award_segment = m_award.Split (';');
		for (int i = 0; i < award_segment.Length; i++) {
			if (award_segment [i] != string.Empty) {
				string[] one_segment = award_segment [i].Split (',');
				NRewardItemData one_award = new NRewardItemData ();
				int one_award_type;
				int.TryParse (one_segment [0], out one_award_type);
				one_award.AwardType = (com.norbelio.common.proto.client.CommonAwardType)one_award_type;
				int one_award_id;
				int.TryParse (one_segment [1], out one_award_id);
				one_award.AwardId = one_award_id;
				int one_award_count;
				int.TryParse (one_segment [2], out one_award_count);
				one_award.AwardCount = one_award_count;
				awardItemList.Add (one_award);
			}
		}
	}
}

public class NSysChapterAwardList : NData<NSysChapterAward>
{
	[NoToLuaAttribute]
	public override string GetFileName ()
	{
		return string.Empty;
	}

	[NoToLuaAttribute]
	public override string GetElementTagName ()
	{
		return "ROW";
	}

	[NoToLuaAttribute]
	public override void Load (string sStr)
	{
		// 设置GetElementID函数返回Element中的ID标签
		m_bID = true;
		// 调用基类继续把表的元素解析出来
		base.Load (sStr);
	}

	public NSysChapterAward GetAwardByLevelID (int levelid)
	{
		// Formats the level ID the same way LoadData sets m_sElementName, so the string key
		// matches.
		string iID = string.Format ("{0}", levelid);
		return this [iID];
	}

	public bool HaveAward (int levelid)
	{
		string iID = string.Format ("{0}", levelid);
		return m_pSData.ContainsKey (iID);
	}
}



public class NSysChapterStarAward : NDataElement
{
	private int m_chapter;
	private int m_type;
	private int m_grade;
	private int m_star_req;

	private int m_award_Type_1;
	private int m_award_Id_1;
	private int m_award_Count_1;

	private int m_award_Type_2;
	private int m_award_Id_2;
	private int m_award_Count_2;

	private int m_award_Type_3;
	private int m_award_Id_3;
	private int m_award_Count_3;

	private int m_award_Type_4;
	private int m_award_Id_4;
	private int m_award_Count_4;

	private int m_award_Type_5;
	private int m_award_Id_5;
	private int m_award_Count_5;

	public int Chapter {
		get {
			return m_chapter;
		}
	}

	public int type {
		get {
			return m_type;
		}
	}

	public int Grade {
		get {
			return m_grade;
		}
	}

	public int Star_Req {
		get {
			return m_star_req;
		}
	}

	public int Award_Type_1 {
		get {
			return m_award_Type_1;
		}
	}

	public int Award_ID_1 {
		get {
			return m_award_Id_1;
		}
	}

	public int Award_Count_1 {
		get {
			return m_award_Count_1;
		}
	}

	public int Award_Type_2 {
		get {
			return m_award_Type_2;
		}
	}

	public int Award_ID_2 {
		get {
			return m_award_Id_2;
		}
	}

	public int Award_Count_2 {
		get {
			return m_award_Count_2;
		}
	}

	public int Award_Type_3 {
		get {
			return m_award_Type_3;
		}
	}

	public int Award_ID_3 {
		get {
			return m_award_Id_3;
		}
	}

	public int Award_Count_3 {
		get {
			return m_award_Count_3;
		}
	}

	public int Award_Type_4 {
		get {
			return m_award_Type_4;
		}
	}

	public int Award_ID_4 {
		get {
			return m_award_Id_4;
		}
	}

	public int Award_Count_4 {
		get {
			return m_award_Count_4;
		}
	}

	public int Award_Type_5 {
		get {
			return m_award_Type_5;
		}
	}

	public int Award_ID_5 {
		get {
			return m_award_Id_5;
		}
	}

	public int Award_Count_5 {
		get {
			return m_award_Count_5;
		}
	}

	/// <summary>
	/// Each award slot's type, ID and count are separate columns suffixed _1 to _5. All fifteen
	/// columns are read, even for slots that are left empty.
	/// </summary>
	public override void LoadData (NCSVElement pElement)
	{
		m_iID = NCSVHelper.ReadOneTag ("ID", pElement, m_iID);

		m_chapter = NCSVHelper.ReadOneTag ("CHAPTER", pElement, m_chapter);
		m_type = NCSVHelper.ReadOneTag ("TYPE", pElement, m_type);
		m_grade = NCSVHelper.ReadOneTag ("GRADE", pElement, m_grade);
		m_star_req = NCSVHelper.ReadOneTag ("STAR_REQ", pElement, m_star_req);

		m_award_Type_1 = NCSVHelper.ReadOneTag ("AWARD_TYPE_1", pElement, m_award_Type_1);
		m_award_Id_1 = NCSVHelper.ReadOneTag ("AWARD_ID_1", pElement, m_award_Id_1);
		m_award_Count_1 = NCSVHelper.ReadOneTag ("AWARD_COUNT_1", pElement, m_award_Count_1);

		m_award_Type_2 = NCSVHelper.ReadOneTag ("AWARD_TYPE_2", pElement, m_award_Type_2);
		m_award_Id_2 = NCSVHelper.ReadOneTag ("AWARD_ID_2", pElement, m_award_Id_2);
		m_award_Count_2 = NCSVHelper.ReadOneTag ("AWARD_COUNT_2", pElement, m_award_Count_2);

		m_award_Type_3 = NCSVHelper.ReadOneTag ("AWARD_TYPE_3", pElement, m_award_Type_3);
		m_award_Id_3 = NCSVHelper.ReadOneTag ("AWARD_ID_3", pElement, m_award_Id_3);
		m_award_Count_3 = NCSVHelper.ReadOneTag ("AWARD_COUNT_3", pElement, m_award_Count_3);

		m_award_Type_4 = NCSVHelper.ReadOneTag ("AWARD_TYPE_4", pElement, m_award_Type_4);
		m_award_Id_4 = NCSVHelper.ReadOneTag ("AWARD_ID_4", pElement, m_award_Id_4);
		m_award_Count_4 = NCSVHelper.ReadOneTag ("AWARD_COUNT_4", pElement, m_award_Count_4);

		m_award_Type_5 = NCSVHelper.ReadOneTag ("AWARD_TYPE_5", pElement, m_award_Type_5);
		m_award_Id_5 = NCSVHelper.ReadOneTag ("AWARD_ID_5", pElement, m_award_Id_5);
		m_award_Count_5 = NCSVHelper.ReadOneTag ("AWARD_COUNT_5", pElement, m_award_Count_5);
	}

}
