/*
 * Counted task type with no overrides beyond its activity type.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NTaskLevel : NTask 
{
    public NTaskLevel()
    {
        m_activityType = ActivityType.ACTIVITY_TYPE_LEVEL;
    }    
}
