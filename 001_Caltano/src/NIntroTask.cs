/*
 * A lobby intro keyed to the task id in IntroTypeParam. It is showable only when the base checks
 * pass and that task is complete but its award has not yet been taken.
 */
using UnityEngine;

public class NIntroTask : NIntroNormal
{
    public NIntroTask()
    {
    }

    public override bool IntroIsShowCondition(int introId)
    {
        bool baseCondition = base.IntroIsShowCondition(introId);
        if (baseCondition)
        {
            NIntroInfo info = IntroInfoById(introId);
            int taskId = info.IntroTypeParam;
            if (NGlobal.MTask.TaskIsComplete(taskId) && !NGlobal.MTask.TaskIsGetAward(taskId))
            {
                return true;
            }
            baseCondition = false;
        }
        return baseCondition;
    }
}
