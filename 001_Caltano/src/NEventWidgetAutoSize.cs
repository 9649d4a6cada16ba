/*
 * Resizes a widget to the entry of m_sizeList chosen by the pushed index.
 */
using UnityEngine;

public class NEventWidgetAutoSize : NTreeLeaf
{
	public UIWidget m_widget;

	public Vector2[] m_sizeList;

	protected override void TreeData (string eventKey, object data)
	{
		int index = System.Convert.ToInt32(data);
		// For example, sizes [(100,50), (200,80)] with index 1 give a 200x80 widget; index 2 only
		// logs an error.
		if(index < m_sizeList.Length)
		{
			m_widget.width = (int)m_sizeList[index].x;
			m_widget.height = (int)m_sizeList[index].y;
		}
		else
		{
			NDebug.LogError("index {0} is out of size list {1}", index, m_sizeList.Length);
		}
	}
}
