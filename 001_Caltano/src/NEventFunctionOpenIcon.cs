/*
 * Shows this object only while its function is open, then calls Event on the lobby icon grid.
 */
using UnityEngine;

public class NEventFunctionOpenIcon : NEventFunctionOpen
{
    public NLuaWidgetBase m_lobbyIconGrid;

    public override void Event()
    {
        gameObject.SetActive(FunctionIsOpen());
        m_lobbyIconGrid.Event();
    }
}
