/*
 * Hosts the login scene: Awake registers the login background, download and name-input views, and
 * Start runs game initialization before opening the login background with IsLogin set to true.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NContainerIpHost : NViewContainerBase
{
    #region  属性

    public static NContainerIpHost Instance
    {
        get
        {
            return _instance as NContainerIpHost;
        }
    }

    #endregion

    #region 接口

    protected override void Awake()
    {
        base.Awake();

        RegisterViewBaseByPerfabPath("UI/Login/UILoginBG", Vector3.zero, 0);
        RegisterViewBaseByPerfabPath("UI/Login/UIDownload", Vector3.zero, 0);
        RegisterViewBaseByPerfabPath("UIInputName", "UI/Login/UIInputName", Vector3.zero, 0);
    }

    protected override void Start()
    {
        base.Start();
        NGlobal.MBehavior.GameInit();
        NIntent intent = new NIntent();
        intent.Push("IsLogin", true);
        OverLayerView("UILoginBG", intent);
    }

    #endregion
}
