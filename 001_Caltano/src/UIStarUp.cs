/*
 * Result panel shown after a hero's star rises. OpenPanel shows the first page and starts its init
 * and animation. It then pushes before-and-after pairs for fight power, HP and three growth stats,
 * plus reward texts, and plays a sound. OpenSecondPanelClick moves from the first page to the
 * second, and on the next click closes the view.
 */
using System;
using com.norbelio.common.proto.client;
using UnityEngine;

public class UIStarUp : NViewBase
{
	public GameObject m_firstObj;
	public GameObject m_secondObj;

	public UIStarUp()
	{
	}

	public override void OpenPanel(NIntent data)
	{
		base.OpenPanel(data);
		this.m_firstObj.SetActive(true);
		this.m_secondObj.SetActive(false);
		int heroId = Convert.ToInt32(data.Value("_cardId"));
		Push("_cardId", heroId);
		Push("_objectInit", null);
		Push("_starUpAnimation", null);
		OwnedCardInfo newOwnedCardInfo = NGlobal.MActor.CardInfoPackage.GetOwnedCardInfo(heroId);
		OwnedCardInfo oldOwnedCardInfo = NGlobal.MActor.CardInfoPackage.GetOldOwnCardInfo(heroId);
		// Each pair is its own NIntent, with the old card's value as "_param1" and the new card's
		// as "_param2", both as strings.
		NIntent fightIntent = NIntent.Create();
		fightIntent.Push("_param1", NActorHero.HeroFight(oldOwnedCardInfo).ToString());
		fightIntent.Push("_param2", NActorHero.HeroFight(newOwnedCardInfo).ToString());
		Push("_fightNumber", fightIntent);
		NIntent hpIntent = NIntent.Create();
		hpIntent.Push("_param1", NActorHero.FakeHeroHP(oldOwnedCardInfo, 1f, EActorSide.EAS_None).ToString());
		hpIntent.Push("_param2", NActorHero.FakeHeroHP(newOwnedCardInfo, 1f, EActorSide.EAS_None).ToString());
		Push("_hpNumber", hpIntent);
		NIntent strIntent = NIntent.Create();
		float str1 = NActorHero.HeroStrGrowth(oldOwnedCardInfo);
		float str2 = NActorHero.HeroStrGrowth(newOwnedCardInfo);
		// Growth values are shown with two decimals, so 1.234 becomes "1.23".
		strIntent.Push("_param1", str1.ToString("0.00"));
		strIntent.Push("_param2", str2.ToString("0.00"));
		Push("_powerNumber", strIntent);
		NIntent dexIntent = NIntent.Create();
		float dex1 = NActorHero.HeroDexGrowth(oldOwnedCardInfo);
		float dex2 = NActorHero.HeroDexGrowth(newOwnedCardInfo);
		dexIntent.Push("_param1", dex1.ToString("0.00"));
		dexIntent.Push("_param2", dex2.ToString("0.00"));
		Push("_dexNumber", dexIntent);
		NIntent intIntent = NIntent.Create();
		float int1 = NActorHero.HeroIntelGrowth(oldOwnedCardInfo);
		float int2 = NActorHero.HeroIntelGrowth(newOwnedCardInfo);
		intIntent.Push("_param1", int1.ToString("0.00"));
		intIntent.Push("_param2", int2.ToString("0.00"));
		Push("_intNumber", intIntent);
		string getRewardsValue = string.Empty;
		// A reward text is built only when its value is above 0; a zero value pushes an empty
		// string instead.
		if (NGlobal.MGame.CardInfoPackage.getRewardsValue > 0)
		{
			getRewardsValue = NManagerLanguage.TextByKeyAndValue(779, new object[]
			{
				NGlobal.MGame.CardInfoPackage.getRewardsValue
			});
		}
		Push("_getRewardsValue", getRewardsValue);
		string nextRewardsValue = string.Empty;
		if (NGlobal.MGame.CardInfoPackage.nextRewardsValue > 0)
		{
			nextRewardsValue = NManagerLanguage.TextByKeyAndValue(781, new object[]
			{
				NGlobal.MGame.CardInfoPackage.nextRewardsValue
			});
		}
		Push("_nextRewardsValue", nextRewardsValue);
		NManagerSoundEffect.Instance.PlaySound("starup");
	}

	public void OpenSecondPanelClick()
	{
		// Only one page shows at a time. A click on page one hides it, shows page two and starts
		// "_animation2"; a click while page two is showing closes the view.
		if (this.m_firstObj.activeSelf)
		{
			this.m_firstObj.SetActive(false);
			this.m_secondObj.SetActive(true);
			Push("_animation2", null);
		}
		else if (this.m_secondObj.activeSelf)
		{
			NViewContainerBase.Instance.BackView();
		}
	}
}
