/*
 * Routes logic events by a two-level name: a system name picks an NSystemEvents group, and that
 * group picks the event by its own name. Every public method first looks up the system; if it is
 * missing it logs an error and does nothing, so groups must be created with CreateSystemEvents
 * before listeners are added or events fired. C# delegates and Lua functions both end up as
 * listeners in the same group, and TriggerEvents hands its argument array to them.
 */
using System.Collections.Generic;

/// <summary>
/// NEventSystem  逻辑事件系统
/// 功能描述：逻辑事件系统.各个功能单位创建自己的系统,之后所有的事件都必须挂在到自己的一级分类下
///         如：大厅的一级分类为SystemLobby, 之后就可以创建OnShopView,点击购物的事件等等事件和方法都挂在这个一级分类之下
///         该系统必须配合NEventDeclareHelper类使用, 所有的逻辑事件必须在NEventDeclareHelper类申明后才能在下面的方法中
///         通过传字符串来操作逻辑事件，否则容易出现多人开发中的字符串统一问题
///    注：
///    将事件系统移到C#中好处在于多了可以引用类型的参数传递，但是参数类型必须在这里声明（object[]， 事件接收方通过参数强转后才能使用）
///        而如果放到LUA事件系统，虽然usertype随便怎么传，但是如果不对参数进行统一约束，使用者和调用者互不了解对方的参数内容和类型
///        调用起来会非常麻烦，而且消息入口会很多，入口管理将是一个大问题 
/// </summary>
public class NEventSystem
{
    /// <summary>
    /// The only state here: system name to group. It is replaced, not cleared, by CleanEvents.
    /// </summary>
    private Dictionary<string, NSystemEvents> m_systemEvents = new Dictionary<string, NSystemEvents>();
    public NEventSystem()
    {
    }

    /// <summary>
    /// 清理事件
    /// </summary>
    [NoToLuaAttribute]
    public void CleanEvents()
    {
        // Swapping in a new dictionary drops every group with all its listeners, Lua ones
        // included, at once; DeclareEvents must run again before any event can be used.
        m_systemEvents = new Dictionary<string, NSystemEvents>();
    }

    /// <summary>
    /// 创建系统事件
    /// </summary>
    /// <param name="systemName">系统名称</param>
    /// <param name="eventNames">系统内的事件名，</param>
    [NoToLuaAttribute]
    public void CreateSystemEvents(string systemName, List<string> eventNames)
    {
        // A second create with the same name is refused, so the first group and its listeners stay
        // as they are.
        if (m_systemEvents.ContainsKey(systemName))
        {
            NDebug.LogError("Can't create same system events, systemName:{0}", systemName);
            return;
        }
        // The group builds one event per name in the list; an empty list makes a group with no
        // events, to which AddEvent can add later.
        m_systemEvents.Add(systemName, new NSystemEvents(systemName, eventNames));
    }

    /// <summary>
    /// 在一个系统内增加事件
    /// </summary>
    /// <param name="systemName">系统名称</param>
    /// <param name="eventName">事件名单</param>
    public void AddEvent(string systemName, string eventName)
    {
        // Adds a single event to an existing group; a repeated event name is logged and skipped by
        // the group.
        if (m_systemEvents.ContainsKey(systemName))
        {
            m_systemEvents[systemName].AddEvent(eventName);
        }
        else
        {
            NDebug.LogError("Can't declare inexistent system events, systemName:{0}, eventName:{1}", systemName, eventName);
        }
    }

    /// <summary>
    /// 在一个系统内增加事件
    /// </summary>
    /// <param name="systemName">系统名称</param>
    /// <param name="eventNames">事件名单</param>
    [NoToLuaAttribute]
    public void AddEvents(string systemName, List<string> eventNames)
    {
        // Each name in the list is added on its own, so one duplicate does not stop the rest.
        if (m_systemEvents.ContainsKey(systemName))
        {
            m_systemEvents[systemName].AddEvents(eventNames);
        }
        else
        {
            NDebug.LogError("Can't declare inexistent system events, systemName:{0}", systemName);
        }
    }

    /// <summary>
    /// 注册事件
    /// </summary>
    /// <param name="systemName">系统名称</param>
    /// <param name="eventName">系统事件名单</param>
    /// <param name="callBackFunction">事件回调</param>
    [NoToLuaAttribute]
    public void AddListener(string systemName, string eventName, LogicEventDelegate callBackFunction)
    {
        if (m_systemEvents.ContainsKey(systemName))
        {
            // The group rejects unknown event names, and the event itself rejects a delegate it
            // already holds.
            m_systemEvents[systemName].AddListener(eventName, callBackFunction);
        }
        else
        {
            NDebug.LogError("Can't register inexistent system events, systemName:{0}, eventName:{1}", systemName, eventName);
        }
    }

    /// <summary>
    /// 注册Lua事件
    /// </summary>
    /// <param name="self">lua的类</param>
    /// <param name="systemName">系统名称</param>
    /// <param name="eventName">事件名称</param>
    /// <param name="callback">lua事件回调</param>
    public void AddListener(LuaInterface.LuaTable self, string systemName, string eventName, LuaInterface.LuaFunction callback)
    {
        if (m_systemEvents.ContainsKey(systemName))
        {
            // The group wraps the Lua function in a delegate that passes self first, and keeps the
            // wrapper so the removal below can find it.
            m_systemEvents[systemName].AddListener(self, eventName, callback);
        }
        else
        {
            NDebug.LogError("Can't register inexistent system events, systemName:{0}, eventName:{1}", systemName, eventName);
        }
    }

    /// <summary>
    /// 移除事件
    /// </summary>
    /// <param name="systemName">系统名称</param>
    /// <param name="eventName">事件名称</param>
    /// <param name="callBackFunction">事件回调</param>
    [NoToLuaAttribute]
    public void RemoveListener(string systemName, string eventName, LogicEventDelegate callBackFunction)
    {
        if (m_systemEvents.ContainsKey(systemName))
        {
            // Removal needs the same delegate instance that was added; a delegate not in the list
            // is ignored without a log.
            m_systemEvents[systemName].RemoveListener(eventName, callBackFunction);
        }
        else
        {
            NDebug.LogError("Can't remove inexistent system events, systemName:{0}, eventName:{1}", systemName, eventName);
        }
    }

    /// <summary>
    /// 移除Lua事件
    /// </summary>
    /// <param name="systemName">系统名称</param>
    /// <param name="eventName">事件名称</param>
    /// <param name="callback">lua事件回调</param>
    public void RemoveListener(string systemName, string eventName, LuaInterface.LuaFunction callback)
    {
        if (m_systemEvents.ContainsKey(systemName))
        {
            // Removal finds the wrapper by event name plus the function's hash code, then disposes
            // the Lua function.
            m_systemEvents[systemName].RemoveListener(eventName, callback);
        }
        else
        {
            NDebug.LogError("Can't remove inexistent system events, systemName:{0}, eventName:{1}", systemName, eventName);
        }
    }

    /// <summary>
    /// 触发系统事件
    /// </summary>
    /// <param name="systemName">事件名称</param>
    /// <param name="eventName">系统事件名称</param>
    /// <param name="param">参数</param>
    public void TriggerEvents(string systemName, string eventName, params object[] param)
    {
        if (m_systemEvents.ContainsKey(systemName))
        {
            // With no extra arguments param is an empty array, not null, so listeners can read its
            // Length.
            m_systemEvents[systemName].TriggerEvents(eventName, param);
        }
        else
        {
            NDebug.LogError("Can't trigger inexistent system events, systemName:{0}, eventName:{1}", systemName, eventName);
        }
    }
}
