/*
 * Shows one line of VIP text whose language key is 601 plus the row's data, so data 2 reads key
 * 603.
 */
using System;
using UnityEngine;

public class NVIPTableCell : NTableCell2
{
	public NTreeRoot m_treeRoot;

	public UILabel m_contentLabel;

	public override void DrawCell (int index, object data)
	{
		int dataIndex = Convert.ToInt32(data);
		m_contentLabel.text = NManagerLanguage.TextByKeyAndValue(601 + dataIndex);
	}
}
