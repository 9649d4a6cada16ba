/*
 * Counted task type whose goto sends RequestAttackPlayerTeam(true).
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NTaskCompetition : NTask 
{
    public NTaskCompetition()
    {
        m_activityType = ActivityType.ACTIVITY_TYPE_COMPETITION;
    }

    /// <summary>
    /// Once CompletionTaskComplete is set, progress equals Target and the task completes; before
    /// that the counted base value applies.
    /// </summary>
    public override int TaskCompleteState(int sysActivityId)
    {
        if (NGlobal.MGame.CompetionPackage.CompletionTaskComplete)
        {
            NSysActivityList activity = ActivityById(sysActivityId);
            return activity.Target;
        }
        return base.TaskCompleteState(sysActivityId);
    }    

    public override void GotoTask(int sysActivityId)
    {
        NRequest.RequestAttackPlayerTeam(true);
    }
}
