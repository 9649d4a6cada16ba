/*
 * Task type that is never shown: TaskCanShow always returns false, so TaskIsShowCondition and
 * TaskIsComplete fail for it. Progress is fixed at 0 and text 269 is filled with MonthlyLeftDay.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NTaskMonthRenew : NTask 
{
    public NTaskMonthRenew()
    {
        m_activityType = ActivityType.ACTIVITY_TYPE_MONTH_RENEW;
        m_needDoTask = false;
    }

    public override int TaskCompleteState(int sysActivityId)
    {
        return 0;
    }    

    public override string TaskUIText(int sysActivityId)
    {
        return NManagerLanguage.TextByKeyAndValue(269, NGlobal.MGame.ProductPackage.MonthlyLeftDay());
    }

    public override void GotoTask(int sysActivityId)
    {
        LuaScriptMgr.Instance.CallLuaFunction("OpenVipPanel");        
    }

    protected override bool TaskCanShow(int sysActivityId)
    {
        bool r = false;
        return r;
    }    
}
