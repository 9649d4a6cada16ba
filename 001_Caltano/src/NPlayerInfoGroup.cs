/*
 * Fills a player info panel for one actor id: property display, icon, localized name, card type
 * sprite, and four skill icons for the A, F, J and P skill types, each greyed while the owned card
 * has that skill locked.
 */
using UnityEngine;

public class NPlayerInfoGroup : MonoBehaviour
{
	public NEventHeroProperty heroProperty;
	public NActorIcon actorIcon;
	public UILabel name;
	public UISprite cardType;
	public NEventShader[] skillIcons;

	public void SetActor(int actorid)
	{
		heroProperty.Event(actorid);
		actorIcon.SetActorInfo(actorid);
		name.text = NManagerLanguage.TextByKeyAndValue(NUtils.NumberOffset(actorid, 1) + actorid, new object[0]);
		cardType.spriteName = NManagerGame.GetActorMoveType(actorid);
		SetSkillIcon(0, actorid, ESkillType.ASkill);
		SetSkillIcon(1, actorid, ESkillType.FSkill);
		SetSkillIcon(2, actorid, ESkillType.JSkill);
		SetSkillIcon(3, actorid, ESkillType.PSkill);
	}

	/// <summary>
	/// index selects the slot in skillIcons, so SetActor needs at least four entries there.
	/// </summary>
	private void SetSkillIcon(int index, int actorid, ESkillType type)
	{
		NHeroInfo heroInfo = NGlobal.HeroInfoList[actorid];
		int skillId = heroInfo.SkillIdByType(type);
		NSkillInfo skillInfo = NGlobal.SkillInfoList[skillId];
		skillIcons[index].m_texture.mainTexture = NManagerGame.LoadSkillIcon(skillInfo.UI);
		bool unlocked = NGlobal.MActor.CardInfoPackage.SkillUnlock(actorid, type);
		skillIcons[index].IsGray = !unlocked;
	}
}
