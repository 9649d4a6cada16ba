/*
 * Counted task type that always offers goto, which calls the Lua function GotoTalent.
 */
using com.norbelio.common.proto.client;

public class NTaskTalentPointAndAdvanceCount : NTask
{
    public NTaskTalentPointAndAdvanceCount()
    {
        m_activityType = ActivityType.ACTIVITY_TYPE_TALENT_POINT_ADVANCE_COUNT;
    }

    public override bool TaskCanGoto(int sysActivityId)
    {
        return true;
    }

    public override void GotoTask(int sysActivityId)
    {
        LuaScriptMgr.Instance.CallLuaFunction("GotoTalent");
    }
}
