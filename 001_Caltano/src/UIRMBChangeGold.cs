/*
 * Shows an exchange of Rmb for gold, limited to a number of uses per day. Opening the panel hides
 * the result and batch sub-panels and calls RefrencePanel. RefrencePanel takes the daily limit
 * from the player's VIP level, and the used count, cost per use and batch size from the cached
 * sync response. It then fills the labels, getting gold amounts from a Lua formula. The single and
 * batch buttons check remaining uses and the Rmb balance before sending a request. When those
 * checks fail, they show a top-up tip or one of two VIP tips instead.
 */
using System;
using com.norbelio.common.proto.client;
using UnityEngine;

public class UIRMBChangeGold : NViewBase
{
	public GameObject m_assesntPanel;

	public UILabel m_todayCount;

	public AwardItem m_rmbItem;

	public AwardItem m_goldItem;

	public NContinueUseData m_continuePanel;

	private SyncBuyGoldResponse m_syncBuyGoldResponse = null;

	private int curUseCount;

	private int maxCanUseCount;

	private int curCost;

	private int continueUseCount;

	public UIRMBChangeGold()
	{
	}

	public override void OpenPanel(NIntent data)
	{
		base.OpenPanel(data);
		m_assesntPanel.SetActive(false);
		m_continuePanel.gameObject.SetActive(false);
		this.RefrencePanel(1);
	}

	/// <summary>
	/// The limit is reset to 0 first, so a missing VIP entry leaves no uses. If the sync response
	/// is null, the fields keep their earlier values and no label is refreshed. The count argument
	/// is pushed under "_ChangeBuyData" only when List_buyGoldData is non-null.
	/// </summary>
	public void RefrencePanel(int count)
	{
		this.maxCanUseCount = 0;
		NSysVipFunction vipFunction = NGlobal.VipFunctionList.VipFunction(NGlobal.MGame.Vip.VipLevel, 2);
		if (vipFunction != null)
		{
			this.maxCanUseCount = vipFunction.Count1;
		}
		this.m_syncBuyGoldResponse = (NGlobal.MGame.rmbChangeGoldPackage.GetData(null) as SyncBuyGoldResponse);
		if (this.m_syncBuyGoldResponse != null)
		{
			this.curUseCount = this.m_syncBuyGoldResponse.BuyCount;
			this.curCost = this.m_syncBuyGoldResponse.Cost;
			this.continueUseCount = this.m_syncBuyGoldResponse.ContinueUse;
			// Remaining uses come first, then the limit: a limit of 10 with 3 used gives 7 and 10.
			this.m_todayCount.text = NManagerLanguage.TextByKeyAndValue(342, new object[]
			{
				this.maxCanUseCount - this.curUseCount,
				this.maxCanUseCount
			});
			this.m_rmbItem.SetAward(CommonAwardType.RMB, this.curCost, false);
			// The gold shown is for the next use, since the used count is passed as the formula
			// index.
			this.m_goldItem.SetAward(CommonAwardType.GOLD, this.SetChangeGold(this.curUseCount), false);
			if (NGlobal.MGame.rmbChangeGoldPackage.List_buyGoldData != null)
			{
				this.m_assesntPanel.SetActive(true);
				base.Push("_ChangeBuyData", count);
			}
		}
	}

	/// <summary>
	/// Calls the Lua "GoldChangeFormula" with the use index and player level. It returns 0 unless
	/// exactly one value comes back.
	/// </summary>
	private int SetChangeGold(int count)
	{
		object[] array = LuaScriptMgr.Instance.CallLuaFunction("GoldChangeFormula", new object[]
		{
			count,
			NGlobal.MGame.playerInfo.Level
		});
		if (array.Length == 1)
		{
			return Convert.ToInt32(array[0]);
		}
		return 0;
	}

	public void OnUse_Btn()
	{
		if (this.maxCanUseCount - this.curUseCount > 0)
		{
			if (NGlobal.MGame.playerInfo.Rmb >= this.curCost)
			{
				NRequest.RmbChangeGoldRequest(false, this.curCost, 1);
				this.m_assesntPanel.SetActive(true);
			}
			else
			{
				NContainerLobby.Instance.TipTopUp();
			}
		}
		else if (NGlobal.MGame.ClientConfigState(ClientConfigType.SERVER_CONFIG_VIP))
		{
			NContainerLobby.Instance.OpenTips(80352);
		}
		else
		{
			NContainerLobby.Instance.VipLack(352);
		}
	}

	public void OnContinueUse_Btn()
	{
		// The whole batch must fit in the remaining uses: a limit of 10 with 5 used allows a batch
		// of 5 but not 6.
		if (this.maxCanUseCount - this.curUseCount >= this.continueUseCount)
		{
			// The total is the flat per-use cost times the batch size.
			if (NGlobal.MGame.playerInfo.Rmb >= this.curCost * this.continueUseCount)
			{
				NRequest.RmbChangeGoldRequest(true, this.curCost, this.continueUseCount);
				this.m_assesntPanel.SetActive(true);
				this.m_continuePanel.gameObject.SetActive(false);
			}
			else
			{
				NContainerLobby.Instance.TipTopUp();
			}
		}
		else if (NGlobal.MGame.ClientConfigState(ClientConfigType.SERVER_CONFIG_VIP))
		{
			NContainerLobby.Instance.OpenTips(80352);
		}
		else
		{
			NContainerLobby.Instance.VipLack(352);
		}
	}

	public void OnContinueUsePanel_Btn()
	{
		if (this.maxCanUseCount - this.curUseCount > 0)
		{
			this.m_continuePanel.gameObject.SetActive(true);
			int gold = 0;
			// This caps the stored field at 11, so OnContinueUse_Btn then requests the capped
			// count; 15 becomes 11.
			this.continueUseCount = ((this.continueUseCount <= 11) ? this.continueUseCount : 11);
			for (int i = 0; i < this.continueUseCount; i++)
			{
				// Sums the formula over consecutive use indexes. With 3 used and a batch of 2, it
				// adds the results for 3 and 4.
				gold += this.SetChangeGold(this.curUseCount + i);
			}
			this.m_continuePanel.SetContinueData(this.curCost * this.continueUseCount, gold, this.continueUseCount);
		}
		else if (NGlobal.MGame.ClientConfigState(ClientConfigType.SERVER_CONFIG_VIP))
		{
			NContainerLobby.Instance.OpenTips(80352);
		}
		else
		{
			NContainerLobby.Instance.VipLack(352);
		}
	}

	public void ColseContinueUsePanel_Btn()
	{
		this.m_continuePanel.gameObject.SetActive(false);
	}
}
