/*
 * Opens a skill tip for one attacking hero in battle. The event data indexes the current attack id
 * list, and that hero fills both the hero info and the skill container.
 */
using UnityEngine;

public class NEventSkillTip2 : NTreeLeaf 
{
	public GameObject m_eventObject;
	public NEventHeroInfo2 m_heroInfo;
	public NEventSkillContainer2 m_skillContainer;
	
	protected override void TreeData(string eventKey, object data) {
		int index = System.Convert.ToInt32(data);
		int heroId = NGlobal.MBattleField.BattleFieldState.CurAttackIDs[index];
		Event(heroId);
	}

	private void Event(int heroId) {
		m_eventObject.SetActive(true);
		m_heroInfo.Event(heroId);
		m_skillContainer.Event(heroId);
		
		// The two position events are pushed only after both parts have been filled.
		Push("_autoPosition", null);
		Push("_autoPosition2", null);
	}
}
