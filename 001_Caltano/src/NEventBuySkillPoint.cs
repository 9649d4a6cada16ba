/*
 * Any tree event opens a two-button confirmation that shows the skill-point price. Confirming
 * checks the VIP unlock, then the player's Rmb, and only then sends the purchase request.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NEventBuySkillPoint : NTreeLeaf
{
    protected override void TreeData(string eventKey, object data)
    {
        ButtonBuySkillPoint();
    }

    /// <summary>
    /// 购买技能点
    /// </summary>
    public void ButtonBuySkillPoint()
    {
        // The price comes from SysPurchaseCost with 2 and today's current buy count, and it is
        // computed when the dialog opens rather than on confirm.
        int money = NGlobal.MGame.SysPurchaseCost(2, NGlobal.MGame.syncSkill.DailyCurrentCount);
        NViewContainerBase.Instance.CreateInfo(NManagerLanguage.TextByKeyAndValue(199, money), EMessageType.EMT_TWOBTN, () =>
        {
            if (!NGlobal.MGame.VipFunctionUnLock(EVipType.SkillBuy, 0))
            {
                if (NGlobal.MGame.ClientConfigState(ClientConfigType.ClientConfigType_TianWang))
                {
                    NContainerLobby.Instance.OpenTips(80246);
                }
                else
                {
                    NContainerLobby.Instance.VipLack(246);
                }
                return;
            }

            // The balance check uses the price captured when the dialog opened; the request
            // callback is empty.
            if (NGlobal.MGame.playerInfo.Rmb < money)
            {
                NContainerLobby.Instance.RmbLack();
                return;
            }
            NRequest.RequestBuySkill(() =>
            {
            });
        },null);
    }
}
