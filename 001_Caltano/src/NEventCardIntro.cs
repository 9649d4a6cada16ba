/*
 * Points the intro hand at a card by reading the intro's IntroPointParam as an actor id and
 * finding that card in m_cardTableData.
 */
using UnityEngine;

/// <summary>
/// 卡牌引导，旋转卡牌事件
/// </summary>
public class NEventCardIntro : NEventIntroCustomHand {
    //卡牌
    public NCardPackageTableData m_cardTableData;

    protected override void InitEventObject(int introId)
    {
        // Cleared first so that a missing card leaves no stale target, only an error log.
        m_eventObject = null;
        NIntroInfo introInfo = NGlobal.IntroInfo[introId];
        int cardId = introInfo.IntroPointParam;
        GameObject cardObject = m_cardTableData.GetGameObjectByActorId(cardId);
        if (cardObject != null)
        {
            m_eventObject = cardObject;
        }
        else {
            NDebug.LogError("IntroId : {0}, actorId : {1} not exit!", introId, cardId);
        }
    }
}
