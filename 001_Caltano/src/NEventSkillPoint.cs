/*
 * Each frame, reads the selected card id from the tree root and shows the line sprite only while
 * that card can gain a skill point.
 */
using UnityEngine;
using System;

public class NEventSkillPoint : MonoBehaviour
{

	/// <summary>
	/// 主要循环监视选好的卡牌是否达到了技能点增加等级要求；
	/// </summary>
	
	public NTreeRoot m_treeRoot;
	public UISprite m_lineSprite;
	
	void Update () {
		
		// A null "_selectId" converts to 0 through Convert.ToInt32.
		int cardId = Convert.ToInt32(m_treeRoot.Value("_selectId"));
		if(NGlobal.MActor.CardInfoPackage.CardCanAddSkill(cardId) ) {
			m_lineSprite.alpha = 1f;
		} else {
			m_lineSprite.alpha = 0f;
		}
	}
}
