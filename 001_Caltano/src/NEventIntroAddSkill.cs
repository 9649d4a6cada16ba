/*
 * Finds the skill slot to point at by calling the widget's Lua GetSkillObjectByType with the first
 * parameter of the SkillSlotCanAdd condition. Only a single returned GameObject is used; any other
 * result leaves the target null, which is logged and keeps the guide closed.
 */
using UnityEngine;
 
public class NEventIntroAddSkill : NEventIntroCustomHand
{
    public NLuaWidgetBase m_luaScript;

    protected override void InitEventObject(int introId)
    {
        m_eventObject = null;
        NIntroInfo introInfo = NGlobal.IntroInfo[introId];
        SIntroCondData data2 = introInfo.IntroCondDataByType(EIntroConditionType.SkillSlotCanAdd);
        if (data2 != null)
        {
            object[] param = LuaScriptMgr.Instance.CallOjectLuaFunction(m_luaScript, "GetSkillObjectByType", data2.Param1);
            if (param != null && param.Length == 1)
            {
                m_eventObject = param[0] as GameObject;
            }
        }

        if (m_eventObject == null)
        {
            NDebug.LogError("IntroAddSkill : {0} not find eventObject", introId);
        }
    }
}
