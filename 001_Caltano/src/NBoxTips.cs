/*
 * Shows a reward tooltip. ShowRewardsTips first hides every item slot and the background, then
 * shows one slot per reward and sizes the background to fit. A null list leaves all of it hidden.
 */
using System;
using System.Collections.Generic;
using com.norbelio.common.proto.client;
using UnityEngine;

public class NBoxTips : MonoBehaviour
{
	public NSelectStuffItem[] m_selectStuffItems;
	public UISprite m_boxBg;
	public int m_bestMiniWight = 1;

	public NBoxTips()
	{
	}

	private void TipsRefresh()
	{
		for (int i = 0; i < this.m_selectStuffItems.Length; i++)
		{
			(this.m_selectStuffItems[i].gameObject).SetActive(false);
		}
		(this.m_boxBg.gameObject).SetActive(false);
	}

	public void ShowRewardsTips(List<CommonReward> commonRewards)
	{
		this.TipsRefresh();
		if (commonRewards != null)
		{
			for (int i = 0; i < commonRewards.Count; i++)
			{
				(this.m_selectStuffItems[i].gameObject).SetActive(true);
				this.m_selectStuffItems[i].SetRewardsItem((CommonAwardType)commonRewards[i].Type, commonRewards[i].Id, commonRewards[i].Count);
			}
			(this.m_boxBg.gameObject).SetActive(true);
			this.m_boxBg.width = this.m_bestMiniWight;
			// Each reward after the first adds 60 to the width, so a minimum of 200 with 3 rewards
			// gives 200 + 2 × 60 = 320. There must be at least as many slots as rewards.
			if (commonRewards.Count > 1)
			{
				this.m_boxBg.width += (commonRewards.Count - 1) * 60;
			}
		}
	}
}
