/*
 * For the card whose actor id comes with a tree event, shows the icon, localized name and type
 * label of the skill CardTopSkill picks for the card's quality; nothing changes if that quality
 * unlocks no skill.
 */
using UnityEngine;

public class NEventQualityIconAndDesc : NTreeLeaf {

	public UITexture m_skillIcon;

	public UILabel m_desc;

	public UILabel m_nameType;

	protected override void TreeData(string eventKey, object data)
	{
		int actorId = System.Convert.ToInt32(data);
		com.norbelio.common.proto.client.OwnedCardInfo card = NGlobal.MActor.CardInfoPackage.GetOwnedCardInfo(actorId);
		
		if (NGlobal.MGame.IsUnLockSkill(card.Quality) == false)
		{
			return;
		}

		// Quality picks a skill type, the hero table maps it to a skill id, and the skill table
		// supplies icon and name; a missing skill is logged and changes nothing.
		ESkillType skillType = NGlobal.MGame.CardTopSkill(card.Quality);
		NHeroInfo hero = NGlobal.HeroInfoList[actorId];
		int skillId = hero.SkillIdByType(skillType);
		NSkillInfo skillInfo = NGlobal.SkillInfoList[skillId];

		if (skillInfo == null)
		{
			NDebug.LogError("skillInfo == null by id : {0}, skillType : {1}", skillId, skillType);
			return;
		}
		
		Texture icon = NManagerGame.LoadSkillIcon(skillInfo.UI);
		if (icon != null)
		{
			m_skillIcon.mainTexture = icon;
		}
		else
		{
			NDebug.LogError("skillIcon : {0} == null", skillInfo.UI);
		}
		m_desc.text = NManagerLanguage.TextByKeyAndValue(skillInfo.NameID);
		m_nameType.text = this.SetSkillTypeString(skillType);
	}
	
	/// <summary>
	/// Each of the four skill types has its own language text id; any other type yields an empty
	/// string.
	/// </summary>
	private string SetSkillTypeString(ESkillType skillType)
	{
		string str = string.Empty;
		if (skillType.Equals(ESkillType.FSkill))
		{
			str = NManagerLanguage.TextByKeyAndValue(206);
		}
		else if (skillType.Equals(ESkillType.JSkill))
		{
			str = NManagerLanguage.TextByKeyAndValue(207);
		}
		else if (skillType.Equals(ESkillType.ASkill))
		{
			str = NManagerLanguage.TextByKeyAndValue(205);
		}
		else if (skillType.Equals(ESkillType.PSkill))
		{
			str = NManagerLanguage.TextByKeyAndValue(208);
		}
		return str;
	}
}
