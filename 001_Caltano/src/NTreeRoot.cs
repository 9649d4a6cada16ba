/*
 * Stores one last value and one callback list per key. Push updates the value and calls that key's
 * listeners, AddListener subscribes and replays any stored value, and Value reads the value
 * without subscribing. Leaves and views locate this component to share data.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public delegate void TreeCallback(string eventKey, object data = null);

public class NTreeRoot : MonoBehaviour {

    private Dictionary<string, NTreeData> m_treeDataMap = new Dictionary<string, NTreeData>();

    void OnDestroy()
    {
        m_treeDataMap.Clear();
        m_treeDataMap = null;
    }

    public void AddListener(string listenerKey, TreeCallback callback)
    {
        if (m_treeDataMap.ContainsKey(listenerKey))
        {
            NTreeData data = m_treeDataMap[listenerKey];
            // A duplicate delegate is only logged, but the stored value is still replayed to it
            // below.
            bool excute = data.AddCallback(callback);
            if (!excute)
            {
                NDebug.Log("add listener {0} has exit!", listenerKey);
            }

            if (data.Data != null)
            {
                callback(listenerKey, data.Data);
            }    
        }
        else
        {
            // A new key has no value yet, so nothing is replayed.
            NTreeData data = new NTreeData();
            data.AddCallback(callback);
            m_treeDataMap.Add(listenerKey, data);
        }
    }

    public void RemoveListener(string listenerkey, TreeCallback callback = null)
    {
        // The null check covers removals that arrive after OnDestroy has cleared the map. A null
        // callback removes the whole key together with its stored value.
        if (m_treeDataMap != null && m_treeDataMap.ContainsKey(listenerkey))
        {
            NTreeData data = m_treeDataMap[listenerkey];
            if (callback != null)
            {
                data.RemoveCallback(callback);
            }
            else
            {
                m_treeDataMap.Remove(listenerkey);
            }
        }     
    }

    public void Push(string key, object data = null)
    {
        // Null becomes string.Empty, so every pushed key holds a non-null value and later
        // subscribers always get an immediate call; for example, Push("_openPanelAnimation")
        // delivers an empty string.
        data = (data == null ? string.Empty : data);
        if (m_treeDataMap.ContainsKey(key))
        {
            NTreeData td = m_treeDataMap[key];
            td.Data = data;
            td.BroadCast(key);
        }
        else
        {
            // No listener can exist for an unseen key, so the value is only stored.
            NTreeData td = new NTreeData();
            td.Data = data;
            m_treeDataMap.Add(key, td);
        }
    }

    public object Value(string key)
    {
        if (m_treeDataMap.ContainsKey(key))
        {
            return m_treeDataMap[key].Data;
        }
        else
        {
            NDebug.Log("value : {0} == null", key);
        }

        return null;
    }

    public T Value<T>(string eventKey)
    {
        object obj = Value(eventKey);
        if (obj != null)
        {
            return (T)obj;
        }

        return default(T);
    }

    public bool HaveEventKey(string eventKey)
    {
        return m_treeDataMap.ContainsKey(eventKey);
    }

    private class NTreeData
    {
        private List<TreeCallback> m_callbackList = new List<TreeCallback>();

        public object Data
        {
            get;
            set;
        }

        public bool AddCallback(TreeCallback callback)
        {
            if (!m_callbackList.Contains(callback))
            {
                m_callbackList.Add(callback);
                return true;
            }

            return false;
        }

        public bool RemoveCallback(TreeCallback callback)
        {
            return m_callbackList.Remove(callback);
        }

        public bool HasCallback(TreeCallback callback)
        {
            return m_callbackList.Contains(callback);
        }

        public void BroadCast(string eventKey)
        {
            // Callbacks run over a copy, so they may subscribe or unsubscribe during the
            // broadcast.
            List<TreeCallback> list = new List<TreeCallback>(m_callbackList);

            for (int i = 0; i < list.Count; i++)
            {
                TreeCallback callbak = list[i];
                callbak(eventKey, Data);
            }
        }
    }
}
