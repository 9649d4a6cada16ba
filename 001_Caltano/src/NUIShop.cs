/*
 * Runs a shop view that has one page per ShopPageType. OpenPanel takes the current view's
 * ShowShopItemsResponse and the page type from the intent and calls UpdataPanel. UpdataPanel
 * restyles the title, shows the refresh time or a VIP countdown, and pushes the item list. The
 * arrow buttons move shopType to the next open page and request its items. The refresh button uses
 * a refresh item when one is owned and otherwise offers a paid refresh. The fields shopType and
 * shopItemRes are shared, and the UpdataShopRequest callbacks feed their responses back into
 * UpdataPanel.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using com.norbelio.common.proto.client;

public class NUIShop : NViewBase {

	public UILabel m_timeLabel;
	public UILabel m_panelTitle;
	public UISprite m_titleBg;

	public UISprite commonTitleBg;
	public UITexture itemIcon;
	public UILabel itemIconCount;
	
	public GameObject ItemObj;

	/// <summary>
	/// The page currently shown. The arrow buttons change it before their request returns, and the
	/// refresh dialogs read it.
	/// </summary>
	ShopPageType shopType = ShopPageType.COMMON_SHOP;

	/// <summary>
	/// The number of ShopPageType members. The arrow buttons wrap page numbers between 1 and this
	/// count, so stepping relies on the members being numbered 1 through this count.
	/// </summary>
	int enumLength = System.Enum.GetValues (typeof(ShopPageType)).Length;

	ShowShopItemsResponse shopItemRes;
	/// <summary>
	/// Keeps SetVipShopCountdownTime looping; once it is false, the loop ends on its next pass.
	/// </summary>
	bool isTimeTrue = false;

	public override void OpenPanel (NIntent data)
	{
		base.OpenPanel (data);
		shopItemRes = NContainerLobby.Instance.CurrentViewData<ShowShopItemsResponse>("shopData");
		shopType = data.Value<ShopPageType>("shopPageType");

		UpdataPanel(true, shopItemRes);
	}

	/// <summary>
	/// Called with isNewOpen true from opening and from the arrow buttons, which also passes
	/// isScrollReset true, checks for sellable items and starts the open animation. RefreshShop
	/// passes false, which skips those steps.
	/// </summary>
	void UpdataPanel(bool isNewOpen, ShowShopItemsResponse res) {

		shopItemRes = res;
		SetShopTitleBg (shopType);
		Push("isScrollReset", isNewOpen);	

		// On the VIP page, a player whose VIP level is below the configured limit gets a countdown
		// from VipShopPackage.endSecs. Otherwise endSecs is zeroed and the normal refresh time is
		// shown, as it is on every other page.
		if (shopType.Equals (ShopPageType.VIP_SHOP)) {
			int vipLevel = NGlobal.SysConfig.GetIntConfigValue("vip_shop_vipLv_limit");
			if(NGlobal.MGame.Vip.VipLevel < vipLevel)
			{
				isTimeTrue = true;
				StartCoroutine(SetVipShopCountdownTime());
			}
			else
			{
				isTimeTrue = false;
				NGlobal.MGame.VipShopPackage.endSecs = 0;
				m_timeLabel.text = SetRefrenseTime(shopType);
			}
		}
		else
		{
			isTimeTrue = false;
			m_timeLabel.text = SetRefrenseTime(shopType);
		}

		// Copies each ShopItems entry from the response into a new list; an empty response pushes
		// an empty list.
		List<ShopItems> m_shopItems = new List<ShopItems>();
		if(shopItemRes.ShopItemsList.Count > 0)
		{
			for(int i = 0; i < shopItemRes.ShopItemsList.Count; i++)
			{
				m_shopItems.Add (shopItemRes.GetShopItems(i));
			}
		}

		Push("_shopListIds", m_shopItems);


		if (isNewOpen) {
			StartCoroutine(ShowSellAllItem());
			Push("_openViewAnimation", 0.1f);
		}
	}

	/// <summary>
	/// Shows ItemObj with the refresh item's icon and owned count. When the item lookup yields
	/// null, the icon is left unchanged and the count shows "x0".
	/// </summary>
	void SetUpdateItemIcon(int itemid) {
		ItemObj.SetActive (true);
		NSysItemInfo b = NGlobal.SysItemInfoList [itemid];

		int count = 0;
		if (b != null) {
			count = NGlobal.MGame.StuffInfoPackage.ItemCount(itemid);
			itemIcon.mainTexture = NManagerGame.LoadStuffIcon(b.ResourceName);
		}

		itemIconCount.text = string.Format ("x{0}", count);
	}

	/// <summary>
	/// Each case sets the title text, title sprite, size and height position, tints commonTitleBg,
	/// and pushes the page's currency type and current balance as _awardItem. All cases except VIP
	/// then show that page's refresh item from config. A page type without a case leaves the title
	/// empty and pushes nothing.
	/// </summary>
	void SetShopTitleBg(ShopPageType m_shopPage) {

		string title = string.Empty;
		int itemid = 0;
		float addy = 0;

		// Carries the currency type and the player's balance, and is pushed under _awardItem.
		NIntent shopPriceAwardData = new NIntent();

		switch (m_shopPage) {


		case ShopPageType.COMMON_SHOP:
			title = NManagerLanguage.TextByKeyAndValue (2034);
			m_titleBg.spriteName = "sdbg01";
			m_titleBg.width = 150;
			m_titleBg.height = 33;
			
			addy = 316f;
			m_titleBg.gameObject.transform.localPosition = new Vector3 (0, addy, 0);
			
			commonTitleBg.color = new Color(0.47843137f, 0.25882354f, 0.19215687f);

			shopPriceAwardData.Push("_shopAwardType", CommonAwardType.AT_GOLD);
			shopPriceAwardData.Push("_shopAwardPrice",  NGlobal.MGame.playerInfo.Gold);
			Push("_awardItem", shopPriceAwardData);

			itemid = NGlobal.SysConfig.GetIntConfigValue("commomShopId");
			SetUpdateItemIcon (itemid);
			break;

		case ShopPageType.VIP_SHOP:
			title = NManagerLanguage.TextByKeyAndValue (2963);
			m_titleBg.spriteName = "sdbg02";

			addy = 316f;
			m_titleBg.gameObject.transform.localPosition = new Vector3 (0, addy, 0);
			m_titleBg.width = 150;
			m_titleBg.height = 33;
			
			commonTitleBg.color = new Color(0.28627452f, 0.43137255f, 0.7921569f);

			shopPriceAwardData.Push("_shopAwardType", CommonAwardType.AT_RMB);
			shopPriceAwardData.Push("_shopAwardPrice",  NGlobal.MGame.playerInfo.Rmb);
			Push("_awardItem", shopPriceAwardData);
			// The VIP page has no refresh item, so the icon another page may have shown is hidden
			// here.
			ItemObj.SetActive (false);
			break;

		case ShopPageType.COMPETITION_SHOP:
			title = NManagerLanguage.TextByKeyAndValue (2035);
			m_titleBg.spriteName = "sdbg03";

			addy = 316f;
			m_titleBg.gameObject.transform.localPosition = new Vector3 (0, addy, 0);
			
			m_titleBg.width = 250;
			m_titleBg.height = 39;
			
			commonTitleBg.color = new Color(0.88235295f, 0.5568628f, 0f);

			shopPriceAwardData.Push("_shopAwardType", CommonAwardType.AT_PVPCURRENCY);
			shopPriceAwardData.Push("_shopAwardPrice",  NGlobal.MGame.playerInfo.CompetitionGold);
			Push("_awardItem", shopPriceAwardData);

			itemid = NGlobal.SysConfig.GetIntConfigValue("competitiomShopId");
			SetUpdateItemIcon (itemid);
			break;

		case ShopPageType.BECOME_SHOP:
			title = NManagerLanguage.TextByKeyAndValue (2058);
			m_titleBg.spriteName = "sdbg05";

			addy = 316f;
			m_titleBg.gameObject.transform.localPosition = new Vector3 (0, addy, 0);
			
			m_titleBg.width = 185;
			m_titleBg.height = 75;

			commonTitleBg.color = new Color(0.39215687f, 0.25490198f, 0.7490196f);

			shopPriceAwardData.Push("_shopAwardType", CommonAwardType.AT_GIRL_GOLD);
			shopPriceAwardData.Push("_shopAwardPrice",  NGlobal.MGame.playerInfo.BecomeGold);
			Push("_awardItem", shopPriceAwardData);

			itemid = NGlobal.SysConfig.GetIntConfigValue("becomeShopId");
			SetUpdateItemIcon (itemid);
			break;

		case ShopPageType.GODROAD_SHOP:
			title = NManagerLanguage.TextByKeyAndValue (2061);
			m_titleBg.spriteName = "csbg017";

			addy = 320f;
			m_titleBg.gameObject.transform.localPosition = new Vector3 (0, addy, 0);
			
			m_titleBg.width = 325;
			m_titleBg.height = 68;
			
			commonTitleBg.color = new Color(0.6039216f, 0.27058825f, 0.27058825f);

			shopPriceAwardData.Push("_shopAwardType", CommonAwardType.AT_GODGOLD);
			shopPriceAwardData.Push("_shopAwardPrice",  NGlobal.MGame.playerInfo.GodGold);
			Push("_awardItem", shopPriceAwardData);

			itemid = NGlobal.SysConfig.GetIntConfigValue("godroadShopId");
			SetUpdateItemIcon (itemid);
			break;

		case ShopPageType.PATA_SHOP:
			title = NManagerLanguage.TextByKeyAndValue (2067);
			m_titleBg.spriteName = "ptbg011";

			addy = 322f;
			m_titleBg.gameObject.transform.localPosition = new Vector3 (0, addy, 0);
			m_titleBg.width = 325;
			m_titleBg.height = 70;
			
			commonTitleBg.color = new Color(0.43529412f, 0.24313726f, 0.24313726f);

			shopPriceAwardData.Push("_shopAwardType", CommonAwardType.AT_MAGICTOWERGOLD);
			shopPriceAwardData.Push("_shopAwardPrice",  NGlobal.MGame.playerInfo.DemonTowerGold);
			Push("_awardItem", shopPriceAwardData);

			itemid = NGlobal.SysConfig.GetIntConfigValue("pataShopId");
			SetUpdateItemIcon (itemid);
			break;

		case ShopPageType.APVP_SHOP:
			title = NManagerLanguage.TextByKeyAndValue ("apvp_shop_title");
			m_titleBg.spriteName = "sdbg04";

			addy = 322f;
			m_titleBg.gameObject.transform.localPosition = new Vector3 (0, addy, 0);
			m_titleBg.width = 280;
			m_titleBg.height = 91;
			
			commonTitleBg.color = new Color(0.8f, 0.5294118f, 0.6039216f);

			shopPriceAwardData.Push("_shopAwardType", CommonAwardType.AT_APVP);
			shopPriceAwardData.Push("_shopAwardPrice",  NGlobal.MGame.playerInfo.ApvpGold);
			Push("_awardItem", shopPriceAwardData);

			itemid = NGlobal.SysConfig.GetIntConfigValue("apvpShopId");
			SetUpdateItemIcon (itemid);
			break;

		case ShopPageType.GUILD_SHOP:
			title = NManagerLanguage.TextByKeyAndValue ("guild_shop_title");
			m_titleBg.spriteName = "sdbg06";
			
			addy = 308f;
			m_titleBg.gameObject.transform.localPosition = new Vector3 (0, addy, 0);
			m_titleBg.width = 316;
			m_titleBg.height = 76;
			
			commonTitleBg.color = new Color(0.6392157f, 0.7019608f, 1f);
			
			shopPriceAwardData.Push("_shopAwardType", CommonAwardType.AT_GUILD);
			shopPriceAwardData.Push("_shopAwardPrice",  NGlobal.MGame.playerInfo.GuildGold);
			Push("_awardItem", shopPriceAwardData);
			
			itemid = NGlobal.SysConfig.GetIntConfigValue("guildShopId");
			SetUpdateItemIcon (itemid);
			break;

		case ShopPageType.GHOST_STONE_SHOP:
			title = NManagerLanguage.TextByKeyAndValue ("ghost_stone_shop_title");
			m_titleBg.spriteName = "sdbg07";
			
			addy = 318f;
			m_titleBg.gameObject.transform.localPosition = new Vector3 (0, addy, 0);
			m_titleBg.width = 216;
			m_titleBg.height = 76;
			
			commonTitleBg.color = new Color(0.8666667f, 0.52156866f, 0.41960785f);
			
			shopPriceAwardData.Push("_shopAwardType", CommonAwardType.AT_GHOST_PIECE);
			shopPriceAwardData.Push("_shopAwardPrice",  NGlobal.MGame.playerInfo.GhostGold);
			Push("_awardItem", shopPriceAwardData);
			
			itemid = NGlobal.SysConfig.GetIntConfigValue("ghostStoneShopId");
			SetUpdateItemIcon (itemid);
			break;
		}

		m_panelTitle.text = title;
		
	}

	/// <summary>
	/// WaitForSeconds(0) still defers the rest to a later frame. If GetAllGoldItem returns any
	/// items, UISellAllItemPanel is overlaid with that list and the current page type.
	/// </summary>
	IEnumerator ShowSellAllItem() {
		yield return new WaitForSeconds(0);

		List<StuffInfo> stuffList = new List<StuffInfo> ();
		stuffList = NGlobal.MGame.StuffInfoPackage.GetAllGoldItem ();

		if (stuffList.Count > 0 && stuffList != null) {
			NIntent intent = new NIntent();
			
			intent.Push ("_myGoldItemListData", stuffList);
			intent.Push ("_openSwitchShopPage", shopType);

			NContainerLobby.Instance.OverLayerView("UISellAllItemPanel", intent);
		}
		
	}

	/// <summary>
	/// Opens a two-button dialog. On confirm, it looks up the player's stack of itemId and uses
	/// one. When the request completes, it broadcasts _stuffUpdate and reloads the page through
	/// RefreshShop, keeping the scroll position.
	/// </summary>
	void useItemUpdateShop(string str, int itemId) {

		string title = NManagerLanguage.TextByKeyAndValue (2000);
		string lBtn = NManagerLanguage.TextByKeyAndValue (196);

		NContainerLobby.Instance.CreateCustomInfo (str, title, lBtn, EMessageType.EMT_TWOBTN,
		                                           delegate {
			StuffInfo m_stuffinfo = NGlobal.MGame.StuffInfoPackage.GetStuffInfoByItemId(itemId);

			NRequest.RequestUseConsumeItem(m_stuffinfo.Id, 1, 0, delegate {
				NForestRoot.Broadcast("_stuffUpdate");
				RefreshShop();
				
			});
			
			
		}, null);

	}


	/// <summary>
	/// The dialog text is formatted with buyToFreshCost and buyToFreshNum - 1; for example, a cost
	/// of 20 and a number of 3 give 20 and 2. The Rmb balance is checked when the player confirms.
	/// Enough Rmb sends a refresh request with no callback; too little opens the top-up tip.
	/// </summary>
	void UseRmbRefrence(ShopPageType _shopType) {

		string str = NManagerLanguage.TextByKeyAndValue (2036, NGlobal.MGame.buyToFreshCost, NGlobal.MGame.buyToFreshNum - 1);
		string title = NManagerLanguage.TextByKeyAndValue (2000);
		string lBtn = NManagerLanguage.TextByKeyAndValue (230);

		NContainerLobby.Instance.CreateCustomInfo (str, title, lBtn, EMessageType.EMT_TWOBTN,
				delegate {
				if (NGlobal.MGame.playerInfo.Rmb >= NGlobal.MGame.buyToFreshCost) {
					NRequest.RefreshShopRequest (_shopType, null);
				} else {
					NContainerLobby.Instance.TipTopUp ();
				}
				}, null);

	}

	/// <summary>
	/// Every page except VIP reads its refresh item id from config. If the player owns at least
	/// one, the item route is offered; otherwise it falls back to UseRmbRefrence. The VIP page
	/// always uses its own inline paid dialog.
	/// </summary>
	public void ClickRefrenceTime() {
		switch(shopType)
		{
		case ShopPageType.COMMON_SHOP:
			int itemId = NGlobal.SysConfig.GetIntConfigValue("commomShopId");
			int itemCount = NGlobal.MGame.StuffInfoPackage.ItemCount (itemId);
			string str = NManagerLanguage.TextByKeyAndValue ("commonShop_upDate", itemCount);

			if (itemCount > 0) {
				useItemUpdateShop(str, itemId);
			}
			else {
				UseRmbRefrence(shopType);
			}
			break;

		case ShopPageType.COMPETITION_SHOP:
			int competitiomItemId = NGlobal.SysConfig.GetIntConfigValue("competitiomShopId");
			int competitiomItemCount = NGlobal.MGame.StuffInfoPackage.ItemCount (competitiomItemId);
			string competitioNstr = NManagerLanguage.TextByKeyAndValue ("competitionShop_upDate", competitiomItemCount);

			if (competitiomItemCount > 0) {
				useItemUpdateShop(competitioNstr, competitiomItemId);
			}
			else {
				UseRmbRefrence(shopType);
			}
			break;

		case ShopPageType.BECOME_SHOP:
			int becomeItemId = NGlobal.SysConfig.GetIntConfigValue("becomeShopId");
			int becomeItemCount = NGlobal.MGame.StuffInfoPackage.ItemCount (becomeItemId);
			string becomeStr = NManagerLanguage.TextByKeyAndValue ("becomeShop_upDate", becomeItemCount);
			
			if (becomeItemCount > 0) {
				useItemUpdateShop(becomeStr, becomeItemId);
			}
			else {
				UseRmbRefrence(shopType);
			}
			break;

		case ShopPageType.GODROAD_SHOP:
			int goldItemId = NGlobal.SysConfig.GetIntConfigValue("godroadShopId");
			int goldItemCount = NGlobal.MGame.StuffInfoPackage.ItemCount (goldItemId);
			string goldroadStr = NManagerLanguage.TextByKeyAndValue ("godroadShop_upDate", goldItemCount);
			
			if (goldItemCount > 0) {
				useItemUpdateShop(goldroadStr, goldItemId);
			}
			else {
				UseRmbRefrence(shopType);
			}
			break;

		case ShopPageType.VIP_SHOP:
			string vipstr = NManagerLanguage.TextByKeyAndValue (2036, NGlobal.MGame.buyToFreshCost, NGlobal.MGame.buyToFreshNum - 1);
			string vipTitle = NManagerLanguage.TextByKeyAndValue (2000);
			string viplBtn = NManagerLanguage.TextByKeyAndValue (230);
			NContainerLobby.Instance.CreateCustomInfo (vipstr, vipTitle, viplBtn, EMessageType.EMT_TWOBTN,
			                                           delegate {
				if (NGlobal.MGame.playerInfo.Rmb >= NGlobal.MGame.buyToFreshCost) {
					// This lambda reads the shopType field when the player confirms, whereas
					// UseRmbRefrence uses the page passed in when the dialog was opened.
					NRequest.RefreshShopRequest (shopType, null);
				} else {
					NContainerLobby.Instance.TipTopUp ();
				}
			}, null);

			break;

		case ShopPageType.PATA_SHOP:
			int pataItemId = NGlobal.SysConfig.GetIntConfigValue("pataShopId");
			int pataItemCount = NGlobal.MGame.StuffInfoPackage.ItemCount (pataItemId);
			string pataStr = NManagerLanguage.TextByKeyAndValue ("pataShop_upDate", pataItemCount);
			
			if (pataItemCount > 0) {
				useItemUpdateShop(pataStr, pataItemId);
			}
			else {
				UseRmbRefrence(shopType);
			}
			break;
			// 竞技场商店
		case ShopPageType.APVP_SHOP:
			int apvpItemId = NGlobal.SysConfig.GetIntConfigValue("apvpShopId");
			int apvpItemCount = NGlobal.MGame.StuffInfoPackage.ItemCount (apvpItemId);
			string apvpStr = NManagerLanguage.TextByKeyAndValue ("apvpShop_upDate", apvpItemCount);
			
			if (apvpItemCount > 0) {
				useItemUpdateShop(apvpStr, apvpItemId);
			}
			else {
				UseRmbRefrence(shopType);
			}
			break;

		case ShopPageType.GUILD_SHOP:
			int guildItemId = NGlobal.SysConfig.GetIntConfigValue("guildShopId");
			int guildItemCount = NGlobal.MGame.StuffInfoPackage.ItemCount (guildItemId);
			string guildStr = NManagerLanguage.TextByKeyAndValue ("guildShop_upDate", guildItemCount);
			
			if (guildItemCount > 0) {
				useItemUpdateShop(guildStr, guildItemId);
			}
			else {
				UseRmbRefrence(shopType);
			}
			break;

		case ShopPageType.GHOST_STONE_SHOP:
			int ghostStoneItemId = NGlobal.SysConfig.GetIntConfigValue("ghostStoneShopId");
			int ghostStoneCount = NGlobal.MGame.StuffInfoPackage.ItemCount(ghostStoneItemId);
			string ghostStoneStr = NManagerLanguage.TextByKeyAndValue("ghostStoneShop_upDate", ghostStoneCount);
			
			if (ghostStoneCount > 0) {
				useItemUpdateShop(ghostStoneStr, ghostStoneItemId);
			}
			else {
				UseRmbRefrence(shopType);
			}
			break;
		}
	}

	/// <summary>
	/// Calls the Lua function ShopRefreshTime with the page's integer value and puts localized text
	/// "2039" before the first result. An empty result array gives an empty string.
	/// </summary>
	string SetRefrenseTime(ShopPageType pageType) {

		object[] result = LuaScriptMgr.Instance.CallLuaFunction ("ShopRefreshTime", (int)pageType);

		if (result.Length > 0) {
			return string.Format("{0}{1}", NManagerLanguage.TextByKeyAndValue ("2039"), result[0].ToString ());
		}
		else{
			return string.Empty;
		}
	}

	IEnumerator SetVipShopCountdownTime() {
		while (isTimeTrue) {
			int next = NGlobal.MGame.VipShopPackage.endSecs;
			
			// When the time reaches zero, the flags are cleared and the loop ends; the label keeps
			// the last text it showed.
			if (next <= 0) {
				isTimeTrue = false;
				NGlobal.MGame.VipShopPackage.endSecs = 0;
				NGlobal.MGame.VipShopPackage.isSyncShow = false;
				break;
			}
			
			// Splits the seconds into hours, minutes and seconds. For example, 3725 gives 1, 2 and
			// 5, shown as "01:02:05" after the localized prefix. Hours do not wrap, so 90000 shows
			// "25:00:00".
			int nextsec = next % 60;
			int nextmin = (next / 60) % 60;
			int nexthour = next / 3600;
			
			string str = string.Format("{3}{0:D2}:{1:D2}:{2:D2}", nexthour, nextmin, nextsec, NManagerLanguage.TextByKeyAndValue ("2065"));
			m_timeLabel.text = str;

			yield return new WaitForSeconds(1f);	
		}
	}

	/// <summary>
	/// Steps backward to the nearest open page. From page 1 it checks 0 first, then wraps to
	/// enumLength and continues downward.
	/// </summary>
	public void ClickLeftBtn() {
		int type = (int)shopType - 1;
		bool isOpen = NGlobal.MGame.IsShopOpen(type);

		while (!isOpen) {
			type --;
			if(type < 1) {
				type = enumLength;
			}

			isOpen = NGlobal.MGame.IsShopOpen(type);
		}

		// The new page is stored before the response arrives; UpdataPanel(true, ...) restyles the
		// panel and fills the list when the response comes back.
		shopType = (ShopPageType)type;

		NRequest.UpdataShopRequest (shopType, delegate(ShowShopItemsResponse response) {
			UpdataPanel(true, response);
		});
	}

	/// <summary>
	/// Steps forward to the nearest open page. From enumLength it checks enumLength + 1 first, then
	/// wraps to 1 and continues upward.
	/// </summary>
	public void ClickRightBtn() {
		int type = (int)shopType + 1;
		bool isOpen = NGlobal.MGame.IsShopOpen(type);
		
		while (!isOpen) {
			type ++;
			if(type > enumLength) {
				type = 1;
			}
			
			isOpen = NGlobal.MGame.IsShopOpen(type);
		}

		shopType = (ShopPageType)type;

		NRequest.UpdataShopRequest (shopType, delegate(ShowShopItemsResponse response) {
			UpdataPanel(true, response);
		});

	}

	/// <summary>
	/// Reloads the current page with isNewOpen false, so there is no scroll reset, sell-all check
	/// or open animation.
	/// </summary>
	void RefreshShop() {

		NRequest.UpdataShopRequest (shopType, delegate(ShowShopItemsResponse response) {
			
			UpdataPanel(false, response);
			
		});

	}
}
