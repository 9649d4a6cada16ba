/*
 * Shows and hides guide steps. Open picks one intro presenter from the intro's show type, opens it
 * and records the intro id; Close uses that stored id to pick the same presenter and close it.
 * When a lobby exists, its CheckBriefChat is passed true on open and false on close. OpenTip and
 * CloseTip toggle a separate tip object along with this object.
 */
using com.norbelio.common.proto.client;
using System;
using UnityEngine;

public class UIGuide : NViewBase
{
    public NIntroForce m_introForce;
    public NIntroWeak m_introWeak;
    public NIntroVirtual m_introVirtual;
    public NIntroVirtualHand m_introVirtualHand;
    public NIntroFunctionOpen m_functionOpen;
    public NIntroGameWeak m_introGameWeak;
    public GameObject m_gameTip;

    /// <summary>
    /// Stays -1 until the first Open. Close and CloseAndCompleteIntro depend on Open having set it.
    /// </summary>
    private int m_introId = -1;

    public void Open(int introId, GameObject eventObject)
    {
        gameObject.SetActive(true);
        m_introId = introId;
        NDebug.LogWarning(ELogFilter.Intro, "Guid Open Intro : {0}", introId);
        NIntroBase intro = IntroByShowType(introId);
        intro.Open(introId, eventObject);

        if(NContainerLobby.Instance != null)
        {
            NContainerLobby.Instance.CheckBriefChat(true);
        }
    }

    private NIntroBase IntroByShowType(int introId)
    {
        NIntroInfo introInfo = NGlobal.IntroInfo[introId];
        // Show types not listed below fall back to the forced intro presenter.
        switch((IntroShowType)introInfo.IntroShowType)
        {
            case IntroShowType.IST_VIRUTAL: return m_introVirtual;
            case IntroShowType.VIRTUAL_HAND: return m_introVirtualHand;
            case IntroShowType.DARK: return m_introWeak;
            case IntroShowType.IST_FUNCOPEN: return m_functionOpen;
            case IntroShowType.GAME_LOW: return m_introGameWeak;
        }
        return m_introForce;
    }

    public void Close()
    {
        NIntroBase intro = IntroByShowType(m_introId);
        intro.Close(m_introId);
        gameObject.SetActive(false);
        if (NContainerLobby.Instance != null)
        {
            NContainerLobby.Instance.CheckBriefChat(false);
        }
    }

    public void CloseAndCompleteIntro()
    {
        // Close runs first, and then the same stored id is marked complete in the intro manager.
        Close();
        NGlobal.MIntro.CompleteIntro(m_introId);
    }

    public void OpenTip()
    {
        gameObject.SetActive(true);
        m_gameTip.SetActive(true);
    }

    public void CloseTip()
    {
        gameObject.SetActive(false);
        m_gameTip.SetActive(false);
    }
}
