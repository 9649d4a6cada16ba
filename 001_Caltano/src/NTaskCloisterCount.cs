/*
 * Counted task type whose goto calls the Lua function GotoCloister; goto stays limited to SubType
 * 1 by the base.
 */
using com.norbelio.common.proto.client;

public class NTaskCloisterCount : NTask
{
    public NTaskCloisterCount()
    {
        m_activityType = ActivityType.ACTIVITY_TYPE_CLOISTER_COUNT;
    }

    public override void GotoTask(int sysActivityId)
    {
        LuaScriptMgr.Instance.CallLuaFunction("GotoCloister");        
    }
}
