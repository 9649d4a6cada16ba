/*
 * Fills one skill entry for a hero the player owns, showing the icon and description of whichever
 * skill slot m_skillType selects. If the player does not own the hero, nothing is touched and the
 * labels keep their previous content.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NEventSkillItem : MonoBehaviour
{
	public UITexture m_skillIcon;
	public UILabel m_skillDesc;
	public UILabel m_hitNumber;
	
	/// <summary>
	/// Chooses which of the hero's skills this item shows; set per instance so several items can
	/// show different slots of the same hero.
	/// </summary>
	public ESkillType m_skillType = ESkillType.ASkill;
	public ESkillType SkillType {
		get {
			return m_skillType;
		}
	}

	public void Event(int heroId) {
		
		OwnedCardInfo cardInfo = NGlobal.MActor.CardInfoPackage.GetOwnedCardInfo(heroId);
		// An unowned hero returns here before any lookup, so the icon and texts keep whatever they
		// held before.
		if(cardInfo == null) {
			return;
		}

		// 通过英雄ID(heroId)获得英雄信息
		NHeroInfo heroInfo = NGlobal.HeroInfoList[heroId];
		// 通过英雄信息获得英雄技能ID
		int skillId = heroInfo.SkillIdByType(m_skillType);
		// 通过技能ID获得技能信息
		NSkillInfo skillInfo = NGlobal.SkillInfoList[skillId];

		m_skillIcon.mainTexture = NManagerGame.LoadSkillIcon(skillInfo.UI);
		m_skillDesc.text = NManagerLanguage.TextByKeyAndValue(skillInfo.IntroduceID);

		m_hitNumber.text = "200";
	}
}
