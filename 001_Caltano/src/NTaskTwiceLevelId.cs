/*
 * Counted task type that always offers goto and treats the activity's GoldId as a level id for
 * navigation.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NTaskTwiceLevelId : NTask
{
    public NTaskTwiceLevelId()
    {
        m_activityType = ActivityType.ACTIVITY_TYPE_TWICE_LEVEL_ID;
    }

    /// <summary>
    /// A count is taken only while the activity would be shown, so progress made before its
    /// prerequisites are met is not recorded.
    /// </summary>
    protected override bool TaskCanDo(int sysActivityId)
    {
        bool r = TaskIsShowCondition(sysActivityId);
        return r;
    }

    public override bool TaskCanGoto(int sysActivityId)
    {
        return true;
    }

    /// <summary>
    /// Does nothing when MapInfoList has no entry for the id; otherwise it passes the id and the
    /// map type to Lua.
    /// </summary>
    public override void GotoTask(int sysActivityId)
    {
        NSysActivityList activity = ActivityById(sysActivityId);
        NMapInfo mapInfo = NGlobal.MapInfoList[activity.GoldId];
        if (mapInfo != null)
        {
            LuaScriptMgr.Instance.CallLuaFunction("Goto_TaskTwiceLevelId",
                activity.GoldId,
                mapInfo.type
                );
        }
    }    
}
