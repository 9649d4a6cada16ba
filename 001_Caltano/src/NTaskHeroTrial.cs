/*
 * Counted task type whose goto overlays UITrial with an intent holding an empty PDirect;
 * NTaskTimeLevel reuses this.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NTaskHeroTrial : NTask 
{
    public NTaskHeroTrial()
    {
        m_activityType = ActivityType.ACTIVITY_TYPE_HERO_TRIAL;
    }

    public override void GotoTask(int sysActivityId)
    {
        NIntent intent = NIntent.Create();
        intent.Push("PDirect", string.Empty);
        NContainerLobby.Instance.OverLayerView("UITrial", intent);
    }
}
