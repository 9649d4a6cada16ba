/*
 * Task type with DoTask off and progress fixed at 0, so it completes only when Target is 0 or
 * less.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NTaskSearchBoxTreasuer : NTask 
{
    public NTaskSearchBoxTreasuer()
    {
        m_activityType = ActivityType.ACTIVITY_TYPE_SEARCH_BOX_TREASUER;
        m_needDoTask = false;
    }

    public override int TaskCompleteState(int sysActivityId)
    {
        return 0;
    }    
}
