/*
 * Acts as a global broadcast hub. The most recently woken root is kept in a static field, and
 * NForestTree objects register with it. The static Broadcast overloads pass a key and a payload to
 * each registered event object, which then calls its own callbacks.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class NForestRoot : MonoBehaviour {

    List<NForestEvent> m_eventList = new List<NForestEvent>();

    static NForestRoot m_Instance = null;
    static NForestRoot Instance
    {
        get
        {
            return m_Instance;
        }
    }

    void Awake()
    {
        m_Instance = this;
    }

    void OnDestroy()
    {
        m_eventList.Clear();
        m_eventList = null;
        if (m_Instance == this)
        {
            m_Instance = null;
        }
    }

    [NoToLua]
    public void AddEventListener(NForestEvent forestEvent)
    {
        if (!m_eventList.Contains(forestEvent))
        {
            m_eventList.Add(forestEvent);
        }
    }

    [NoToLua]
    public void RemoveEventListener(NForestEvent forestEvent)
    {
        if (m_eventList.Contains(forestEvent))
        {
            m_eventList.Remove(forestEvent);
        }
    }

    void Broadcast_Impl(string eventKey, object data)
    {
        // A copy is iterated so trees can register or unregister during a broadcast.
        List<NForestEvent> list = new List<NForestEvent>(m_eventList);
        for (int i = 0; i < list.Count; i++)
        {
            list[i].Broadcast(eventKey, data);
        }
    }

    public static void Broadcast(string eventKey, object data)
    {
        if (Instance != null)
        {
            Instance.Broadcast_Impl(eventKey, data);
        }
    }

    // Several values reach the listeners as one object[].
    public static void Broadcast(string eventKey, params object[] data)
    {
        // The cast selects the single-object overload instead of calling this one again.
        Broadcast(eventKey, (object)data);
    }

    public static void Broadcast(string eventKey)
    {
        // A null literal binds to the params overload, because object[] is more specific than
        // object, and then reaches listeners as a null payload through the cast call.
        Broadcast(eventKey, null);
    }
}
