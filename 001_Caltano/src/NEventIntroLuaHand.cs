/*
 * Calls the global Lua function named in m_luaFunctionName with the guide id and m_luaGameObject.
 * A single returned GameObject becomes the target; any other result is logged and keeps the guide
 * closed.
 */
using UnityEngine;
 
public class NEventIntroLuaHand : NEventIntroCustomHand
{
    public GameObject m_luaGameObject;
    public string m_luaFunctionName;

    protected override void InitEventObject(int introId)
    {
        m_eventObject = null;
        object[] param = LuaScriptMgr.Instance.CallLuaFunction(m_luaFunctionName,introId, m_luaGameObject);
        if (param != null && param.Length == 1)
        {
            m_eventObject = param[0] as GameObject;
        }

        if (m_eventObject == null)
        {
            NDebug.LogError("IntroId : {0} LuaHand failed", introId);
        }
    }
}
