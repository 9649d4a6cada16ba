/*
 * Detail view for one item, with two follow-up sections: a compose rule and a where-to-get list.
 * isClickBtm lets either button act only once until Reset clears it. saveItemId holds the ids the
 * sections use. FillGetToWayData reads its last entry, so the list must not be empty whenever that
 * method runs.
 */
using System;
using System.Collections.Generic;
using com.norbelio.common.proto.client;
using UnityEngine;

public class UITalentPropDetail : NViewBase
{
	public UIButton m_ButtomRule;
	public UIButton m_ButtonGetToWay;
	public GameObject m_ComposePanel;
	public NUIWidgetStuff m_mainStuff;
	private bool isClickBtm;
	private NSysItemInfo _itemInfo;
	private List<int> saveItemId = new List<int>();
	private List<int> savePartType = new List<int>();

	public UITalentPropDetail()
	{
	}

	public override void OpenPanel(NIntent data)
	{
		base.OpenPanel(data);
		// Reset runs after base.OpenPanel and before the new id is added, so the list holds only
		// this item.
		Reset();
		int stuffId = Convert.ToInt32(data.Value("StuffID"));
		_itemInfo = NGlobal.SysItemInfoList[stuffId];
		saveItemId.Add(_itemInfo.ID);
		Push("_saveItemIdList", saveItemId);
		Push("_itemIdList", saveItemId);
		UpdataEquipment();
	}

	private void UpdataEquipment()
	{
		Push("_infoData", _itemInfo.ID);
		Push("_itemName", _itemInfo.Name);
		Push("_fillMainStuffData", _itemInfo.ID);
		ShowButtonType();
	}

	private void ShowButtonType()
	{
		if (!isClickBtm)
		{
			NSysItemConfig NSysItemConfig = NGlobal.SysItemConfigList[_itemInfo.ID];
			// An item with a compose config that is not ECT_Weapon_Hung gets the rule button, and
			// its id is pushed for composing; any other item gets the where-to-get button.
			if (NSysItemConfig != null && _itemInfo.ConsumeType != EConsumeType.ECT_Weapon_Hung)
			{
				(m_ButtonGetToWay.gameObject).SetActive(false);
				(m_ButtomRule.gameObject).SetActive(true);
				Push("_composeIdList", _itemInfo.ID);
			}
			else
			{
				(m_ButtonGetToWay.gameObject).SetActive(true);
				(m_ButtomRule.gameObject).SetActive(false);
			}
		}
	}

	public override void RefreshPanel()
	{
		base.RefreshPanel();
		UpdataEquipment();
		// A refresh also clears NGlobal.MGame.ComposeItemId and always refills the where-to-get
		// section.
		NGlobal.MGame.ComposeItemId = 0;
		FillGetToWayData();
	}

	public void OnComposeRule()
	{
		if (!isClickBtm)
		{
			Push("_changePosition", 1);
			(m_ComposePanel).SetActive(true);
			isClickBtm = true;
			ShowButtonType();
			Push("_part_2_Open", true);
			savePartType.Add(2);
			Push("_itemIdList", saveItemId);
			Push("_composeIdList", _itemInfo.ID);
		}
	}

	public void OnGetToWay()
	{
		if (!isClickBtm)
		{
			Push("_changePosition", 1);
			(m_ComposePanel).SetActive(true);
			isClickBtm = true;
			ShowButtonType();
			FillGetToWayData();
		}
	}

	public void OnOK()
	{
		NViewContainerBase.Instance.BackView();
		// Reset runs after BackView so the next opening starts with empty lists and both sections
		// closed.
		Reset();
	}

	public void Reset()
	{
		isClickBtm = false;
		(m_ComposePanel).SetActive(false);
		Push("_changePosition", 0);
		treeRoot.Push("_part_3_Open", false);
		treeRoot.Push("_part_2_Open", false);
		saveItemId.Clear();
		savePartType.Clear();
	}

	private void FillGetToWayData()
	{
		Push("_part_3_Open", true);
		Push("_openViewAnimation", 0.5f);
		savePartType.Add(3);
		int i = saveItemId.Count - 1;
		Push("_itemId", saveItemId[i]);
	}
}
