/*
 * Player header in the lobby. Each OpenPanel reads the global player and VIP info and pushes
 * nickname, icon, frame, VIP level, Rmb, gold and level under string keys. Three buttons route to
 * buying stamina, the Rmb-to-gold overlay, or the Lua VIP panel.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class UILobbyPlayer : NViewBase
{

    /// <summary>
    /// 打开界面
    /// </summary>
    /// <param name="panelData"></param>
    public override void OpenPanel(NIntent panelData)
    {
        base.OpenPanel(panelData);
        SetPlayerInfo();
    }

    /// <summary>
    /// 设置玩家信息
    /// </summary>
    private void SetPlayerInfo()
    {
        // Values are read fresh on each open, so the header shows the state at open time only.
        com.norbelio.common.proto.client.PlayerInfo playerInfo = NGlobal.MGame.playerInfo;
        com.norbelio.common.proto.client.VipInfo vipInfo = NGlobal.MGame.Vip;

        Push("_playerName", playerInfo.NickName);
        Push("_playerIcon", playerInfo.Icon);
        Push("_playerIconKuang", playerInfo.Iconkuang);
        Push("_playerVip", vipInfo.VipLevel);
        Push("_playerRmb", playerInfo.Rmb);
        Push("_playerGold", playerInfo.Gold);
        // Stamina and experience keys are pushed with null; nothing from the player data is passed
        // for them here.
        Push("_playerHeart", null);
		Push ("_expShow" , null);
        Push("_playerLevel", playerInfo.Level);
    }

    /// <summary>
    /// 1点击体力，购买体力
    /// </summary>
    public void OnBuyHeart_Btn()
    {
        NContainerLobby.Instance.OnBuyNoHeart();
    }

    /// <summary>
    /// 2点击金币，前往换换钻石换金币
    /// </summary>
    public void OnBuyGold_Btn()
    {
        NContainerLobby.Instance.OverLayerView("UIRMBChangeGold");

    }

    /// <summary>
    /// 3点击钻石，跳转充值
    /// </summary>
    public void OnBuyRmb_Btn()
    {
        NManagerAnalytics . Instance . OpenEvent ("UILobbyClickToPurchases");
        LuaScriptMgr.Instance.CallLuaFunction("OpenVipPanel");
    }


}
