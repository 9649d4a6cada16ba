/*
 * Sends a click on this object to its Lua instance's function named EventName.
 */
using UnityEngine;

public class NLuaEventButton : NLuaWidgetBase
{
    [NoToLua]
    public string EventName = "OnClick";
    public void OnClick()
    {
        LuaScriptMgr.Instance.CallOjectLuaFunction(this, EventName);
    }

}
