/*
 * Progress is the player's DayConsumeRmb and goto is never offered. DoTask still records counts,
 * but they are never read back.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NTaskConsumeRMB : NTask 
{
    public NTaskConsumeRMB()
    {
        m_activityType = ActivityType.ACTIVITY_TYPE_CONSUME_RMB;
    }

    public override bool TaskCanGoto(int sysActivityId)
    {
        return false;
    }

    public override int TaskCompleteState(int sysActivityId)
    {
        return NGlobal.MGame.playerInfo.DayConsumeRmb;
    }
}
