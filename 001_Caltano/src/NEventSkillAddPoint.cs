/*
 * Spends gold and a skill point to raise one skill of the current card by a level. The local
 * player info, the card data and the panel data are updated at once, and only then is the server
 * request sent. The skill's new values are also built into text pushed to the panel.
 */
using com.norbelio.common.proto.client;
using System;
using System.Collections.Generic;

public class NEventSkillAddPoint : NTreeLeaf
{
	public NSkillInfoItem m_skillItem;
	public NActorHero m_actorHero;
	public void ButtonAddPoint()
	{
		// The cost comes from the rank table at the skill's current level; lacking gold is checked
		// before lacking skill points.
		NSkillRankInfo nSkillRankInfo = NGlobal.SkillRankInfoList[this.m_skillItem.SkillLevel];
		if (nSkillRankInfo.Gold > NGlobal.MGame.playerInfo.Gold)
		{
			NContainerLobby.Instance.GoldLack();
		}
		else if (NGlobal.MGame.syncSkill.SkillPoint == 0)
		{
			NContainerLobby.Instance.OpenTips(200);
		}
		else
		{
			NDebug.Log("start net request", new object[0]);
			// Player info is immutable, so gold is lowered by building a copy and replacing the
			// global.
			PlayerInfo.Builder builder = NGlobal.MGame.playerInfo.ToBuilder();
			builder.Gold -= nSkillRankInfo.Gold;
			NGlobal.MGame.playerInfo = builder.Build();
			OwnedCardInfo ownedCardInfo = base.ValueOfPanelData<OwnedCardInfo>("CardInfoData");
			// The raised card replaces both the panel's "CardInfoData" and the stored card, so
			// later reads see the new level.
			OwnedCardInfo ownedCardInfo2 = NGlobal.MActor.CardInfoPackage.AddSkillLevelByType(ownedCardInfo, this.m_skillItem.SkillType, 1);
			base.PushOfPanelData("CardInfoData", ownedCardInfo2);
			NGlobal.MActor.CardInfoPackage.ReplaceOwnedCardInfo(ownedCardInfo2, true);
			NGlobal.MGame.SubSkillPoint(1);
			List<string> list = new List<string>();
			NHeroInfo nHeroInfo = NGlobal.HeroInfoList[ownedCardInfo2.ActorId];
			int skillId = nHeroInfo.SkillIdByType(this.m_skillItem.SkillType);
			NSkillInfo nSkillInfo = NGlobal.SkillInfoList[skillId];
			// The skill's output numbers fill the language text; the result is split on '|' and
			// kept only up to the count of numbers. For example, 3 parts and 2 numbers keep 2
			// lines.
			int[] array = NGlobal.MGame.SkillOutputInt(this.m_actorHero, ownedCardInfo2, this.m_skillItem.SkillType);
			string text = NManagerLanguage.TextByKeyAndIntValue(nSkillInfo.SkillAddTextId, array);
			string[] array2 = text.Split(new char[]
			{
				'|'
			});
			for (int i = 0; i < array2.Length && i < array.Length; i++)
			{
				list.Add(array2[i]);
			}
			// Nothing is pushed when the text yields no lines.
			if (list.Count > 0)
			{
				base.Push("_skillUpText", list);
				base.Push("_updateEquip", null);
			}
			// The request carries the card id, the skill's level index and a count of 1; its
			// callback does nothing.
			NRequest.RequestSkillUp(this.m_skillItem.CardInfo.Id, NGlobal.MActor.CardInfoPackage.SkillLevelIndexByType(this.m_skillItem.SkillType), 1, delegate
			{
			});
			NForestRoot.Broadcast("_propertyCheckValue", this.m_skillItem.CardInfo.ActorId);
			base.Push("_skillInit", null);
		}
	}
}
