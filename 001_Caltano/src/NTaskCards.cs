/*
 * Task type with DoTask off; progress is the owned card count, the same for every activity of this
 * type.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NTaskCards : NTask 
{
    public NTaskCards()
    {
        m_activityType = ActivityType.ACTIVITY_TYPE_CARDS;
        m_needDoTask = false;
    }

    public override int TaskCompleteState(int sysActivityId)
    {
        return NGlobal.MActor.CardInfoPackage.GetOwnedCardCount();
    }
}
