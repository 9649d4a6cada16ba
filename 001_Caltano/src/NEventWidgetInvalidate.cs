/*
 * Any tree event makes the widget invalidate; the event data is ignored.
 */
using UnityEngine;

public class NEventWidgetInvalidate : NTreeLeaf
{
	public UIWidget m_widget;

	protected override void TreeData(string eventKey, object data)
	{
		m_widget.Invalidate(true);
	}
}
