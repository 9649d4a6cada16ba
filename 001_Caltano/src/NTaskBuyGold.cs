/*
 * Counted task type whose goto overlays the UIRMBChangeGold view with no intent; progress uses the
 * base stores.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NTaskBuyGold : NTask 
{
    public NTaskBuyGold()
    {
        m_activityType = ActivityType.ACTIVITY_TYPE_BUY_GOLD;
    }

    public override void GotoTask(int sysActivityId)
    {
        NViewContainerBase.Instance.OverLayerView("UIRMBChangeGold", null);
    }
}
