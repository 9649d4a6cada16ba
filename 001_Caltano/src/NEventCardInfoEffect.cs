/*
 * Activates and plays one quality particle effect for an owned card, chosen from its quality
 * divided by ten.
 */
using UnityEngine;
using System;

public class NEventCardInfoEffect : NTreeLeaf
{
    public NEffectAssemble[] m_qualityParticel;

    protected override void TreeData(string eventKey, object data)
    {
        int cardId = Convert.ToInt32(data);
        com.norbelio.common.proto.client.OwnedCardInfo m_CardInfo = NGlobal.MActor.CardInfoPackage.GetOwnedCardInfo(cardId);
        // Integer division followed by an offset of 2: quality 35 gives index 3, which is slot 1.
        // Any out-of-range slot falls back to slot 0.
        int index = m_CardInfo.Quality / 10;

        if (index - 2 >= 0 && index - 2 < m_qualityParticel.Length)
        {
            m_qualityParticel[index - 2].gameObject.SetActive(true);
            m_qualityParticel[index - 2].Play(ESizeType.EST_0);
        }
        else
        {
            m_qualityParticel[0].gameObject.SetActive(true);
            m_qualityParticel[0].Play(ESizeType.EST_0);
        }
    }
}
