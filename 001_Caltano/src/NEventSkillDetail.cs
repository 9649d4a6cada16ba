/*
 * Builds the hero description and two matching text columns of stat names and values from the
 * panel's "CardInfoData", then updates the hero property widget.
 */
using com.norbelio.common.proto.client;
using System;
using System.Collections.Generic;

public class NEventSkillDetail : NTreeLeaf
{
	public UILabel m_skillDesc;
	public UILabel m_skillProperty;
	public UILabel m_skillValue;
	public NEventHeroProperty m_heroPerty;
	protected override void TreeData(string eventKey, object data)
	{
		if (base.gameObject.activeSelf)
		{
			this.InitData();
		}
	}
	public void InitData()
	{
		// The first three rows are the growth strings for language keys 150 to 152 and are always
		// shown.
		OwnedCardInfo ownedCardInfo = base.ValueOfPanelData<OwnedCardInfo>("CardInfoData");
		NHeroInfo nHeroInfo = NGlobal.HeroInfoList[ownedCardInfo.ActorId];
		this.m_skillDesc.text = NManagerLanguage.TextByKeyAndValue(nHeroInfo.IntroduceId, new object[0]);
		NSysActor nSysActor = NGlobal.SysActorList[ownedCardInfo.ActorId];
		List<int> list = new List<int>();
		List<string> list2 = new List<string>();
		list.Add(150);
		list2.Add(this.GrowthString(ownedCardInfo.ActorId, nSysActor.StrGrowth, ownedCardInfo.Star));
		list.Add(151);
		list2.Add(this.GrowthString(ownedCardInfo.ActorId, nSysActor.DexGrowth, ownedCardInfo.Star));
		list.Add(152);
		list2.Add(this.GrowthString(ownedCardInfo.ActorId, nSysActor.IntelGrowth, ownedCardInfo.Star));
		// list5 holds base stats and list4 their offsets, in parallel. list3 marks indices shown
		// as whole numbers: Blood 3, RecoverBlood 15 and RecoverAnger 16.
		List<int> list3 = new List<int>();
		List<float> list4 = new List<float>();
		List<float> list5 = new List<float>();
		list5.Add(ownedCardInfo.Str);
		list4.Add(ownedCardInfo.StrOffset);
		list5.Add(ownedCardInfo.Dex);
		list4.Add(ownedCardInfo.DexOffset);
		list5.Add(ownedCardInfo.Int);
		list4.Add(ownedCardInfo.IntOffset);
		list5.Add(ownedCardInfo.Blood);
		list4.Add(ownedCardInfo.BloodOffset);
		list3.Add(list5.Count - 1);
		list5.Add(ownedCardInfo.PhysicalAttack);
		list4.Add(ownedCardInfo.PhysicalAttackOffset);
		list5.Add(ownedCardInfo.MagicAttack);
		list4.Add(ownedCardInfo.MagicAttackOffset);
		list5.Add(ownedCardInfo.PhysicalDefence);
		list4.Add(ownedCardInfo.PhysicalDefenceOffset);
		list5.Add(ownedCardInfo.MagicDefence);
		list4.Add(ownedCardInfo.MagicDefenceOffset);
		list5.Add((float)ownedCardInfo.PhysicalCritical);
		list4.Add((float)ownedCardInfo.PhysicalCriticalOffset);
		list5.Add((float)ownedCardInfo.MagicCritical);
		list4.Add((float)ownedCardInfo.MagicCriticaloffset);
		list5.Add(ownedCardInfo.PhysicalPenetrate);
		list4.Add(ownedCardInfo.PhysicalPenetrateoffset);
		list5.Add(ownedCardInfo.MagicPenetrate);
		list4.Add(ownedCardInfo.MagicPenetrateOffset);
		list5.Add(ownedCardInfo.PhysicalStealLife);
		list4.Add(ownedCardInfo.PhysicalStealLifeOffset);
		list5.Add(ownedCardInfo.MagicStealLife);
		list4.Add(ownedCardInfo.MagicStealLifeOffset);
		list5.Add(ownedCardInfo.Speed);
		list4.Add(ownedCardInfo.SpeedOffset);
		list5.Add(ownedCardInfo.RecoverBlood);
		list4.Add(ownedCardInfo.RecoverBloodOffset);
		list3.Add(list5.Count - 1);
		list5.Add(ownedCardInfo.RecoverAnger);
		list4.Add(ownedCardInfo.RecoverAngerOffset);
		list3.Add(list5.Count - 1);
		int i = 0;
		// A stat at index i uses language key 153 + i, so keys stay tied to positions even when
		// rows are skipped; Speed at index 14 uses 167.
		int num = 153;
		while (i < list5.Count)
		{
			// A stat is listed only if base plus offset is positive.
			if (list5[i] + list4[i] > 1.401298E-45f)
			{
				list.Add(i + num);
				if (list3.Contains(i))
				{
					// Offsets show in NGUI color markup after the base value. Example: Blood 1200
					// with offset 50 gives "1200 [87E87F]+50[FFFFFF]", and Speed 3.5 with no
					// offset gives "3.5".
					if (list4[i] > 1.401298E-45f)
					{
						list2.Add(string.Format("{0:0} [87E87F]+{1:0}[FFFFFF]", list5[i], list4[i]));
					}
					else
					{
						list2.Add(string.Format("{0:0}", list5[i]));
					}
				}
				else if (list4[i] > 1.401298E-45f)
				{
					list2.Add(string.Format("{0:0.0} [87E87F]+{1:0.0}[FFFFFF]", list5[i], list4[i]));
				}
				else
				{
					list2.Add(string.Format("{0:0.0}", list5[i]));
				}
			}
			i++;
		}
		string text = string.Empty;
		string text2 = string.Empty;
		// Both lists grow together, so their counts match. Every line but the last gets a newline,
		// so the labels end without a blank line.
		for (int j = 0; j < list.Count && j < list2.Count; j++)
		{
			string arg = NManagerLanguage.TextByKeyAndValue(list[j], new object[0]);
			if (j != list2.Count - 1)
			{
				text = string.Format("{0}{1}\n", text, arg);
				text2 = string.Format("{0}{1}\n", text2, list2[j]);
			}
			else
			{
				text = string.Format("{0}{1}", text, arg);
				text2 = string.Format("{0}{1}", text2, list2[j]);
			}
		}
		this.m_skillProperty.text = text;
		this.m_skillValue.text = text2;
		this.m_heroPerty.Event(ownedCardInfo.ActorId);
		base.Push("_autoPosition", null);
	}
	/// <summary>
	/// Both helpers pass through to NActorHero with the same arguments.
	/// </summary>
	private float Growth(int actorId, float property, int star)
	{
		return NActorHero.Growth(actorId, property, star);
	}
	private string GrowthString(int actorId, float property, int star)
	{
		return NActorHero.GrowthString(actorId, property, star);
	}
}
