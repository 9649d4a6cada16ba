/*
 * Task type with DoTask off whose progress is 1 once a lifelong card is bought and 0 before; goto
 * calls the Lua function GotoLifeLong.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NTaskLifeLong : NTask 
{
    public NTaskLifeLong()
    {
        m_activityType = ActivityType.ACTIVITY_TYPE_LIFELONG;
        m_needDoTask = false;
    }

    public override int TaskCompleteState(int sysActivityId)
    {
        if (NGlobal.MGame.ProductPackage.HasBoughtLifeCard())
        {
            return 1;
        }
        return 0;
    }

    public override void GotoTask(int sysActivityId)
    {
        LuaScriptMgr.Instance.CallLuaFunction("GotoLifeLong");        
    }

    /// <summary>
    /// Text 268 is shown only while progress is 0, that is until the card is bought.
    /// </summary>
    public override string TaskUIText(int sysActivityId)
    {
        if (TaskCompleteState(sysActivityId) == 0)
        {
            return NManagerLanguage.TextByKeyAndValue(268);
        }
        return string.Empty;
    }
}
