/*
 * Settings panel. It detects changes to the combined setting value between opening and closing,
 * and switches the account button between platform entry and logout. It also validates and submits
 * an activation code.
 */
using UnityEngine;

using System.Text.RegularExpressions;

using com.norbelio.common.proto.client;
    

public class UIPlayerSetting : NViewBase
{
    public TweenScale tweenscale;
    public GameObject inputPanel;
    public UIInput inputText;
    /// <summary>
    /// Snapshot of AllSetValue, taken in OpenPanel before the base call; it holds -1 before the
    /// first open.
    /// </summary>
    private int m_setValue = -1;

    public override void OpenPanel(NIntent data)
    {
        m_setValue = NGlobal.MGame.AllSetValue();

        base.OpenPanel(data);
		inputText.value = string.Empty;
		inputText.defaultText = NManagerLanguage.TextByKeyAndValue(436);

        if (NManagerChannel.Instance.SupportPlatform())
        {
            Push("account_btn_name", "account_set");
        }
        else
        {
            Push("account_btn_name", "account_logout");
        }
    }

    public override void ClosePanel()
    {
        base.ClosePanel();
        // Settings are sent and push data refreshed only if the combined value differs from the
        // snapshot, so closing with nothing changed sends nothing.
        if (m_setValue != NGlobal.MGame.AllSetValue())
        {
            NRequest.SetRequest(null);
            NManagerPush.Instance.SetPushData(); 
        }
    }

    public void EnterPlatform()
    {
        if (NManagerChannel.Instance.SupportPlatform())
        {
            NManagerChannel.Instance.EnterPlatform();
        }
        else
        {  
            NViewContainerBase.Instance.CreateInfo(NManagerLanguage.TextByKeyAndValue("conform_account_exit"),
                               EMessageType.EMT_TWOBTN, delegate
                               {
                                   NManagerChannel.Instance.Logout();
                               }, null);
        }
    }

    public void SetReward()
    {
        inputPanel.SetActive(true);
        tweenscale.ResetToBeginning();
        tweenscale.PlayForward();
    }
    public void CancelReward()
    {
        inputPanel.SetActive(false);
    }
    /// <summary>
    /// Accepts only codes of exactly ten characters, each a letter or digit and none in U+4E00 to
    /// U+9FA5. char.IsLetter counts those ideographs as letters, so the regex is what rejects them.
    /// Checks run in the order empty, too long, too short, then characters, and each failure shows
    /// its own tip without sending a request.
    /// </summary>
    public void EnterReward()
    {
        string text = inputText.value;
        if (text != string.Empty)
        {
            if (text.Length > 10)
            {
                NContainerLobby.Instance.OpenTips(758);
                return;
            }
            else if (text.Length < 10)
            {
                NContainerLobby.Instance.OpenTips(759);
                return;
            }
            else
            {
                bool flag = false;
                char[] array = text.ToCharArray();
                for (int i = 0; i < text.Length; i++)
                {
                    // flag becomes true at the first character that is neither letter nor digit,
                    // and the loop stops there, so a later valid character cannot clear it.
                    if (!char.IsLetter(array[i]) && !char.IsNumber(array[i]))
                    {
                        flag = true;
                        break;
                    }
                    else
                    {
                        flag = false;
                    }
                }
                Regex rg = new Regex("[\\u4e00-\\u9fa5]");
                if (rg.IsMatch(text) || flag)
                {
                    NContainerLobby.Instance.OpenTips(760);
                    return;
                }
   
                NRequest.RequestActivationCode(text, delegate
                                               {
                                                   inputPanel.SetActive(false);
                                                   NViewContainerBase.Instance.BackView();
                                                   // The code's reward is given by the server: the player's data is asked again.
                                                   NRequest.GetPlayerInfoRequest(delegate { });
                                               });
            }
        }
        else
        {
            NContainerLobby.Instance.OpenTips(761);
            return;
        }
    }

    public void OpenLuaChangeLanguage()
    {
        LuaScriptMgr.Instance.CallLuaFunction("OpenChangeLanguage");
    }
}
