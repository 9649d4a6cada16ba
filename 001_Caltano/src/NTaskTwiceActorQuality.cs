/*
 * Counted task type where DoTask accepts a count only while the activity passes
 * TaskIsShowCondition.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NTaskTwiceActorQuality : NTask
{
    public NTaskTwiceActorQuality()
    {
        m_activityType = ActivityType.ACTIVITY_TYPE_TWICE_ACTOR_QUALITY;
    }

    protected override bool TaskCanDo(int sysActivityId)
    {
        bool r = TaskIsShowCondition(sysActivityId);
        return r;
    }    
}
