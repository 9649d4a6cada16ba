/*
 * Handles the player's choice of icon frame (kuang). Each of the four handlers checks whether the
 * player may use one fixed frame name. If the player may, and the frame differs from the current
 * one, it sends NRequest.UpdateIconName with the current icon name and that frame; if it is
 * already the current frame, it closes this view and shows tip 562. Eligibility differs per frame:
 * none for the default, any VIP level above zero, VIP level 11 or more, or a best competition
 * ranking of exactly 1. When eligibility fails, the tip shown depends on the handler and, for the
 * two VIP frames, on the CCT_BAN_MATCH client setting.
 */
using com.norbelio.common.proto.client;
using UnityEngine;

public class UIChangeIconBg : NViewBase {

    public override void OpenPanel(NIntent data)
    {
        base.OpenPanel(data);
        
    }

    /// <summary>
    /// No eligibility check here; only the already-in-use check applies.
    /// </summary>
    public void ChangeKuangDefault()
    {
        string kuang = "c2bgk1";
        // Choosing the frame already in use sends no request; the view closes and tip 562 is shown
        // instead.
        if (!NGlobal.MGame.IconKuang.Equals(kuang))
        {
            NRequest.UpdateIconName(NGlobal.MGame.IconName, kuang);
        }
        else
        {
            NContainerLobby.Instance.BackView();
            NContainerLobby.Instance.OpenTips(562);
        }
    }

    public void ChangeKuangVip()
    {
        // VipLevel 1 or higher qualifies. Level 0 falls through to the tip branch below.
        if (NGlobal.MGame.Vip.VipLevel > 0)
        {
            string kuang = "c2bgk2";
            if (!NGlobal.MGame.IconKuang.Equals(kuang))
            {
                NRequest.UpdateIconName(NGlobal.MGame.IconName, kuang);
            }
            else
            {
                NContainerLobby.Instance.BackView();
                NContainerLobby.Instance.OpenTips(562);
            }
        }
        else
        {
            // With CCT_BAN_MATCH set, text key 80565 is shown through NContainerLobby; otherwise
            // text key 565 is shown through NViewContainerBase.
            if (NGlobal.MGame.ClientConfigState(ClientConfigType.CCT_BAN_MATCH))
            {
                NContainerLobby.Instance.OpenTips(NManagerLanguage.TextByKeyAndValue(80565));
            }
            else
            {
                NViewContainerBase.Instance.OpenTips(NManagerLanguage.TextByKeyAndValue(565));
            }
        }
    }

    public void ChangeKuangVIP11()
    {
        // VipLevel 10 fails and 11 passes. On failure the tip is 80565 text when CCT_BAN_MATCH is
        // set, otherwise tip 571.
        if (NGlobal.MGame.Vip.VipLevel >= 11)
        {
            string kuang = "c2bgk3";
            if (!NGlobal.MGame.IconKuang.Equals(kuang))
            {
                NRequest.UpdateIconName(NGlobal.MGame.IconName, kuang);
            }
            else
            {
                NContainerLobby.Instance.BackView();
                NContainerLobby.Instance.OpenTips(562);
            }
        }
        else
        {
            if (NGlobal.MGame.ClientConfigState(ClientConfigType.CCT_BAN_MATCH))
            {
                NContainerLobby.Instance.OpenTips(NManagerLanguage.TextByKeyAndValue(80565));
            }
            else
            {
                NContainerLobby.Instance.OpenTips(571);
            }
        }
    }

    public void ChangeKuangPVP()
    {
        // Only a best ranking of exactly 1 qualifies. A ranking of 0, 2 or higher shows tip 566.
        if (NGlobal.MGame.playerInfo.CompetitionMaxRanking == 1)
        {
            string kuang = "c2bgk4";
            if (!NGlobal.MGame.IconKuang.Equals(kuang))
            {
                NRequest.UpdateIconName(NGlobal.MGame.IconName, kuang);
            }
            else
            {
                NContainerLobby.Instance.BackView();
                NContainerLobby.Instance.OpenTips(562);
            }
        }
        else
        {
            NContainerLobby.Instance.OpenTips(566);
        }
    }
	
}
