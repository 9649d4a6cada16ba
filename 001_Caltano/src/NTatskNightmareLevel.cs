/*
 * Counted task type whose goto overlays UILevelMap with LEVEL_TYPE_NIGHTMARE, no preselected level
 * (-1), no trace and an empty PDirect.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NTatskNightmareLevel : NTask
{
    public NTatskNightmareLevel()
    {
        m_activityType = ActivityType.ACTIVITY_TYPE_NIGHTMARE;
    }

    public override void GotoTask(int sysActivityId)
    {
        NIntent intent = new NIntent();
        intent.Push("PreLevelId", -1);
        intent.Push("PreLevelType", LevelType.LEVEL_TYPE_NIGHTMARE);
        intent.Push("PreLevelTrace", false);
        intent.Push("PDirect", string.Empty);
        NContainerLobby.Instance.OverLayerView("UILevelMap", intent);
    }
}
