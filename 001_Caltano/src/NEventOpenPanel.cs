/*
 * On each tree event asks the shared view container to run the view named m_PanelName in
 * m_runMode, with a null argument.
 */
using UnityEngine;

public class NEventOpenPanel : NTreeLeaf {

	public string m_PanelName;

	public EViewRunMode m_runMode = EViewRunMode.EPRM_OverLayer;

	protected override void TreeData(string eventKey, object data)
	{
		NViewContainerBase.Instance.RunView(m_runMode, m_PanelName, null);
	}
}
