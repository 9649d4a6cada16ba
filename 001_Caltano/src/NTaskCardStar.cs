/*
 * Task type with DoTask off; progress is GetStarCardCount for the activity's GoldId, read live
 * from the card package on each call.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NTaskCardStar : NTask
{
    public NTaskCardStar()
    {
        m_activityType = ActivityType.ACTIVITY_TYPE_CARD_STAR;
        m_needDoTask = false;
    }

    public override int TaskCompleteState(int sysActivityId)
    {
        NSysActivityList activity = ActivityById(sysActivityId);
        return NGlobal.MActor.CardInfoPackage.GetStarCardCount(activity.GoldId);
    }
}
