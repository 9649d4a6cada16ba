/*
 * Task type with DoTask off; progress is the guild package's TodayMercenaryCount, and goto passes
 * the activity id to the Lua function Goto_TaskSociety, offered only for SubType 1.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NTaskSocietyDispatchHero : NTask 
{
    public NTaskSocietyDispatchHero()
    {
        m_activityType = ActivityType.ACTIVITY_TYPE_SOCIETY_DISPATCH_HERO;
        m_needDoTask = false;
    }

    public override int TaskCompleteState(int sysActivityId)
    {
        return NGlobal.MGame.GuildPackage.TodayMercenaryCount;
    }

    public override void GotoTask(int sysActivityId)
    {
        LuaScriptMgr.Instance.CallLuaFunction("Goto_TaskSociety", sysActivityId);        
    }
}
