/*
 * Keeps a per-object table that maps event keys to callback lists, and Broadcast invokes the
 * callbacks for a key in the order they were added. NForestRoot fans its broadcasts out to
 * registered instances of this type.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class NForestEvent : MonoBehaviour {

    protected Dictionary<string, List<TreeCallback>> m_eventMap = new Dictionary<string, List<TreeCallback>>();

    protected void OnDestroy()
    {
        m_eventMap.Clear();
        m_eventMap = null;
    }

    public void AddListener(string eventKey, TreeCallback callback)
    {
        // Adding the same delegate twice for one key is rejected with an error log rather than
        // stored again.
        if (m_eventMap.ContainsKey(eventKey))
        {
            List<TreeCallback> list = m_eventMap[eventKey];
            if (!list.Contains(callback))
            {
                list.Add(callback);
            }
            else
            {
                NDebug.LogError("Forest Root Add Listener eventKey {0}, callback has exit!", eventKey);
            }
        }
        else
        {
            List<TreeCallback> list = new List<TreeCallback>();
            list.Add(callback);
            m_eventMap.Add(eventKey, list);
        }
    }

    public void RemoveListener(string eventKey, TreeCallback callback)
    {
        if (m_eventMap.ContainsKey(eventKey))
        {
            // A list emptied this way stays in the map under its key.
            m_eventMap[eventKey].Remove(callback);
        }
    }

    public void Broadcast(string eventKey, object data)
    {
        if (m_eventMap.ContainsKey(eventKey))
        {
            // Iterates over a copy, so callbacks may add or remove listeners for this key without
            // breaking the loop; such changes apply from the next broadcast.
            List<TreeCallback> list = new List<TreeCallback>(m_eventMap[eventKey]);
            for (int i = 0; i < list.Count; i++)
            {
                list[i](eventKey, data);
            }
        }
    }
}
