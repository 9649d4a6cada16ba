/*
 * Binds a MonoBehaviour to a Lua object of class LuaClassName and relays Unity lifecycle calls and
 * C# calls to functions on it. Awake loads the class and creates the instance, so by the time
 * Unity calls OnEnable and then Start the Lua side can receive OnEnable and OnStart. Event,
 * CallLua and Enabled pass arguments to named Lua functions. GameObjectsMap gives name-based
 * access to GameObjects, and LuaInstanceIDs gives the instance ids of LuaScripts.
 */
using UnityEngine;
using NORBELIO;
using System.Collections.Generic;

public class NLuaWidgetBase : MonoBehaviour
{
    [NoToLua]
    public string LuaClassName;

    public GameObject[] GameObjects;

    public NLuaWidgetBase[] LuaScripts;

    NTreeRoot treeRoot;

    protected bool beInitLua = false;

    private Dictionary<string, GameObject> m_gameObjectsMap;

    protected virtual void Awake()
    {
        InitLua();
    }

    protected virtual void Start()
    {
        LuaScriptMgr.Instance.CallOjectLuaFunction(this, "OnStart");
    }

    private void OnEnable()
    {
        LuaScriptMgr.Instance.CallOjectLuaFunction(this, "OnEnable");
    }

    private void OnDisable()
    {
        LuaScriptMgr.Instance.CallOjectLuaFunction(this, "OnDisable");
    }

    protected void InitLua()
    {
        // The flag limits loading and instancing to at most once per component, however often this
        // is called.
        if (beInitLua)
            return;
        beInitLua = true;

        // The module path is LuaWidgetPath, a dot, then the class name.
        string lua = string.Format("{0}.{1}", NConstValue.LuaWidgetPath, LuaClassName);
        LuaScriptMgr.Instance.LoadLuaClass(lua);
        LuaScriptMgr.Instance.InstanceLuaObject(LuaClassName, this);
    }

    public Dictionary<string, GameObject> GameObjectsMap
    {

        get
        {
            // Built lazily on first read and then cached, so later edits to GameObjects are not
            // reflected. On a duplicate name the first object stays and a warning is logged.
            if (m_gameObjectsMap == null)
            {
                m_gameObjectsMap = new Dictionary<string, GameObject>();

                for (int i = 0; i < GameObjects.Length; i++)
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

    public string InstanceID
    {
        get { return this.GetInstanceID().ToString(); }
    }

    public string[] LuaInstanceIDs
    {
        get
        {
            // Entries keep the order of LuaScripts.
            string[] ids = new string[LuaScripts.Length];
            for (int i = 0; i < LuaScripts.Length; i++)
            {
                ids[i] = LuaScripts[i].InstanceID;
            }
            return ids;

        }
    }
 
    public void Event(params object[] param)
    {
        LuaScriptMgr.Instance.CallOjectLuaFunction(this, "Event", param);
    }

    public void CallLua(string functionName, params object[] param)
    {
        LuaScriptMgr.Instance.CallOjectLuaFunction(this, functionName, param);
    }

    public void Enabled(bool enabled)
    {
        LuaScriptMgr.Instance.CallOjectLuaFunction(this, "Enabled", enabled);
    }

    [ContextMenu("ReLoad_Lua")]
    void ReLoadLua()
    {
        InitLua();
    }
}
