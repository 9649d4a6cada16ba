/*
 * One entry of a shop list. SetShopItem looks up the shop pool entry and its item, fills the name,
 * item widget and price display, and keeps the ids, count, price and currency type that
 * BuyShopItem later packs into an intent for the buy panel. Pointer events go to the base widget
 * item first and then to the assigned DragScrollView, so dragging over an entry still scrolls the
 * list.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NShopItem : NUIWidgetItem
{
	public NTreeRoot m_treeRoot;
	public UILabel m_ItemName;
	public NUIWidgetStuff m_stuffInfo;
	public AwardItem m_awardGroup;
	public GameObject m_bought;

	private int sysShopId;
	private int itemId;
	private int itemCount;
	private int price;
	private bool m_isBuy;
	private CommonAwardType commonType;
	private NSysShopPoolList shopItem;
	private UIDragScrollView m_dragScrollView;

	public UIDragScrollView DragScrollView
	{
		get { return m_dragScrollView; }
		set { m_dragScrollView = value; }
	}

	/// <summary>
	/// sold is the price; isBuy marks the entry as already bought, showing the bought marker and
	/// making BuyShopItem show tip 2027 instead of the buy panel.
	/// </summary>
	public void SetShopItem(int shopID, bool isBuy, CommonAwardType awardType, int sold)
	{
		sysShopId = shopID;
		m_isBuy = isBuy;
		price = sold;
		m_bought.SetActive(m_isBuy);
		shopItem = NGlobal.SysShopPool[shopID];
		NSysItemInfo itemInfo = NGlobal.SysItemInfoList[shopItem.shop_Item_ID];
		commonType = awardType;
		m_awardGroup.SetAward(awardType, sold, false);
		m_ItemName.text = itemInfo.Name.ToString();
		m_stuffInfo.SetItemId(shopItem.shop_Item_ID, shopItem.count);
		itemId = shopItem.shop_Item_ID;
		itemCount = shopItem.count;
	}

	/// <summary>
	/// Reads shopItem, so SetShopItem must have run; the values go under fixed string keys into an
	/// intent for the UIBuyItemPanel overlay.
	/// </summary>
	private void GreatIntent()
	{
		NIntent intent = new NIntent();
		intent.Push("_buyItemIdData", itemId);
		intent.Push("_buySoldPriceData", price);
		intent.Push("_buySoldTypeData", commonType);
		intent.Push("_buySysShopIdData", sysShopId);
		intent.Push("_buyItemCountData", itemCount);
		intent.Push("_buyItemPageTypeData", shopItem.page_Type);
		NContainerLobby.Instance.OverLayerView("UIBuyItemPanel", intent);
	}

	public void BuyShopItem()
	{
		if (!m_isBuy)
		{
			GreatIntent();
		}
		else
		{
			NContainerLobby.Instance.OpenTips(2027);
		}
	}

	protected override void OnPress(bool pressed)
	{
		base.OnPress(pressed);
		if (DragScrollView != null)
		{
			DragScrollView.OnPress(pressed);
		}
	}

	protected override void OnDrag(Vector2 delta)
	{
		base.OnDrag(delta);
		if (DragScrollView != null)
		{
			DragScrollView.OnDrag(delta);
		}
	}

	protected override void OnScroll(float delta)
	{
		base.OnScroll(delta);
		if (DragScrollView != null)
		{
			DragScrollView.OnScroll(delta);
		}
	}
}
