/*
 * Counted task type whose goto calls OpenGodRoad on the lobby.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NTaskSuperLevel : NTask 
{
    public NTaskSuperLevel()
    {
        m_activityType = ActivityType.ACTIVITY_TYPE_SUPER_LEVEL;
    }

    public override void GotoTask(int sysActivityId)
    {
        NContainerLobby.Instance.OpenGodRoad();
    }
}
