/*
 * Locks a lobby map icon and sets its widget alpha to 0.5 while its function is closed, or unlocks
 * it at full alpha when open. The state is applied once on start, and Event applies it again only
 * when the open state has changed.
 */
using UnityEngine;

public class NEventFunctionOpenMap : NEventFunctionOpen
{
    bool m_isOpen;

    public UIWidget m_widget;

    NLobbyMapIcon m_lobbyMap;

    protected override void OnStart()
    {
        m_lobbyMap = GetComponent<NLobbyMapIcon>();
        HandleFunction(FunctionIsOpen());
        base.OnStart();
    }

    public override void Event()
    {
        bool isOpen = FunctionIsOpen();

        if (m_isOpen != isOpen)
        {
            HandleFunction(isOpen);
        }
    }

    void HandleFunction(bool open)
    {
        // A zero tip index returns before m_isOpen is stored. While the function is open, every
        // later Event therefore sees a change and lands here again.
        if (m_tipTextIndex == 0)
        {
            NDebug.Log(ELogFilter.Tim, "{0} index = 0", m_functionType);
            return;
        }
        m_isOpen = open;
        //锁住
        m_lobbyMap.Islock = !open;

        float alpha = 1f;
        if (!open)
        {
            alpha = 0.5f;
        }
        m_widget.alpha = alpha;
        
    }
}
