/*
 * Keeps one named group of events, each an NLogicEvent that holds its own callback list. C#
 * delegates are added to the event as they are, while a Lua function is wrapped in a delegate that
 * puts the Lua table first in the argument list. Wrappers are kept under a key of event name plus
 * the function's hash code so removal can find the same delegate again. Every listener and trigger
 * call needs the event to be declared first, by the constructor or by AddEvent; unknown names are
 * logged and ignored.
 */
using System.Collections.Generic;

/// <summary>
/// NSystemEvents  单个系统事件
/// 功能描述：每个系统功能块都应该创建属于自己的系统事件, 比如大厅的一级分类为SystemLobby, 之后就可以创建OnShopView,点击购物的事件等等
/// </summary>

public class NSystemEvents
{
    /// <summary>
    /// 系统名称
    /// </summary>
    public string SystemName { get; private set; }

    /// <summary>
    /// Event name to the event holding its callbacks.
    /// </summary>
    private Dictionary<string, NLogicEvent> m_events = new Dictionary<string, NLogicEvent>();

    /// <summary>
    /// lua事件key集合
    /// </summary>
    Dictionary<string, LogicEventDelegate> m_luaFunctionMap = new Dictionary<string, LogicEventDelegate>();

    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="systemName">系统名称</param>
    /// <param name="eventNames">系统事件名单</param>
    public NSystemEvents(string systemName, List<string> eventNames)
    {
        SystemName = systemName;
        // Dictionary.Add throws on a repeated name here, whereas AddEvent only logs one.
        for (int i = 0; i < eventNames.Count; ++i)
        {
            m_events.Add(eventNames[i], new NLogicEvent(eventNames[i]));    
        }
    }

    /// <summary>
    /// 添加系统事件
    /// </summary>
    /// <param name="eventName">事件名称</param>
    public void AddEvent(string eventName)
    {
        // A name already declared keeps its event and its listeners.
        if (m_events.ContainsKey(eventName))
        {
            NDebug.LogError("Can't declare same eventName( {0} ) in System:{1}", eventName, SystemName);
            return;
        }
        m_events.Add(eventName, new NLogicEvent(eventName));
    }

    /// <summary>
    /// 添加系统事件
    /// </summary>
    /// <param name="eventNames">事件名称集合</param>
    [NoToLuaAttribute]
    public void AddEvents(List<string> eventNames)
    {
        for (int i = 0; i < eventNames.Count; ++i)
        {
            AddEvent(eventNames[i]);
        }
    }

    /// <summary>
    /// 注册系统事件
    /// </summary>
    /// <param name="eventName">事件名称</param>
    /// <param name="callBackFunction">事件回调</param>
    [NoToLuaAttribute]
    public void AddListener(string eventName, LogicEventDelegate callBackFunction)
    {
        if (m_events.ContainsKey(eventName))
        {
            // The event logs and refuses a delegate it already holds.
            m_events[eventName].AddListener(callBackFunction);
        }
        else
        {
            NDebug.LogError("Can't register inexisten eventName( {0} ) in System:{1}", eventName, SystemName);
        }
    }


    /// <summary>
    /// 注册Lua事件
    /// </summary>
    /// <param name="self">调用Lua的对象</param>
    /// <param name="eventName">事件名称</param>
    /// <param name="callback">回调</param>
    public void AddListener(LuaInterface.LuaTable self, string eventName, LuaInterface.LuaFunction callback)
    {
        // Builds an array one longer than the arguments; for example, triggering with (5, "a")
        // calls the Lua function with (self, 5, "a").
        LogicEventDelegate logic = (param) => {
            object[] list = new object[param.Length + 1];
            list[0] = self;
            for (int i = 0; i < param.Length; i++)
            {
                list[i + 1] = param[i];
            }
            callback.Call(list);
        };

        //在字符串末加上hashcode作为key
        string key = eventName + callback.GetHashCode();
        // For example, "EventRunePut" with hash code 12345 gives the key "EventRunePut12345".
        NDebug.LogWarning("add key:" + key);
        // The key leaves out self, so the same function for the same event is refused even with a
        // different table.
        if (m_luaFunctionMap.ContainsKey(key))
        {
            NDebug.LogError("Can't register same lua callBack, eventName:{0}, system:{1}", eventName, SystemName);
            return;
        }

        // The wrapper is stored before it is added to the event, so removal later uses this exact
        // delegate instance.
        m_luaFunctionMap.Add(key, logic);
        AddListener(eventName, logic);
    }

    /// <summary>
    /// 移除系统事件
    /// </summary>
    /// <param name="eventName">事件名称</param>
    /// <param name="callBackFunction">事件回调</param>
    [NoToLuaAttribute]
    public void RemoveListener(string eventName, LogicEventDelegate callBackFunction)
    {
        if (m_events.ContainsKey(eventName))
        {
            m_events[eventName].RemoveListener(callBackFunction);
        }
        else
        {
            NDebug.LogError("Can't remove inexisten eventName( {0} ) in SystemEvents:{1}", eventName, SystemName);
        }
    }


    /// <summary>
    /// 移除lua事件
    /// </summary>
    /// <param name="eventName">事件名称</param>
    /// <param name="callback">回调</param>
    public void RemoveListener(string eventName, LuaInterface.LuaFunction callback)
    {
        // The key is rebuilt the same way as when adding, so the caller must pass the same
        // LuaFunction object, or one with the same hash code.
        if (m_events.ContainsKey(eventName))
        {
            //在字符串末加上hashcode作为key
            string key = eventName + callback.GetHashCode();
            NDebug.LogWarning("remove key:" + key);
            if (m_luaFunctionMap.ContainsKey(key))
            {
                // Removes the wrapper from the event and then from the map; an unknown key does
                // nothing and logs nothing.
                RemoveListener(eventName, m_luaFunctionMap[key]);
                m_luaFunctionMap.Remove(key);
                // The LuaFunction passed in is disposed here, so the caller must not call it after
                // removing it.
                callback.Dispose();
            }
        }
        else
        {
            NDebug.LogError("Can't remove inexisten eventName( {0} ) in System:{1}", eventName, SystemName);
        }
    }

    /// <summary>
    /// 触发系统事件
    /// </summary>
    /// <param name="eventName">事件名称</param>
    /// <param name="param">参数</param>
    public void TriggerEvents(string eventName, params object[] param)
    {
        if (m_events.ContainsKey(eventName))
        {
            // The event calls each of its callbacks in order with the same array.
            m_events[eventName].TriggerEvents(param);
        }
        else
        {
            NDebug.LogError("Can't trigger inexisten eventName( {0} ) in SystemEvents:{1}", eventName, SystemName);
        }
    }
}
