/*
 * Gates a repeated add-exp trigger. StartAddExp runs m_startCallback and compares the card's level
 * before and after; if the level changed and is now CardMaxLevel, it sets a pause so later
 * StartAddExp calls are ignored. EndAddExp clears the pause and runs m_endCallback.
 */
using UnityEngine;
using System.Collections.Generic;
using com.norbelio.common.proto.client;

public class NEventAddExpHelp : MonoBehaviour
{
    public NEventHeroAddExp m_heroInfo;
    //Callback
    public List<EventDelegate> m_startCallback;
    public List<EventDelegate> m_endCallback;
    private bool m_pause;

    public void StartAddExp()
    {
        if (!m_pause)
        {
            int actorId = m_heroInfo.ActorId;
            int beforeLevel = NGlobal.MActor.CardInfoPackage.GetOwnedCardInfo(actorId).Level;

            EventDelegate.Execute(m_startCallback);

            int afterLevel = NGlobal.MActor.CardInfoPackage.GetOwnedCardInfo(actorId).Level;

            // Only a level change that lands on the max sets the pause; a card already at max
            // before the call has no level change and so sets nothing.
            if (beforeLevel != afterLevel)
            {
                int maxLevel = NGlobal.MActor.CardInfoPackage.CardMaxLevel();
                if (afterLevel == maxLevel)
                {
                    NDebug.Log("---pause add exp");
                    m_pause = true;
                }
            }
        }
        else
        {
            NDebug.Log("--ignore add exp");
        }
    }

    public void EndAddExp()
    {
        m_pause = false;
        EventDelegate.Execute(m_endCallback);
    }
}
