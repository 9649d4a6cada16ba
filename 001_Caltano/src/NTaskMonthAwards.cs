/*
 * Task type with DoTask off: progress is 1 while the monthly card is in effect, text 268 appears
 * while it is not, and goto calls the Lua function OpenVipPanel.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NTaskMonthAwards : NTask 
{
    public NTaskMonthAwards()
    {
        m_activityType = ActivityType.ACTIVITY_TYPE_MONTH_AWARDS;
        m_needDoTask = false;
    }

    public override string TaskUIText(int sysActivityId)
    {
        if (TaskCompleteState(sysActivityId) == 0)
        {
            return NManagerLanguage.TextByKeyAndValue(268);
        }
        return string.Empty;
    }

    public override int TaskCompleteState(int sysActivityId)
    {
        if (NGlobal.MGame.ProductPackage.MonthlyCardEffect())
            return 1;
        return 0;
    }

    public override void GotoTask(int sysActivityId)
    {
        LuaScriptMgr.Instance.CallLuaFunction("OpenVipPanel");        
    }

    /// <summary>
    /// Hidden whenever the HIDE_SUPER_TASK client config is on; a hidden task also fails
    /// TaskIsComplete.
    /// </summary>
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
