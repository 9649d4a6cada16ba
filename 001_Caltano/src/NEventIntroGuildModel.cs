/*
 * Calls the Lua table script's GetModelObjectByIndex with the guide's point parameter and uses the
 * returned cell's GameObject as the target. A call that doesn't return exactly one value logs a
 * missing-condition error. A result that isn't an NLuaTableCell leaves the target null, which is
 * logged too.
 */
using UnityEngine;
 
public class NEventIntroGuildModel : NEventIntroCustomHand   
{
    public NLuaTableData m_luaScript;

    protected override void InitEventObject(int introId)
    {
        m_eventObject = null;
        NIntroInfo introInfo = NGlobal.IntroInfo[introId];
        object[] param = LuaScriptMgr.Instance.CallOjectLuaFunction(m_luaScript, "GetModelObjectByIndex", introInfo.IntroPointParam);
        if (param != null && param.Length == 1)
        {
            var modelCell = param[0] as NLuaTableCell;
            if (modelCell != null)
            {
                m_eventObject = modelCell.gameObject;
            }
        }
        else
        {
            NDebug.LogError("IntroGuildModel no GuildModel condition");
        }

        if (m_eventObject == null)
        {
            NDebug.LogError("IntroGuildModel : {0} not find eventObject", introId);
        }
    }
}
