/*
 * Task type with DoTask off whose progress is 1 only when WeekCardInfoState returns 2. Text 268
 * appears while progress is 0, goto calls the Lua function OpenVipPanel, and the task is hidden
 * while HIDE_SUPER_TASK is on.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NTaskWeekCard : NTask 
{
    public NTaskWeekCard()
    {
        m_activityType = ActivityType.ACTIVITY_TYPE_WEEK_CARD;
        m_needDoTask = false;
    }

    public override int TaskCompleteState(int sysActivityId)
    {
        if (NGlobal.MGame.ProductPackage.WeekCardInfoState() == 2)
        {
            return 1;
        }
        return 0;
    }

    public override void GotoTask(int sysActivityId)
    {
        LuaScriptMgr.Instance.CallLuaFunction("OpenVipPanel");        
    }

    public override string TaskUIText(int sysActivityId)
    {
        if (TaskCompleteState(sysActivityId) == 0)
        {
            return NManagerLanguage.TextByKeyAndValue(268);
        }
        return string.Empty;
    }

    protected override bool TaskCanShow(int sysActivityId)
    {
        bool r = false;
        if (!NGlobal.MGame.ClientConfigState(ClientConfigType.HIDE_SUPER_TASK))
        {
            r = true;
        }        
        return r;
    }    
}
