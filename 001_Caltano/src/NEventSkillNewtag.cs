/*
 * Shows or hides a "new" marker on a skill entry, refreshed whenever the tree raises either the
 * base event or the extra key m_eventKey2.
 */
using UnityEngine;

public class NEventSkillNewtag : NTreeLeaf {
	
	public UISprite m_tag;
	public NSkillInfoItem m_skillInfo;
	public string m_eventKey2;

	protected override void OnStart() {
		if(treeRoot != null) {
			// Registers the same handler under a second key, so this leaf also refreshes on
			// m_eventKey2.
			treeRoot.AddListener(m_eventKey2, TreeData);
		}
	}
	
	protected override void TreeData(string eventKey, object data) {

		int cardId = m_skillInfo.CardInfo.ActorId;
		// The tag shows only when the skill's UI level is exactly 1 and the package still flags it
		// as new for this card.
		if(m_skillInfo.SkillUILevel == 1 && NGlobal.MGame.CardInfoPackage.SkillTagNew(cardId, m_skillInfo.SkillType)) {
			m_tag.enabled = true;
		} else {
			NDebug.Log ("skill_UI_Level : {0}, tagNew : {1}", m_skillInfo.SkillUILevel, NGlobal.MGame.CardInfoPackage.SkillTagNew(cardId, m_skillInfo.SkillType));
			m_tag.enabled = false;
		}
	}

}
