/*
 * Plays back the result of a multi-run level mop-up, one list entry per run. OpenPanel clears the
 * entries, reads the LevelMopUpResponse from the current view data, and starts a coroutine. The
 * coroutine reveals each run in turn, pushes its drops under a keyed event, scrolls, and after the
 * last run places the extra-drop entry. OnClickFinishedPlaying can stop the coroutine. SkipPlaying
 * then fills every entry at once and scrolls the panel straight to the end. The close button and
 * the two colliders switch state only when playback ends, by either path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UIRaidsPanel : NViewBase
{
	public UIScrollView m_scrollPanel;

	public UIButton m_closeButton;

	public NRaidsItem_2 addRaidsItem;

	public GameObject composeItemObj;

	/// <summary>
	/// Indexed by run number, so it needs at least as many entries as the response has runs.
	/// </summary>
	public NRaidsItem[] raidsItem;

	private com.norbelio.common.proto.client.LevelMopUpResponse _mopUpResponse;

	private int _mopUpTimes;

	private bool isLast;

	public float timeScale = 1f;

	public BoxCollider m_boxcollider;

	public BoxCollider m_boxcollider2;

	private float scrollPanel_y;

	/// <summary>
	/// Index of the run being shown; skipping is allowed only once this is past 0.
	/// </summary>
	private int waitInt = 0;

	public UIRaidsPanel()
	{
	}

	public override void OpenPanel(NIntent panelData)
	{
		base.OpenPanel(panelData);
		this.composeItemObj.SetActive(false);
		// Must run before the response is read, because resetItem zeroes the run count.
		this.ResetPosition();
		// Used only in the log output of SkipPlaying.
		this.scrollPanel_y = this.m_scrollPanel.transform.localPosition.y;
		this.waitInt = 0;
		this.m_closeButton.gameObject.SetActive(false);
		this.m_boxcollider.gameObject.SetActive(false);
		this.m_boxcollider2.gameObject.SetActive(true);
		this._mopUpResponse = NContainerLobby.Instance.CurrentViewData<com.norbelio.common.proto.client.LevelMopUpResponse>("LevelMopUpData");
		this._mopUpTimes = this._mopUpResponse.MopUpDropItemsCount;
		base.StartCoroutine(this.ContinuousPlay());
		NGlobal.MGame.VipShopPackage.IsSendVipMsg();
	}

	private IEnumerator ContinuousPlay()
	{
		int curIndex = 0;
		// Each run waits timeScale and then 0.3 s. With timeScale 1 and 3 runs, playback takes
		// about 3.9 s.
		while (curIndex < this._mopUpTimes)
		{
			this.waitInt = curIndex;
			this.raidsItem[curIndex].gameObject.SetActive(true);
			this.raidsItem[curIndex].SetTitelStr(curIndex + 1);
			this.raidsItem[curIndex].SetGridsPlay(this._mopUpResponse.GetMopUpDropItems(curIndex).DropItemCount, true);
			this.raidsItem[curIndex].SetExpAndGold(this._mopUpResponse.GetMopUpDropItems(curIndex).AccountExpAdd, this._mopUpResponse.GetMopUpDropItems(curIndex).GoldAdd);
			List<com.norbelio.common.proto.client.LevelDropItem> levelDropItem = new List<com.norbelio.common.proto.client.LevelDropItem>();
			for (int i = 0; i < this._mopUpResponse.GetMopUpDropItems(curIndex).DropItemCount; i++)
			{
				levelDropItem.Add(this._mopUpResponse.GetMopUpDropItems(curIndex).GetDropItem(i));
			}
			// Keys take the form "_dropData_0", "_dropData_1" and so on, one per run.
			string eventKey = string.Format("{0}_{1}", "_dropData", curIndex);
			base.Push(eventKey, levelDropItem);
			yield return new WaitForSeconds(this.timeScale);
			// Every run but the last pushes a scroll event. The last places the extra-drop entry
			// 200 units below the final run's entry and pushes its item ids and counts together in
			// one NIntent.
			if (curIndex != this._mopUpTimes - 1)
			{
				base.Push("_scollViewTrans", null);
			}
			else
			{
				this.isLast = true;
				this.addRaidsItem.gameObject.SetActive(this.isLast);
				this.addRaidsItem.transform.localPosition = new Vector3(this.raidsItem[curIndex].transform.localPosition.x, this.raidsItem[curIndex].transform.localPosition.y - 200f, 0f);
				int _count = this._mopUpResponse.ExtraDropItemCount;
				this.addRaidsItem.SetGridsPlay(_count);
				List<int> ExtraLevelDropItemID = new List<int>();
				List<int> ExtraLevelDropItemCount = new List<int>();
				for (int j = 0; j < _count; j++)
				{
					ExtraLevelDropItemID.Add(this._mopUpResponse.GetExtraDropItem(j).ItemId);
					ExtraLevelDropItemCount.Add(this._mopUpResponse.GetExtraDropItem(j).Count);
				}
				NIntent intent = new NIntent();
				intent.Push("_exarDropItemId", ExtraLevelDropItemID);
				intent.Push("_exarDropItemCount", ExtraLevelDropItemCount);
				base.Push("_dropExtraData", intent);
				int extraItemId = NGlobal.MGame.ComposeItemId;
				// The compose item appears only when ComposeItemId is positive.
				if (extraItemId > 0)
				{
					this.composeItemObj.SetActive(true);
					base.Push("_composeItem", null);
				}
			}
			yield return new WaitForSeconds(0.3f);
			int num = curIndex;
			curIndex = num + 1;
		}
		// Reached only if the coroutine was not stopped by a skip.
		this.m_closeButton.gameObject.SetActive(true);
		this.m_boxcollider.gameObject.SetActive(true);
		this.m_boxcollider2.gameObject.SetActive(false);
		yield break;
	}

	private void resetItem()
	{
		for (int i = 0; i < this.raidsItem.Length; i++)
		{
			this.raidsItem[i].gameObject.SetActive(false);
		}
		this.addRaidsItem.gameObject.SetActive(false);
		this._mopUpTimes = 0;
	}

	public void ResetPosition()
	{
		this.m_scrollPanel.ResetPosition();
		this.resetItem();
	}

	/// <summary>
	/// Rebuilds all runs from index 0, including those already shown, passing false to
	/// SetGridsPlay.
	/// </summary>
	private void SkipPlaying()
	{
		for (int i = 0; i < this._mopUpTimes; i++)
		{
			this.raidsItem[i].gameObject.SetActive(true);
			this.raidsItem[i].SetTitelStr(i + 1);
			this.raidsItem[i].SetGridsPlay(this._mopUpResponse.GetMopUpDropItems(i).DropItemCount, false);
			this.raidsItem[i].SetExpAndGold(this._mopUpResponse.GetMopUpDropItems(i).AccountExpAdd, this._mopUpResponse.GetMopUpDropItems(i).GoldAdd);
			List<com.norbelio.common.proto.client.LevelDropItem> levelDropItem = new List<com.norbelio.common.proto.client.LevelDropItem>();
			for (int j = 0; j < this._mopUpResponse.GetMopUpDropItems(i).DropItemCount; j++)
			{
				levelDropItem.Add(this._mopUpResponse.GetMopUpDropItems(i).GetDropItem(j));
			}
			string eventKey = string.Format("{0}_{1}", "_dropData", i);
			base.Push(eventKey, levelDropItem);
			if (i.Equals(this._mopUpTimes - 1))
			{
				this.addRaidsItem.gameObject.SetActive(true);
				this.addRaidsItem.transform.localPosition = new Vector3(this.raidsItem[i].transform.localPosition.x, this.raidsItem[i].transform.localPosition.y - 200f, 0f);
				int dropItemCount = this._mopUpResponse.ExtraDropItemCount;
				this.addRaidsItem.SetGridsPlay(dropItemCount);
				List<int> ExtraLevelDropItemID = new List<int>();
				List<int> ExtraLevelDropItemCount = new List<int>();
				for (int k = 0; k < dropItemCount; k++)
				{
					ExtraLevelDropItemID.Add(this._mopUpResponse.GetExtraDropItem(k).ItemId);
					ExtraLevelDropItemCount.Add(this._mopUpResponse.GetExtraDropItem(k).Count);
				}
				NIntent intent = new NIntent();
				intent.Push("_exarDropItemId", ExtraLevelDropItemID);
				intent.Push("_exarDropItemCount", ExtraLevelDropItemCount);
				base.Push("_dropExtraData", intent);
			}
		}
		// Entries are 200 units apart, so for 5 runs y is 824 and the clip offset is -800. The
		// panel shift and clip offset move in opposite directions, landing the view on the last
		// entry.
		float y = 24f + (float)((this._mopUpTimes - 1) * 200);
		Vector3 localPosition = new Vector3(0f, y, 0f);
		Vector3 ClipOffset = new Vector3(0f, (float)(-(float)((this._mopUpTimes - 1) * 200)), 0f);
		NDebug.Log("scrollPanel_y = {0}....y = {1}", new object[]
		{
			this.scrollPanel_y,
			y
		});
		this.m_scrollPanel.GetComponent<UIPanel>().transform.localPosition = localPosition;
		this.m_scrollPanel.GetComponent<UIPanel>().clipOffset = ClipOffset;
		this.m_closeButton.gameObject.SetActive(true);
		this.m_boxcollider.gameObject.SetActive(true);
		this.m_boxcollider2.gameObject.SetActive(false);
		int extraItemId = NGlobal.MGame.ComposeItemId;
		if (extraItemId > 0)
		{
			this.composeItemObj.SetActive(true);
			base.Push("_composeItem", null);
		}
	}

	public void OnClickFinishedPlaying()
	{
		// Clicking during the first run, or when there is only one run, does nothing.
		if (this._mopUpTimes > 1 && this.waitInt > 0)
		{
			// The spring is disabled before the panel position is set directly below.
			this.m_scrollPanel.DisableSpring();
			base.StopAllCoroutines();
			this.SkipPlaying();
		}
	}
}
