/*
 * Connects a Lua-backed widget to the nearest NTreeRoot event tree. Tree events go into the Lua
 * Event function, and pushes and value reads go up to the root.
 */
using UnityEngine;
using LuaInterface;

public class NLuaLeafWidgetBase : NLuaWidgetBase
{
    [NoToLua]
    public NTreeRoot m_treeRoot;
    [NoToLua]
    public string m_eventKey;

    protected override void Start()
    {
        // An assigned root is used as is; otherwise the closest NTreeRoot among the parents is
        // used.
        if (m_treeRoot == null)
            m_treeRoot = NGUITools.FindInParents<NTreeRoot>(gameObject);

        if (m_treeRoot != null && !string.IsNullOrEmpty(m_eventKey))
            m_treeRoot.AddListener(m_eventKey, TreeData);

        base.Start();
    }

    protected void TreeData(string eventKey, object data)
    {
        Event(data);
    }

    public void Push(string eventKey, object data)
    {
        if (m_treeRoot != null)
            m_treeRoot.Push(eventKey, data);
    }

    public object Value(string eventKey)
    {
        if (m_treeRoot != null)
            return m_treeRoot.Value(eventKey);

        return null;
    }

    /// <summary>
    /// The Lua callback gets only the data; the event key is dropped. Without a root nothing is
    /// registered.
    /// </summary>
    public void RegisterEvent(string eventKey, LuaFunction callback)
    {
        if (m_treeRoot != null)
        {
            m_treeRoot.AddListener(eventKey, (eventkey, data) => {
                callback.Call(data);
            } );
        }
        else
            NDebug.LogWarning("RegisterEvent, but treeRoot == null");
    }
}
