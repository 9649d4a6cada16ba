/*
 * Counted task type whose goto calls OpenBecomeMap(true); goto is offered only for SubType 1 under
 * the base rule.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NTaskBecomeLevel : NTask 
{
    public NTaskBecomeLevel()
    {
        m_activityType = ActivityType.ACTIVITY_TYPE_BECOME_LEVEL;
    }

    public override void GotoTask(int sysActivityId)
    {
        NContainerLobby.Instance.OpenBecomeMap(true);
    }
}
