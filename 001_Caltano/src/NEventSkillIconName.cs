/*
 * Loads skill icon textures for an actor id payload, with icon slots taken in A, F, J, P order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class NEventSkillIconName : NTreeLeaf
{
	public UITexture[] skillIcon;
	protected override void TreeData(string eventKey, object data)
	{
		int actorId = Convert.ToInt32(data);
		NHeroInfo nHeroInfo = NGlobal.HeroInfoList[actorId];
		List<int> list = new List<int>();
		list.Add(nHeroInfo.SkillIdByType(ESkillType.ASkill));
		list.Add(nHeroInfo.SkillIdByType(ESkillType.FSkill));
		list.Add(nHeroInfo.SkillIdByType(ESkillType.JSkill));
		list.Add(nHeroInfo.SkillIdByType(ESkillType.PSkill));
		// The four ids cover slots 0 to 3, so skillIcon is expected to hold at most four entries.
		for (int i = 0; i < this.skillIcon.Length; i++)
		{
			// An id of 0 means no skill of that type, and that slot keeps its previous texture.
			if (list[i] != 0)
			{
				NSkillInfo nSkillInfo = NGlobal.SkillInfoList[list[i]];
				this.skillIcon[i].mainTexture = NManagerGame.LoadSkillIcon(nSkillInfo.UI);
			}
		}
	}
}
