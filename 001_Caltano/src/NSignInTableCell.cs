/*
 * Draws one sign-in row. DrawCell shows one slot per day entry in the row's data and hides the
 * rest. SignCellByIndex hands back a slot, or null when the index is past the end.
 */
using System.Collections.Generic;
using UnityEngine;

public class NSignInTableCell : NTableCell
{
	public NSignInCell[] m_signCells;

	public NSignInCell SignCellByIndex(int index)
	{
		if( index < m_signCells.Length )
		{
			return m_signCells[index];
		}
		return null;
	}

	public override void DrawCell (int index,object data)
	{
		List<int> siginDatas = data as List<int>;

		int i =0;
		for( ; i < siginDatas.Count; i++ )
		{
			m_signCells[i].gameObject.SetActive(true);
			m_signCells[i].Event(siginDatas[i]);
		}

		for( ; i < m_signCells.Length; i++ )
		{
			m_signCells[i].gameObject.SetActive(false);
		}
	}
}
