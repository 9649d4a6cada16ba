/*
 * Shows a confirmation view for buying one shop item and sends the purchase. OpenPanel reads the
 * item id, price, shop id, shop page type, count and currency type from the intent into fields. It
 * then fills in the name, description, owned count, icon and price, and for equipment the nonzero
 * stat lines read by reflection. OnBuy compares the player's balance in the chosen currency with
 * the stored price, then either calls buyRpcCall or shows a shortage prompt. OpenPanel has to run
 * before OnBuy, since OnBuy and buyRpcCall only use the fields it sets.
 */
using System.Collections.Generic;
using System.Reflection;
using com.norbelio.common.proto.client;

/// <summary>
/// 购买面板窗体
/// </summary>
public class NUIBuyItemPanel : NViewBase
{
	public NUILobbySingleStuffInfo m_singleStuffInfo;

	public NUIWidgetStuff widgeStuff;

	/// <summary>
	/// Displays the price with its currency icon; OpenPanel passes the stored currency type and
	/// price to SetAward.
	/// </summary>
	public AwardItem awardItem;

	public UILabel m_itemCount;

	//游戏物品数据表Id
	private int _buyItemId;

	//出售价格
	private int _buySoldPrice;

	//商店物品ID
	private int _sysShopId;

	//货币类型
	private CommonAwardType awardType = CommonAwardType.CAT_GOLD;

	//购买物品的商店类型
	private ShopPageType _pageType;

	public NUIBuyItemPanel() { }

	#region 服务器通信

	public override void OpenPanel(NIntent data)
	{
		base.OpenPanel(data);

		// These intent keys are the contract with whoever opens this panel; the values stored here
		// are reused later by OnBuy and buyRpcCall.
		_buyItemId = data.Value<int>("_buyItemIdData");
		_buySoldPrice = data.Value<int>("_buySoldPriceData");
		_sysShopId = data.Value<int>("_buySysShopIdData");
		_pageType = data.Value<ShopPageType>("_buyItemPageTypeData");
		// The count is only shown in the label; it is neither stored in a field nor sent with the
		// purchase request.
		var theItemCount = data.Value<int>("_buyItemCountData");
		awardType = data.Value<CommonAwardType>("_buySoldTypeData");

		// Looks up the item's static data by its id in the global item table; name, type,
		// introduction and stats all come from this record.
		NSysItemInfo item = NGlobal.SysItemInfoList[_buyItemId];

		m_singleStuffInfo.SetShowDescriptionLabel((int)item.ItemType, item.Introduce);
		awardItem.SetAward(awardType, _buySoldPrice, false);

		m_singleStuffInfo.SetItemName(item.Name); //名称
		// The owned quantity comes from the player's inventory package, not from the intent.
		m_singleStuffInfo.SetHaveNumLabel(NGlobal.MGame.StuffInfoPackage.ItemCount(_buyItemId)); //物品数
		widgeStuff.SetItemId(_buyItemId); //图标
		// The label is the localized text for key 2003 followed by x and the count, so a count of
		// 5 gives that text plus x5.
		m_itemCount.text = string.Format("{0} x{1}", NManagerLanguage.TextByKeyAndValue(2003), theItemCount);

		// Only equipment gets stat lines; other item types keep just the description set above.
		if (item.ItemType == EItemType.EST_Equipment)
		{
			//装备属性值
			var fieldList = new List<string>();
			// These strings must match property names on the item's class exactly, because they
			// are looked up by reflection below; their order also decides which label key each
			// stat uses.
			fieldList.Add("STR");
			fieldList.Add("DEX");
			fieldList.Add("INTEL");
			fieldList.Add("Blood");
			fieldList.Add("PhysicalAttack");
			fieldList.Add("MagicAttack");
			fieldList.Add("PhysicalDefence");
			fieldList.Add("MagicDefence");
			fieldList.Add("PhysicalCritical");
			fieldList.Add("MagicCritical");
			fieldList.Add("PhysicalPenetrate");
			fieldList.Add("MagicPenetrate");
			fieldList.Add("PhysicalStealLife");
			fieldList.Add("MagicStealLife");
			fieldList.Add("Speed");
			fieldList.Add("RecoverBlood");
			fieldList.Add("RecoverAnger");


			//装备属性值文本
			var fieldTxt = new List<string>();
			int fieldTxtStartIndex = 106;  //属性值的文本是从CN=106开始
			// Label keys are consecutive: the stat at index i uses key 106 + i, so STR uses 106
			// and RecoverAnger, at index 16, uses 122. Inserting or reordering a field shifts the
			// key of every field after it.
			for (int i = 0; i < fieldList.Count; i++)
			{
				fieldTxt.Add(NManagerLanguage.TextByKeyAndValue(i + fieldTxtStartIndex));
			}

			//确定有效的奖励显示在界面上的信息
			var showList = new List<string>();
			// showList and showListValue are parallel lists; every name added to one gets its
			// value added to the other at the same position.
			var showListValue = new List<int>();

			var type = item.GetType();
			for (var i = 0; i < fieldList.Count; i++)
			{
				var propertyObject = type.GetProperty(fieldList[i]);
				if (propertyObject != null)
				{
					// GetValue boxes the property value, and Equals(0) compares it with a boxed
					// int, so it matches only a property whose value is an int equal to zero.
					var value = propertyObject.GetValue(item, null);
					if (!value.Equals(0))
					{
						showList.Add(fieldTxt[i]);
						showListValue.Add(System.Convert.ToInt32(value));

					}
				}
				else
				{
					// A name missing from the item class is logged and skipped, so the panel still
					// opens with the remaining stats.
					NDebug.LogWarning("   property : {0} not find  !", fieldList[i]);
				}
			}
			m_singleStuffInfo.SetShowPropertyLabel(showList, showListValue);
			m_singleStuffInfo.SetReposionProperty();
		}
	}

	/// <summary>
	/// Each currency type is checked against its own balance field with &gt;=, so a balance exactly
	/// equal to the price allows the purchase. Gold and RMB shortages go to dedicated lobby
	/// prompts. The stone currencies show a two-button message whose action returns home and opens
	/// UILuaWishingWell with that currency in OpenfactoryType. Guild and ghost currencies only show
	/// a tip. A currency type not listed here does nothing.
	/// </summary>
	public void OnBuy()
	{
		if (awardType.Equals(CommonAwardType.CAT_GOLD))
		{
			if (NGlobal.MGame.playerInfo.Gold >= _buySoldPrice)
			{
				buyRpcCall();
			}
			else
			{
				NContainerLobby.Instance.GoldLack();
			}

		}
		else if (awardType.Equals(CommonAwardType.CAT_RMB))
		{
            if (NGlobal.MGame.playerInfo.Rmb >= _buySoldPrice)
            {
				buyRpcCall();
            }
            else
            {
				NContainerLobby.Instance.TipTopUp();
            }

		}
		else if (awardType.Equals(CommonAwardType.CAT_CONTESTSTONE))
		{
			if (NGlobal.MGame.playerInfo.CompetitionGold >= _buySoldPrice)
			{
				buyRpcCall();
			}
			else
			{
				NContainerLobby.Instance.CreateInfo(2026, EMessageType.EMT_TWOBTN, () =>
				{
					NContainerLobby.Instance.ReturnHomePage();

					NIntent _intent = new NIntent();
					_intent.Push("OpenfactoryType", (int)CommonAwardType.CAT_CONTESTSTONE);
					NContainerLobby.Instance.OverLayerView("UILuaWishingWell", _intent);
				});
			}
		}
		else if (awardType.Equals(CommonAwardType.CAT_BECOMESTONE))
		{
			if (NGlobal.MGame.playerInfo.BecomeGold >= _buySoldPrice)
			{
				buyRpcCall();
			}
			else
			{
				NContainerLobby.Instance.CreateInfo(2059, EMessageType.EMT_TWOBTN, () =>
				{
					NContainerLobby.Instance.ReturnHomePage();

					var _intent = new NIntent();
					_intent.Push("OpenfactoryType", (int)CommonAwardType.CAT_BECOMESTONE);
					NContainerLobby.Instance.OverLayerView("UILuaWishingWell", _intent);
				});
			}
		}
		else if (awardType.Equals(CommonAwardType.CAT_GODSTONE))
		{
			if (NGlobal.MGame.playerInfo.GodGold >= _buySoldPrice)
			{
				buyRpcCall();
			}
			else
			{
				NContainerLobby.Instance.CreateInfo(2062, EMessageType.EMT_TWOBTN, () =>
				{
					NContainerLobby.Instance.ReturnHomePage();

					NIntent _intent = new NIntent();
					_intent.Push("OpenfactoryType", (int)CommonAwardType.CAT_GODSTONE);
					NContainerLobby.Instance.OverLayerView("UILuaWishingWell", _intent);
				});
			}
		}
		else if (awardType.Equals(CommonAwardType.CAT_DEMON_TOWER_STONE))
		{
			if (NGlobal.MGame.playerInfo.DemonTowerGold >= _buySoldPrice)
			{
				buyRpcCall();
			}
			else
			{
				NContainerLobby.Instance.CreateInfo(2068, EMessageType.EMT_TWOBTN, () =>
				{
					NContainerLobby.Instance.ReturnHomePage();

					NIntent _intent = new NIntent();
					_intent.Push("OpenfactoryType", (int)CommonAwardType.CAT_DEMON_TOWER_STONE);
					NContainerLobby.Instance.OverLayerView("UILuaWishingWell", _intent);
				});
			}
		}
		else if (awardType.Equals(CommonAwardType.CAT_ANTISACRASTONE))
		{
			if (NGlobal.MGame.playerInfo.ApvpGold >= _buySoldPrice)
			{
				buyRpcCall();
			}
			else
			{
                // Unlike the other stone branches, this message comes from a string key resolved
                // through NManagerLanguage rather than from a numeric message id.
                NContainerLobby.Instance.CreateInfo(NManagerLanguage.TextByKeyAndValue("apvpGold_not"),
                 EMessageType.EMT_TWOBTN, () =>
                {
                    NContainerLobby.Instance.ReturnHomePage();

                    var _intent = new NIntent();
                    _intent.Push("OpenfactoryType", (int)CommonAwardType.CAT_ANTISACRASTONE);
                    NContainerLobby.Instance.OverLayerView("UILuaWishingWell", _intent);
                });
			}
		}
		else if (awardType.Equals(CommonAwardType.CAT_GUILD_MONEY))
		{
			if (NGlobal.MGame.playerInfo.GuildGold >= _buySoldPrice)
			{
				buyRpcCall();
			} 
			else
			{
				var promptText = NManagerLanguage.TextByKeyAndValue("currency_no_enough");
				NContainerLobby.Instance.OpenTips(promptText);
			}
		}
		else if (awardType.Equals(CommonAwardType.CAT_GHOST_STONE))
		{

			if (NGlobal.MGame.playerInfo.GhostGold >= _buySoldPrice)
			{
				buyRpcCall();
			}
			else
			{

				var promptText = NManagerLanguage.TextByKeyAndValue("ghostGold_not");
				NContainerLobby.Instance.OpenTips(promptText);
			}
		}
	}



	/// <summary>
	/// Sends the purchase, then closes this view at once with BackView, without waiting for the
	/// server reply. When the success callback runs, it builds a ShopItems record marked as bought,
	/// with the shop id, currency and price. It broadcasts that record on _cashShopData and reads
	/// this panel's fields at the time it runs.
	/// </summary>
	private void buyRpcCall()
	{
		NRequest.ShopItemBuyRequest(_sysShopId, _pageType, awardType, () =>
		{
			//成功购买后刷新数据
			var builder = ShopItems.CreateBuilder();
			builder.SysShopId = _sysShopId;
			builder.IsBuy = true;
			builder.Type = awardType;
			builder.Sold = _buySoldPrice;

			NForestRoot.Broadcast("_cashShopData", builder.Build());
		});

		NViewContainerBase.Instance.BackView();

	}

	#endregion


}
