/*
 * Fills the item slots from a list of level drops: slot i gets drop i's item id and count, and
 * slots past the list's end are set to no drop.
 */
using UnityEngine;
using System.Collections.Generic;

public class NEventProfitContainer : NTreeLeaf2 {

	public NEventDropItem[] m_items;

	protected override void TreeData(string eventKey, object data)
	{
		List<com.norbelio.common.proto.client.LevelDropItem> dropData = data as List<com.norbelio.common.proto.client.LevelDropItem>;
		for(int i = 0; i < m_items.Length; ++i)
		{
			if (i < dropData.Count)
			{
				m_items[i].SetDropId(dropData[i].ItemId, dropData[i].Count);
			}
			else
			{
				m_items[i].SetNoDrop();
			}
		}
	}
}
