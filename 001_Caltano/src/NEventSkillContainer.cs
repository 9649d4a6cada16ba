using com.norbelio.common.proto.client;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Refreshes the card's skill items from the panel's "CardInfoData" and finds the button for a
/// skill that can still be raised.
/// </summary>
public class NEventSkillContainer : NTreeLeaf
{
	public NSkillInfoItem[] m_skillItems;
	private OwnedCardInfo m_lastInitCardInfo;
	protected override void TreeData(string eventKey, object data)
	{
		// Data arriving while the object is inactive is ignored; InitCard can be called directly
		// later.
		if (base.gameObject.activeSelf)
		{
			this.InitCard();
		}
	}
	/// <summary>
	/// Searches in A, F, J, P order for the first skill that is unlocked and can take a point, and
	/// returns its child button's object. -1 accepts any type, and the result is null if none
	/// matches.
	/// </summary>
	public GameObject SkillObjectByType(int skillType)
	{
		GameObject result = null;
		ESkillType[] array = new ESkillType[]
		{
			ESkillType.ASkill,
			ESkillType.FSkill,
			ESkillType.JSkill,
			ESkillType.PSkill
		};
		Dictionary<ESkillType, NSkillInfoItem> dictionary = new Dictionary<ESkillType, NSkillInfoItem>();
		for (int i = 0; i < this.m_skillItems.Length; i++)
		{
			// Dictionary.Add throws if two items share a SkillType.
			dictionary.Add(this.m_skillItems[i].SkillType, this.m_skillItems[i]);
		}
		for (int j = 0; j < array.Length; j++)
		{
			if (skillType == -1 || skillType == (int)array[j])
			{
				if (dictionary.ContainsKey(array[j]) && dictionary[array[j]].IsUnlock && dictionary[array[j]].CanAddSkill)
				{
					result = dictionary[array[j]].GetComponentInChildren<UIButton>().gameObject;
					break;
				}
			}
		}
		return result;
	}
	public void InitCard()
	{
		OwnedCardInfo ownedCardInfo = base.ValueOfPanelData<OwnedCardInfo>("CardInfoData");
		// The same card object as last time is skipped, so the "_skillSwitch" and "_skillUpdate"
		// events are not pushed twice.
		if (ownedCardInfo == this.m_lastInitCardInfo)
		{
			NDebug.Log("has init card Info. ", new object[0]);
			return;
		}
		for (int i = 0; i < this.m_skillItems.Length; i++)
		{
			this.m_skillItems[i].InitCardInfo(ownedCardInfo);
		}
		base.Push("_skillSwitch", null);
		base.Push("_skillUpdate", null);
		this.m_lastInitCardInfo = ownedCardInfo;
	}
}
