/*
 * Checks the name stored under "_loginName" and submits it as the nickname, continuing to login on
 * success.
 */
using UnityEngine;

public class NInputName : MonoBehaviour
{
    public NTreeRoot m_treeRoot;

    public void SendName()
    {
        var name = m_treeRoot.Value<string>("_loginName");
        if (string.IsNullOrEmpty(name))
        {
            // An empty name shows tip 440 and never reaches the server.
            NViewContainerBase.Instance.OpenTips(440);
        }
        else if (!NManagerLanguage.isLawfulNickName(name))
        {
            NViewContainerBase.Instance.OpenTips("unlawfulNickName");
           
        }
        else
        {
            NViewContainerBase.StartWait();
            NRequest.UpdateNickName(name, (bool success) =>
                {
                    // The wait indicator stops whether or not the request succeeded; on failure
                    // nothing else happens.
                    NViewContainerBase.StopWait();
                    if (success)
                    {
                        NGlobal.MScene.HandleLogin();
                    }
                });
        }
    }

}
