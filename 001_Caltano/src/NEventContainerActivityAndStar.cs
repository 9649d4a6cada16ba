/*
 * Shows a card's stars. Init hides every star, then lights the first Star-1 without any effect;
 * Event lights stars in order up to the Star-th, which gets the particle moved onto it and its
 * Animation played, then waits m_timeParticleInterval and stops. Both read the card through
 * _cardId from m_treeRoot.
 */
using com.norbelio.common.proto.client;
using System.Collections;
using UnityEngine;

public class NEventContainerActivityAndStar : NEventContainerActivityAndAlpha
{
    public NTreeRoot m_treeRoot;
    public GameObject m_startParticle;

    private int m_starCount;
    public float m_timeParticleInterval = 1;

    public override void Init()
    {
        base.Init();

        int cardId = m_treeRoot.Value<int>("_cardId");
        OwnedCardInfo cardInfo = NGlobal.MActor.CardInfoPackage.GetOwnedCardInfo(cardId);
        m_starCount = cardInfo.Star;

        // For Star 3, Init shows stars 0 and 1, and Event then reveals star 2 with the effect; for
        // Star 0, Init shows none.
        for (int i = 0; i < m_eventObjects.Length; i++)
        {
            if (i < m_starCount - 1)
            {
                m_eventObjects[i].SetActive(true);
            }
            else break;
        }

        m_startParticle.SetActive(false);
    }

    public override IEnumerator Event()
    {
        int cardId = m_treeRoot.Value<int>("_cardId");
        OwnedCardInfo cardInfo = NGlobal.MActor.CardInfoPackage.GetOwnedCardInfo(cardId);
        m_starCount = cardInfo.Star;

		// If Star is 0 or larger than the array, no index matches, so Event shows every star with
		// no particle and no wait.
		for( int i = 0; i < m_eventObjects.Length; i++ )
        {
            if (i == m_starCount - 1)
            {
                m_startParticle.transform.localPosition = m_eventObjects[i].transform.localPosition;
                m_startParticle.SetActive(true);

                m_eventObjects[i].SetActive(true);
                m_eventObjects[i].GetComponent<Animation>().Play();
                yield return new WaitForSeconds(m_timeParticleInterval);
            }
            else
            {
                m_eventObjects[i].SetActive(true);
            }

            if (i == m_starCount - 1)
            {
                yield break;
            }
        }
    }
}
