/*
 * Task type with DoTask switched off whose progress is read from card data on each call.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NTaskCardQuality : NTask 
{
    public NTaskCardQuality()
    {
        m_activityType = ActivityType.ACTIVITY_TYPE_CARD_QUALITY;
        m_needDoTask = false;
    }

    /// <summary>
    /// Passes the activity's GoldId to GetQualityCardCount, so each activity can count a different
    /// quality.
    /// </summary>
    public override int TaskCompleteState(int sysActivityId)
    {
        NSysActivityList activity = ActivityById(sysActivityId);
        return NGlobal.MActor.CardInfoPackage.GetQualityCardCount(activity.GoldId);
    }

    public override bool TaskCanGoto(int sysActivityId)
    {
        return true;
    }

    /// <summary>
    /// Goto is always offered and hands the activity id to the Lua function Goto_TaskCardQuality.
    /// </summary>
    public override void GotoTask(int sysActivityId)
    {
        LuaScriptMgr.Instance.CallLuaFunction("Goto_TaskCardQuality", sysActivityId);
    }
}
