/*
 * Supplies the drop levels of one item to a table view, one cell per level id. InitData, which
 * TreeData also calls, pushes the owned count as a label and the item id as _saveItemId. It then
 * swaps in the item's DropIdList and redraws the table from the top.
 */
using System;
using System.Collections.Generic;

public class NWayTableData : NTableData 
{
	public NTableView m_tableView;
	List<int> m_dropLevels = new List<int>();
	
	public int DropLevelByIndex(int index)
	{
		// An index past the end gives 0, which NWayTableCell draws as a shortcut with a blank
		// label.
		if( index < m_dropLevels.Count )
		{
			return m_dropLevels[index];
		}
		return 0;
	}

	protected override void TreeData(string eventKey, object data)
	{
		InitData(data);
	}
	
	public override void InitData (object data)
	{
		int itemId = Convert.ToInt32(data);
		NSysItemInfo itemInfo = NGlobal.SysItemInfoList[itemId];
		int itemCount = NGlobal.MGame.StuffInfoPackage.ItemCount(itemId);
		// An owned count of 5 becomes "x5".
		string labelTex = string.Format("x{0}",itemCount);
		Push("_itemCount",labelTex);
		Push("_saveItemId",itemId);
		m_dropLevels = itemInfo.DropIdList;
        m_tableView.ScrollResetPosition();
		m_tableView.TableChange();
	}

	public override int CellCount ()
	{
		return m_dropLevels.Count;
	}
	
	public override object CellData (int index)
	{
		if( index < m_dropLevels.Count )
		{
			return m_dropLevels[index];
		}
		return 0;
	}
}
