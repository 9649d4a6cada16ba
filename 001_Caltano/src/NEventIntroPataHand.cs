/*
 * Calls the named function on the Lua table script with the guide id and takes a single returned
 * GameObject as the target. Otherwise it logs the failure and the guide stays closed.
 */
using UnityEngine;
 
public class NEventIntroPataHand : NEventIntroCustomHand
{
    public NLuaTableData m_luaScript;
    public string m_luaFunctionName;

    protected override void InitEventObject(int introId)
    {
        m_eventObject = null;
        object[] param = LuaScriptMgr.Instance.CallOjectLuaFunction(m_luaScript, m_luaFunctionName, introId);

        if (param != null && param.Length == 1)
        {
            m_eventObject = param[0] as GameObject;
        }

        if (m_eventObject == null)
        {
            NDebug.LogError("IntroId : {0} extend lua hand failed!", introId);
        }
    }
}
