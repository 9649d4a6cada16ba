/*
 * Counted task type that always offers goto, which calls the Lua function GotoAPVP.
 */
using com.norbelio.common.proto.client;

public class NTaskAPVPCount : NTask
{
    public NTaskAPVPCount()
    {
        m_activityType = ActivityType.ACTIVITY_TYPE_APVP_COUNT;
    }

    public override bool TaskCanGoto(int sysActivityId)
    {
        return true;
    }

    public override void GotoTask(int sysActivityId)
    {
        LuaScriptMgr.Instance.CallLuaFunction("GotoAPVP");
    }

    /// <summary>
    /// While CurRank is 1, progress equals Target so the task is complete whatever count is stored;
    /// otherwise the base count applies.
    /// </summary>
    public override int TaskCompleteState(int sysActivityId)
    {
        if (NGlobal.MGame.APvpPackage.CurRank == 1)
        {
            NSysActivityList activity = ActivityById(sysActivityId);
            return activity.Target;
        }
        return base.TaskCompleteState(sysActivityId);
    }    
}
