/*
 * Switches a skill entry between unlocked and locked looks, and drives the add button and switch
 * activity from whether a skill point can be added.
 */
using UnityEngine;

public class NEventSkillSwitch : NTreeLeaf {

	public NSkillInfoItem m_skillItem;
	public GameObject m_normalObject;
	public GameObject m_lockObject;
	public UIButton m_addButton;
	public NEventShader m_shader;
	public NEventSwitchActivity m_switchActivity;

	protected override void TreeData (string eventKey, object data) {

		bool isUnlock = m_skillItem.IsUnlock;

		m_normalObject.SetActive(isUnlock);
		m_lockObject.SetActive(!isUnlock);
		// Locked skills are drawn gray through the shader.
		m_shader.IsGray = !isUnlock;

		if(isUnlock) {
			// The add button is only changed while unlocked; a locked entry leaves its enabled
			// state as it was.
			if(!m_skillItem.CanAddSkill) {
				m_addButton.isEnabled = false;
				m_switchActivity.Event("_switchOff");
			} else {
				m_addButton.isEnabled = true;
				m_switchActivity.Event("_switchOn");
			}
		} else {
			m_switchActivity.Event("_switchOff");
		}
	}
}
