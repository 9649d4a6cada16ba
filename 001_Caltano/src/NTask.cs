/*
 * Abstract base for the tasks of one activity type. It keeps the server's activity state as a
 * mutable protobuf builder, narrows the configured activities to the unexpired ones of its type,
 * adds progress counts to that builder, and answers visibility, completion and reward questions.
 * Init must run first, because m_activityState is null until then; UpdateTaskState later replaces
 * the builder whole. DoTask sends a count to one of three stores, chosen by the activity's Type
 * and SubType, and TaskCompleteState reads from the same stores in the same order. Several checks
 * go through NGlobal.MTask rather than this instance, and subclasses override TaskCompleteState,
 * TaskCanDo, TaskCanShow and GotoTask to change where progress comes from, who may count and where
 * goto leads.
 */
using System;
using System.Collections.Generic;
using com.norbelio.common.proto.client;

public abstract class NTask
{
    /// <summary>
    /// Working copy of the server state: every progress write and reward id lands here, and
    /// UpdateTaskState throws it away and replaces it.
    /// </summary>
    protected ActivityState.Builder m_activityState;
    /// <summary>
    /// Set by each subclass constructor; Init uses it to pick which configured activities belong to
    /// this instance.
    /// </summary>
    protected ActivityType m_activityType;
    /// <summary>
    /// Ids of this type's activities whose EndTime had not passed when Init ran; it is rebuilt only
    /// by Init, not as time passes.
    /// </summary>
    protected List<int> m_taskList = new List<int>();
    /// <summary>
    /// When false, DoTask ignores every count; subclasses that compute progress from other game
    /// data set it false.
    /// </summary>
    protected bool m_needDoTask = true;
    /// <summary>
    /// Activities with Type strictly above this are counted per activity id in the state items, so
    /// Type 101 qualifies and Type 100 does not.
    /// </summary>
    protected int m_twiceState = 100;

    protected NTask()
    {
    }

    public ActivityType Type
    {
        get { return m_activityType; }
    }

    public bool NeedDoTask
    {
        get { return m_needDoTask; }
    }
    
    /// <summary>
    /// Only EndTime is checked here, so activities that have not started yet are still listed and
    /// are gated later by TaskInTimer.
    /// </summary>
    public void Init(ActivityState activityState)
    {
        m_activityState = activityState.ToBuilder();
        // Clearing first keeps repeated Init calls from duplicating ids.
        m_taskList.Clear();
        List<int> idList = NGlobal.SysActivityList.ActivityIdsByType((int)Type);
        for (int index = 0; index < idList.Count; ++index)
        {
            NSysActivityList activity = NGlobal.SysActivityList[idList[index]];
            if (TaskIsOutOfDate(activity) == false)
            {
                m_taskList.Add(activity.ID);
            }
        }
    }

    /// <summary>
    /// Adds count to the first state item whose GoldId matches and creates the item with count if
    /// there is none. The message is rebuilt and written back at the same index, since built
    /// protobuf messages are immutable.
    /// </summary>
    void DoCommonTask(int count, int goldId)
    {
        int activeItemIndex = ActivityStateItemIndexByGoldId(goldId);
        ActivityStateItem.Builder activeItem = null;
        if (activeItemIndex != -1)
        {
            activeItem = ActivityStateItemByIndex(activeItemIndex).ToBuilder();
            activeItem.CompleteState += count;
            m_activityState.SetStateItem(activeItemIndex, activeItem.Build());
        }
        else
        {
            activeItem = ActivityStateItem.CreateBuilder();
            activeItem.GoldId = goldId;
            activeItem.CompleteState = count;
            m_activityState.AddStateItem(activeItem.Build());
        }
    }

    /// <summary>
    /// Same pattern as DoCommonTask, but keyed by ActivityId in the same state item list, so every
    /// activity keeps its own total.
    /// </summary>
    void DoTwiceTask(int count, int activityId)
    {
        bool found = false;
        for (int i = 0; i < m_activityState.StateItemCount; ++i)
        {
            ActivityStateItem item = m_activityState.GetStateItem(i);
            if (item.ActivityId == activityId)
            {
                ActivityStateItem.Builder activeItem = item.ToBuilder();
                activeItem.CompleteState += count;
                m_activityState.SetStateItem(i, activeItem.Build());
                found = true;
                break;
            }
        }
        if (!found)
        {
            ActivityStateItem.Builder activeItem = ActivityStateItem.CreateBuilder();
            activeItem.CompleteState = count;
            activeItem.ActivityId = activityId;
            m_activityState.AddStateItem(activeItem.Build());
        }
    }
    
    /// <summary>
    /// Per-activity counts kept in the separate day item list. A new builder starts at the default
    /// value, so the += on a fresh item stores just count.
    /// </summary>
    void DoDayTask(int count, int activityId)
    {
        bool found = false;
        for (int i = 0; i < m_activityState.DayStateItemCount; ++i)
        {
            ActivityDayStateItem item = m_activityState.GetDayStateItem(i);
            if (item.ActivityId == activityId)
            {
                ActivityDayStateItem.Builder day = item.ToBuilder();
                day.CompleteState += count;
                m_activityState.SetDayStateItem(i, day.Build());
                found = true;
                break;
            }
        }
        if (!found)
        {
            ActivityDayStateItem.Builder day = ActivityDayStateItem.CreateBuilder();
            day.CompleteState += count;
            day.ActivityId = activityId;
            m_activityState.AddDayStateItem(day.Build());
        }
    }

    /// <summary>
    /// Entry point for progress. One call can update several stores: each matching twice or SubType
    /// 1 activity gets its own increment, while all SubType 2 matches share a single one. Example:
    /// A (SubType 1) and B, C (SubType 2), all with GoldId 5; DoTask(3, 5) adds 3 to A's day item
    /// and adds 3 once to the GoldId 5 item. A matching activity with Type 100 or lower and any
    /// other SubType changes nothing.
    /// </summary>
    public void DoTask(int count, int goldId)
    {
        if (m_needDoTask)
        {
            bool done = false;
            bool commonDone = false;
            for (int i = 0; i < m_taskList.Count && m_needDoTask; ++i)
            {
                NSysActivityList activity = ActivityById(m_taskList[i]);
                // For SubType 2 every matching activity shares the same GoldId item, so that
                // item is bumped at most once per call.
                if (activity.GoldId == goldId && TaskInTimer(m_taskList[i]) && TaskCanDo(m_taskList[i])
                    && activity.VIPLimit <= NGlobal.MGame.Vip.VipLevel)
                {
                    // Type is tested before SubType, so a twice-type activity is counted per
                    // activity even when its SubType is 2.
                    if (activity.Type > m_twiceState)
                    {
                        done = true;
                        DoTwiceTask(count, m_taskList[i]);
                    }
                    else if (activity.SubType == 2)
                    {
                        done = true;
                        if (!commonDone)
                        {
                            commonDone = true;
                            DoCommonTask(count, goldId);
                        }
                    }
                    else if (activity.SubType == 1)
                    {
                        done = true;
                        DoDayTask(count, m_taskList[i]);
                    }
                }
                else
                {
                    NDebug.Log(ELogFilter.Tim, "activity.Gold : {0}, gold : {1}, TaskInTimer : {2}",
                        activity.GoldId, goldId, TaskInTimer(m_taskList[i]));
                }
            }
            // Warns when no activity took the count, including the case where m_taskList is empty.
            if (!done)
            {
                NDebug.LogWarning(ELogFilter.Tim, "DoTask : {0}, count : {1} failed", Type, count);
            }
        }
    }

    /// <summary>
    /// Local increments made since the last sync are replaced by the server copy; m_taskList is
    /// left as it is.
    /// </summary>
    public void UpdateTaskState(ActivityState activityState)
    {
        m_activityState = activityState.ToBuilder();
    }

    /// <summary>
    /// Appends without checking for an existing entry, so repeated calls store the id more than
    /// once; TaskIsGetReward only tests whether it is present.
    /// </summary>
    public void CompleteTask(int sysActivityId)
    {
        m_activityState.AddRewardActivityIds(sysActivityId);
    }

    /// <summary>
    /// Pending list: tasks not yet awarded that pass the show checks, both asked through
    /// NGlobal.MTask.
    /// </summary>
    public List<int> ActivityTask()
    {
        List<int> ids = new List<int>();
        for (int i = 0; i < m_taskList.Count; ++i)
        {
            if (!NGlobal.MTask.TaskIsGetAward(m_taskList[i]) && NGlobal.MTask.TaskIsShowCondition(m_taskList[i]))
            {
                ids.Add(m_taskList[i]);
            }
        }
        return ids;
    }

    public List<int> GetAwardTask()
    {
        List<int> ids = new List<int>();
        for (int i = 0; i < m_taskList.Count; ++i)
        {
            if (NGlobal.MTask.TaskIsGetAward(m_taskList[i]))
            {
                ids.Add(m_taskList[i]);
            }
        }
        return ids;
    }

    /// <summary>
    /// Reads only the local reward id list.
    /// </summary>
    public bool TaskIsGetReward(int sysActivityId)
    {
        if (m_activityState.RewardActivityIdsList.Contains(sysActivityId))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Gates run in order and the first failure returns false. A PrvSysLevelId or PreSysActivityID
    /// of 0 means there is no prerequisite. The TaskCanShow hook runs last, so a subclass veto only
    /// matters once every other gate has passed.
    /// </summary>
    public virtual bool TaskIsShowCondition(int sysActivityId)
    {
        if (!m_taskList.Contains(sysActivityId))
        {
            return false;
        }
        NSysActivityList activity = ActivityById(sysActivityId);
        if (activity == null)
        {
            return false;
        }
        if (NGlobal.MGame.playerInfo.Level < activity.PreUserRank)
        {
            return false;
        }
        if (activity.PrvSysLevelId != 0 && !NGlobal.MGame.LevelIsComplete(activity.PrvSysLevelId))
        {
            return false;
        }
        if (activity.VIPLimit > NGlobal.MGame.Vip.VipLevel)
        {
            return false;
        }
        if (!TaskInTimer(sysActivityId))
        {
            return false;
        }
        if (activity.PreSysActivityID != 0 && !NGlobal.MTask.TaskIsGetAward(activity.PreSysActivityID))
        {
            return false;
        }
        if (!TaskCanShow(sysActivityId))
        {
            return false;
        }
        return true;
    }

    public virtual string TaskUIText(int sysActivityId)
    {
        return string.Empty;
    }

    /// <summary>
    /// Falls back to 0 when the activity is missing from the configuration.
    /// </summary>
    public virtual int TaskUITarget(int sysActivityId)
    {
        NSysActivityList activity = ActivityById(sysActivityId);
        if (activity != null)
        {
            return activity.Target;
        }
        return 0;
    }

    /// <summary>
    /// A separate hook, so the UI can show numbers other than those used for completion.
    /// </summary>
    public virtual int TaskUICompleteState(int sysActivityId)
    {
        return TaskCompleteState(sysActivityId);
    }

    /// <summary>
    /// Reads the store DoTask writes to: per-activity state items when Type is above m_twiceState,
    /// the shared GoldId item for SubType 2, and day items otherwise. DoTask never writes day items
    /// for SubTypes other than 1, so those read 0.
    /// </summary>
    public virtual int TaskCompleteState(int sysActivityId)
    {
        NSysActivityList activity = ActivityById(sysActivityId);
        if (activity.Type > m_twiceState)
        {
            ActivityStateItem twiceItem = ActivityStateItemByActivityId(sysActivityId);
            if (twiceItem != null)
            {
                return twiceItem.CompleteState;
            }
            return 0;
        }
        if (activity.SubType == 2)
        {
            ActivityStateItem commonItem = ActivityStateItemByGoldId(activity.GoldId);
            if (commonItem != null)
            {
                return commonItem.CompleteState;
            }
            return 0;
        }
        ActivityDayStateItem dayItem = ActivityDayStateItemByActivityId(sysActivityId);
        if (dayItem != null)
        {
            return dayItem.CompleteState;
        }
        return 0;
    }

    public List<int> DayTaskIds()
    {
        List<int> ids = new List<int>();
        for (int i = 0; i < m_taskList.Count; ++i)
        {
            NSysActivityList activity = ActivityById(m_taskList[i]);
            if (activity.SubType == 1)
            {
                ids.Add(m_taskList[i]);
            }
        }
        return ids;
    }

    /// <summary>
    /// subType works as a bit mask: a mask value of 3 would match activities of SubType 1 and 2.
    /// Stops at the first unrewarded, visible, complete task.
    /// </summary>
    public bool TaskHasComplete(ActivitySubType subType)
    {
        bool hasComplete = false;
        for (int i = 0; i < m_taskList.Count; ++i)
        {
            NSysActivityList activity = ActivityById(m_taskList[i]);
            if (((int)subType & activity.SubType) != 0
                && !TaskIsGetReward(m_taskList[i])
                && NGlobal.MTask.TaskIsShowCondition(m_taskList[i])
                && NGlobal.MTask.TaskIsComplete(m_taskList[i]))
            {
                hasComplete = true;
                break;
            }
        }
        return hasComplete;
    }

    /// <summary>
    /// Membership, then configuration, then visibility through NGlobal.MTask, then progress against
    /// Target.
    /// </summary>
    public bool TaskIsComplete(int sysActivityId)
    {
        if (!m_taskList.Contains(sysActivityId))
        {
            return false;
        }
        NSysActivityList activity = ActivityById(sysActivityId);
        if (activity == null)
        {
            return false;
        }
        if (!NGlobal.MTask.TaskIsShowCondition(sysActivityId))
        {
            return false;
        }
        return TaskSelfIsComplete(sysActivityId);
    }

    /// <summary>
    /// Compares progress with Target and skips every visibility gate: Target 10 with progress 10
    /// returns true.
    /// </summary>
    protected bool TaskSelfIsComplete(int sysActivityId)
    {
        NSysActivityList activity = ActivityById(sysActivityId);
        int completeState = TaskCompleteState(sysActivityId);
        if (activity.Target <= completeState)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// By default goto is offered only for SubType 1 activities.
    /// </summary>
    public virtual bool TaskCanGoto(int sysActivityId)
    {
        NSysActivityList activity = ActivityById(sysActivityId);
        if (activity != null && activity.SubType == 1)
        {
            return true;
        }
        return false;
    }

    public virtual void GotoTask(int sysActivityId)
    {
    }

    /// <summary>
    /// Extra gate that DoTask checks for each activity; the base allows every one.
    /// </summary>
    protected virtual bool TaskCanDo(int sysActivityId)
    {
        return true;
    }

    /// <summary>
    /// Last gate of TaskIsShowCondition; the base always allows it.
    /// </summary>
    protected virtual bool TaskCanShow(int sysActivityId)
    {
        return true;
    }

    /// <summary>
    /// Strict comparison: an EndTime equal to the server time does not count as expired yet.
    /// </summary>
    protected bool TaskIsOutOfDate(NSysActivityList task)
    {
        int serverTime = NGlobal.MGame.ServerTime();
        if (task.EndTime < serverTime)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Both bounds are inclusive. SubType 1 must also fall inside its daily window: with
    /// DayStartTime 100 and DayEndTime 200, a day time of 200 is still inside.
    /// </summary>
    protected bool TaskInTimer(int sysActivityId)
    {
        NSysActivityList activity = ActivityById(sysActivityId);
        int serverTime = NGlobal.MGame.ServerTime();
        if (activity.StartTime > serverTime || activity.EndTime < serverTime)
        {
            return false;
        }
        if (activity.SubType == 1)
        {
            int dayTime = NGlobal.MGame.ServerDayTime();
            if (activity.DayStartTime > dayTime || activity.DayEndTime < dayTime)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Can return null, which is why several callers check the result.
    /// </summary>
    protected NSysActivityList ActivityById(int sysActivityId)
    {
        return NGlobal.SysActivityList[sysActivityId];
    }

    protected ActivityStateItem ActivityStateItemByIndex(int index)
    {
        return m_activityState.GetStateItem(index);
    }

    /// <summary>
    /// First id in m_taskList order with that Type; 0 means none was found.
    /// </summary>
    public virtual int GetActivityIdByType(int type)
    {
        for (int i = 0; i < m_taskList.Count; ++i)
        {
            NSysActivityList activity = ActivityById(m_taskList[i]);
            if (activity.Type == type)
            {
                return m_taskList[i];
            }
        }
        return 0;
    }

    protected ActivityDayStateItem ActivityDayStateItemByActivityId(int sysActivityId)
    {
        int index = ActivityDayStateIndexByActivityId(sysActivityId);
        if (index != -1)
        {
            return m_activityState.GetDayStateItem(index);
        }
        return null;
    }

    /// <summary>
    /// Returns -1 when no day item has this activity id, otherwise the first match.
    /// </summary>
    protected int ActivityDayStateIndexByActivityId(int sysActivityId)
    {
        int index = -1;
        for (int i = 0; i < m_activityState.DayStateItemCount; ++i)
        {
            if (m_activityState.GetDayStateItem(i).ActivityId == sysActivityId)
            {
                index = i;
                break;
            }
        }
        return index;
    }

    protected ActivityStateItem ActivityStateItemByActivityId(int activityId)
    {
        int index = ActivityStateItemIndexByActivityId(activityId);
        if (index == -1)
        {
            return null;
        }
        return m_activityState.GetStateItem(index);
    }

    protected ActivityStateItem ActivityStateItemByGoldId(int goldId)
    {
        int index = ActivityStateItemIndexByGoldId(goldId);
        if (index == -1)
        {
            return null;
        }
        return m_activityState.GetStateItem(index);
    }

    /// <summary>
    /// The GoldId items and ActivityId items share one list; this looks at GoldId only and returns
    /// the first match, or -1.
    /// </summary>
    protected int ActivityStateItemIndexByGoldId(int goldId)
    {
        int index = -1;
        for (int i = 0; i < m_activityState.StateItemCount; ++i)
        {
            if (m_activityState.GetStateItem(i).GoldId == goldId)
            {
                index = i;
                break;
            }
        }
        return index;
    }

    /// <summary>
    /// Looks at ActivityId only and returns the first match, or -1.
    /// </summary>
    protected int ActivityStateItemIndexByActivityId(int activityId)
    {
        int index = -1;
        for (int i = 0; i < m_activityState.StateItemCount; ++i)
        {
            if (m_activityState.GetStateItem(i).ActivityId == activityId)
            {
                index = i;
                break;
            }
        }
        return index;
    }
}
