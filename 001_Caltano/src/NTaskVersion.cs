/*
 * Task type with DoTask off that compares the stored app version, packed into one integer, with
 * Target; the UI sees only 0 or 1 against a target of 1.
 */
using System;
using UnityEngine;
using com.norbelio.common.proto.client;

public class NTaskVersion : NTask 
{
    public NTaskVersion()
    {
        m_activityType = ActivityType.ACTIVITY_TYPE_VERSION;
        m_needDoTask = false;
    }

    public override int TaskCompleteState(int sysActivityId)
    {
        // download version
        string[] t = NPersistence.Version.Split(char.Parse("."));
        int downloadVersion = 0;
        for (int i = 0; i < t.Length; i++)
        {
            // Each dot-separated part takes three decimal digits: "1.2.3" gives 1, then 1002, then
            // 1002003. Convert.ToInt32 throws on a part that is not numeric.
            downloadVersion = Convert.ToInt32(t[i]) + (downloadVersion * 1000);
        }
        NDebug.Log("version.completeState : {0}", downloadVersion);
        return downloadVersion;
    }

    public override int TaskUITarget(int sysActivityId)
    {
        return 1;
    }

    public override int TaskUICompleteState(int sysActivityId)
    {
        if (TaskSelfIsComplete(sysActivityId))
        {
            return 1;
        }
        return 0;
    }    
}
