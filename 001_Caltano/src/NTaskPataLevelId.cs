/*
 * Counted task type that always offers goto and passes the activity id to the Lua function
 * Goto_TaskPata.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NTaskPataLevelId : NTask
{
    public NTaskPataLevelId()
    {
        m_activityType = ActivityType.ACTIVITY_TYPE_PATA_LEVEL_ID;
    }

    public override bool TaskCanGoto(int sysActivityId)
    {
        return true;
    }

    public override void GotoTask(int sysActivityId)
    {
        LuaScriptMgr.Instance.CallLuaFunction("Goto_TaskPata", sysActivityId);        
    }    
}
