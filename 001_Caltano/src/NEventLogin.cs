/*
 * Drives the login button. It checks the entered name, disables the button while a login request
 * runs, then checks for resource downloads before entering the game. Tree data puts the button
 * back into its idle state.
 */
using UnityEngine;

/// <summary>
/// NEventLogin.
/// </summary>
public class NEventLogin : NTreeLeaf
{
    public Animation m_animation;
    public UIButton m_button;
    private bool m_requesting = false;
    private static InfoDelegate der;

    protected override void TreeData(string eventKey, object data)
    {
        ButtonState(false);
    }

    /// <summary>
    /// 登陆游戏
    /// </summary>
    public void ButtonLogin()
    {
        // An empty name, or one containing a space, is refused with a tip message and no request
        // is sent.
        if (string.IsNullOrEmpty(this.Value<string>("_loginName")) || this.Value<string>("_loginName").Contains(" "))
        {
            NViewContainerBase.Instance.OpenTips(NManagerLanguage.TextByKeyAndValue(193));
            return;
        }
        
        ButtonState(true);
        NRequest.RequestUserLogin(this.Value<string>("_loginName"), () =>
        {
			NViewContainerBase.StartWait();
			// The download check picks the next step. A positive count opens the download view
			// with the total length, -1 shows a one-button message that returns to the login
			// scene, and anything else finishes the login.
			NGlobal.MDownload2.CheckDown((int downCount, long length) =>
			{
				NDebug.Log("downCount : {0}", downCount);
				NViewContainerBase.StopWait();
				if (downCount > 0)
				{
					NIntent intent = new NIntent();
					intent.Push("downloadLength", length);
					NViewContainerBase.Instance.RunView(EViewRunMode.EPRM_OverLayer, "UIDownload", intent);
				}
                else if (downCount == -1)
                {
                    NViewContainerBase.Instance.CreateInfo(461, EMessageType.EMT_ONEBTN, () =>
                        {
                            NGlobal.MScene.OpenLoginScene();
                        });
                }
				else
				{
					LoginOver();
				}

            }, NManagerDownload2.EDownloadType.CommonResource);
        });
    }

    private void LoginOver()
    {
        NGlobal.MScene.HandleLogin();
    }

    /// <summary>
    /// 按钮相应
    /// </summary>
    private void ButtonState(bool isRequest)
    {
        // Repeated calls with the same state are ignored, so the animation is not restarted.
        if(isRequest == this.m_requesting)
        {
            return;
        }

        this.m_requesting = isRequest;

        if(!this.m_requesting)
        {
            m_animation.Play();
            m_button.isEnabled = true;
        }
        else
        {
            m_animation.Stop();
            m_button.isEnabled = false;
        }     
    }    
}
