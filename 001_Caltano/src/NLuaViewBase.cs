/*
 * Binds a view panel to a Lua object of the same name. On wake it loads the Lua class under the
 * panel path and creates an object for this component. It then forwards Start, enable, disable,
 * open, close and refresh to Lua functions of those names, each after the base behaviour.
 * Inspector-assigned objects and widget scripts are exposed to Lua by name and by instance ID, and
 * Lua can read or subscribe to tree data.
 */
using UnityEngine;
using System.Collections.Generic;

public class NLuaViewBase : NViewBase 
{
    //通过UnityInspector面板赋值，绑定
    public GameObject[] GameObjects;

    //通过UnityInspector面板赋值，绑定
    public NLuaWidgetBase[] LuaScripts;

    private string LuaClassName
    {
        get
        {
            // Strips the suffix Unity adds to instantiated copies, so a GameObject named
            // UIShop(Clone) maps to the Lua class UIShop.
            int index = gameObject.name.IndexOf("(Clone)");
            if (index != -1)
            {
                return gameObject.name.Substring(0, index);
            }
            return gameObject.name;
        }
    }

    private Dictionary<string, GameObject> m_gameObjectsMap;
    public Dictionary<string, GameObject> GameObjectsMap
    {
        get
        {
            // Built once on first access, so later changes to GameObjects are not seen; when names
            // repeat, the first object wins.
            if (m_gameObjectsMap == null)
            {
                m_gameObjectsMap = new Dictionary<string, GameObject>();
                for (int i = 0; i < GameObjects.Length; i++)
                {
                    GameObject go = GameObjects[i];
                    string goName = go.name;
                    if (!m_gameObjectsMap.ContainsKey(goName))
                    {
                        m_gameObjectsMap.Add(goName, go);
                    }
                    else
                    {
                        NDebug.LogWarning("GameObjectMap has the same object : {0}", goName);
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
            string[] retValue = new string[LuaScripts.Length];
            for (int i = 0; i < LuaScripts.Length; i++)
            {
                retValue[i] = LuaScripts[i].InstanceID;
            }

            return retValue;
        }
    }

    protected override void Awake()
    {
        // Lua loading happens first, ahead of the panel setup in base.Awake.
        InitLua();
        base.Awake();
    }

    protected virtual void Start()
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

    void InitLua()
    {
        string luaclass = string.Format("{0}.{1}", NConstValue.LuaPanelPath, LuaClassName);
        LuaScriptMgr.Instance.LoadLuaClass(luaclass);
        LuaScriptMgr.Instance.InstanceLuaObject(LuaClassName, this);
    }

    [NoToLua]
    public override void OpenPanel(NIntent data)
    {
        base.OpenPanel(data);
        LuaScriptMgr.Instance.CallOjectLuaFunction(this, "OpenPanel", data);
    }

    [NoToLua]
    public override void ClosePanel()
    {
        base.ClosePanel();
        LuaScriptMgr.Instance.CallOjectLuaFunction(this, "ClosePanel");
    }

    [NoToLua]
    public override void RefreshPanel()
    {
        base.RefreshPanel();
        LuaScriptMgr.Instance.CallOjectLuaFunction(this, "RefreshPanel");
    }

    [ContextMenu("ReLoad_Lua")]
    void ReLoadLua()
    {
        InitLua();
    }

    public object Value(string eventKey)
    {
        if (TreeRoot != null)
        {
            return TreeRoot.Value(eventKey);
        }
        return null;
    }

    public void RegisterEvent(string eventKey, LuaInterface.LuaFunction callback)
    {
        if (TreeRoot != null)
        {
            // Each call wraps the Lua function in a new delegate, so registering again adds
            // another listener instead of being rejected as a duplicate. The key is dropped and
            // Lua gets only the data, at once if a value is already stored.
            TreeRoot.AddListener(eventKey, (eventkey, data) => 
            {
                callback.Call(data);
            });
        }
    }
}
