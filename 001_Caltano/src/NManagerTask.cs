/*
 * Four NTask subclasses each pair an ActivityType with a Lua function that opens the matching
 * screen. NManagerTask is a persistent MonoBehaviour registry that holds one NTask handler per
 * ActivityType. For a sysActivityId it finds the handler by reading that activity's Type from
 * NGlobal.SysActivityList. The handler map is empty until InitStates builds it and feeds it the
 * server's ActivityState list, so InitStates must run before any query. Completed results are
 * cached in m_activityCompleteMap, and that cache is cleared whenever handlers are rebuilt or
 * progress changes through DoTask or UpdateTaskState.
 */
using com.norbelio.common.proto.client;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 开始自动挂机
/// </summary>
public class NTaskStartJunging : NTask
{
    public NTaskStartJunging()
    {
        // This type becomes the registry key in NManagerTask.AddActivity, so no two registered
        // subclasses may share it.
        m_activityType = ActivityType.START_JUNGING;
    }

    public override void GotoTask(int sysActivityId)
    {
        // sysActivityId is ignored; navigation is handled entirely by the Lua function.
        LuaScriptMgr.Instance.CallLuaFunction("GotoAutoJunging");
    }
}

/// <summary>
/// 任意卡牌升级次数
/// </summary>
public class NTaskAnyCardLevelUpNum : NTask
{
    public NTaskAnyCardLevelUpNum()
    {
        m_activityType = ActivityType.ANY_CARD_LEVELUP;
    }

    public override void GotoTask(int sysActivityId)
    {
        LuaScriptMgr.Instance.CallLuaFunction("GotoAnyCardLevelUp");
    }
}

/// <summary>
/// 任意卡牌升星
/// </summary>
public class NTaskAnyCardQualityUpNum : NTask
{
    public NTaskAnyCardQualityUpNum()
    {
        m_activityType = ActivityType.ANY_CARD_ADVANCE_NUM;
    }

    public override void GotoTask(int sysActivityId)
    {
        LuaScriptMgr.Instance.CallLuaFunction("GotoAnyCardQualityUp");
    }
}

/// <summary>
/// 通天塔最高层
/// </summary>
public class NTaskPataMaxLevel : NTask
{
    public NTaskPataMaxLevel()
    {
        m_activityType = ActivityType.PAGODA_LAYER;
        // The flag is cleared here, while TaskCompleteState below reads progress directly from
        // player info.
        m_needDoTask = false;
    }

    /// <summary>
    /// Returns the highest tower layer ever reached, whatever sysActivityId is passed, so every
    /// activity of this type shares one progress value.
    /// </summary>
    public override int TaskCompleteState(int sysActivityId)
    {
        return NGlobal.MGame.playerInfo.HistoryMaxTowerLayer;
    }

    public override bool TaskCanGoto(int sysActivityId)
    {
        // Going to the tower panel is allowed for every activity of this type.
        return true;
    }

    public override void GotoTask(int sysActivityId)
    {
        LuaScriptMgr.Instance.CallLuaFunction("OpenDemonTowerPanel");
    }
}

public class NManagerTask : MonoBehaviour
{
    /// <summary>
    /// Holds one handler per ActivityType and is filled only by InitActivity, which runs inside
    /// InitStates.
    /// </summary>
    Dictionary<ActivityType, NTask> m_activityMap = new Dictionary<ActivityType, NTask>();

    /// <summary>
    /// Maps sysActivityId to true for tasks already found complete; false is never stored.
    /// </summary>
    Dictionary<int, bool> m_activityCompleteMap = new Dictionary<int, bool>();

    /// <summary>
    /// Start runs after this returns, so NGlobal.MTask stays null until Unity calls Start on the
    /// new component.
    /// </summary>
    public static void Initialize()
    {
        GameObject obj = new GameObject("TaskMgr");
        obj.AddComponent<NManagerTask>();
        DontDestroyOnLoad(obj);
    }

    void Start()
    {
        NGlobal.MTask = this;
    }

    void AddActivity(NTask task)
    {
        // Dictionary.Add throws ArgumentException on a duplicate key, so two handlers with the
        // same Type would abort InitActivity.
        m_activityMap.Add(task.Type, task);
    }

    void InitActivity()
    {
        // Clearing first lets InitStates be called again without duplicate-key exceptions from
        // AddActivity.
        m_activityMap.Clear();

        AddActivity(new NTaskLogin());
        AddActivity(new NTaskLevel());
        AddActivity(new NTaskRank());
        AddActivity(new NTaskCardQuality());
        AddActivity(new NTaskOwnCard());
        AddActivity(new NTaskCards());
        AddActivity(new NTaskBuyGold());
        AddActivity(new NTaskAnyLevel());
        AddActivity(new NTaskEliteLevel());
        AddActivity(new NTatskNightmareLevel());
        AddActivity(new NTaskSkill());
        AddActivity(new NTaskGetReward());
        AddActivity(new NTaskReachLevel());
        AddActivity(new NTaskBuyHeart());
        AddActivity(new NTaskBuyRMB());
        AddActivity(new NTaskConsumeRMB());
        AddActivity(new NTaskVersion());
        AddActivity(new NTaskCardStar());
        AddActivity(new NTaskSuperLevel());
        AddActivity(new NTaskTimeLevel());
        AddActivity(new NTaskHeroTrial());
        AddActivity(new NTaskCompetition());
        AddActivity(new NTaskLotto());
        AddActivity(new NTaskSocietyDispatchHero());
        AddActivity(new NTaskSearchBoxTreasuer());
        AddActivity(new NTaskVipTicket());
        AddActivity(new NTaskBecomeLevel());
        AddActivity(new NTaskPataLevelCount());
        AddActivity(new NTaskPataLevelId());
        AddActivity(new NTaskTwiceLevelId());
        AddActivity(new NTaskTwiceActorQuality());
        AddActivity(new NTaskMonthAwards());
        AddActivity(new NTaskMonthRenew());
        AddActivity(new NTaskLifeLong());
        AddActivity(new NTaskWeekCard());
        AddActivity(new NTaskCloisterCount());
        AddActivity(new NTaskStartJunging());
        AddActivity(new NTaskAnyCardQualityUpNum());
        AddActivity(new NTaskAnyCardLevelUpNum());
        AddActivity(new NTaskPataMaxLevel());
        AddActivity(new NTaskAPVPCount());
        AddActivity(new NTaskTalentPointAndAdvanceCount());
    }

    bool TaskIsExists(int sysActivityId)
    {
        // Returns false when the configured entry is null or its Type has no registered handler.
        // The per-id methods below check this before casting Type to ActivityType and indexing the
        // map.
        NSysActivityList activityob = NGlobal.SysActivityList[sysActivityId];
        if (activityob == null || !m_activityMap.ContainsKey((ActivityType)activityob.Type))
        {
            return false;
        }
        return true;
    }

    public void InitStates(IList<ActivityState> activityStateList)
    {
        // The handlers are recreated below, so cached completion results from the old handlers are
        // dropped.
        m_activityCompleteMap.Clear();
        
        InitActivity();

        for (int i = 0; i < activityStateList.Count; i++)
        {
            ActivityState state = activityStateList[i];
            // Server states whose type has no handler are logged and skipped instead of stopping
            // the rest of the list.
            if (m_activityMap.ContainsKey(state.ActivityType))
            {
                m_activityMap[state.ActivityType].Init(state);
            }
            else
            {
                NDebug.LogWarning("ActivityType : {0} not impl", state.ActivityType);
            }
        }
    }

    public void DoTask(ActivityType activityType, int count = 1, int goldId = 0)
    {
        if (!m_activityMap.ContainsKey(activityType))
        {
            // An unknown type logs an error and returns, leaving the completion cache untouched.
            NDebug.LogError("No {0} ActivityImpl", activityType);
            return;
        }

        // Progress is about to change, so cached completions are cleared before the handler
        // records the count.
        m_activityCompleteMap.Clear();
        m_activityMap[activityType].DoTask(count, goldId);
    }

    public void UpdateTaskState(ActivityState activityState)
    {
        if (m_activityMap.ContainsKey(activityState.ActivityType))
        {
            // As in DoTask, the cache is cleared before the handler takes the new server state.
            m_activityCompleteMap.Clear();
            m_activityMap[activityState.ActivityType].UpdateTaskState(activityState);
        }
        else
        {
            NDebug.LogWarning("UpdateTaskState not impl!! : {0}", activityState.ActivityType);
        }
    }

    public void CompleteTask(int sysActivityId)
    {
        if (!TaskIsExists(sysActivityId))
        {
            return;
        }

        NSysActivityList activityob = NGlobal.SysActivityList[sysActivityId];
        // The second lookup is safe because TaskIsExists has just confirmed the entry and its
        // handler.
        m_activityMap[(ActivityType)activityob.Type].CompleteTask(sysActivityId);
    }

    /// <summary>
    /// 获取当前可以领取奖励的任务TableID，用来判断是否显示感叹号
    /// </summary>
    public List<int> GetAwardTask()
    {
        List<int> result = new List<int>();
        foreach (var dic in m_activityMap.Values)
        {
            // Handlers may return null; those are skipped and the others are concatenated in
            // dictionary enumeration order.
            List<int> ids = dic.GetAwardTask();
            if (ids != null)
            {
                result.AddRange(ids);
            }
        }
        return result;
    }

    /// <summary>
    /// 已开启的活动id
    /// </summary>
    public List<int> ActivityTask()
    {
        List<int> result = new List<int>();
        foreach (var dic in m_activityMap.Values)
        {
            // Collects the ids that each handler reports as open, skipping null results.
            List<int> ids = dic.ActivityTask();
            if (ids != null)
            {
                result.AddRange(ids);
            }
        }
        return result;
    }

    /// <summary>
    /// 检查日常任务走马灯
    /// </summary>
    public List<int> DayTaskIds()
    {
        List<int> result = new List<int>();
        foreach (NTask ntask in m_activityMap.Values)
        {
            // Concatenates each handler's daily-task ids in dictionary enumeration order.
            result.AddRange(ntask.DayTaskIds());
        }
        return result;
    }

    /// <summary>
    /// 是否有任务已经完成
    /// </summary>
    public bool TaskHasComplete(ActivitySubType subType = ActivitySubType.ASTY_DAILY)
    {
        bool result = false;

        foreach (var item in m_activityMap.Values)
        {
            // Stops at the first handler that reports a completed task of subType; the default
            // subType checks daily tasks.
            if (item.TaskHasComplete(subType))
            {
                result = true;
                break;
            }
        }

        return result;
    }

    /// <summary>
    /// 任务进度
    /// </summary>
    public string TaskUIText(int sysActivityId)
    {
        if (TaskIsExists(sysActivityId))
        {
            NSysActivityList activityob = NGlobal.SysActivityList[sysActivityId];
            // Unknown ids give an empty string rather than null.
            string value = m_activityMap[(ActivityType)activityob.Type].TaskUIText(sysActivityId);
            return value;
        }

        return string.Empty;
    }

    /// <summary>
    /// 任务已完成进度
    /// </summary>
    public int TaskUICompleteState(int sysActivityId)
    {
        if (TaskIsExists(sysActivityId))
        {
            NSysActivityList activityob = NGlobal.SysActivityList[sysActivityId];
            // This is the handler's raw progress, which is clamped below to the target from
            // TaskUITarget.
            int value = m_activityMap[(ActivityType)activityob.Type].TaskUICompleteState(sysActivityId);

            //任务进度不能超过任务目标值
            int targetvalue = TaskUITarget(sysActivityId);
            // For example, a handler value of 7 with a target of 5 returns 5, and a value of 3
            // returns 3 unchanged.
            if (value >= targetvalue)
            {
                value = targetvalue;
            }

            return value;
        }
        return 0;
    }

    /// <summary>
    /// 任务界面显示任务目标值
    /// </summary>
    public int TaskUITarget(int sysActivityId)
    {
        if (TaskIsExists(sysActivityId))
        {
            NSysActivityList activityob = NGlobal.SysActivityList[sysActivityId];
            // Unknown ids give a target of 0, so TaskUICompleteState would clamp any progress to 0
            // for them.
            int value = m_activityMap[(ActivityType)activityob.Type].TaskUITarget(sysActivityId);
            return value;
        }
        return 0;
    }

    /// <summary>
    /// 任务是否已完成
    /// </summary>
    public bool TaskIsComplete(int sysActivityId)
    {
        // Only true results are cached. An incomplete task asks its handler on every call, and a
        // completed one stays true until DoTask, UpdateTaskState or InitStates clears the cache.
        if (m_activityCompleteMap.ContainsKey(sysActivityId))
        {
            return m_activityCompleteMap[sysActivityId];
        }

        if (TaskIsExists(sysActivityId))
        {
            NSysActivityList activityob = NGlobal.SysActivityList[sysActivityId];
            bool isComplete = m_activityMap[(ActivityType)activityob.Type].TaskIsComplete(sysActivityId);
            // A false result is not stored, so later progress can still turn the task complete on
            // the next call.
            if (isComplete)
            {
                m_activityCompleteMap[sysActivityId] = isComplete;
            }
            return isComplete;
        }

        return false;
    }

    /// <summary>
    /// 任务是否领取
    /// </summary>
    public bool TaskIsGetAward(int sysActivityId)
    {
        if (TaskIsExists(sysActivityId))
        {
            NSysActivityList activityob = NGlobal.SysActivityList[sysActivityId];
            // The public name differs from the handler's method, TaskIsGetReward; unknown ids
            // report false.
            return m_activityMap[(ActivityType)activityob.Type].TaskIsGetReward(sysActivityId);
        }
        return false;
    }

    public bool TaskIsShowCondition(int sysActivityId)
    {
        if (TaskIsExists(sysActivityId))
        {
            NSysActivityList activityob = NGlobal.SysActivityList[sysActivityId];
            // Unknown ids report false, so the condition is not shown for them.
            return m_activityMap[(ActivityType)activityob.Type].TaskIsShowCondition(sysActivityId);
        }
        return false;
    }

    /// <summary>
    /// 任务条件界面显示
    /// </summary>
    public bool TaskCanGoto(int sysActivityId)
    {
        if (TaskIsExists(sysActivityId))
        {
            NSysActivityList activityob = NGlobal.SysActivityList[sysActivityId];
            return m_activityMap[(ActivityType)activityob.Type].TaskCanGoto(sysActivityId);
        }
        return false;
    }

    /// <summary>
    /// 任务条件界面跳转
    /// </summary>
    public void GotoTask(int sysActivityId)
    {
        if (TaskIsExists(sysActivityId))
        {
            NSysActivityList activityob = NGlobal.SysActivityList[sysActivityId];
            // Unknown ids do nothing, so no navigation happens.
            m_activityMap[(ActivityType)activityob.Type].GotoTask(sysActivityId);
        }
    }

    public int GetActivityIdByType(int type)
    {
        // The map is indexed directly with no existence check, so a type without a registered
        // handler throws KeyNotFoundException.
        return m_activityMap[(ActivityType)type].GetActivityIdByType(type);
    }
}
