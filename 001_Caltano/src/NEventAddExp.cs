/*
 * Spends one consumable item to add experience to the hero card shown by m_heroInfo, updating the
 * local card package at once and then telling the server. AddExp reads the item id and the
 * remaining count from the panel data, lowers the count, applies the item's ConsumeValue through
 * CardAddExp and plays the level-up, hero-bar and "EXP +" label effects. m_runing blocks further
 * calls until the hero bar's UpdateData callback fires, and it is reset whenever the component is
 * enabled.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NEventAddExp : NTreeLeaf
{
    public NEventHeroAddExp m_heroInfo;
    public NEventCardLevelUp m_levelUp;
    public NEventAddExpLabel m_addExpLabel;

    /// <summary>
    /// Set just before UpdateData and cleared in its completion callback; while it is true, AddExp
    /// returns at once, so taps during the bar animation are ignored.
    /// </summary>
    private bool m_runing;
    static Callback s_cachedCallback;

    private void OnEnable()
    {
        m_runing = false;
    }

    public void AddExp()
    {
        if (m_runing)
        {
            return;
        }

        NDebug.Log("add exp");

        int actorId = m_heroInfo.ActorId;
        OwnedCardInfo ownedCardInfo = NGlobal.MActor.CardInfoPackage.GetOwnedCardInfo(actorId);
        int itemId = this.ValueOfPanelData<int>("_dataId");
        int count = this.ValueOfPanelData<int>("_count");

        // A zero count and a card already at max exp both stop here without spending anything;
        // when both hold, the zero-count tip is the one shown.
        if (count == 0 || NGlobal.MActor.CardInfoPackage.CardIsMaxExp(ownedCardInfo))
        {
            if (count == 0)
            {
                NViewContainerBase.Instance.OpenTips(NManagerLanguage.TextByKeyAndValue(2114));
            }
            else
            {
                NViewContainerBase.Instance.OpenTips(NManagerLanguage.TextByKeyAndValue(2113));
            }

            return;
        }

        // The count drops in the panel data before the server request, so a quick second tap
        // already sees the lower count.
        PushOfPanelData("_count", count - 1);
        StuffInfo stuffInfo = NGlobal.MGame.StuffInfoPackage.GetStuffInfo(itemId);
        NSysItemInfo itemInfo = NGlobal.SysItemInfoList[stuffInfo.ItemId];

        OwnedCardInfo cardBuilder = NGlobal.MActor.CardInfoPackage.CardAddExp(ownedCardInfo, itemInfo.ConsumeValue);
        NDebug.Log("cardBuilder Exp : {0}", cardBuilder.Exp);

        // The level difference can be zero; m_levelUp plays for any change but CardLevelUp only
        // for a gain, e.g. level 3 to 5 passes 2 to both.
        if (cardBuilder.Level != ownedCardInfo.Level)
        {
            m_levelUp.Play(cardBuilder.Level - ownedCardInfo.Level);

            if (cardBuilder.Level > ownedCardInfo.Level)
            {
                NGlobal.MBehavior.CardLevelUp(cardBuilder.Level - ownedCardInfo.Level);
            }
        }

        // Stored before the animations and the request, so the next AddExp reads the new exp and
        // level.
        NGlobal.MActor.CardInfoPackage.ReplaceOwnedCardInfo(cardBuilder);

        m_runing = true;
        m_heroInfo.UpdateData(actorId, cardBuilder.Level - ownedCardInfo.Level, () =>
        {
            m_runing = false;
        });

        m_addExpLabel.Play(itemInfo.ConsumeValue);

        // Exactly one item is consumed per call; the broadcast after the server reply lets stuff
        // listeners refresh.
        NRequest.RequestUseConsumeItem(itemId, 1, ownedCardInfo.Id, () =>
        {
            NForestRoot.Broadcast("_stuffUpdate");
        });
    }

}
