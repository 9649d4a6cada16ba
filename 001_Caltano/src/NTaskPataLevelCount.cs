/*
 * Counted task type whose goto calls the Lua function OpenDemonTowerPanel, offered only for
 * SubType 1 by the base.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NTaskPataLevelCount : NTask
{
    public NTaskPataLevelCount()
    {
        m_activityType = ActivityType.ACTIVITY_TYPE_PATA_LEVEL_COUNT;
    }

    public override void GotoTask(int sysActivityId)
    {
        LuaScriptMgr.Instance.CallLuaFunction("OpenDemonTowerPanel");        
    }    
}
