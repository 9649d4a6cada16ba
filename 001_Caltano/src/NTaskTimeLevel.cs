/*
 * Uses NTaskHeroTrial's goto to UITrial under its own activity type.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NTaskTimeLevel : NTaskHeroTrial 
{
    public NTaskTimeLevel()
    {
        m_activityType = ActivityType.ACTIVITY_TYPE_TIME_LEVEL;
    }
}
