/*
 * Forwards each tree event's data unchanged to the table's UpdateData.
 */
using UnityEngine;

public class NEventUpdateTableData : NTreeLeaf
{
	public NTableData m_tableData;

	protected override void TreeData (string eventKey, object data)
	{
		m_tableData.UpdateData(data);
	}
}
