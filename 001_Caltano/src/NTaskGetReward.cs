/*
 * Task type with DoTask off; progress is 1 while the activity is inside its time windows and 0
 * otherwise, so a Target of 1 completes it.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NTaskGetReward : NTask 
{
    public NTaskGetReward()
    {
        m_activityType = ActivityType.ACTIVITY_TYPE_GET_REWARD;
        m_needDoTask = false;
    }

    public override int TaskCompleteState(int sysActivityId)
    {
        // in time
        if (TaskInTimer(sysActivityId))
        {
            return 1;
        }
        return 0;
    }
}
