/*
 * Components that connect NGUI widgets to Lua scripts. Several MonoBehaviours subscribe to click
 * or press events, through UIButton.onClick or UIEventListener, and forward them to a Lua function
 * or to same-named methods of a bound Lua object via LuaScriptMgr. NLuaTableCell and NLuaTableData
 * load the Lua class named by LuaClassName in Awake, bind a Lua instance to themselves, and then
 * pass lifecycle hooks and table callbacks such as DrawCell, CellCount and CellData to that
 * instance. Push, Value and RegisterEvent move data through an NTreeRoot. The click components
 * that keep LuaTable or LuaFunction references dispose of them in OnDestroy.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.norbelio.common.proto.client;
using TouchScript.Gestures.TransformGestures;
using TouchScript.Gestures;
using LuaInterface;
using int64 = System.Int64;

public class NLuaAutoMultiClickEvent : NLuaWidgetBase
{
    /// <summary>
    /// 是否使用事件名来响应点击，默认为false
    /// </summary>
    [NoToLua]
    public bool m_useEventName = false;

    /// <summary>
    /// 当使用树状通信方式时应选定treeRoot
    /// </summary>
    public NTreeRoot m_treeRoot;

    protected override void Awake()
    {
        base.Awake();
        // One closure serves all buttons: it reports the object's name when m_useEventName is set,
        // otherwise its index in GameObjects.
        Callback<int> call = (int index) =>
        {
            //避免额外的内存分配，需要在c#端时将该属性disable掉
            if (m_useEventName)
            {
                Event((GameObjects[index].name));
            }
            else
            {
                Event(index);
            }
        };
        for (int i = 0; i < GameObjects.Length; ++i)
        {
            // The loop variable is copied because a for-loop variable is shared by every
            // iteration; without the copy, every handler would see the final value of i.
            int index = i;
            //优先寻找UIButton来代替UIEventListener
            UIButton button = GameObjects[index].GetComponent<UIButton>();
            // A UIButton on the object takes precedence, and UIEventListener is used only when
            // there is none, so each object gets exactly one click handler from this loop.
            if (button != null)
            {
                EventDelegate.Add(button.onClick, () =>
                {
                    call(index);
                });
            }
            else
            {
                UIEventListener.Get(GameObjects[index]).onClick += delegate(GameObject go)
                {
                    call(index);
                };
            }
        }
    }

    public void Push(string eventKey, object data)
    {
        if (m_treeRoot != null)
        {
            m_treeRoot.Push(eventKey, data);
        }
        else
        {
            // Without a tree root the push is dropped and only a warning is logged.
            NDebug.LogWarning("TreeRoot == null");
        }
    }
}
[RequireComponent(typeof(UIEventListener))]
public class NLuaClickEvent : MonoBehaviour{
    private LuaFunction luafunction;
    private LuaTable luaObject;
    private Callback luacallback;

    public void AddClick(LuaTable lobject,LuaFunction function)
    {
        luafunction = function;
        luaObject = lobject;
        // The handler reads the fields when the click happens, so a later AddClick changes which
        // Lua function runs and which table is passed to it.
        UIEventListener.Get(this.gameObject).onClick += delegate(GameObject go)
        {
            if (luafunction != null)
            {
                luafunction.Call(luaObject);
            }
        };
    }

    public void RegisterCallback()
    {
        // The callback fires at most once: it is cleared after running, so Callback must be set
        // again before the next click can do anything.
        UIEventListener.Get(gameObject).onClick += delegate(GameObject go)
        {
            if (luacallback != null)
            {
                luacallback();
                luacallback = null;
            }
        };
    }

    public Callback Callback
    {
        set { luacallback = value; }
    }

    /// <summary>
    /// Releases the Lua references held by this component when it is destroyed, and clears the
    /// one-shot callback.
    /// </summary>
    void OnDestroy()
    {
        luacallback = null;
        if (luaObject != null)
        {
            luaObject.Dispose();
        }

        if (luafunction != null)
        {
            luafunction.Dispose();
        }
    }
}

public class NLuaEventListener : NLuaWidgetBase
{
    protected override void Awake()
    {
        for (int i = 0; i < GameObjects.Length; ++i)
        {
            int eventIndex = i;
            GameObject obj = GameObjects[i];
            UIEventListener.Get(obj).onClick += delegate(GameObject item)
            {
                // eventIndex is the object's position in GameObjects, and Lua receives it as the
                // argument of OnClick or OnPress.
                LuaScriptMgr.Instance.CallOjectLuaFunction(this, "OnClick", eventIndex);
            };
            UIEventListener.Get(obj).onPress += delegate(GameObject item, bool ispressed)
            {
                LuaScriptMgr.Instance.CallOjectLuaFunction(this, "OnPress", eventIndex, ispressed);
            };
        }
        // base.Awake runs only after every listener has been attached.
        base.Awake();
    }
}

public class NLuaEventRegister : MonoBehaviour
{
    public void RegisterEvent(List<EventDelegate> eventObject,LuaTable luaObject,LuaFunction luafunction)
    {
        // Works with any NGUI EventDelegate list and calls the Lua function with the Lua table as
        // its argument each time the event fires.
        EventDelegate.Add(eventObject, delegate()
        {
            if (luafunction != null)
            {
                luafunction.Call(luaObject);
            }

        });
    }
}

[RequireComponent(typeof(UIEventListener))]
public class NLuaMultiClickEvent : MonoBehaviour
{
    public GameObject[] allObjects;
    public GameObject objectsParent;


    private LuaFunction luafunction;
    private LuaTable luaObject;
    [HideInInspector]
    public int index = -1;

    public void AddClick(LuaTable lobject, LuaFunction function)
    {
        luaObject = lobject;
        luafunction = function;
        UIEventListener.Get(this.gameObject).onClick += delegate(GameObject go)
        {
            if (luafunction != null)
            {
                luafunction.Call(luaObject);
            }
        };
    }

    [NoToLua]
    public void EventClick(GameObject go)
    {
        for (int i = 0; i < allObjects.Length; ++i)
        {
            if (allObjects[i] == go)
            {
                index = i + 1;
                if (luafunction != null)
                {
                    luafunction.Call(luaObject);
                }
            }
        }
    }

    void OnDestroy()
    {
        if (luaObject != null)
        {
            luaObject.Dispose();
        }

        if (luafunction != null)
        {
            luafunction.Dispose();
        }
    }

    [ContextMenu("Execute")]
    void FindIcons()
    {
        // Editor context-menu helper that rebuilds allObjects from every UITexture found under
        // objectsParent.
        UITexture[] uiTextures = objectsParent.GetComponentsInChildren<UITexture>();
       
        allObjects = new GameObject[uiTextures.Length];
        for (int i = 0; i < uiTextures.Length; ++i)
        {
            allObjects[i] = uiTextures[i].gameObject;
        }
    }
}

public class NLuaTableCell : NTableCell
{
    public NTableView TableView;
    /// <summary>
    /// lua中定义的类型名
    /// </summary>
    [NoToLua]
    public string LuaClassName;

    /// <summary>
    /// lua中使用的所有GameObject
    /// </summary>
    public GameObject[] GameObjects;

    /// <summary>
    /// lua中使用到的自定义LuaWidget
    /// </summary>
    public NLuaWidgetBase[] LuaScripts;

    /// <summary>
    /// 树状通信根节点
    /// </summary>
    public NTreeRoot m_treeRoot;

    /// <summary>
    /// 获取tree-communication的根节点，防止被覆盖
    /// </summary>
    public NTreeRoot TreeRoot
    {
        get
        {
            if (m_treeRoot == null)
            {
                // Looked up in the parent hierarchy only while no root is set; the result is
                // cached in m_treeRoot.
                m_treeRoot = NGUITools.FindInParents<NTreeRoot>(gameObject);
            }
            return m_treeRoot;
        }
    }

    private Dictionary<string, GameObject> m_gameObjectsMap;

    [NoToLua]
    void Awake()
    {
        InitLua();
    }

    [NoToLua]
    public override void OnStart()
    {
        LuaScriptMgr.Instance.CallOjectLuaFunction(this, "OnStart");
    }

    void OnEnable()
    {
        LuaScriptMgr.Instance.CallOjectLuaFunction(this, "OnEnable");
    }

    void OnDisable()
    {
        LuaScriptMgr.Instance.CallOjectLuaFunction(this, "OnDisable");
    }

    private void InitLua()
    {
        // The Lua class path is LuaTablePath and LuaClassName joined by a dot; the class is loaded
        // first, then an instance is created and bound to this cell.
        string fullClass = string.Format("{0}.{1}", NConstValue.LuaTablePath, LuaClassName);
        LuaScriptMgr.Instance.LoadLuaClass(fullClass);
        LuaScriptMgr.Instance.InstanceLuaObject(LuaClassName, this);
    }

    public Dictionary<string, GameObject> GameObjectsMap
    {
        get
        {
            if (m_gameObjectsMap == null)
            {
                // Built once, on first access, and cached, so later changes to GameObjects are not
                // reflected; with duplicate names the first object wins and each later duplicate
                // is logged.
                m_gameObjectsMap = new Dictionary<string, GameObject>();

                for (int i = 0; i < GameObjects.Length; ++i)
                {
                    GameObject go = GameObjects[i];
                    string name = go.name;
                    if (!m_gameObjectsMap.ContainsKey(name))
                    {
                        m_gameObjectsMap.Add(name, go);
                    }
                    else
                    {
                        NDebug.LogWarning("GameObjectMap has the same object : {0}", name);
                    }
                }
            }
            return m_gameObjectsMap;
        }
    }

    public string[] LuaInstanceIDs
    {
        get
        {
            // IDs follow the order of LuaScripts.
            string[] ids = new string[LuaScripts.Length];
            for (int i = 0; i < LuaScripts.Length; ++i)
            {
                ids[i] = LuaScripts[i].InstanceID;
            }
            return ids;
        }
    }

    [NoToLua]
    public override void DrawCell(int index, System.Object data)
    {
        LuaScriptMgr.Instance.CallOjectLuaFunction(this, "DrawCell", index, data);
    }

    /// <summary>
    /// lua函数定义在cell上，可以直接使用
    /// local OnInit = function(luaScript) luaScript:Event("OnClick") end
    /// return WidgetHelper.Create(NLuaAutoMultiClickEvent, OnInit)
    /// </summary>
    void OnClick()
    {
        LuaScriptMgr.Instance.CallOjectLuaFunction(this, "OnClick");
    }

    public void Push(string eventKey, object data)
    {
        if (TreeRoot != null)
        {
            TreeRoot.Push(eventKey, data);
        }
        else
        {
            NDebug.LogError("m_treeRoot == null!");
        }
    }

    public object Value(string eventKey)
    {
        if (TreeRoot != null)
        {
            return TreeRoot.Value(eventKey);
        }
        else
        {
            NDebug.LogError("m-treeRoot == null, get value failed!");
            return null;
        }
    }
}

public class NLuaTableData : NTableData
{
    public NTableView TableView;
    /// <summary>
    /// lua中定义的类型名
    /// </summary>
    [NoToLua]
    public string LuaClassName;

    /// <summary>
    /// 获取该table对应的id
    /// </summary>
    public string InstanceID
    {
        get
        {
            // Unity's per-object instance ID, converted to a string.
            return GetInstanceID().ToString();
        }
    }

    [NoToLua]
    void Awake()
    {
        InitLua();
    }

    protected override void OnStart()
    {
        LuaScriptMgr.Instance.CallOjectLuaFunction(this, "OnStart");
    }

    void OnEnable()
    {
        LuaScriptMgr.Instance.CallOjectLuaFunction(this, "OnEnable");
    }

    void OnDisable()
    {
        LuaScriptMgr.Instance.CallOjectLuaFunction(this, "OnDisable");
    }

    private void InitLua()
    {
        string fullClass = string.Format("{0}.{1}", NConstValue.LuaTablePath, LuaClassName);
        LuaScriptMgr.Instance.LoadLuaClass(fullClass);
        LuaScriptMgr.Instance.InstanceLuaObject(LuaClassName, this);
    }


    [ContextMenu("ReLoad_Lua")]
    private void ReloadLua()
    {
        // Editor context-menu action that loads the Lua class again and rebinds a new Lua instance
        // to this component.
        InitLua();
    }

    [NoToLua]
    public override void InitData(System.Object data)
    {
        LuaScriptMgr.Instance.CallOjectLuaFunction(this, "InitData", data);
    }

    [NoToLua]
    public override int CellCount()
    {
        var result = LuaScriptMgr.Instance.CallOjectLuaFunction(this, "CellCount");
        // Only the first value Lua returns is used, converted to an int.
        return Convert.ToInt32(result[0]);
    }

    [NoToLua]
    public override System.Object CellData(int index)
    {
        var result = LuaScriptMgr.Instance.CallOjectLuaFunction(this, "CellData", index);
        return result[0];
    }

    [NoToLua]
    protected override void TreeData(string eventKey, System.Object data)
    {
        LuaScriptMgr.Instance.CallOjectLuaFunction(this, "TreeData", eventKey, data);
    }

    public void Push(string eventKey, System.Object data)
    {
        // Public entry point that forwards straight to NTableData.Push.
        base.Push(eventKey, data);
    }

    public void RegisterEvent(string eventKey, LuaFunction callback)
    {
        // Without a tree root nothing is registered and nothing is logged; the Lua callback
        // receives only the data, not the event key.
        if (TreeRoot != null)
        {
            TreeRoot.AddListener(eventKey, delegate(string eventkey, System.Object data)
            {
                callback.Call(data);
            });
        }
    }
}
