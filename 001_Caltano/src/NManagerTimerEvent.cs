/*
 * Runs one-shot callbacks when server time falls inside a registered window, using two maps: one
 * checked against NGlobal.MGame.ServerTime and one against ServerDayTime. Listeners are grouped
 * per event id, so several callbacks share one window and fire together, after which the id is
 * removed. Setting Started to true starts a worker coroutine that checks the absolute map, waits a
 * frame, checks the daily map, then sleeps sixty seconds. EndWorker lets that loop exit at its
 * next pass and clears both maps; Start publishes the instance as NGlobal.MTimerEvent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class NManagerTimerEvent : MonoBehaviour
{
	public delegate void EventCallback(string eventId);

	/// <summary>
	/// One event id's time window plus its multicast callback, invoked with the id.
	/// </summary>
	private class SEventData
	{
		private event NManagerTimerEvent.EventCallback TimerEvent;

		private string EventId
		{
			get;
			set;
		}

		public int StartTimer
		{
			get;
			set;
		}

		public int EndTimer
		{
			get;
			set;
		}

		public SEventData(string eventId, int startTimer, int endTimer, NManagerTimerEvent.EventCallback callback)
		{
			this.EventId = eventId;
			this.StartTimer = startTimer;
			this.EndTimer = endTimer;
			this.TimerEvent += callback;
		}

		public void AddEvent(NManagerTimerEvent.EventCallback callback)
		{
			this.TimerEvent += callback;
		}

		public void RemoveEvent(NManagerTimerEvent.EventCallback callback)
		{
			this.TimerEvent -= callback;
		}

		public bool Empty()
		{
			return this.TimerEvent == null;
		}

		public void Run()
		{
			if (this.TimerEvent != null)
			{
				this.TimerEvent(this.EventId);
			}
			else
			{
				NDebug.LogWarning("TimerEvent == null");
			}
		}

		/// <summary>
		/// The window is inclusive: StartTimer 100 and EndTimer 200 pass for server times 100
		/// through 200 and fail for 99 or 201.
		/// </summary>
		public bool Check(int serverTime)
		{
			return this.StartTimer <= serverTime && this.EndTimer >= serverTime;
		}
	}

	private bool m_started;

	private Dictionary<string, NManagerTimerEvent.SEventData> m_eventMap = new Dictionary<string, NManagerTimerEvent.SEventData>();

	private Dictionary<string, NManagerTimerEvent.SEventData> m_dayEventMap = new Dictionary<string, NManagerTimerEvent.SEventData>();

	/// <summary>
	/// Only a change from false to true starts a coroutine, so calling StartWorker while already
	/// started starts no second worker; setting false lets the running loop exit when it next
	/// checks.
	/// </summary>
	private bool Started
	{
		get
		{
			return this.m_started;
		}
		set
		{
			if (this.m_started == value)
			{
				return;
			}
			this.m_started = value;
			if (this.m_started)
			{
				base.StartCoroutine(this._CrontabWorker());
			}
		}
	}

	public static void Initialize()
	{
		GameObject gameObject = new GameObject("TimerEvent");
		gameObject.AddComponent<NManagerTimerEvent>();
		UnityEngine.Object.DontDestroyOnLoad(gameObject);
	}

	private void Start()
	{
		NGlobal.MTimerEvent = this;
	}

	private void OnDestroy()
	{
		// Clearing the global first stops other code reaching this instance through NGlobal, then
		// the worker is ended and both maps emptied.
		NGlobal.MTimerEvent = null;
		this.EndWorker();
	}

	public void StartWorker()
	{
		this.Started = true;
	}

	public void EndWorker()
	{
		this.Started = false;
		this.m_eventMap.Clear();
		this.m_dayEventMap.Clear();
	}

	public void AddDayEventListener(string eventId, int dayStartTime, int dayEndTime, NManagerTimerEvent.EventCallback callback)
	{
		if (this.m_dayEventMap.ContainsKey(eventId))
		{
			NManagerTimerEvent.SEventData sEventData = this.m_dayEventMap[eventId];
			// A further listener for an existing id keeps the first window; differing times are
			// only logged.
			if (dayStartTime != sEventData.StartTimer || dayEndTime != sEventData.EndTimer)
			{
				NDebug.LogWarning("AddDayEvent {0} startTime or endTime is inconformity!", new object[]
				{
					eventId
				});
			}
			sEventData.AddEvent(callback);
		}
		else
		{
			NManagerTimerEvent.SEventData value = new NManagerTimerEvent.SEventData(eventId, dayStartTime, dayEndTime, callback);
			this.m_dayEventMap.Add(eventId, value);
		}
	}

	public void RemoveDayEventListener(string eventId, NManagerTimerEvent.EventCallback callback)
	{
		if (this.m_dayEventMap.ContainsKey(eventId))
		{
			this.m_dayEventMap[eventId].RemoveEvent(callback);
			// The id is dropped once its last callback is removed, so a later add creates a fresh
			// window.
			if (this.m_dayEventMap[eventId].Empty())
			{
				this.m_dayEventMap.Remove(eventId);
			}
		}
		else
		{
			NDebug.LogError("DayEvent : {0} don't exit! so remove Event failed!", new object[]
			{
				eventId
			});
		}
	}

	public void AddEventListener(string eventId, int startTime, int endTime, NManagerTimerEvent.EventCallback callback)
	{
		if (this.m_eventMap.ContainsKey(eventId))
		{
			NManagerTimerEvent.SEventData sEventData = this.m_eventMap[eventId];
			if (startTime != sEventData.StartTimer || endTime != sEventData.EndTimer)
			{
				NDebug.LogWarning("AddEvent {0} startTime or endTime is inconformity!", new object[]
				{
					eventId
				});
			}
			sEventData.AddEvent(callback);
		}
		else
		{
			NManagerTimerEvent.SEventData value = new NManagerTimerEvent.SEventData(eventId, startTime, endTime, callback);
			this.m_eventMap.Add(eventId, value);
		}
	}

	public void RemoveEventListener(string eventId, NManagerTimerEvent.EventCallback callback)
	{
		if (this.m_eventMap.ContainsKey(eventId))
		{
			this.m_eventMap[eventId].RemoveEvent(callback);
			if (this.m_eventMap[eventId].Empty())
			{
				this.m_eventMap.Remove(eventId);
			}
		}
		else
		{
			NDebug.LogError("Event : {0} don't exit! so remove Event failed!", new object[]
			{
				eventId
			});
		}
	}

	private void RunEvent(Dictionary<string, NManagerTimerEvent.SEventData> eventMap, int timer)
	{
		// Keys are copied first because matching events are removed from the map during the loop;
		// TryGetValue also skips ids a callback removed earlier in the pass.
		List<string> list = new List<string>();
		foreach (string current in eventMap.Keys)
		{
			list.Add(current);
		}
		for (int i = 0; i < list.Count; i++)
		{
			string text = list[i];
			NManagerTimerEvent.SEventData sEventData;
			if (eventMap.TryGetValue(text, out sEventData) && sEventData.Check(timer))
			{
				// Each event fires once, since it is removed right after running and must be added
				// again to fire again.
				sEventData.Run();
				eventMap.Remove(text);
			}
		}
	}

	private IEnumerator _CrontabWorker()
	{
		while (true)
		{
			if (!this.Started)
			{
				break;
			}
			// Checks run about once a minute, so a window shorter than that can fall between two
			// checks and not fire.
			this.RunEvent(this.m_eventMap, NGlobal.MGame.ServerTime());
			yield return null;
			this.RunEvent(this.m_dayEventMap, NGlobal.MGame.ServerDayTime());
			yield return new WaitForSeconds(60f);
		}
	}
}
