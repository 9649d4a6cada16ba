/*
 * Counted task type whose goto overlays UICardPackage with an intent holding an empty PDirect.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NTaskSkill : NTask 
{
    public NTaskSkill()
    {
        m_activityType = ActivityType.ACTIVITY_TYPE_SKILL;
    }

    public override void GotoTask(int sysActivityId)
    {
        NIntent intent = new NIntent();
        intent.Push("PDirect", string.Empty);
        NContainerLobby.Instance.OverLayerView("UICardPackage", intent);
    }
}
