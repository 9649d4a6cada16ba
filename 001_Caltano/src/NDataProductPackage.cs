/*
 * Keeps the player's purchase state from the server: per-product buy counts, monthly and weekly
 * card info, the life card flag, first-charge and monthly growth pack flags, and the order ids
 * still awaiting a result. InitProduct fills the cache, and the time helpers compare card end
 * times with server time from the sync timer. Buy starts a channel payment and keeps its callback
 * in m_buyCallback. On success it records the order id, and HandleAnySDKQuery polls the server
 * through CrontabQuery. DisplayResult then shows each result in one dialog after another, updating
 * counts and cards, and clears the callback once the list is used up.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using Google.ProtocolBuffers;
using com.norbelio.common.proto.client;
using LuaInterface;

/* 服务器产品及购买专用数据 */
public class NDataProductPackage : NDataPackage
{
	/// <summary>
	/// Keyed by product id. InitProduct replaces the whole map. Because ProductInfo is an immutable
	/// protobuf message, AddProductCount stores a rebuilt copy instead of editing an entry.
	/// </summary>
	private Dictionary<string, ProductInfo> m_productInfoMap = new Dictionary<string, ProductInfo>();		/* 产品购买记录信息(后台缓存る) */
	private MonthlyCardInfo m_monthlyCardInfo					= null;												// 月卡/周卡信息(后台缓存)
	private WeekCardInfo m_weekCardInfo							= null;
	private bool m_bHasBoughtLifeCard							= false;
	/// <summary>
	/// Order ids returned by the channel whose server result has not been shown yet. CrontabQuery
	/// keeps polling until the result count reaches this count, and DisplayResult removes each id
	/// it shows.
	/// </summary>
	private List<string> m_orderList							= new List<string>();								// 未查询的订单编号

	private string m_processProductId							= string.Empty;										// 购买时选择的商品ID
	/// <summary>
	/// Callback of the purchase in progress. A new Buy overwrites it. It is cleared on cancel,
	/// failure or an empty query, and after the last result has been shown.
	/// </summary>
	private Callback m_buyCallback;

	/// <summary>
	/// The setters only ever store true here and in m_accept, and a missing key reads as false.
	/// </summary>
	private Dictionary<string,bool> m_rechargeed				= new Dictionary<string, bool>();					/* 该产品是否已经充值过,该结构针对首冲 */
	private Dictionary<string,bool> m_accept					= new Dictionary<string, bool>();					/* 该产品是否已经领取过,该结构针对首冲 */
	/// <summary>
	/// A missing key reads as 0 days.
	/// </summary>
	private Dictionary<string,int> m_monthPacketRemainDay		= new Dictionary<string, int>();					/* 月成长等级礼包 */
	/// <summary>
	/// Unlike the other lookups, a missing key reads as true.
	/// </summary>
	private Dictionary<string,bool> m_monthPakcetFirstOpen		= new Dictionary<string, bool>();					/* 月成长等级礼包 */

	/* 月成长礼包 */
	public MonthlyCardInfo MonthlyCardInfo { get {return m_monthlyCardInfo;}set{m_monthlyCardInfo = value;} }
	/* 周成长礼包 */
	public WeekCardInfo WeekCardInfo { get {return m_weekCardInfo;}set{m_weekCardInfo = value;} }
	public List<string> OrderIdList { get{return m_orderList;} }
	/* 购买礼包玩家购买时存储的ProductItemId */
	public string ProcessProductId { get {return m_processProductId;} set {m_processProductId = value;} }
	/* 已充值钻石数 */
	public int RechargeedDiamond {get; set;}
	/* 充值状态true-已充值过首冲  false-尚未充值过首冲*/
	public bool Rechargeed {get; set;}
	/* 领取状态true-已领取首冲奖励  false-尚未领取首冲奖励*/
	public bool Accept {get; set;}
	/* 充值首冲产品 */
	public void SetProdectRechargeed(string productId)
	{
		if(!m_rechargeed.ContainsKey(productId))
		{
			m_rechargeed.Add(productId,true);
		}
		else
		{
			m_rechargeed[productId] = true;
		}
	}
	/* 获取产品是否已充值 */
	public bool GetProductIsRechargeed(string productId)
	{
		bool beRechargeed = false;
		if(m_rechargeed.ContainsKey(productId))
		{
			beRechargeed = m_rechargeed[productId];
		}
		return beRechargeed;
	}
	/* 领取首冲产品 */
	public void SetProductAccept(string productId)
	{
		if(!m_accept.ContainsKey(productId))
		{
			m_accept.Add(productId,true);
		}
		else
		{
			m_accept[productId] = true;
		}
	}
	/* 获取产品是否已领取 */
	public bool GetProductIsAccept(string productId)
	{
		bool beAccepted = false;
		if(m_accept.ContainsKey(productId))
		{
			beAccepted = m_accept[productId];
		}
		return beAccepted;
	}
	/* 设置月成长礼包剩余天数 */
	public void SetMonthPacketReminDay(string productId,int days)
	{
		if(!m_monthPacketRemainDay.ContainsKey(productId))
		{
			m_monthPacketRemainDay.Add(productId,days);
		}
		else
		{
			m_monthPacketRemainDay[productId] = days;
		}
	}
	/* 获取月成长礼包剩余天数 */
	public int GetMonthPacketRemainDay(string productId)
	{
		int days = 0;
		if(m_monthPacketRemainDay.ContainsKey(productId))
		{
			days = m_monthPacketRemainDay[productId];
		}
		return days;
	}
	/* 设置月成长礼包是否为一次开启 */
	public void SetMonthPacketIsFirstOpen(string productId,bool isFirst)
	{
		if(!m_monthPakcetFirstOpen.ContainsKey(productId))
		{
			m_monthPakcetFirstOpen.Add(productId,isFirst);
		}
		else
		{
			m_monthPakcetFirstOpen[productId] = isFirst;
		}
	}
	/* 获取月成长礼包是否为一次开启 */
	public bool GetMonthPacketIsFirstOpen(string productId)
	{
		bool isFirst = true;
		if(m_monthPakcetFirstOpen.ContainsKey(productId))
		{
			isFirst = m_monthPakcetFirstOpen[productId];
		}
		return isFirst;
	}
	/// <summary>
	/// Can only clear ActivityPackage.IsFirstPurchaseIsShow and never sets it to true. The flag
	/// stays as it is when a cached diamond product still has purchases left, or when the first
	/// player event of type 7 still qualifies.
	/// </summary>
	public void CheckFirstPurchaseIsNeedShow()
	{
		bool beShow = false;

		// Only products with a cached buy record are checked, so a diamond product that was never
		// bought does not keep the flag here.
		foreach(ProductInfo info in m_productInfoMap.Values)
		{
			ProductInfo productInfo = info as ProductInfo;
			string productId = productInfo.ProductId;
			NProductInfo contentInfo = NGlobal.ProductList.ProductInfoByProductId(productId);
			/* 没有该购买物品或非钻石 */
			if(contentInfo == null || !contentInfo.DiamondCharge)
				continue;

			int limtTimes = ProductBuyCount(productId);
			if (limtTimes < contentInfo.LimitTimes) {
				beShow = true;
				break;
			}
		}

		if(!beShow)
		{
			ArrayList list = NGlobal.MGame.ActivityPackage.GetPlayerEventByType(7);
			PlayerEvent playerEvent = list[0] as PlayerEvent;
			int target = playerEvent.Target;
			bool beAccept = playerEvent.IsAccept;
			bool beRechargeed = Rechargeed;
			bool beReceved = Accept;
			// && binds tighter than ||. For example, target 0 with Rechargeed true and Accept
			// false keeps the flag, while target 5 with the event already accepted does not.
			if(target > 0 && !beAccept && !beReceved || target <= 0 && beRechargeed && !beReceved)
			{
				beShow = true;
			}
		}
		
		if (!beShow) {
			NGlobal.MGame.ActivityPackage.IsFirstPurchaseIsShow = false;
		}
	}

	/// <summary>
	/// Turns each daily reward into an NRewardItemData. A null or empty list logs an error and
	/// returns null, not an empty list, so callers must check for null.
	/// </summary>
	public ArrayList GetMonthPacketRewardDatas(SyncMonthPacketResponse response)
	{
		ArrayList list = new ArrayList();
		IList<CommonReward> rewards = response.EachDayRewardList;
		if(rewards != null && rewards.Count > 0)
		{
			foreach(CommonReward info in rewards)
			{
				CommonReward reward = info as CommonReward;
				NRewardItemData data = new NRewardItemData();
				data.AwardType = (CommonAwardType)Convert.ToInt32(reward.Type);
				data.AwardId = reward.Id;
				data.AwardCount = reward.Count;
				list.Add(data);
			}
			return list;
		}
		NDebug.LogError("Month packet eachDayReward is null");
		return null;
	}

	/// <summary>
	/// Write-only. The value is read through HasBoughtLifeCard.
	/// </summary>
	public bool LifeCard
	{
		set {m_bHasBoughtLifeCard = value;}
	}

	/// <summary>
	/// The order list is cleared in place. The first-charge and growth pack dictionaries and the
	/// life card flag keep their values.
	/// </summary>
	public override void ClearData()
	{
		base.ClearData();
		m_productInfoMap	= null;
		m_monthlyCardInfo	= null;
		m_weekCardInfo		= null;		
		m_orderList.Clear();
	}

	/// <summary>
	/// Returns 0 when there is no week card info and 1 when info exists but IsWeekCard is false. It
	/// returns 2 for a week card that still has time, and 3 when GetWeekCardLeftTimes reports no
	/// time left. ProductIdList offers the weekly card only in state 1.
	/// </summary>
	public int WeekCardInfoState()
	{
		if (m_weekCardInfo != null)
		{
			if (m_weekCardInfo.IsWeekCard)
			{
				ArrayList arr = GetWeekCardLeftTimes();
				int total = (int)arr[0];
				int current = (int)arr[1];
				bool beEffective = (bool)arr[2];
				if (total <= 0 && current <= 0 && !beEffective)
				{
					return 3;
				}
				return 2;
			}
			return 1;
		}
		return 0;
	}
	
	/// <summary>
	/// True while MonthlyLeftDay is non-zero, that is, while the card's end time is still ahead of
	/// server time.
	/// </summary>
	public bool MonthlyCardEffect()
	{
		int days = MonthlyLeftDay();
		return days == 0 ? false : true;
	}
	
	/// <summary>
	/// Rounds up to whole days. For example, 90000 seconds left gives 1 day with a remainder of
	/// 3600, so the result is 2, while exactly 86400 seconds gives 1.
	/// </summary>
	public int MonthlyLeftDay()
	{
		int leftDay = 0;
		if (m_monthlyCardInfo != null)
		{
			SyncHeart syncHeart		= NGlobal.MGame.syncHeart;
			int left				= m_monthlyCardInfo.EndTime - NGlobal.MGame.syncTimer.NowServerTime(syncHeart.CurrentTime);
			if (left > 0)
			{
				leftDay				= left / 86400;				// 秒数换算成天
				if (left % 86400 != 0) 								// 当前时间离刷新时间不到1天，也算1天
				{
					leftDay++;
				}
			}
		}
		return leftDay;
	}
	
	/// <summary>
	/// Returns [days, hours] without rounding up. For example, 90000 seconds gives 1 day, and
	/// (90000/3600)%24 = 25%24 gives 1 hour. Both values are 0 when there is no card or it has run
	/// out.
	/// </summary>
	public ArrayList GetMonthlyLeftTimes()
	{
		ArrayList arrayList = new ArrayList();
		int leftDay = 0;
		int leftHour = 0;
		if (m_monthlyCardInfo != null)
		{
			SyncHeart syncHeart		= NGlobal.MGame.syncHeart;
			int left				= m_monthlyCardInfo.EndTime - NGlobal.MGame.syncTimer.NowServerTime(syncHeart.CurrentTime);
			if (left > 0)
			{
				leftDay				= left / 86400;				// 秒数换算成天
				if (left % 86400 != 0)
				{
					leftHour	= (left / 3600) % 24;
				}
			}
		}
		arrayList.Add(leftDay);
		arrayList.Add(leftHour);
		return arrayList;
	}
	
	/// <summary>
	/// Returns [days, hours, effective], which WeekCardInfoState reads by index. Effective is true
	/// only when EndTime is positive and still ahead of server time.
	/// </summary>
	public ArrayList GetWeekCardLeftTimes()
	{
		ArrayList arrayList = new ArrayList();
		int leftDay = 0;
		int leftHour = 0;
		bool effective = false;
		if (m_weekCardInfo != null && m_weekCardInfo.EndTime > 0)
		{
			SyncHeart syncHeart		= NGlobal.MGame.syncHeart;
			int left				= m_weekCardInfo.EndTime - NGlobal.MGame.syncTimer.NowServerTime(syncHeart.CurrentTime);

			if (left > 0)
			{
				effective = true;
				leftDay				= left / 86400;				// 秒数换算成天
				if (left % 86400 != 0)
				{
					leftHour		= (left / 3600) % 24;
				}
			}
			else
			{
				effective = false;
			}
		}
		arrayList.Add(leftDay);
		arrayList.Add(leftHour);
		arrayList.Add(effective);
		return arrayList;
	}

	/// <summary>
	/// Days until the monthly card can be bought again, rounded up the same way as MonthlyLeftDay.
	/// Buy shows this number in its cooldown tip.
	/// </summary>
	public int NextBuyMonthlyTime()
	{
		int leftDayTime			= 0;
		if (m_monthlyCardInfo != null)
		{
			SyncHeart syncHeart	= NGlobal.MGame.syncHeart;
			int now				= NGlobal.MGame.syncTimer.NowServerTime(syncHeart.CurrentTime);
			long left			= m_monthlyCardInfo.NextPurchaseTime - now;
			if (left > 0)
			{
				leftDayTime		= (int)left / 86400;
				if (left % 86400 != 0)
				{
					leftDayTime++;
				}
			}
		}
		return leftDayTime;
	}
	
	/// <summary>
	/// True when there is no monthly card info, or when server time has reached NextPurchaseTime.
	/// </summary>
	public bool IsCanBuyMonthlyTime()
	{
		bool isCanBy = true;
		if (m_monthlyCardInfo != null)
		{
			SyncHeart syncHeart = NGlobal.MGame.syncHeart;
			int nowTime = NGlobal.MGame.syncTimer.NowServerTime(syncHeart.CurrentTime);
			if (nowTime < m_monthlyCardInfo.NextPurchaseTime)
			{
				isCanBy = false;
			}
		}
		return isCanBy;
	}
	
	public bool HasBoughtLifeCard()
	{
		return m_bHasBoughtLifeCard;
	}

	/// <summary>
	/// Reads the award count at index 0 of the first activity listed for type 27. The property
	/// below does the same for type 41.
	/// </summary>
	public int MonthCardDailyRewardDiamond
	{
		get
		{
			int actId			= NGlobal.SysActivityList.ActivityIdsByType(27)[0];
			NSysActivityList sys = NGlobal.SysActivityList.GetItemByIndex(actId);
			return sys.AwardCountByIndex(0);
		}
	}
	
	public int LiftCardDailyRewardDiamond
	{
		get
		{
			int actId			= NGlobal.SysActivityList.ActivityIdsByType(41)[0];
			NSysActivityList sys = NGlobal.SysActivityList.GetItemByIndex(actId);
			return sys.AwardCountByIndex(0);
		}
	}

	/// <summary>
	/// Adds DiamondOffset while the buy count is below LimitTimes. For example, with Diamond 60,
	/// offset 60 and limit 1, the first purchase gives 120 and later ones give 60.
	/// </summary>
	public int ProductDiamondCount(string productId) {
		NProductInfo productInfo = NGlobal.ProductList.ProductInfoByProductId(productId);
		if (ProductBuyCount(productId) < productInfo.LimitTimes) {
			return productInfo.Diamond + productInfo.DiamondOffset;
		} else {
			return productInfo.Diamond;
		}
	}

	public int GetMonthPacketGainRewardCount(string productId)
	{
		NProductInfo info = NGlobal.ProductList.ProductInfoByProductId (productId);
		if (info != null) {
			return info.GainRewardCount;
		} else {
			NDebug.LogError("can not find productInfo by productId:{0}",productId);
			return 0;
		}
	}

	/// <summary>
	/// A product without a cached record counts as bought 0 times.
	/// </summary>
	public int ProductBuyCount(string productId) {
		int count = 0;
		if (m_productInfoMap.ContainsKey(productId)) {
			count = m_productInfoMap[productId].BuyCount;
		}
		return count;
	}

	/* 根据游戏商品ID获得次数限制 */
	public int GetLimitByproductId(string productId)
	{
		NProductInfo info = NGlobal.ProductList.ProductInfoByProductId (productId);
		if (info != null) {
			return info.LimitTimes;
		}
		return 0;
	}

	/// <summary>
	/// The record is rebuilt through its builder with one more purchase. A product without a record
	/// gets a new one with BuyCount 1.
	/// </summary>
	public void AddProductCount(string productId) {
		if (m_productInfoMap.ContainsKey(productId)) {
			ProductInfo.Builder builder = m_productInfoMap[productId].ToBuilder();
			builder.BuyCount ++;
			m_productInfoMap[productId] = builder.Build();
		} else {
			ProductInfo.Builder builder = ProductInfo.CreateBuilder();
			builder.ProductId = productId;
			builder.BuyCount = 1;
			m_productInfoMap[productId] = builder.Build();
		}
	}
	public int OrderCount() {
		return m_orderList.Count;
	}

	/// <summary>
	/// Duplicates are ignored, so a repeated channel callback cannot raise the pending count that
	/// CrontabQuery waits for.
	/// </summary>
	public void AddOrderId(string orderId) {
		if (!m_orderList.Contains(orderId)) {
			m_orderList.Add(orderId);
		}
	}
	/*删除已处理的订单*/
	public void RemoveOrderId(string orderId) {
		if (m_orderList.Contains(orderId)) {
			m_orderList.Remove(orderId);
		}
	}

	/* 初始化商品数据 */
	public void InitProduct(IList<ProductInfo> productsInfos, MonthlyCardInfo monthlyCardInfo, bool hasBoughtLifeCard, WeekCardInfo weekCardInfo) {
		SetData(null);
		m_productInfoMap = new Dictionary<string, ProductInfo>();
		for (int i = 0; i < productsInfos.Count; i++) {
			ProductInfo productInfo = productsInfos[i];
			m_productInfoMap.Add(productInfo.ProductId, productInfo);
		}
		m_monthlyCardInfo = monthlyCardInfo;
		m_weekCardInfo = weekCardInfo;
		m_bHasBoughtLifeCard = hasBoughtLifeCard;		
	}

	/* 获取当前渠道下的购买列表 */
	public List<string> GetProductsByChannel() {
		string channelId = NManagerPlatform.Instance.ChannelId();
		if (NGlobal.ProductList.HasProductsByChannel (channelId)) {
			return NGlobal.ProductList.ProductIdListByChannel (channelId);
		} else {
			return NGlobal.ProductList.ProductIdListByChannel (NProductInfoList.CommonChannelId);
		}
	}


	/* 获取游戏商品Id列表 */
	public List<string> ProductIdList() {
		List<string> productList = GetProductsByChannel();
		List<string> sortList = new List<string>();
		for (int i = 0; i < productList.Count; i ++) {
			string productId = productList[i];
			NProductInfo info = NGlobal.ProductList.ProductInfoByProductId(productId);
			if (null != info) {
				if (info.DiamondCharge || info.MonthlyCard || (info.LifeLongCard && !HasBoughtLifeCard()) || (info.WeeklyCard  && WeekCardInfoState() == 1)) {
					sortList.Add (productId);
				}
			}
		}
		return sortList;
	}
	/* 从游戏商品ID获取本地货币价格 */
	public string GetFormatPriceByProductId(string productId) {
		string priceFormat = NGameConfig.ClientType == EClientType.China ? "¥ {0}" : "US${0}";
		NProductInfo info = NGlobal.ProductList.ProductInfoByProductId(productId);
		if (info == null) {
			return string.Empty;
		}
		string price = string.Format(priceFormat, info.RMB);
		if (NGameConfig.ClientType == EClientType.Overseas) {
			string localePrice = NManagerPlatform.Instance.GetProductLocalePrice(productId);
			if (!string.IsNullOrEmpty(localePrice)) {
				price = localePrice.Trim();
			}
		}
		return price;
	}

	public string GetRedPackageProductIdByItemId(int itemId) {
		return NGlobal.ProductList.GetRedPackageProductIdByItemId(itemId);
	}

	/* 支付 */
	public void Buy(string productId, LuaFunction callback) {
		// Clearing the captured reference lets the Lua function be released after one call. A
		// second call does nothing.
		Buy(productId, () => {
			if (callback != null) {
				callback.Call();
				callback = null;
			}
		});
	}
	[NoToLua]
	public void Buy(string productId, Callback callback) {
		NProductInfo info = NGlobal.ProductList.ProductInfoByProductId(productId);
		m_buyCallback = callback;
		//不是测试用户不允许购买处于冷却时间的月卡
		if (!NGlobal.MGame.ClientConfigState(ClientConfigType.Test) && info != null && info.MonthlyCard && !NGlobal.MGame.ProductPackage.IsCanBuyMonthlyTime ())
		{
			string info2 = NManagerLanguage.TextByKeyAndValue("266",NextBuyMonthlyTime());
			NContainerLobby.Instance.OpenTips(info2);
			return;
		}

		NDebug.Log("buy.productId : {0}", productId);
		NManagerChannel.Instance.Pay(productId, delegate(EProductResult result) {
			NDebug.Log("---buy.result : {0}", result);
			bool success = (result == EProductResult.Success || result == EProductResult.NowPaying);
			if (success) {
				string orderId = NManagerChannel.Instance.OrderId();
				NDebug.Log("orderId : {0}", orderId);
				NManagerAnalytics.Instance.ChargeRequest(orderId, productId);
				// Stored through NGlobal.MGame.ProductPackage rather than this instance, so other
				// code sees the chosen product.
				NGlobal.MGame.ProductPackage.ProcessProductId = productId;
				NGlobal.MGame.ProductPackage.AddOrderId(orderId);
				HandleAnySDKQuery();
			} else if (result == EProductResult.Canel || result == EProductResult.Fail) {
				NContainerLobby.Instance.OpenCNFormatTips("pay_cancel");
				m_buyCallback = null;
			} else {
				NContainerLobby.Instance.OpenCNFormatTips("pay_result", (int)result);
				m_buyCallback = null;
			}
		});
	}

	[NoToLua]
	public void Buy(Callback callback) {
		m_buyCallback = callback;
		NManagerChannel.Instance.Pay(delegate(EProductResult result) {
			NDebug.Log("---buy.result : {0}", result);
			bool success = (result == EProductResult.Success || result == EProductResult.NowPaying);
			if (success) {
				string orderId = NManagerChannel.Instance.OrderId();
				NDebug.Log("orderId : {0}", orderId);
				NGlobal.MGame.ProductPackage.AddOrderId(orderId);
				HandleAnySDKQuery();
			} else if (result == EProductResult.Canel || result == EProductResult.Fail) {
				NContainerLobby.Instance.OpenCNFormatTips("pay_cancel");
				m_buyCallback = null;
			} else {
				NContainerLobby.Instance.OpenCNFormatTips("pay_result", (int)result);
				m_buyCallback = null;
			}
		});
	}

	
	/// <summary>
	/// The wait overlay stays up for all polling attempts. If no results have arrived after
	/// polling, message 260 is shown and the callback is dropped.
	/// </summary>
	private void HandleAnySDKQuery() {
		NViewContainerBase.StartWait();
		List<BuyProductResult> productList = new List<BuyProductResult>();
		NGlobal.Instance.StartCoroutine(CrontabQuery(0, productList, () => {
			NViewContainerBase.StopWait();
			if (productList.Count == 0) {
				NContainerLobby.Instance.CreateInfo(260, EMessageType.EMT_ONEBTN);
				m_buyCallback = null;
			} else {
				DisplayResult(0, productList);
			}
		}));
	}

	/// <summary>
	/// Shows one result per dialog, and the next one starts only when the dialog is closed. Every
	/// order shown is removed from the pending list whatever its result. ResultCode 0 is handled as
	/// a success.
	/// </summary>
	private void DisplayResult(int index, List<BuyProductResult> productList) {
		if (index < productList.Count) {
			BuyProductResult info = productList[index];
			NGlobal.MGame.ProductPackage.RemoveOrderId(info.OrderId);
			if (info.ResultCode == 0) {
				NManagerAnalytics.Instance.ChargeSuccess(info.OrderId, info.ProductId);
				NGlobal.MGame.ProductPackage.AddProductCount(info.ProductId);
				NGlobal.MBehavior.BuyProductId(info.ProductId);
				if (info.HasMonthlyCardInfo) {
					NGlobal.MGame.ProductPackage.MonthlyCardInfo = info.MonthlyCardInfo;
					if(NGlobal.MGame.ProductPackage.MonthlyCardInfo.IsMonthlyCard)
					{
						NGlobal.MGame.ActivityPackage.RefreshMonthCardActivity();
					}
				}
				if (info.HasWeekCardInfo) {
					NGlobal.MGame.ProductPackage.WeekCardInfo = info.WeekCardInfo;
					if(NGlobal.MGame.ProductPackage.WeekCardInfo.IsWeekCard)
					{
						NGlobal.MGame.ActivityPackage.RefreshMonthCardActivity();
					}
				}
				if (info.HasLifeLongCard) {
					NGlobal.MGame.ProductPackage.LifeCard = info.LifeLongCard;
				}	
				// Runs once for each successful result in the list, not once per Buy call.
				if (m_buyCallback != null) {
					m_buyCallback();
				}
				DateTime payDateTime = NUtils.GetDateTimeByTimestamps (info.PayTime);
				string k2 = NManagerLanguage.TextByKeyAndValue(261, payDateTime.ToString("HH:mm"));
				// The dialog callback starts the next result before it opens this result's ribbon
				// reward popup.
				NContainerLobby.Instance.CreateInfo(k2, EMessageType.EMT_ONEBTN, delegate {
					DisplayResult(index + 1, productList);
					BuyProductResult info2 = productList[index];
					NProductInfo productInfo = NGlobal.ProductList.ProductInfoByProductId(info2.ProductId);
					if (productInfo.IsRibbonCharge) {
						NContainerLobby.Instance.OpenRewardInfo(NGlobal.MGame.RibbonPackage.GetRewardList(NGlobal.MGame.RibbonPackage.CurTypeIndex),ERewardTip.GetRewards,() => {
							NToLuaInterface.RequestRibbonPackagPush();
							NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfos(info2.OwnedStuffInfoList);
							NForestRoot.Broadcast("_stuffUpdate");
						}, 0);
					}
				});
			} else {
				NContainerLobby.Instance.CreateError(NManagerLanguage.TextByKeyAndValue(262), EMessageType.EMT_ONEBTN, delegate {
					DisplayResult(index + 1, productList);
				});
			}
		} else {
			m_buyCallback = null;
		}
	}
	
	//  多次延时连接查询
	private IEnumerator CrontabQuery(int count, List<BuyProductResult> productList, Callback callback) {
		count++;
		float[] waitSecond = {1f, 2f, 3f};			// 等待时间
		if (count > waitSecond.Length) {
			callback();
			yield break;
		}
		float second = waitSecond[count - 1];
		yield return new WaitForSeconds(second);
		HandleQuery(productList, () => {
			if (productList.Count >= NGlobal.MGame.ProductPackage.OrderCount()) {
				callback();
			} else {
				NGlobal.Instance.StartCoroutine(CrontabQuery(count, productList, callback));
			}
		});
	}
	
	/// <summary>
	/// The list is cleared before each query, so it holds only the latest server answer and not
	/// results added up across attempts.
	/// </summary>
	private void HandleQuery(List<BuyProductResult> productResultList, Callback callback) {
		productResultList.Clear();
		NRequest.QueryProductResult(delegate(IList<BuyProductResult> results) {
			productResultList.AddRange(results);
			callback();
		});
	}
}
