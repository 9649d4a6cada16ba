/*
 * Shows the player's profile and handles renaming. OpenPanel pushes name, icon, frame, level, user
 * id and the card level cap from the rank table entry for the player's level. RefreshPanel pushes
 * only icon and frame. The icon, frame and settings screens open as overlay views.
 */
using UnityEngine;

using com.norbelio.common.proto.client;

public class UIPlayerInfoPanel : NViewBase
{   
    public GameObject changeNamePanel;
    public TweenScale tweenscale;
    public UIInput inputName;

    public override void OpenPanel( NIntent data)
    {
        base.OpenPanel(data);

        PlayerInfo playerInfo = NGlobal.MGame.playerInfo; 

        Push("_playerName", playerInfo.NickName);
        Push("_playerIcon", playerInfo.Icon);
        Push("_playerIconKuang", playerInfo.Iconkuang);
        Push("_playerLevel", playerInfo.Level);

        // The rank table is indexed by player level, so every reachable level needs an entry.
        NPlayerRankInfo nPlayerRankInfo = NGlobal.PlayerRankInfoList[playerInfo.Level];
        Push("_cardMaxLv", nPlayerRankInfo.actor_Level_Max);
        Push("_expShow", null);

        Push("_userId", playerInfo.UserId);
    }

    public override void RefreshPanel()
    {
        base.RefreshPanel();

        PlayerInfo playerInfo = NGlobal.MGame.playerInfo;
        Push("_playerIcon", playerInfo.Icon);
        Push("_playerIconKuang", playerInfo.Iconkuang);
    }

    public void OpenTest()
    {
        NContainerLobby.Instance.OpenTips(98);
    }

    public void ChangeIcon()
    {    
        NContainerLobby.Instance.OverLayerView("UILuaChangeIcon", null);
    }

    public void ChangeKuang()
    {
        NContainerLobby.Instance.OverLayerView("UIChangeIconBg", null);
    }

    //修改角色名称
    public void ChangePlayerName()
    {
        changeNamePanel.SetActive(true);
        // Rewinding first makes the scale tween replay from its start on every open.
        tweenscale.ResetToBeginning();
        tweenscale.PlayForward();
    }
    public void CloseChangeNamePanel()
    {
        changeNamePanel.SetActive(false);
    }
    /// <summary>
    /// The same-name check runs before the empty check. The request runs inside
    /// OnChangePlayerName's callback with a wait indicator, which closes whether or not the update
    /// succeeds. The input is read when that callback runs. On success, the shown name comes from
    /// NGlobal.MGame.NickName, not from the input field.
    /// </summary>
    public void EnterChangeName()
    {
        if (inputName.value == NGlobal.MGame.NickName)
        {
            NContainerLobby.Instance.OpenTips(559);
            return;
        }
        if (inputName.value == string.Empty)
        {
            NContainerLobby.Instance.OpenTips(576);
            return;
        }
        NContainerLobby.Instance.OnChangePlayerName(() => {
            NContainerLobby.Instance.RunWait();
            NRequest.UpdateNickName(inputName.value, delegate(bool success)
            {
                NContainerLobby.Instance.CloseWait();
                if (success)
                {
                    NContainerLobby.Instance.OpenTips(560);
                    changeNamePanel.SetActive(false);
                    Push("_playerName", NGlobal.MGame.NickName);

                    NGlobal.MBehavior.PlayInfo();
                }
            }); 
        }); 
    } 

    public void OpenSetting()
    {
        NContainerLobby.Instance.OverLayerView("UIPlayerSetting", null);
    }
}
