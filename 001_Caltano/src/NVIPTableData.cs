/*
 * Drives a horizontally paged VIP level panel. TreeData jumps straight to a given level, while the
 * left and right buttons step one level at a time and spring the panel there. Each change records
 * the level in TramsVipLevel, pushes _vipGiftPacks and refreshes the buttons. isCanOnBtn blocks
 * further steps until a spring finishes.
 */
using System;
using UnityEngine;

public class NVIPTableData : NTreeLeaf
{
	public NTableView m_tableView;

	public UILabel m_vipLevel;
	public UIButton m_rightBtn;
	public UIButton m_leftBtn;

	public float height;

	public float localPosition_x;

	private int levelIndex;

	private bool isCanOnBtn = true;

	protected override void TreeData(string eventKey, object data)
	{
		// A level of 0 is shown and positioned as level 1.
		levelIndex = Convert.ToInt32(data);
		if(levelIndex.Equals(0)) {
			levelIndex = 1;
		}
		m_vipLevel.text = levelIndex.ToString();
		NGlobal.MGame.TramsVipLevel = levelIndex;

		// Each level sits one page width (height) further along x, and the clip offset moves
		// opposite to the panel so the visible area follows it. With localPosition_x 0, height 500
		// and level 3, x is -1000 and the clip offset is 1000; y stays at the panel's current
		// value.
		float x = localPosition_x - height * (levelIndex - 1);
		float y = -x;
		float z = m_tableView.m_panel.transform.localPosition.y;
		Vector3 position = new Vector3(x , z , 0);
		Vector3 clipoffset = new Vector3(y , z , 0);
		m_tableView.m_panel.transform.localPosition = position;
		m_tableView.m_panel.clipOffset = clipoffset;

		Push("_vipGiftPacks", null);
		SetBtn_State();
	}

	// -1 左滑 ， 1 右滑
	private void ChangePosition(int isRightOrLeft) 
	{
		SetBtn_State();

		// Touch stays masked while the panel springs; onFinished lifts the mask and lets the
		// buttons work again.
		NGlobal.MGame.MaskTouchEvent(false);
		float x =  m_tableView.m_panel.transform.localPosition.x + height * isRightOrLeft;
		float z = m_tableView.m_panel.transform.localPosition.y;
		Vector3 targetPositon = new Vector3(x,z,0);
		SpringPanel springPanel = SpringPanel.Begin(m_tableView.m_panel.gameObject,targetPositon,13);
		springPanel.onFinished = () => 
		{
			isCanOnBtn = true;
			NGlobal.MGame.MaskTouchEvent(true);
		};
		Push("_vipGiftPacks", null);
	}

	private void SetBtn_State()
	{
		int giftPacksState = NGlobal.MGame.GetVipGiftPacksState(1);
		// Pushed false first so the flag ends up true only when the level-1 gift pack state is 0
		// and the player's VIP level is at least 1.
		Push("_freePointByLeftBtn",false);
		if(giftPacksState == 0 && NGlobal.MGame.Vip.VipLevel >= 1)
		{
			Push("_freePointByLeftBtn",true);
		}
		// Level 0 is treated like level 1 here, and level 15 is the last level with no right
		// button.
		if(levelIndex.Equals(0) || levelIndex.Equals(1))
		{
			m_leftBtn.gameObject.SetActive(false);
			m_rightBtn.gameObject.SetActive(true);
		}
		else if(levelIndex.Equals(15))
		{
			m_rightBtn.gameObject.SetActive(false);
			m_leftBtn.gameObject.SetActive(true);
		}
		else
		{
			m_leftBtn.gameObject.SetActive(true);
			m_rightBtn.gameObject.SetActive(true);
		}
	}

	public void OnRightBtn()
	{
		if(!isCanOnBtn){
			return;
		}
		isCanOnBtn = false;
		// The level changes before ChangePosition, so the SetBtn_State call inside it already sees
		// the new level. Stepping right moves the panel by -1 page.
		levelIndex ++;
		m_vipLevel.text = levelIndex.ToString();
		NGlobal.MGame.TramsVipLevel = levelIndex; 
		ChangePosition(-1);
	}

	public void OnLeftBtn()
	{
		if(!isCanOnBtn){
			return;
		}
		isCanOnBtn = false;
		levelIndex --;
		m_vipLevel.text = levelIndex.ToString();
		NGlobal.MGame.TramsVipLevel = levelIndex; 
		ChangePosition(1);
	}
}
