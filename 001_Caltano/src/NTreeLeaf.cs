/*
 * Base for components that read and write keyed data on the nearest NTreeRoot above them. In Start
 * it subscribes TreeData to treeEventKey. It also offers helpers that push values, read them with
 * casts and reach fields of the panel intent stored under _intentData.
 */
using UnityEngine;

public class NTreeLeaf : MonoBehaviour 
{
    public string treeEventKey;

    public NTreeRoot treeRoot;

    protected NTreeRoot TreeRoot
    {
        get
        {
            if (treeRoot == null)
            {
                treeRoot = NGUITools.FindInParents<NTreeRoot>(gameObject);
            }
            return treeRoot;
        }
    }

    public string EventKey
    {
        set
        {
            // Drops the old key's subscription before adding the new one; the root may call
            // TreeData at once if the new key already holds data.
            if (!string.IsNullOrEmpty(treeEventKey) && TreeRoot != null)
            {
                TreeRoot.RemoveListener(treeEventKey, TreeData);
            }

            treeEventKey = value;
            TreeRoot.AddListener(treeEventKey, TreeData);
        }
    }

    void Start()
    {
        // Runs first so subclasses can rewrite treeEventKey before it is subscribed.
        OnStart();

        if (treeRoot == null && !string.IsNullOrEmpty(treeEventKey))
        {
            treeRoot = NGUITools.FindInParents<NTreeRoot>(gameObject);
        }

        // Unity's bool conversion treats a destroyed root as missing.
        if (treeRoot && !string.IsNullOrEmpty(treeEventKey))
        {
            treeRoot.AddListener(treeEventKey, TreeData);
        }
        else if(treeRoot == null && !string.IsNullOrEmpty(treeEventKey))
        {
			NDebug.LogError("treeRoot == null,gameObjectName : {0}", gameObject.name);
        }
    }

    void OnDestroy()
    {
        if (TreeRoot != null && !string.IsNullOrEmpty(treeEventKey))
        {
            TreeRoot.RemoveListener(treeEventKey, TreeData);
        }
    }

    protected virtual void OnStart()
    {
    }

    protected virtual void TreeData(string eventKey, object data)
    {
    }

    [ContextMenu("Event")]
    public virtual void Event()
    {
        TreeData(null, null);
    }

    /// <summary>
    /// 推送数据
    /// </summary>
    /// <param name="data"></param>
    protected void Push(string eventKey, object data = null)
    {
        if (TreeRoot)
        {
            TreeRoot.Push(eventKey, data);    
        }
    }

    protected object Value(string eventKey)
    {
        if (TreeRoot)
        {
            return TreeRoot.Value(eventKey);
        }
        return null;
    }

    protected T Value<T>(string eventKey)
    {
        object obj = Value(eventKey);
        if (obj != null)
        {
            // A missing key or a null value gives default(T), for example 0 for an int; a stored
            // value of another type makes the cast throw.
            return (T)obj;
        }

        return default(T);
    }

    protected bool HaveEventKey(string eventKey)
    {
        if (TreeRoot != null)
        {
            return TreeRoot.HaveEventKey(eventKey);
        }

        return false;
    }

    protected T ValueOfPanelData<T>(string eventKey)
    {
        // Reads the NIntent that NViewBase.OpenPanel pushes under _intentData.
        NIntent data = Value<NIntent>("_intentData");
        return data.Value<T>(eventKey);
    }

    protected void PushOfPanelData(string eventKey, object data)
    {
        NDebug.Log("push panel data {0}, ", eventKey);
        NIntent data2 = Value<NIntent>("_intentData");
        data2.Push(eventKey, data);
    }
}
