/*
 * Shows a card's quality upgrade in two stages. The first stage compares the card's old and new
 * owned data as fight power and HP, with param1 old and param2 new, and shows the reward texts.
 * One click moves to the second stage, and a further click goes back.
 */
using UnityEngine; 

using com.norbelio.common.proto.client;
public class UIQualityUp : NViewBase
{
    public GameObject m_firstObj;
    public GameObject m_secondObj;

    public override void OpenPanel(NIntent data)
    {
        base.OpenPanel(data);
        m_firstObj.SetActive(true);
        m_secondObj.SetActive(false);
        Push("_objectInit", null);
        Push("_cardId", data.Value<int>("_cardId"));
        Push("_animation", null);
        int cardId = data.Value<int>("_cardId");
		OwnedCardInfo n_ownedCard = NGlobal.MActor.CardInfoPackage.GetOwnedCardInfo(cardId);
		OwnedCardInfo ownedCard = NGlobal.MActor.CardInfoPackage.GetOldOwnCardInfo(cardId);
        NIntent powerData = NIntent.Create();
		powerData.Push("_param1", NActorHero.HeroFight(ownedCard).ToString());
		powerData.Push("_param2", NActorHero.HeroFight(n_ownedCard).ToString());
        Push("_fightNumber", powerData);
        NIntent hpData = NIntent.Create();
        // HP is computed for both states with the same factor 1f and side EAS_None, so the two
        // numbers differ only by the card data.
        hpData.Push("_param1", NActorHero.FakeHeroHP(ownedCard,1f,EActorSide.EAS_None).ToString());
		hpData.Push("_param2", NActorHero.FakeHeroHP(n_ownedCard,1f, EActorSide.EAS_None).ToString());
        Push("_hpNumber", hpData);

        // An empty string is pushed when the value is zero or less, so no reward text is built for
        // it.
        string getRewardsValue = string.Empty;
        if(NGlobal.MGame.CardInfoPackage.getRewardsValue > 0)
        {
            getRewardsValue = NManagerLanguage.TextByKeyAndValue(779, NGlobal.MGame.CardInfoPackage.getRewardsValue);
        }
        Push("_getRewardsValue", getRewardsValue);


        string nextRewardsValue = string.Empty;
        if(NGlobal.MGame.CardInfoPackage.nextRewardsValue>0)
        {
            nextRewardsValue = NManagerLanguage.TextByKeyAndValue(780, NGlobal.MGame.CardInfoPackage.nextRewardsValue);
        }
        Push("_nextRewardsValue",nextRewardsValue);
		NForestRoot.Broadcast("_cardPoint");
    }
    public void OpenSecondPanelClick()
    {
        if(m_firstObj.activeSelf)
        {
            m_firstObj.SetActive(false);
            m_secondObj.SetActive(true);
            Push("_animation2", null);
        }
        else if(m_secondObj.activeSelf)
        {
            NViewContainerBase.Instance.BackView();
        }
    }
}
