/*
 * Drives the arena challenge panel. On each TreeData it reads the cooldown and counts from the
 * competition package and shows one of four controls: the reset-cooldown button, the
 * remaining-challenge counter, the use-item button or the buy-count button. The click handlers
 * check currency, VIP limits and rank before sending requests through NRequest, mostly behind a
 * two-button confirmation. A coroutine updates the cooldown once per second, and when it ends it
 * pushes "_compititionContent1" so TreeData runs again without the cooldown.
 */
using System;
using UnityEngine;
using System.Collections;

using com.norbelio.common.proto.client;
using System.Collections.Generic;

public class NDataCompititionContent : NTreeLeaf 
{
	public UILabel m_num;
	public UILabel m_timer;
	public GameObject m_countObj;
	public GameObject buyCountObj;
    public GameObject useItemObj;
    public UIButton m_resetButton;
    public UILabel freeFreshLabel;
    public UILabel rmbLabel;
    public UILabel itemCountLabel;

	/// <summary>
	/// Holds the value passed into TreeData; it is sent back with the replace and buy-timer
	/// requests and when the panel pushes itself again.
	/// </summary>
	int freeCompetitionNum;
	
	int curTime;
	int curCount;
	bool isTime;

	int buyCountPrice;
    int buyFreshPrice;

    void initButtonState()
    {
        m_countObj.SetActive(false);
        m_resetButton.gameObject.SetActive(false);
        buyCountObj.SetActive(false);
        useItemObj.SetActive(false);
    }

	protected override void TreeData (string eventKey, object data)
	{
        base.TreeData(eventKey, data);
        freeCompetitionNum = Convert.ToInt32(data);
        curTime = NGlobal.MGame.CompetionPackage.SyncCompetion;
        // Remaining free challenges are the config total minus the number passed in; for example,
        // "Free_Competition_num" 5 with data 2 leaves curCount 3.
        curCount = NGlobal.SysConfig.GetIntConfigValue("Free_Competition_num") - freeCompetitionNum;
        initButtonState();
        // The price of the next refresh depends on how many refreshes have been bought already; a
        // result of 0 or less shows a localized text in place of a number.
        buyFreshPrice = NGlobal.MGame.SysPurchaseCost((int)EPurchaseTimesType.PTT_RankFreshMax, NGlobal.MGame.CompetionPackage.FreshCount);

        if (buyFreshPrice <= 0)
        {
            freeFreshLabel.text = NManagerLanguage.TextByKeyAndValue(2005);
        }
        else
        {
            buyFreshPrice = NGlobal.MGame.SysPurchaseCost((int)EPurchaseTimesType.PTT_RankFreshMax, NGlobal.MGame.CompetionPackage.FreshCount);
            freeFreshLabel.text = buyFreshPrice.ToString();
        }

        // The cooldown takes priority: while curTime is positive only the reset button is shown,
        // with the configured price for buying time, and the countdown starts.
        if (curTime > 0)
        {
            m_resetButton.gameObject.SetActive(true);
            rmbLabel.text = NGlobal.SysConfig.GetIntConfigValue("buyTimePrice").ToString();
            isTime = true;
            SetRefrushTime();
        }
        else
        {
            // Without a cooldown the order is remaining free challenges first, then the challenge
            // item in the bag, then buying a challenge priced by TodayBuyCount.
            if (curCount > 0)
            {
                m_countObj.SetActive(true);
				m_num.text =string.Format("{0}",curCount.ToString());
            }
            else
            {
                int itemId = NGlobal.SysConfig.GetIntConfigValue("pvpItemId");
                int itemCount = NGlobal.MGame.StuffInfoPackage.ItemCount(itemId);

                if (itemCount > 0)
                {
                    useItemObj.SetActive(true);
					itemCountLabel.text = string.Format("x{0}",itemCount);
                }
                else
                {
                    buyCountObj.SetActive(true);
                    buyCountPrice = NGlobal.MGame.SysPurchaseCost((int)EPurchaseTimesType.PTT_RankChallengeMax, NGlobal.MGame.CompetionPackage.TodayBuyCount);
                    rmbLabel.text = buyCountPrice.ToString();
                }
            }
        }
	}

    /// <summary>
    /// Rank 1 only gets a tip, so no replace request is sent for first place. The gold check uses
    /// the buyFreshPrice stored by the last TreeData.
    /// </summary>
    public void ClickReplaceRpc()
    {
        if (NGlobal.MGame.CompetionPackage.CurRank.Equals(1))
        {
            NContainerLobby.Instance.OpenTips(NManagerLanguage.TextByKeyAndValue("error_code_noChange"));
            return;
        }
        if (NGlobal.MGame.playerInfo.Gold >= buyFreshPrice)
        {
            NRequest.CompetitionReplaceRequest(freeCompetitionNum);
        }
        else
        {
            NContainerLobby.Instance.GoldLack();
        }
    }

	/// <summary>
	/// The Rmb balance is checked before the confirmation dialog opens, but the VIP unlock check
	/// runs only after the player confirms. The client config state CCT_ChangeTips decides which of
	/// the two tips is shown.
	/// </summary>
	public void ClickBuyTimerRpc()
	{
        int timePrice = NGlobal.SysConfig.GetIntConfigValue("buyTimePrice");
        if (NGlobal.MGame.playerInfo.Rmb >= timePrice)
        {
            string info = NManagerLanguage.TextByKeyAndValue(2028, timePrice);
            NContainerLobby.Instance.CreateInfo(info, EMessageType.EMT_TWOBTN, delegate()
            {
                NSysVipFunction vip = NGlobal.VipFunctionList.VipFunction(NGlobal.MGame.Vip.VipLevel, (int)VipFunctionType.VFT_SingleCooldown);
                if (vip == null || !vip.UnLock)
                {
                    if (NGlobal.MGame.ClientConfigState(ClientConfigType.CCT_ChangeTips))
                    {
                        NContainerLobby.Instance.OpenTips(NManagerLanguage.TextByKeyAndValue(80524));
                    }
                    else
                    {
                        string strInfo = NManagerLanguage.TextByKeyAndValue(524, NGlobal.VipFunctionList.VipFunctionUnLock((int)VipFunctionType.VFT_SingleCooldown));
                        NContainerLobby.Instance.OpenTips(strInfo);
                    }
                    return;
                }
                NRequest.BuyTimerRequest(LevelType.LVET_COMPETITION, freeCompetitionNum);
            }, null);
        }
        else
        {
            NContainerLobby.Instance.TipTopUp();
        }
    }

	/// <summary>
	/// A confirmed purchase goes through only while the VIP entry's Count1 is above TodayBuyCount;
	/// for example, Count1 3 with 3 purchases made is blocked, while 2 purchases sends
	/// BuyCountRequest.
	/// </summary>
	public void ClickBuyCountRpc()
    {
        if (NGlobal.MGame.playerInfo.Rmb >= buyCountPrice)
        {
            string info = NManagerLanguage.TextByKeyAndValue(2029, buyCountPrice);
            NContainerLobby.Instance.CreateInfo(info, EMessageType.EMT_TWOBTN, delegate()
            {
                NSysVipFunction vip = NGlobal.VipFunctionList.VipFunction(NGlobal.MGame.Vip.VipLevel, (int)VipFunctionType.VFT_PanelReset);
                if (vip == null || vip.Count1 <= NGlobal.MGame.CompetionPackage.TodayBuyCount)
                {
                    if (NGlobal.MGame.ClientConfigState(ClientConfigType.CCT_ChangeTips))
                    {
						NContainerLobby.Instance.OpenTips(82053);
                    }
                    else
                    {
						NViewContainerBase.Instance.OpenTips(2053);
                    }
                    return;
                }
                NRequest.BuyCountRequest(LevelType.LVET_COMPETITION);
            }, null);
        }
        else
        {
            NContainerLobby.Instance.TipTopUp();
        }
    }

    /// <summary>
    /// stuffInfo is looked up when the click happens and used later inside the confirm callback.
    /// After the item has been used, it broadcasts a bag update and refreshes this panel with
    /// CurCompetionCount.
    /// </summary>
    public void ClickUseItem()
    {
        int itemId = NGlobal.SysConfig.GetIntConfigValue("pvpItemId");
        int itemCount = NGlobal.MGame.StuffInfoPackage.ItemCount(itemId);
        com.norbelio.common.proto.client.StuffInfo stuffInfo = NGlobal.MGame.StuffInfoPackage.GetStuffInfoByItemId(itemId);

		string str = NManagerLanguage.TextByKeyAndValue("addPvp_item", itemCount);
        string strUse = NManagerLanguage.TextByKeyAndValue(2000);
        string strTake = NManagerLanguage.TextByKeyAndValue(196);

        NContainerLobby.Instance.CreateCustomInfo(str, strUse, strTake, EMessageType.EMT_TWOBTN,
            delegate()
            {
                NRequest.RequestUseConsumeItem(stuffInfo.Id, 1, 0,
                    delegate()
                    {
                        NForestRoot.Broadcast("_stuffUpdate");
                        NForestRoot.Broadcast("_compititionContent1", NGlobal.MGame.CompetionPackage.CurCompetionCount);
                    }
                );
            }
            , null);
    }

    /// <summary>
    /// Follows the same order as TreeData: a held item is used before a purchase is offered.
    /// </summary>
    public void ClickUseItemOrBuycount()
    {
        int itemId = NGlobal.SysConfig.GetIntConfigValue("pvpItemId");
        int itemCount = NGlobal.MGame.StuffInfoPackage.ItemCount(itemId);
        if (itemCount > 0)
        {
            ClickUseItem();
        }
        else
        {
            ClickBuyCountRpc();
        }
    }


    /// <summary>
    /// Starts a new coroutine on each call.
    /// </summary>
    public void SetRefrushTime()
    {
        StartCoroutine(SetCompetitionTime());
    }

    /// <summary>
    /// Each second it recomputes the remaining seconds from the shared package timer; for example,
    /// 125 gives "02:05". Minutes are taken modulo 60, so a full hour does not show.
    /// </summary>
    IEnumerator SetCompetitionTime()
    {
        while (isTime)
        {
            NSyncTimer syncTimer = NGlobal.MGame.CompetionPackage.SyncCompetitionTimer;
            int next = syncTimer.FullCompetitionTime(curTime);
            int nextsec = next % 60;
            int nextmin = (next / 60) % 60;

            string str = string.Format("{0:D2}:{1:D2}", nextmin, nextsec);
            m_timer.text = NManagerLanguage.TextByKeyAndValue(333, str);
            // At zero the loop stops and the package cooldown is cleared, which also restamps the
            // timer. freeCompetitionNum is then pushed back so the panel redraws without the
            // cooldown.
            if (next <= 0)
            {
                isTime = false;
                NGlobal.MGame.CompetionPackage.SyncCompetion = 0;
                Push("_compititionContent1", freeCompetitionNum);
            }
            yield return new WaitForSeconds(1);
        }
    }
}
