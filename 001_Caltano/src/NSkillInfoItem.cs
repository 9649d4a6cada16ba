/*
 * Displays one skill slot of an owned card, with the name and icon resolved from the card's actor
 * and the slot's skill type. InitCardInfo must run before the properties are read, since they all
 * use m_cardInfo. The properties report whether the card quality unlocks the slot, its current
 * level, and whether the card level allows raising it.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NSkillInfoItem : MonoBehaviour
{
	public UITexture m_skillTexture;
	public UILabel m_skillName;
	public GameObject m_goldIcon;

	private OwnedCardInfo m_cardInfo;

	public ESkillType m_skillType = ESkillType.ASkill;
	public ECardQuality m_unlockQuality = ECardQuality.White;
	public int m_AddLockLevel = 1;

	public ESkillType SkillType
	{
		get { return m_skillType; }
	}

	public OwnedCardInfo CardInfo
	{
		get { return m_cardInfo; }
	}

	public ECardQuality UnlockQuality
	{
		get { return m_unlockQuality; }
	}

	public bool IsUnlock
	{
		// Compares the card's numeric quality with the enum value, so any quality at or above
		// UnlockQuality unlocks the slot.
		get { return CardInfo.Quality >= (int)UnlockQuality; }
	}

	public bool CanAddSkill
	{
		// The skill can rise while below the card level: card 10 with skill 9 gives true, skill 10
		// gives false.
		get { return CardInfo.Level > SkillLevel; }
	}

	public int SkillLevel
	{
		get { return NGlobal.MActor.CardInfoPackage.SkillLevelByType(m_cardInfo, m_skillType); }
	}

	public int SkillId
	{
		get
		{
			NHeroInfo heroInfo = NGlobal.HeroInfoList[m_cardInfo.ActorId];
			return heroInfo.SkillIdByType(m_skillType);
		}
	}

	public int SkillUILevel
	{
		get
		{
			// Subtracts m_AddLockLevel and floors at 1; with the default 1, level 5 shows 4 and
			// level 1 shows 1.
			int level = SkillLevel - m_AddLockLevel;
			if (level <= 0)
			{
				level = 1;
			}
			return level;
		}
	}

	public void InitCardInfo(OwnedCardInfo cardInfo)
	{
		m_cardInfo = cardInfo;
		InitResource();
	}

	private void InitResource()
	{
		int skillId = SkillId;
		NDebug.Log(ELogFilter.Tim, "SkillInfoItem.skillId : {0}", new object[] { skillId });
		NSkillInfo skillInfo = NGlobal.SkillInfoList[skillId];
		// A missing skill entry logs an error and leaves the name and icon unchanged.
		if (skillInfo == null)
		{
			NDebug.LogError("skillInfo == null, skillId : {0}", new object[] { skillId });
			return;
		}
		m_skillName.text = NManagerLanguage.TextByKeyAndValue(skillInfo.NameID, new object[0]);
		m_skillTexture.mainTexture = NManagerGame.LoadSkillIcon(skillInfo.UI);
	}
}
