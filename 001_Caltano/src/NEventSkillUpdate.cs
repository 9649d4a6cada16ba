/*
 * Shows a skill's displayed level and the gold cost looked up from its rank table entry.
 */
using UnityEngine;

using com.norbelio.common.proto.client;

public class NEventSkillUpdate : NTreeLeaf
{
	public UILabel m_skillLevel;
	public UILabel m_skillGold;
	public NSkillInfoItem m_skillItem;


	protected override void TreeData(string eventKey, object data) {

		// The label uses SkillUILevel, while the cost lookup below uses SkillLevel, so the two
		// values can differ.
		m_skillLevel.text = string.Format ("LV.{0}", m_skillItem.SkillUILevel);
		NSkillRankInfo skillRankInfo = NGlobal.SkillRankInfoList[m_skillItem.SkillLevel];
		// With no rank entry for this level, the gold icon is hidden and the cost text is cleared.
		if(skillRankInfo != null) {
			m_skillItem.m_goldIcon.SetActive(true);
			m_skillGold.text = skillRankInfo.Gold.ToString();
		} else {
			m_skillItem.m_goldIcon.SetActive(false);
			m_skillGold.text = string.Empty;
		}
	}
	
}
