/*
 * Reads per-level drop rows holding a chapter, a level and up to five award slots, and indexes
 * them by a combined chapter and level key. Load fills the key dictionary after parsing.
 * GetDropItem builds the same key, while GetDropCount scans every row.
 */
using System.Collections;
using System.Collections.Generic;

public class NSysCloisterDropItem : NDataElement
{
	private int _chapter;					// 副本关卡的章节
	private int _level;						// 副本关卡的关 

	private ArrayList m_awardList = new ArrayList (); // 奖励

	public int Chapter {
		get {
			return _chapter;
		}
		set {
			_chapter = value;
		}
	}

	public int Level {
		get {
			return _level;
		}
		set {
			_level = value;
		}
	}

	public ArrayList AwardList {
		get {
			return m_awardList;
		}
	}

	[NoToLuaAttribute]
	public override void LoadData (NCSVElement pLevelElement)
	{
		m_iID = NCSVHelper.ReadOneTag ("ID", pLevelElement, m_iID);
		m_sElementName = m_iID.ToString ();
		_chapter = NCSVHelper.ReadOneTag ("CHAPTER", pLevelElement, _chapter);
		_level = NCSVHelper.ReadOneTag ("LEVEL", pLevelElement, _level);

		// A slot whose type is 0 is skipped without reading its ID or count, and later slots still
		// load; slot types 3, 0 and 5 give two awards.
		for (int i = 1; i <= 5; i++) {	// AWARD_TYPE_1，AWARD_TYPE_2 ... 
			int type = 0;
			int id = 0;
			int count = 0;
			type = NCSVHelper.ReadOneTag ("AWARD_TYPE_" + i.ToString (), pLevelElement, type);
			if (type == 0)
				continue;
			id = NCSVHelper.ReadOneTag ("AWARD_ID_" + i.ToString (), pLevelElement, id);
			count = NCSVHelper.ReadOneTag ("AWARD_COUNT_" + i.ToString (), pLevelElement, count);
			NRewardItemData rid = new NRewardItemData ();
			rid.AwardType = (com.norbelio.common.proto.client.CommonAwardType)type;
			rid.AwardId = id;
			rid.AwardCount = count;
			m_awardList.Add (rid);
		}
	}
}



public class NSysCloisterDropItemList : NData<NSysCloisterDropItem>
{
	private Dictionary<int, NSysCloisterDropItem> dictCloister = new Dictionary<int, NSysCloisterDropItem> ();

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
		dictCloister.Clear ();
		for (int i = 0; i < m_pElementList.Count; i++) {
			// Chapter 12 with level 5 gives key 1205. Levels of 100 or more overlap the next
			// chapter's keys, and a repeated key makes Dictionary.Add throw ArgumentException.
			int ginfo = m_pElementList [i].Chapter * 100 + m_pElementList [i].Level; // 章节(3位) * 100 + 关卡(2位)
			dictCloister.Add (ginfo, m_pElementList [i]);
		}
	}

	public NSysCloisterDropItem GetDropItem (int chapter, int level)
	{
		int g = chapter * 100 + level;
		// Returns null when no row has that chapter and level.
		if (dictCloister.ContainsKey (g)) {
			return dictCloister [g];
		}
		return null;
	}
		
	public int GetDropCount (int chapter)
	{
		int c = 0;
		// Counts the chapter's rows with a full scan rather than through the keyed dictionary.
		for (int i = 0; i < m_pElementList.Count; i++) {
			if (m_pElementList [i].Chapter == chapter) {
				c++;
			}
		}
		return c;
	}

}
