/*
 * Groups auto-jungling rows by JunglingID once the table is parsed, so callers can fetch a whole
 * group or the row whose fight-number range covers a given power. Load must run before any lookup.
 * GetAutoJungling also rewrites the Level of each row it visits.
 */
using System.Collections;
using System.Collections.Generic;

public class NSysAutoJunglingList : NData<NSysAutoJungling>
{
	private Dictionary<int, ArrayList> autoJungling = new Dictionary<int, ArrayList>();
	/// <summary>
	/// Distinct JunglingIDs in the order they first appear in the table.
	/// </summary>
	private ArrayList autoJunglingIDList = new ArrayList();

	public NSysAutoJunglingList () : base()
	{
		
	}

// NData override functions	
	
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
		
		autoJungling.Clear();
		autoJunglingIDList.Clear();
		for (int i = 0; i < m_pElementList.Count; i++)
		{
			int jid = m_pElementList[i].JunglingID;
			if (!autoJunglingIDList.Contains(jid))
			{
				autoJunglingIDList.Add(jid);
			}
			if (!autoJungling.ContainsKey(jid))
			{
				// A group's list is created together with its first row, so every stored list is
				// non-empty and ds[0] below always exists.
				autoJungling[jid] = new ArrayList();
				autoJungling[jid]. Add(m_pElementList[i]);
			}
			else
			{
				autoJungling[jid]. Add(m_pElementList[i]);
			}
		}
	}
	
	public ArrayList GetAutoJunglingListByID (int junglingid) // 返回该 做自动功能的list
	{
		if (autoJungling.ContainsKey(junglingid))
		{
			return autoJungling[junglingid];
		}
		return null;
	}
	
	/// <summary>
	/// With power 0, every Level in the group is set to 0 and the first row is returned. Otherwise
	/// rows are scanned in order and each visited Level is reset to 0. The first row whose
	/// inclusive [FightNumDown, FightNumUp] holds power gets Level = position + 1 and is returned.
	/// For example, ranges 0-999 and 1000-1999 with power 1500 give the second row with Level 2.
	/// With no match the first row is returned. An unknown ID returns null.
	/// </summary>
	public NSysAutoJungling GetAutoJungling (int junglingid, int power)
	{
		ArrayList ds = GetAutoJunglingListByID(junglingid);
		if (null != ds)
		{
			if (0 == power)
			{
				for (int i = 0; i < ds.Count; i++)
				{
					(ds[i] as NSysAutoJungling).Level = 0;
				}
				return (ds[0] as NSysAutoJungling);
			}
			else
			{
				for (int i = 0; i < ds.Count; i++)
				{
					NSysAutoJungling nds =(ds[i] as NSysAutoJungling);
					(ds[i] as NSysAutoJungling).Level = 0;
					if (nds.FightNumDown <= power && power <= nds.FightNumUp)
					{
						(ds[i] as NSysAutoJungling).Level = i + 1;
						return nds;
					}
				}
				return (ds[0] as NSysAutoJungling);
			}
		}
		return null;
	}
	
	public NSysAutoJungling GetAutoJunglingItem0 (int junglingid)
	{
		ArrayList ds = GetAutoJunglingListByID(junglingid);
		if (null != ds)
		{
			return (ds[0] as NSysAutoJungling);
		}
		return null;
	}
	
	public int GetIDCount ()
	{
		return autoJunglingIDList.Count;
	}
	
	public ArrayList GetIDList ()
	{
		return autoJunglingIDList;
	}
	
}
