/*
 * Task type with DoTask off tied to one VIP level, given by the activity's GoldId.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NTaskVipTicket : NTask 
{
    public NTaskVipTicket()
    {
        m_activityType = ActivityType.ACTIVITY_TYPE_VIP_TICKET;
        m_needDoTask = false;
    }

    /// <summary>
    /// 1 only when GoldId equals the current VIP level exactly, so a player already above that
    /// level reads 0.
    /// </summary>
    public override int TaskCompleteState(int sysActivityId)
    {
        NSysActivityList activity = ActivityById(sysActivityId);
        VipInfo currentVipInfo = NGlobal.MGame.Vip;
        int r = 0;
        if (activity.GoldId == currentVipInfo.VipLevel)
        {
            r = 1;
        } 
        return r;
    }

    /// <summary>
    /// Adds a gate to the base checks: GoldId must not exceed the VIP level. With GoldId 3, a VIP 5
    /// player sees the task at progress 0, and a VIP 3 player sees it complete.
    /// </summary>
    public override bool TaskIsShowCondition(int sysActivityId)
    {
        bool r = base.TaskIsShowCondition(sysActivityId);
        if (r)
        {
            NSysActivityList activity = ActivityById(sysActivityId);
            VipInfo currentVipInfo = NGlobal.MGame.Vip;
            if (activity.GoldId > currentVipInfo.VipLevel)
            {
                r = false;
            }
        }
        return r;
    }

    /// <summary>
    /// Hidden whenever the HIDE_SUPER_TASK client config is on.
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
