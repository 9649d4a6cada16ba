/*
 * Shows a marker sprite whenever the task manager reports a completed task of m_subType, which by
 * default covers both day and new tasks. The state is refreshed on start, on each tree event, and
 * by day-timer callbacks; EventImpl is virtual so NEventPointDailyTask can extend it.
 */
using UnityEngine;
using com.norbelio.common.proto.client;
using System.Collections.Generic;

public class NEventPointTask : NTreeLeaf {

	public UISprite m_pointSprite;

	public ActivitySubType m_subType = ActivitySubType.TaskTypeDay | ActivitySubType.TaskTypeNew;

	protected override void OnStart()
	{
		this.EventImpl();
		this.RegisterTimer();
	}

	/// <summary>
	/// For each daily task whose window is not the whole day (0 to 86399 seconds), registers a day
	/// listener keyed "task_" plus the activity ID that re-runs EventImpl at its start and end
	/// times; whole-day tasks need no timer.
	/// </summary>
	private void RegisterTimer()
	{
		// 日常可以在规定的时刻开启
		if ((m_subType & ActivitySubType.TaskTypeDay) == ActivitySubType.TaskTypeDay)
		{
			List<int> taskIds = NGlobal.MTask.DayTaskIds();

			for (int i = 0; i < taskIds.Count; ++i)
			{
				NSysActivityList activityList = NGlobal.SysActivityList[taskIds[i]];

				int allDayStart = 0 * 3600 + 0 * 60 + 0;
				int allDayEnd = 23 * 3600 + 59 * 60 + 59;

				if (activityList.DayStartTime == allDayStart && activityList.DayEndTime == allDayEnd)
				{
					continue;
				}

				string again = string.Format("task_{0}", activityList.ID);

				NGlobal.MTimerEvent.AddDayEventListener(again, activityList.DayStartTime, activityList.DayEndTime, (string id) =>
				{
					this.EventImpl();
				});
			}
		}
	}

	protected override void TreeData(string eventKey, object data)
	{
		NDebug.Log("TaskPoint.gameObjectName {0}", this.gameObject.name);
		this.EventImpl();
	}

	public virtual void EventImpl()
	{
		if (NGlobal.MTask.TaskHasComplete(m_subType))
		{
			m_pointSprite.enabled = true;
		}
		else
		{
			m_pointSprite.enabled = false;
		}
	}
}
