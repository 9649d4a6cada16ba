/*
 * Calls SetDirty on m_panel for every tree event received.
 */
using UnityEngine;

public class NEventPanelDirty : NTreeLeaf {

	public UIPanel m_panel;

	protected override void TreeData(string eventKey, object data)
	{
		m_panel.SetDirty();
	}
}
