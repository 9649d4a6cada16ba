/*
 * Fills the panel for an entry that is not open yet. TreeData reads a title text key, a second
 * text id and a list of item ids from the NIntent, fills the labels and item widgets, then passes
 * the id list on as "_listItemId".
 */
using System.Collections.Generic;
using UnityEngine;

public class GetOpenData : NTreeLeaf
{
	public UILabel m_titleLabel;
	public UILabel m_dateLabel;
	public NUIWidgetStuff[] m_stuffInfos;

	public GetOpenData()
	{
	}

	protected override void TreeData(string eventKey, object data)
	{
		NIntent it = new NIntent();
		it = (data as NIntent);
		string key = it.Value<string>("_KeyNumber");
		int cnid = it.Value<int>("_cdCn1");
		List<int> stuffId = it.Value<List<int>>("_ListStuffId");
		this.SetOpenData(key, cnid, stuffId);
		this.Push("_listItemId", stuffId);
	}

	private void SetOpenData(string key, int cnid, List<int> stuffId)
	{
		this.m_titleLabel.text = NManagerLanguage.TextByKeyAndValue(key, new object[0]);
		this.m_dateLabel.text = NManagerLanguage.TextByKeyAndValue(cnid, new object[0]);
		// Widget i gets item i and is switched on, so m_stuffInfos needs at least as many entries
		// as the list; widgets past it are left as they were.
		for (int i = 0; i < stuffId.Count; i++)
		{
			this.m_stuffInfos[i].SetItemId(stuffId[i], false);
			(this.m_stuffInfos[i].gameObject).SetActive(true);
		}
	}
}
