/*
 * Confirm panel for selling a list of items. OpenPanel copies the item ids into sellItemIDs,
 * pushes them to child widgets and plays a scale-in. SellAllItemButton sends the sell-all request
 * for the stored shop page and closes the view.
 */
using System.Collections.Generic;
using com.norbelio.common.proto.client;
using UnityEngine;

public class UISellAllItemPanel : NViewBase
{
	public GameObject aniObj;
	private List<int> sellItemIDs = new List<int>();
	private ShopPageType shopType = ShopPageType.SPT_STUFF;

	public UISellAllItemPanel()
	{
	}

	public override void OpenPanel(NIntent data)
	{
		base.OpenPanel(data);
		List<StuffInfo> myGoldItemList = data.Value<List<StuffInfo>>("_myGoldItemListData");
		shopType = data.Value<ShopPageType>("_openSwitchShopPage");
		// Cleared first so that reopening the panel does not add to ids from an earlier opening.
		sellItemIDs.Clear();
		for (int i = 0; i < myGoldItemList.Count; i++)
		{
			sellItemIDs.Add(myGoldItemList[i].ItemId);
		}
		Push("_sellItemIdList", sellItemIDs);
		aniObj.transform.localScale = Vector3.zero;
		iTween.ScaleTo(aniObj, new Vector3(1f, 1f, 1f), 0.45f);
	}

	public void SellAllItemButton()
	{
		NRequest.ShopSellAllItemRequest(shopType, null);
		NContainerLobby.Instance.BackView();
	}
}
