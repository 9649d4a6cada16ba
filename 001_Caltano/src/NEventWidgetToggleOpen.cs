/*
 * Any tree event reopens the toggle's last tab, or its first; the data is ignored.
 */
using UnityEngine;

public class NEventWidgetToggleOpen : NTreeLeaf
{
    public NEventWidgetToggle m_widgetToogle;
	
    protected override void TreeData(string eventId, object data)
	{
		m_widgetToogle.Open();
	}
}
