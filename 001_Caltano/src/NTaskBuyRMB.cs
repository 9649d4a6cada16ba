/*
 * Counted task type with no overrides beyond its activity type.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NTaskBuyRMB : NTask 
{
    public NTaskBuyRMB()
    {
        m_activityType = ActivityType.ACTIVITY_TYPE_BUY_RMB;
    }    
}
