using System.Collections.Generic;

/// <summary>
/// NLogicEvent  一个事件
/// 功能描述：对应上层的NSystemEvents，若干事件的集合就是一个系统
/// </summary>

public class NLogicEvent
{
    /// <summary>
    /// 事件名称
    /// </summary>
    public string EventName { get; private set; }

    /// <summary>
    /// 回调函数列表
    /// </summary>
    private List<LogicEventDelegate> m_callBacks = new List<LogicEventDelegate>();
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="eventName">事件名称</param>
    public NLogicEvent(string eventName)
    {
        EventName = eventName;
    }

    /// <summary>
    /// 注册事件函数
    /// </summary>
    /// <param name="callBackFunction">回调函数</param>
    public void AddListener(LogicEventDelegate callBackFunction)
    {
        // Delegate equality compares target and method, so the same delegate is refused twice.
        // Separately built wrappers count as different entries.
        if (m_callBacks.Contains(callBackFunction))
        {
            NDebug.LogError("Can't register same callBack in eventName:{0}", EventName);
            return;
        }
        m_callBacks.Add(callBackFunction);
    }

    /// <summary>
    /// 移除事件函数
    /// </summary>
    /// <param name="callBackFunction">回调函数</param>
    public void RemoveListener(LogicEventDelegate callBackFunction)
    {
        if (m_callBacks.Contains(callBackFunction))
        {
            m_callBacks.Remove(callBackFunction);
        }
    }

    /// <summary>
    /// 触发事件， 这里只是简单的函数回调，并没有实际的事件触发意义，所以此类命名为NLogicEvent, 全部所谓的事件
    /// 都是函数回调, 这里的事件更多的是逻辑定义。
    /// </summary>
    /// <param name="param">传参数，参数类型会在回调中被强转</param>
    public void TriggerEvents(params object[] param)
    {
        // Listeners run in registration order, and all share one param array. Count is re-read on
        // every pass, so a listener added during the trigger is also called. An exception stops
        // the listeners after it.
        for (int i = 0; i < m_callBacks.Count; i++)
        {
            LogicEventDelegate callBack = m_callBacks[i];
            callBack.Invoke(param);
            if (i >= m_callBacks.Count || m_callBacks[i] != callBack)
            {
                i--;
            }
        }
    }
}
