/*
 * Task type with DoTask off that uses the activity's GoldId as a level id.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NTaskReachLevel : NTask 
{
    public NTaskReachLevel()
    {
        m_activityType = ActivityType.ACTIVITY_TYPE_REACH_LEVEL;
        m_needDoTask = false;
    }

    /// <summary>
    /// 1 once that level is complete, and 0 before.
    /// </summary>
    public override int TaskCompleteState(int sysActivityId)
    {
        NSysActivityList activity = ActivityById(sysActivityId);
        if (NGlobal.MGame.LevelIsComplete(activity.GoldId))
        {
            return 1;
        }
        return 0;        
    }

    public override bool TaskCanGoto(int sysActivityId)
    {
        return true;
    }

    /// <summary>
    /// Does nothing when MapInfoList has no entry for the id; otherwise it passes the id and the
    /// map type to the Lua function Goto_TaskReachLevel.
    /// </summary>
    public override void GotoTask(int sysActivityId)
    {        
        NSysActivityList activity = ActivityById(sysActivityId);
        NMapInfo mapInfo = NGlobal.MapInfoList[activity.GoldId];
        if (mapInfo != null)
        {
            LuaScriptMgr.Instance.CallLuaFunction("Goto_TaskReachLevel",
                activity.GoldId,
                mapInfo.type
                );
        }
    }    
}
