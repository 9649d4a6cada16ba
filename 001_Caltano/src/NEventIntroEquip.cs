/*
 * Asks the Lua script GetFirstCanEquipObject for the object to point at. Only a single GameObject
 * result is used; otherwise the failure is logged and the guide stays closed.
 */
using UnityEngine;
 
public class NEventIntroEquip : NEventIntroCustomHand
{
    public NLuaWidgetBase m_luaScript;

    protected override void InitEventObject(int introId)
    {
        m_eventObject = null;
        object[] param = LuaScriptMgr.Instance.CallOjectLuaFunction(m_luaScript, "GetFirstCanEquipObject");
        if (param != null && param.Length == 1)
        {
            m_eventObject = param[0] as GameObject;
        }

        if (m_eventObject == null)
        {
            NDebug.LogError("IntroEquip not find object!");
        }
    }
}
