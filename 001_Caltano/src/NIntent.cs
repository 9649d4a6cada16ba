// The game's key/value bag passed between views, scenes and events (NIntentWrap lists its members).
using System;
using System.Collections.Generic;

public class NIntent
{
    private Dictionary<object, object> m_pDict = new Dictionary<object, object>();

    public NIntent()
    {
    }

    public static NIntent Create()
    {
        return new NIntent();
    }

    // A key pushed again takes the new value.
    public void Push(object key, object value)
    {
        m_pDict[key] = value;
    }

    public void PushDouble(object key, object value)
    {
        m_pDict[key] = Convert.ToDouble(value);
    }

    // Only a key already present is changed.
    public void ChangeValue(object key, object value)
    {
        if (m_pDict.ContainsKey(key))
        {
            m_pDict[key] = value;
        }
    }

    public bool Remove(object key)
    {
        return m_pDict.Remove(key);
    }

    // A missing key gives null.
    public object Value(object key)
    {
        object value = null;
        m_pDict.TryGetValue(key, out value);
        return value;
    }

    public T Value<T>(object key)
    {
        object value = Value(key);
        if (value != null)
        {
            return (T)value;
        }
        return default(T);
    }

    public bool HaveKey(object key)
    {
        return m_pDict.ContainsKey(key);
    }

    public bool HaveValue(object value)
    {
        return m_pDict.ContainsValue(value);
    }

    public void Clear()
    {
        m_pDict.Clear();
    }

    public int Count()
    {
        return m_pDict.Count;
    }
}
