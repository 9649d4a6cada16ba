/*
 * Lobby menu view whose only handler sends the lobby container back to its home page.
 */
using UnityEngine;

public class UILobbyMenu : NViewBase {

    /// <summary>
    /// 点击返回按钮
    /// </summary>
    public void OnClickHomePage()
    {
        NContainerLobby.Instance.ReturnHomePage();
    }
}
