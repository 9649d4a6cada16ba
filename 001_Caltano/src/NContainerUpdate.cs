/*
 * Sets up the container shown during updates. It claims the shared instance, records the init run
 * mode, and registers the login background plus the loading, waiting, message box, tips and
 * timeout views. On start it overlays the background with IsLogin false.
 */
using UnityEngine;

public class NContainerUpdate : NViewContainerBase
{
    public static NContainerUpdate Instance
    {
        get
        {
            return NViewContainerBase._instance as NContainerUpdate;
        }
    }

    protected override void Awake()
    {
        // Assigned here directly, so Instance resolves to this container as soon as it wakes.
        _instance = this;
        AddCurrentViewData(EViewRunMode.EPRM_Init, "PInit");

        RegisterViewBaseByPerfabBundlePath("UI/Login/UILoginBG", Vector3.zero);

      
        GameObject go = null;
        // The GameObject each registration returns is used to fetch that view's component into the
        // shared fields.
        go = RegisterViewBaseByPerfabPath("UI/Loading/UILoading", Vector3.zero, 10000);
        m_loading = go.GetComponent<NUILoading>();
        go = RegisterViewBaseByPerfabPath("UI/Loading/UIWaiting", Vector3.zero, 10200);
        _uiWait = go.GetComponent<NUIWaiting>();
        go = RegisterViewBaseByPerfabPath("UI/Loading/UIMessageBox", Vector3.zero, 10100);
        _message = go.GetComponent<NUIMessageBox>();
        go = RegisterViewBaseByPerfabPath("UI/Loading/UITips", Vector3.zero, 10300);
        m_tips = go.GetComponent<NUITips>();
        go = RegisterViewBaseByPerfabPath("UI/Lobby/UITimeOut", Vector3.zero, 10300);
        m_timeOut = go.GetComponent<NUITimeOut>();
    }

    protected override void Start()
    {
        base.Start();

        NIntent data = new NIntent();
        data.Push("IsLogin", false);
        OverLayerView("UILoginBG", data);
    }
}
