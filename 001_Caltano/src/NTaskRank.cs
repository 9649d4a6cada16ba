/*
 * Task type with DoTask off whose progress is the player's level, so Target works as a level
 * threshold.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NTaskRank : NTask 
{
    public NTaskRank()
    {
        m_activityType = ActivityType.ACTIVITY_TYPE_RANK;
        m_needDoTask = false;
    }

    public override int TaskCompleteState(int sysActivityId)
    {
        return NGlobal.MGame.playerInfo.Level;
    }
}
