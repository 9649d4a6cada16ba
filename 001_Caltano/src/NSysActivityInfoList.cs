/*
 * Loads NSysActivityList rows under the "ROW" tag and, right after the base load, groups each
 * row's ID by its Type in m_typeMap, keeping row order.
 */
using System;
using System.Collections.Generic;

public class NSysActivityInfoList : NData<NSysActivityList>
{
	/// <summary>
	/// Maps Type to activity IDs; only Load writes to it.
	/// </summary>
	private Dictionary<int, List<int>> m_typeMap = new Dictionary<int, List<int>>();
	public NSysActivityInfoList()
	{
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
	public NSysActivityList GetItemByIndex(int id)
	{
		return base[id];
	}
	[NoToLua]
	public override void Load(string sStr)
	{
		this.m_bID = true;
		base.Load(sStr);
		for (int i = 0; i < base.ElementList.Count; i++)
		{
			NSysActivityList nSysActivityList = base.ElementList[i];
			if (this.m_typeMap.ContainsKey(nSysActivityList.Type))
			{
				this.m_typeMap[nSysActivityList.Type].Add(nSysActivityList.ID);
			}
			else
			{
				List<int> list = new List<int>();
				list.Add(nSysActivityList.ID);
				this.m_typeMap[nSysActivityList.Type] = list;
			}
		}
	}
	/// <summary>
	/// Returns the stored list itself, so edits by the caller change the map; an unknown type gets
	/// a new empty list on each call.
	/// </summary>
	public List<int> ActivityIdsByType(int type)
	{
		if (this.m_typeMap.ContainsKey(type))
		{
			return this.m_typeMap[type];
		}
		return new List<int>();
	}
}
