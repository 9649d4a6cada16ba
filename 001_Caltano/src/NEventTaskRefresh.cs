/*
 * Pushes "_tableIndex" with its configured activity sub type as an int whenever triggered, so one
 * tab index can be selected from a fixed value.
 */
using com.norbelio.common.proto.client;

public class NEventTaskRefresh : NTreeLeaf
{
    public ActivitySubType m_activityType = ActivitySubType.ACTIVITY_SUB_TYPE_DAILY;

    protected override void TreeData(string eventKey, object data)
    {
        Push("_tableIndex", (int)m_activityType);
    }
}
