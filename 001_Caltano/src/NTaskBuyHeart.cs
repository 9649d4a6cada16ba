/*
 * Counted task type whose goto calls OnBuyNoHeart on the lobby; everything else comes from the
 * base.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NTaskBuyHeart : NTask 
{
    public NTaskBuyHeart()
    {
        m_activityType = ActivityType.ACTIVITY_TYPE_BUY_HEART;
    }

    public override void GotoTask(int sysActivityId)
    {
        NContainerLobby.Instance.OnBuyNoHeart();
    }
}
