/*
 * Schedules named one-shot callbacks against server time and fires them in order of end time. The
 * dictionary holds pending events by name. Every add or remove rebuilds sortedList, sorts it with
 * CountdownEvent's ordering, and restarts a single coroutine that waits only for the earliest
 * event. When that wait ends, the event is taken out of the dictionary, its callback runs, and the
 * next earliest event is scheduled. Lua callers use the Lua add methods, which wrap a LuaFunction
 * in a delegate; C# callers pass the delegate directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using LuaInterface;

public class NManagerCountdown : MonoBehaviour {

    /// <summary>
    /// Maps event name to event. Names are unique, so a name can be reused only after its event
    /// fires or is removed.
    /// </summary>
    private Dictionary<string, CountdownEvent> data = new Dictionary<string, CountdownEvent>();
    //已排序的数据
    private List<CountdownEvent> sortedList = new List<CountdownEvent>();

    /// <summary>
    /// The single running countdown coroutine, or null; only the earliest event is ever waited on.
    /// </summary>
    private Coroutine co;

    private void Awake()
    {
        // AddComponent in Initialize triggers this, so NGlobal.ManagerCountdown is set once
        // Initialize has run.
        NGlobal.ManagerCountdown = this;
    }

    /// <summary>
    /// Creates a GameObject holding this component and keeps it across scene loads. Calling it
    /// twice creates a second object that replaces NGlobal.ManagerCountdown.
    /// </summary>
    public static void Initialize() {
        GameObject go = new GameObject("ManagerCountdown");
        go.AddComponent<NManagerCountdown>();
        UnityEngine.Object.DontDestroyOnLoad(go);
    }

    /// <summary>
    /// Stops the pending wait before clearing, so no callback fires for the dropped events.
    /// </summary>
    public void RemoveAllCountdownEvent() {

        if (co != null)
        {
             StopCoroutine(co);
            co = null;
        }

        sortedList.Clear();
        data.Clear();
    }

    /// <summary>
    /// End time is current server time plus remainSecond; for example, server time 1000 and
    /// remainSecond 30 give 1030. Duplicate names and values of zero or less are rejected with
    /// false.
    /// </summary>
    public bool AddLuaCountdownEventByRemainTime(string eventName, int remainSecond, System.Object luaFunc)
    {
        //同名的事件已经存在， 不允许添加
        if (data.ContainsKey(eventName))
        {
            NDebug.LogError("CountdownEvent name {0} is already exist", eventName);
            return false;
        }

        //数值不正确， 不允许添加
        if (remainSecond <= 0)
        {
            NDebug.LogWarning("CountdownEvent is already finish, eventName = {0} , remainSecond = {1}", eventName, remainSecond);
            return false;
        }

        // The cast gives null if luaFunc is not a LuaFunction, and the call then throws.
        // DoCountdown catches and logs that exception.
        CountdownEvent info = new CountdownEvent(eventName, NGlobal.MGame.ServerTime() + remainSecond, (object[] param) => {
            LuaFunction func = luaFunc as LuaFunction;
            func.Call(param);
        });

        data.Add(eventName, info);
        UpdateCountdownState();
        return true;
    }

    /// <summary>
    /// Unlike the remain-time variant, an end time equal to the current server time is accepted.
    /// Its callback then runs without any wait.
    /// </summary>
    public bool AddLuaCountdownEventByEndTime(string eventName, int endTime, System.Object luaFunc)
    {
        //同名的事件已经存在， 不允许添加
        if (data.ContainsKey(eventName))
        {
            NDebug.LogError("CountdownEvent name {0} is already exist", eventName);
            return false;
        }

        //超时， 不允许添加
        if (endTime < NGlobal.MGame.ServerTime())
        {
            NDebug.LogWarning("CountdownEvent is already finish, eventName = {0} , endTime = {1}", eventName, endTime);
            return false;
        }

        CountdownEvent info = new CountdownEvent(eventName, endTime, (object[] param) => {
            LuaFunction func = luaFunc as LuaFunction;
            func.Call(param);
        });

        data.Add(eventName, info);
        UpdateCountdownState();
        return true;
    }


    /// <summary>
    /// C#-only variant with the same checks as the Lua end-time method; it stores the given
    /// delegate as is.
    /// </summary>
    [NoToLua]
    public bool AddCountdownEventByEndTime(string eventName, int endTime, CountdownEventDelegate callback)
    {
        //同名的事件已经存在， 不允许添加
        if (data.ContainsKey(eventName))
        {
            NDebug.LogError("CountdownEvent name {0} is already exist", eventName);
            return false;
        }

        //超时， 不允许添加
        if (endTime < NGlobal.MGame.ServerTime())
        {
            NDebug.LogWarning("CountdownEvent is already finish, eventName = {0} , endTime = {1}", eventName, endTime);
            return false;
        }

        CountdownEvent info = new CountdownEvent(eventName, endTime, callback);

        data.Add(eventName, info);
        UpdateCountdownState();
        return true;
    }

    /// <summary>
    /// C#-only variant of the remain-time method; it stores the given delegate as is.
    /// </summary>
    [NoToLua]
    public bool AddCountdownEventByRemainSecond(string eventName, int remainSecond, CountdownEventDelegate callback)
    {
        //同名的事件已经存在， 不允许添加
        if (data.ContainsKey(eventName))
        {
            NDebug.LogError("CountdownEvent name {0} is already exist", eventName);
            return false;
        }

        //数值不正确， 不允许添加
        if (remainSecond <= 0)
        {
            NDebug.LogWarning("CountdownEvent is already finish, eventName = {0} , remainSecond = {1}", eventName, remainSecond);
            return false;
        }

        CountdownEvent info = new CountdownEvent(eventName, NGlobal.MGame.ServerTime() + remainSecond, callback);

        data.Add(eventName, info);
        UpdateCountdownState();
        return true;
    }

    [NoToLua]
    private CountdownEvent GetCountdownEventByName(string eventName)
    {
        if (data.ContainsKey(eventName))
        {
            return data[eventName];
        }

        return null;
    }

    /** 
    * @brief 移除倒计时事件
    * @param eventName - 事件名称
    */
    public void RemoveCountdownEvent(string eventName) {
        // The schedule is rebuilt only when something was removed, so removing an unknown name
        // leaves the running wait untouched.
        if (data.ContainsKey(eventName)) {
            data.Remove(eventName);
            UpdateCountdownState();
        }
    }

    /** 
    * @brief 是否存在指定名称的事件
    * @param eventName - 事件名称
    * @return 存在/不存在
    */
    public bool IsExistCountdownEventByName(string eventName) {
        return data.ContainsKey(eventName);
    }

    /// <summary>
    /// Rebuilds the order from scratch on every change, so the cost grows with the number of
    /// pending events. The whole order is logged as a warning.
    /// </summary>
    private void UpdateCountdownState()
    {
        sortedList.Clear();

        foreach (var item in data)
        {
            sortedList.Add(item.Value);
        }

        //使用IComparable根据endTime由小到大排序
        sortedList.Sort();

        StringBuilder sb = new StringBuilder();
        sb.Append("sorted:");
        for (int i = 0; i < sortedList.Count; i++)
        {
            sb.Append(sortedList[i].Name).Append(":").Append(sortedList[i].EndTime + "    ");
        }

        NDebug.LogWarning(sb.ToString());

        // Stops the old wait so that only one coroutine targets the current earliest event. co is
        // replaced just below when events remain.
        if (co != null)
        {
            StopCoroutine(co);
        }

        if (sortedList.Count > 0)
        {
            // Seconds left for the earliest event; for example, end time 1030 at server time 1000
            // gives 30. A past end time gives a negative value, which DoCountdown treats as no
            // wait.
            int remainTime = sortedList[0].EndTime - NGlobal.MGame.ServerTime();
            co = StartCoroutine(DoCountdown(remainTime, sortedList[0].Name));
        }
    }

    [NoToLuaAttribute()]
    IEnumerator DoCountdown(float remainTime, string eventName)
    {
        NDebug.LogWarning("DoCountdown coroutine start, eventName = {0},  remainTime = {1}", eventName, remainTime);

        // A remaining time of zero or less skips the wait, and the callback runs before
        // StartCoroutine returns.
        if (remainTime > 0)
        {
            yield return new WaitForSeconds(remainTime);
        }

        NDebug.LogWarning("DoCountdown callback: eventName = {0}", eventName);

        // The event is looked up again because it may have been removed, or replaced under the
        // same name, during the wait.
        var evnet = GetCountdownEventByName(eventName);
        if (evnet != null)
        {
            // Removed before the callback runs, so the callback can add a new event under the same
            // name.
            data.Remove(eventName);
            // A throwing callback is logged and does not block the rescheduling that follows.
            try
            {
                if (evnet.Callback != null)
                {
                    // Callbacks always receive an empty argument array.
                    evnet.Callback(new object[0]);
                }
                else
                {
                    NDebug.LogWarning("CountdownEvent can't callback, because the event callback is not exist, event name = {0}", eventName);
                }
            }
            catch (Exception err)
            {
                NDebug.LogError("Callback countdownEvent fail, event name = {0}, errorInfo = {1}", eventName, err.ToString());
            }
            // The remaining events are rescheduled here. Callbacks that add events have
            // already joined the list by then.
            UpdateCountdownState();
        }
        else
        {
            // Nothing is rescheduled on this branch.
            NDebug.LogWarning("CountdownEvent can't callback, because the event has destroy, event name = {0}", eventName);
        }
    }
}


/** 
* @brief 倒计时事件
*/
public class CountdownEvent : IComparable<CountdownEvent> {

    /// <summary>
    /// The values are fixed at construction; the private setters keep them stable while the event
    /// sits in a sorted list.
    /// </summary>
    public CountdownEvent(string name, int endTime, CountdownEventDelegate callback) {
        this.Name = name;
        this.EndTime = endTime;
        this.Callback = callback;
    }

    /** 
    * @brief 事件名称
    */
    public string Name { get; private set; }

    /** 
    * @brief 最终时间(服务器时间)
    */
    public int EndTime { get; private set; }

    /** 
    * @brief 回调函数
    */
    public CountdownEventDelegate Callback { get; private set; }

    /** 
    * @brief C#接口，比较事件
    */
    [NoToLuaAttribute()]
    public int CompareTo(CountdownEvent obj)
    {
        // Orders by EndTime ascending and breaks ties by Name, so events "a" and "b" that both end
        // at 1030 fire "a" first. A null obj makes the access throw; that error is logged and
        // rethrown as a new Exception carrying only the message.
        try
        {
            if (this.EndTime > obj.EndTime)
            {
                return 1;
            }
            else if (this.EndTime < obj.EndTime)
            {
                return -1;
            }

            return this.Name.CompareTo(obj.Name);
        }
        catch (Exception err)
        {
            NDebug.LogError("CountdownEvent CompareTo fail", err.Message);
            throw new Exception(err.Message);
        }

    }
}
