/*
 * Task type with DoTask off; progress is 1 when the card whose id is the activity's GoldId is
 * owned, and 0 otherwise.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NTaskOwnCard : NTask 
{
    public NTaskOwnCard()
    {
        m_activityType = ActivityType.ACTIVITY_TYPE_OWN_CARD;
        m_needDoTask = false;
    }

    public override int TaskCompleteState(int sysActivityId)
    {
        NSysActivityList activity = ActivityById(sysActivityId);
        if (NGlobal.MActor.CardInfoPackage.IsOwnedCard(activity.GoldId))
        {
            return 1;
        }
        return 0;
    }
}
