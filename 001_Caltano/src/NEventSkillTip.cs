/*
 * Builds the tooltip for one skill of the card whose id is stored under "_cardId". The event data
 * is the skill index, cast to ESkillType. For an unlocked skill, the computed output values are
 * formatted into the skill's property text, damage buffs get a weapon percentage in front, the
 * result follows the skill's introduction, and the skill's tag is marked. A locked skill shows
 * only the introduction. The tip object is then opened and its bounds refreshed.
 */
using UnityEngine;
using com.norbelio.common.proto.client;
using System.Collections.Generic;

public class NEventSkillTip : NTreeLeaf
{
	public UILabel m_skillDesc;
	public NEventBounds m_autoBounds;
	public GameObject m_openObject;
	public NActorHero m_actorHero;
	
	protected override void TreeData(string eventKey, object data) {
		int index = System.Convert.ToInt32(data);
		int cardId = System.Convert.ToInt32(TreeRoot.Value("_cardId"));

		OwnedCardInfo cardInfo = NGlobal.MGame.CardInfoPackage.GetOwnedCardInfo(cardId);
		NHeroInfo heroInfo = NGlobal.HeroInfoList[(int)cardInfo.ActorId];
		int skillId = heroInfo.SkillIdByType((ESkillType)index);
		NSkillInfo skillInfo = NGlobal.SkillInfoList[skillId];
		
		// The SkillInfoList lookup can give null for an unknown id; the handler then logs the id
		// and index and leaves the tip unchanged.
		if(skillInfo == null) {
			NDebug.LogError("skillInfo == null, skillId : {0}, index : {1}", skillId, index);
			return;
		}
		
		string content = string.Empty;
		if(NGlobal.MActor.CardInfoPackage.SkillUnlock(cardInfo.ActorId, (ESkillType)index)) {
			
			List<int> buffIdList = new List<int>();
			List<float> outputArray = new List<float>();
			
			// Fills two parallel lists: the output values, and the buff id that belongs to each
			// value at the same position.
			NGlobal.MGame.SkillOutputArray(m_actorHero, cardInfo, (ESkillType)index, buffIdList, outputArray);
			
			float[] weaponAdd = new float[4];
			object[] outputArrayString = new object[outputArray.Count];
			
			for(int i = 0; i < outputArray.Count; i++) {
				// Each value is rounded to an int by Convert.ToInt32, which rounds halves to even,
				// e.g. 12.5 gives 12.
				outputArrayString[i] = System.Convert.ToInt32(outputArray[i]);
				// Output values past the end of the buff list keep their plain number.
				if(i < buffIdList.Count) {
					int buffId = buffIdList[i];
					NBuffInfo buffInfo = NGlobal.BuffInfoList[buffId];
					
					// Only the listed damage buff types get the weapon bonus prefix; other buffs
					// keep the plain number.
					if(buffInfo.Type == EBuffType.EBT_PDamage ||
					   buffInfo.Type == EBuffType.EBT_MDamage ||
					   buffInfo.Type == EBuffType.EBT_NPDamage ||
					   buffInfo.Type == EBuffType.EBT_NMDamage ||
					   buffInfo.Type == EBuffType.EBT_IDamage
					   ) {
						weaponAdd[0] = buffInfo.Param3;
						weaponAdd[1] = buffInfo.Param3_1;
						weaponAdd[2] = buffInfo.Param3_2;
						weaponAdd[3] = buffInfo.Param3_3;
						// The weapon avatar picks one of the four Param3 variants, so it has to be
						// in the range 0 to 3.
						int weaponAvatar = NGlobal.MGame.WeaponPackage.GetSpecialWeaponAvatarByActorId(cardInfo.ActorId);
						int addValue = System.Convert.ToInt32(weaponAdd[weaponAvatar] * 100f);
						
						
						// E.g. a chosen param of 0.25 and a value of 120 gives "25%+120".
						outputArrayString[i] = string.Format("{0}%+{1}", addValue, outputArrayString[i]);
					}
				}
			}
			
			content = NManagerLanguage.TextByKeyAndValue(skillInfo.SkillPropertyTextId, outputArrayString);
			content = string.Format ("{0}\n\n{1}", NManagerLanguage.TextByKeyAndValue(skillInfo.IntroduceID), content);
			
			// Marks the skill's tag for this card once its unlocked tip has been built.
			NGlobal.MGame.CardInfoPackage.SetSkillTag(cardInfo.ActorId, index);
			
		} else {
			content = NManagerLanguage.TextByKeyAndValue(skillInfo.IntroduceID);
		}
		
		
		m_skillDesc.text = content;
		m_openObject.SetActive(true);
		m_autoBounds.Event();
	}
}
