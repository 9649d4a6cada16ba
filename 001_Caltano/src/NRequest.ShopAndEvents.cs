/*
 * Builds protobuf requests for shop, activity and event, reward, settings and tower calls, sends
 * them through NManagerNet, and passes a delegate that runs when the reply arrives. Most methods
 * open a wait indicator before sending and close it first thing in the reply handler, then parse
 * results[0] into the matching response type. Replies are written into shared state on
 * NGlobal.MGame, such as player info, shop refresh counters and the item, activity, gold exchange,
 * star award and tower packages. Only after that are listeners told through NForestRoot.Broadcast,
 * a view change or the caller's callback, so they read the updated state. The game push is the one
 * method that goes through SendGameMessage and hands the caller's delegate over unchanged.
 */
using System;
using Google.ProtocolBuffers;
using com.norbelio.common.proto.client;
using System.Collections.Generic;
public partial class NRequest
{

    //自定义推送信息
    public static void RequestGamePush(long userid, EGameDataType type, string strdata, DelegateRPC callback,RoomGameType roomtype) {
        // The room id comes from NGlobal.MGame.RoomID rather than a parameter, so the current room
        // must already be set before calling. There is no wait indicator, and any reply handling
        // is left to the callback passed straight to SendGameMessage.
        GamePushRequest.Builder request = GamePushRequest.CreateBuilder();
        request.UserId = userid;
        request.RoomId = NGlobal.MGame.RoomID;
        request.RoomGameType = roomtype;
        var gameData = GameData.CreateBuilder();
        gameData.DataType = type;
        gameData.Data = strdata;
        // A new GUID string is made on every call, so two pushes with the same type and data still
        // carry different UUIDs.
        gameData.UUID = Guid.NewGuid().ToString();
        request.SetData(gameData);
        NManagerNet.Instance.SendGameMessage("GamePush", callback,request.Build());
    }

    public static void RequestRewardChapterAward(int levelID, Callback<RewardChapterAwardResponse> callback)
    {
        // The wait indicator is opened before the request is built and closed before the reply is
        // parsed. The callback is null-checked, so passing null is allowed; the response is then
        // parsed and dropped.
        NViewContainerBase.Instance.RunWait();
        RewardChapterAwardRequest.Builder request = RewardChapterAwardRequest.CreateBuilder();
        request.LevelId = levelID;
        NManagerNet.Instance.SendMessage("RewardChapterAward", delegate(NRpcParams results) {
            NViewContainerBase.Instance.CloseWait();
            RewardChapterAwardResponse response = RewardChapterAwardResponse.ParseFrom(results[0]);
            if (callback!=null)
            {
                callback.Invoke(response);
            }
            
        }, request.Build());
    }
    //商店列表刷新请求
    public static void ShowShopRequest(ShopPageType shopType,Callback callback = null) {
        // Sends the same "ShowShopItems" message as UpdataShopRequest, but this variant also
        // replaces the lobby view with "UIShop". The optional callback runs only after that view
        // has been replaced.
        ShowShopItemsRequest.Builder request = ShowShopItemsRequest.CreateBuilder();
        request.PageType =(int) shopType;
        NViewContainerBase.Instance.RunWait();
        NManagerNet.Instance.SendMessage("ShowShopItems", delegate (NRpcParams results)
        {
            NViewContainerBase.Instance.CloseWait();
            ShowShopItemsResponse response = ShowShopItemsResponse.ParseFrom(results[0]);

            // The refresh count and cost are stored globally before the view is built, so UIShop
            // can read them from NGlobal.MGame instead of from the response.
            NGlobal.MGame.buyToFreshNum = response.BuyToFreshNum;
            NGlobal.MGame.buyToFreshCost = response.BuyToFreshCost;
            NIntent intent = new NIntent();
            // The view gets the whole parsed response under "shopData" and the requested page
            // under "shopPageType"; these keys must match what UIShop reads.
            intent.Push("shopData", response);
           intent.Push("shopPageType", shopType);
           NContainerLobby.Instance.ReplaceView("UIShop", intent);
            

            if (callback!=null)
            {
                callback.Invoke();
            }
        }, request.Build());
    }

    /// <summary>
    /// Sends the same request as ShowShopRequest and updates the same refresh counters, but changes
    /// no view. The parsed response goes to callBack, which is not null-checked, so the caller must
    /// pass one.
    /// </summary>
    public static void UpdataShopRequest(ShopPageType shopType, Callback<ShowShopItemsResponse> callBack)
    {
        ShowShopItemsRequest.Builder request = ShowShopItemsRequest.CreateBuilder();
        request.PageType = (int)shopType;
        NViewContainerBase.Instance.RunWait();
        NManagerNet.Instance.SendMessage("ShowShopItems", delegate (NRpcParams results)
        {
            NViewContainerBase.Instance.CloseWait();
            ShowShopItemsResponse response = ShowShopItemsResponse.ParseFrom(results[0]);
            NGlobal.MGame.buyToFreshNum = response.BuyToFreshNum;
            NGlobal.MGame.buyToFreshCost = response.BuyToFreshCost;

            callBack.Invoke(response);

        }, request.Build());
    }

    //商店刷新请求
    public static void RefreshShopRequest(ShopPageType shopType, Callback callback = null) {

        // Asks the server to buy a refresh of one shop page; the reply carries the new player info
        // and the new item list with its refresh counters.
        BuyToRefreshShopItemsRequest.Builder request = BuyToRefreshShopItemsRequest.CreateBuilder();
        request.PageType = (int)shopType;
        NViewContainerBase.Instance.RunWait();
        NManagerNet.Instance.SendMessage("BuyToRefreshShopItems", delegate (NRpcParams results) {
            NViewContainerBase.Instance.CloseWait();
          
            BuyToRefreshShopItemsResponse response = BuyToRefreshShopItemsResponse.ParseFrom(results[0]);
            // Player info is replaced first, so the currency balances pushed into the intent below
            // are the balances after the refresh cost was taken.
            NGlobal.MGame.playerInfo = response.BuyToRefreshShopItems.PlayerInfo;
            NGlobal.MGame.buyToFreshNum = response.BuyToRefreshShopItems.ShopItems.BuyToFreshNum;
            NGlobal.MGame.buyToFreshCost = response.BuyToRefreshShopItems.ShopItems.BuyToFreshCost;
            // Copies each item into a plain list that is broadcast as "_shopListIds". An empty
            // server list skips the loop, and an empty list is still broadcast.
            List<ShopItems> shopIds = new List<ShopItems>();
            if (response.BuyToRefreshShopItems.ShopItems.ShopItemsList.Count > 0)
            {
                for (int i = 0; i < response.BuyToRefreshShopItems.ShopItems.ShopItemsList.Count; i++)
                {
                    shopIds.Add(response.BuyToRefreshShopItems.ShopItems.GetShopItems(i));
                }
            }
          
            NForestRoot.Broadcast("_shopListIds",shopIds);
            NIntent intent = new NIntent();
            // Maps the page type to a currency award type and the player's current balance in that
            // currency; for example ShopPageGold gives AwardGold with playerInfo.Gold. A page type
            // missing from this chain leaves the intent empty, and "_awardItem" is still
            // broadcast.
            if (shopType.Equals(ShopPageType.ShopPageCompetition))
            {
                intent.Push("_shopAwardType", CommonAwardType.AwardCompetitionGold);
                intent.Push("_shopAwardPrice", NGlobal.MGame.playerInfo.CompetitionGold);
            }
            else if (shopType.Equals(ShopPageType.ShopPageApvpCurrency))
            {
                intent.Push("_shopAwardType", CommonAwardType.AwardBecomeGold);
                intent.Push("_shopAwardPrice", NGlobal.MGame.playerInfo.BecomeGold);
            }
            else if (shopType.Equals(ShopPageType.ShopPageGod))
            {
                intent.Push("_shopAwardType", CommonAwardType.AwardGoodGold);
                intent.Push("_shopAwardPrice", NGlobal.MGame.playerInfo.GodGold);
            }
            else if (shopType.Equals(ShopPageType.ShopPageGold))
            {
                intent.Push("_shopAwardType", CommonAwardType.AwardGold);
                intent.Push("_shopAwardPrice", NGlobal.MGame.playerInfo.Gold);
            }
            else if (shopType.Equals(ShopPageType.ShopPageRmb))
            {
                intent.Push("_shopAwardType", CommonAwardType.AwardRmb);
                intent.Push("_shopAwardPrice", NGlobal.MGame.playerInfo.Rmb);
            }
            else if (shopType.Equals(ShopPageType.ShopPageDemonTowerCurrency))
            {
                intent.Push("_shopAwardType", CommonAwardType.AwardDemonTowerGold);
                intent.Push("_shopAwardPrice", NGlobal.MGame.playerInfo.DemonTowerGold);
            }
            else if (shopType.Equals(ShopPageType.ShopPageArenaCurrency))
            {
                intent.Push("_shopAwardType", CommonAwardType.AwardApvpGold);
                intent.Push("_shopAwardPrice", NGlobal.MGame.playerInfo.ApvpGold);
            }
            else if (shopType.Equals(ShopPageType.ShopPageGuildCurrency))
            {
                intent.Push("_shopAwardType", CommonAwardType.AwardGuildGold);
                intent.Push("_shopAwardPrice", NGlobal.MGame.playerInfo.GuildGold);
            }
            else if (shopType.Equals(ShopPageType.ShopPageErgodicCurrency))
            {
                intent.Push("_shopAwardType", CommonAwardType.AwardGhostGold);
                intent.Push("_shopAwardPrice", NGlobal.MGame.playerInfo.GhostGold);
            }
          
            // The broadcast comes after the list broadcast, and the optional callback runs last,
            // once both have gone out.
            NForestRoot.Broadcast("_awardItem", intent);
            if (callback!=null)
            {
                callback.Invoke();
            }
            
        }, request.Build());
    }

    //商店购买请求
    public static void ShopItemBuyRequest(int shopId, ShopPageType pageType, CommonAwardType m_awardType, Callback callback) {
        // The request carries only the shop id and the page type.
        BuyShopItemRequest.Builder request = BuyShopItemRequest.CreateBuilder();
        request.SysShopId = shopId;
        request.PageType = (int)pageType;
        
        NViewContainerBase.Instance.RunWait();
        NManagerNet.Instance.SendMessage("BuyShopItem", delegate(NRpcParams results)
        {
            NViewContainerBase.Instance.CloseWait();
            BuyShopItemResponse response = BuyShopItemResponse.ParseFrom(results[0]);
            // Player info is replaced before the intent is built, so the balance sent out is the
            // one after the purchase.
            NGlobal.MGame.playerInfo = response.BuyShopItem.PlayerInfo;
            NIntent intent = new NIntent();
           
            // Uses the same page-to-currency mapping as RefreshShopRequest, except for the final
            // else: any page type not listed falls back to AwardRmb with the Rmb balance, so
            // "_awardItem" always carries a type here.
            if (pageType.Equals(ShopPageType.ShopPageCompetition))
            {
                intent.Push("_shopAwardType", CommonAwardType.AwardCompetitionGold);
                intent.Push("_shopAwardPrice", NGlobal.MGame.playerInfo.CompetitionGold);
            }
            else if (pageType.Equals(ShopPageType.ShopPageApvpCurrency))
            {
                intent.Push("_shopAwardType", CommonAwardType.AwardBecomeGold);
                intent.Push("_shopAwardPrice", NGlobal.MGame.playerInfo.BecomeGold);
            }
            else if (pageType.Equals(ShopPageType.ShopPageGod))
            {
                intent.Push("_shopAwardType", CommonAwardType.AwardGoodGold);
                intent.Push("_shopAwardPrice", NGlobal.MGame.playerInfo.GodGold);
            }
            else if (pageType.Equals(ShopPageType.ShopPageGold))
            {
                intent.Push("_shopAwardType", CommonAwardType.AwardGold);
                intent.Push("_shopAwardPrice", NGlobal.MGame.playerInfo.Gold);
            }
            else if (pageType.Equals(ShopPageType.ShopPageDemonTowerCurrency))
            {
                intent.Push("_shopAwardType", CommonAwardType.AwardDemonTowerGold);
                intent.Push("_shopAwardPrice", NGlobal.MGame.playerInfo.DemonTowerGold);
            }
            else if (pageType.Equals(ShopPageType.ShopPageArenaCurrency))
            {
                intent.Push("_shopAwardType", CommonAwardType.AwardApvpGold);
                intent.Push("_shopAwardPrice", NGlobal.MGame.playerInfo.ApvpGold);
            }
            else if (pageType.Equals(ShopPageType.ShopPageGuildCurrency))
            {
                intent.Push("_shopAwardType", CommonAwardType.AwardGuildGold);
                intent.Push("_shopAwardPrice", NGlobal.MGame.playerInfo.GuildGold);
            }
            else if (pageType.Equals(ShopPageType.ShopPageErgodicCurrency))
            {
                intent.Push("_shopAwardType", CommonAwardType.AwardGhostGold);
                intent.Push("_shopAwardPrice", NGlobal.MGame.playerInfo.GhostGold);
            }
            else if (pageType.Equals(ShopPageType.ShopPageRmb))
            {
                intent.Push("_shopAwardType", CommonAwardType.AwardRmb);
                intent.Push("_shopAwardPrice", NGlobal.MGame.playerInfo.Rmb);
            }
            else
            {
                intent.Push("_shopAwardType", CommonAwardType.AwardRmb);
                intent.Push("_shopAwardPrice", NGlobal.MGame.playerInfo.Rmb);
            }
            
            NForestRoot.Broadcast("_awardItem", intent);
            // The owned stuff list is replaced wholesale with the server's list after the
            // broadcast. The callback is then called with no null check, so it is required.
            NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfos(response.BuyShopItem.OwnedStuffInfoList);
            callback();
        }, request.Build());
    }

    //商店出售所有物品请求
    public static void ShopSellAllItemRequest(ShopPageType pageType, Callback callback = null) {
        // The request has no fields; pageType only decides whether a gold update is broadcast
        // after the sale.
        SellGoldItemRequest.Builder request = com.norbelio.common.proto.client.SellGoldItemRequest.CreateBuilder();
        NViewContainerBase.Instance.RunWait();
        NManagerNet.Instance.SendMessage("SellGoldItem", delegate (NRpcParams results) {
            NViewContainerBase.Instance.CloseWait();

            SellGoldItemResponse response = SellGoldItemResponse.ParseFrom(results[0]);
            // Player info and owned stuff are replaced from the reply for every page type.
            NGlobal.MGame.playerInfo = response.PlayerInfo;
            NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfos(response.OwnedStuffInfoList);
          

            // Only the gold page broadcasts "_awardItem", carrying the new gold balance; other
            // pages update state silently apart from the callback.
            if (pageType.Equals(ShopPageType.ShopPageGold))
            {
                NIntent intent = new NIntent();
                intent.Push("_shopAwardType", CommonAwardType.AwardGold);
                intent.Push("_shopAwardPrice", NGlobal.MGame.playerInfo.Gold);
                NForestRoot.Broadcast("_awardItem", intent);
            }
            if (callback!=null)
            {
                callback.Invoke();
            }
        }, request.Build());
    }

    //请求更新用户引导
    public static void UpdateUserGuide(string userGuide, Callback callback) {
        // There is no wait indicator here, and the reply is not parsed; the optional callback runs
        // as soon as any reply arrives.
        UpdateUserGuideRequest.Builder request = UpdateUserGuideRequest.CreateBuilder();
        request.UserGuide = userGuide;
        NDebug.Log(ELogFilter.Tim, "UpdateUserGuide : {0}", userGuide);
        NManagerNet.Instance.SendMessage("UpdateUserGuide", delegate (NRpcParams results) {
            if (callback!=null)
            {
                callback.Invoke();
            }
        }, request.Build());
    }
    //钻石兑换金币请求
    public static void RmbChangeGoldRequest(bool isContinue,int cost,int count) {
        // Only isContinue is sent to the server. cost is written as costPrice on each new record,
        // and count is only forwarded in the "_refanceBuyGoldPanel" broadcast.
        BuyGoldRequest.Builder request = BuyGoldRequest.CreateBuilder();
        request.IsContinueUse = isContinue;
        NViewContainerBase.Instance.RunWait();
        NManagerNet.Instance.SendMessage("BuyGold", delegate (NRpcParams results) {
            NViewContainerBase.Instance.CloseWait();

            BuyGoldResponse response = BuyGoldResponse.ParseFrom(results[0]);

            NGlobal.MGame.playerInfo = response.PlayerInfo;
            // SetData runs first, so the history copied below is whatever the package holds after
            // applying SyncBuyGold.
            NGlobal.MGame.rmbChangeGoldPackage.SetData(response.SyncBuyGold);
            // list_buyGoldData_b becomes the full history, made of copies of the existing entries
            // followed by the new ones, while add_list_buyGoldData holds only this reply's
            // entries. For example, 3 stored entries and a BuyGoldCount of 2 give 5 in the full
            // list and 2 in the add list.
            List<NBuyGoldData> list_buyGoldData_b = new List<NBuyGoldData>();
            List<NBuyGoldData> add_list_buyGoldData = new List<NBuyGoldData>();
            if (NGlobal.MGame.rmbChangeGoldPackage.List_buyGoldData != null)
            {
                
                for (int i = 0; i < NGlobal.MGame.rmbChangeGoldPackage.List_buyGoldData.Count;i++)
                {
                    // Each stored entry is copied field by field into a new NBuyGoldData, so the
                    // new list holds different objects from the ones the package held.
                    NBuyGoldData buyGoldData = new NBuyGoldData();
                    buyGoldData.costPrice = NGlobal.MGame.rmbChangeGoldPackage.List_buyGoldData[i].costPrice;
                    buyGoldData.getGold = NGlobal.MGame.rmbChangeGoldPackage.List_buyGoldData[i].getGold;
                    buyGoldData.comboNum = NGlobal.MGame.rmbChangeGoldPackage.List_buyGoldData[i].comboNum;
                    list_buyGoldData_b.Add(buyGoldData);
                }
            }
            else
            {
                // When the package has no history, the full list holds only this reply's entries.
                list_buyGoldData_b.Clear();
            }
            // Add_buyGoldData is cleared before the loop and set after it; with a BuyGoldCount of
            // 0 it ends as an empty list, not null.
            NGlobal.MGame.rmbChangeGoldPackage.Add_buyGoldData = null;
            for (int i = 0; i < response.BuyGoldCount; i++)
                {
                    NBuyGoldData buyGoldData = new NBuyGoldData();
                    // The price comes from the caller, not from the reply, so every entry added
                    // from one response gets the same cost.
                    buyGoldData.costPrice = cost;
                    buyGoldData.getGold = response.GetBuyGold(i).GetGold;
                    buyGoldData.comboNum = response.GetBuyGold(i).ComboNum;
                    list_buyGoldData_b.Add(buyGoldData);
                    add_list_buyGoldData.Add(buyGoldData);
                }
            
            NGlobal.MGame.rmbChangeGoldPackage.Add_buyGoldData = add_list_buyGoldData;
            NGlobal.MGame.rmbChangeGoldPackage.List_buyGoldData = list_buyGoldData_b;

           
            // The panel refresh and the gold animation are broadcast only after both lists are
            // assigned. Behavior tracking then gets the number of purchases in this reply.
            NForestRoot.Broadcast("_refanceBuyGoldPanel", count);
            NForestRoot.Broadcast("_goldChangeAnim");
            NGlobal.MBehavior.BuyGold(response.BuyGoldCount);
        }, request.Build());
    }

    //请求同步活动事件
    public static void SyncLocalPlayerEventRequest(Callback callback) {
        // Fetches all player events, sorts them with ActivityPackage.ComparePlayerEvent and stores
        // the sorted list. The only difference from ActivityEventRequest is that this method also
        // sets IsOpened to 1.
        GetPlayerEventRequest.Builder request = GetPlayerEventRequest.CreateBuilder();
        NViewContainerBase.Instance.RunWait();
        NManagerNet.Instance.SendMessage("GetPlayerEvent", delegate (NRpcParams results)
        {
            NViewContainerBase.Instance.CloseWait();

            GetPlayerEventResponse response = GetPlayerEventResponse.ParseFrom(results[0]);
            List<PlayerEvent> playerEventsList = new List<PlayerEvent>();
            for (int i = 0; i < response.PlayerEventCount; i++)
            {
                playerEventsList.Add(response.GetPlayerEvent(i));
            }

            // Sorting happens before SetData, so the package receives the events already in
            // comparer order.
            playerEventsList.Sort(NGlobal.MGame.ActivityPackage.ComparePlayerEvent);

            NGlobal.MGame.ActivityPackage.SetData(playerEventsList);
            // This is the only method in the class that sets IsOpened.
            NGlobal.MGame.ActivityPackage.IsOpened = 1;
            NGlobal.MGame.ActivityPackage.IsTodayFinish = response.TodayFinished;

            callback();
        }, request.Build());
    }

    //活动请求
    public static void ActivityEventRequest(Callback callBack) {
        // Sends the same request and does the same sort and store as SyncLocalPlayerEventRequest,
        // but leaves IsOpened unchanged. callBack is not null-checked.
        GetPlayerEventRequest.Builder request = GetPlayerEventRequest.CreateBuilder();
        NViewContainerBase.Instance.RunWait();
        NManagerNet.Instance.SendMessage("GetPlayerEvent", delegate (NRpcParams results) {
            NViewContainerBase.Instance.CloseWait();

            GetPlayerEventResponse response = GetPlayerEventResponse. ParseFrom(results[0]);
            List<PlayerEvent> playerEventsList =new List<PlayerEvent>();
            for (int i = 0; i < response.PlayerEventCount; i++)
            {
                playerEventsList.Add(response.GetPlayerEvent(i));
            }

            playerEventsList.Sort(NGlobal.MGame.ActivityPackage.ComparePlayerEvent);
            NGlobal.MGame.ActivityPackage.SetData(playerEventsList);
            NGlobal.MGame.ActivityPackage.IsTodayFinish = response.TodayFinished;

            callBack.Invoke();
        }, request.Build());
    }

    //事件领取奖励请求
    public static void GetEventRewardsRequest(int id, Callback<GetPlayerEventRewardResponse> callback) {
        GetPlayerEventRewardRequest.Builder request = GetPlayerEventRewardRequest.CreateBuilder();
        request.Id = id;
        NViewContainerBase.Instance.RunWait();
        NManagerNet.Instance.SendMessage("GetPlayerEventReward", delegate (NRpcParams results) {
            NViewContainerBase.Instance.CloseWait();
            GetPlayerEventRewardResponse response = GetPlayerEventRewardResponse.ParseFrom(results[0]);
            // On ActivityNotFound or ActivityUnfinished, a localized tip is shown and the handler
            // returns without calling the callback. Every other result code goes to the else
            // branch.
            if (response.Result.Equals(ActivityErrorCode.ActivityNotFound))
            {
                NContainerLobby.Instance.OpenTips(NManagerLanguage.TextByKeyAndValue(2141));
                return;
            }else if (response.Result.Equals(ActivityErrorCode.ActivityUnfinished))
            {
                NContainerLobby.Instance.OpenTips(NManagerLanguage.TextByKeyAndValue(2142));
                return;
            }
            else
            {
                // The returned event replaces the stored one before any platform call or callback,
                // so callers see the updated package.
                NGlobal.MGame.ActivityPackage.ReplacePlayerEventInfo(response.PlayerEvent);

                PlayerEvent evet = response.PlayerEvent;
                // Only an event of type 2 with target 7 triggers the RatedGame platform call,
                // using a fixed key; all other events skip it.
                if(evet.Type == 2 && evet.Target == 7) {
                    NManagerPlatform.Instance.RatedGame("FirstEnterEightDays7", NPlatformProductIdCallbackType.ExcellentFunctionValue);
                }


                callback.Invoke(response);
            }   
           
        }, request.Build());
    }

    //活动请求
    public static void RequestSyncEvent(Callback callback)
    {
        // The whole sync response is handed to ActivityPackage.SetSyncEvents to apply. The
        // callback is not null-checked.
        SyncEventRequest.Builder request = SyncEventRequest.CreateBuilder();
        NViewContainerBase.Instance.RunWait();
        NManagerNet.Instance.SendMessage("SyncEvent", delegate (NRpcParams results) {
            NViewContainerBase.Instance.CloseWait();


            SyncEventResponse response = SyncEventResponse.ParseFrom(results[0]);


            NGlobal.MGame.ActivityPackage.SetSyncEvents(response);

            callback.Invoke();
        }, request.Build());
    }

    //事件领取奖励请求
    public static void EventRewardsRequest(int eventId, Callback<EventRewardResponse> callback) {
        EventRewardRequest.Builder request = EventRewardRequest.CreateBuilder();
        request.EventId = eventId;
        NViewContainerBase.Instance.RunWait();
        NManagerNet.Instance.SendMessage("EventReward", delegate (NRpcParams results) {
            NViewContainerBase.Instance.CloseWait();
            EventRewardResponse response = EventRewardResponse.ParseFrom(results[0]);

            // At most one part of the reply is applied, checked in the order ContinueDayItems,
            // Items, PurchaseOneTime. If several are present the later ones are ignored, and if
            // none is present nothing is stored, though the callback still runs.
            if (response.HasContinueDayItems)
            {
                NGlobal.MGame.ActivityPackage.ReplaceSyncEventContinueDay0(response.ContinueDayItems);
            }
            else if (response.HasItems)
            {
                NGlobal.MGame.ActivityPackage.ReplaceSyncEventItem0(response.Items);
            }else if (response.HasPurchaseOneTime)
            {
                NGlobal.MGame.ActivityPackage.ReplaceSyncPurchaseOneTime(response.PurchaseOneTime);
            }

            callback.Invoke(response);
        }, request.Build());
    }

    //请求领取月卡奖励
    public static void GetMonthPacketRewardsRequest(MonthPacketType type, Callback<GetMonthPacketResponse> callback) {
        // Uses the StartWait/StopWait pair instead of RunWait/CloseWait. Nothing is stored; the
        // response goes straight to the callback, which must not be null.
        GetMonthPacketRequest.Builder request = GetMonthPacketRequest.CreateBuilder();
        request.Type = type;
        StartWait();
        NManagerNet.Instance.SendMessage("GetMonthPacket", delegate (NRpcParams results) {
            StopWait();
            GetMonthPacketResponse response = GetMonthPacketResponse.ParseFrom(results[0]);
            callback.Invoke(response);
        }, request.Build());
    }

    //章节星级宝箱;
    public static void GetChapterStarRequest(ChapterStarAwardType _starAwardType,int _eliteOrCommon, int _chapter, Callback callback) {
        // The int _eliteOrCommon is cast to LevelType both for the request and for ResetIsGetData,
        // so it has to be a valid LevelType value.
        GetChapterStarAwardRequest.Builder request = GetChapterStarAwardRequest.CreateBuilder();
        request.Type = _starAwardType;
        request.LevelType = (LevelType)_eliteOrCommon;
        request.Chapter = _chapter;
        NViewContainerBase.Instance.RunWait();
        NManagerNet.Instance.SendMessage("GetChapterStarAward", delegate (NRpcParams results) {
            NViewContainerBase.Instance.CloseWait();
            GetChapterStarAwardResponse response = GetChapterStarAwardResponse.ParseFrom(results[0]);
            // On success, the handler replaces player info, shows tip 202, and updates the star
            // award package for this chapter, level type and award type. It then broadcasts
            // "_starBoxData" with the chapter and the raw int level type, and calls the callback.
            if(response.Result == true) {
                NGlobal.MGame.playerInfo = response.Res.PlayerInfo;
                NContainerLobby.Instance.OpenTips(NManagerLanguage.TextByKeyAndValue(202));
                NGlobal.MGame.StarAwardPackage.ResetIsGetData(_chapter, (LevelType)_eliteOrCommon, _starAwardType);

                NIntent intent = new NIntent();
                intent.Push("_chapter", _chapter);
                intent.Push("_pveType", _eliteOrCommon);
                NForestRoot.Broadcast("_starBoxData", intent);
                callback.Invoke();
            }else {
                // On failure, the handler shows tip 203, rebuilds the star data from the server's
                // SyncData list and goes back one view. The callback is not called on this path.
                NContainerLobby.Instance.OpenTips(NManagerLanguage.TextByKeyAndValue(203));
                NGlobal.MGame.StarAwardPackage.InitData(response.SyncData.DatasList);
                NViewContainerBase.Instance.BackView();
            }
           
            
        }, request.Build());
    }

    //请求系统设置
    public static void SetRequest(Callback callback = null) {
        // All settings are sent as the single value from AllSetValue. The wait indicator uses
        // NViewContainerBase's static StartWait/StopWait, and the callback is optional.
        SettingRequest.Builder request = SettingRequest.CreateBuilder();
        request.SettingValue = NGlobal.MGame.AllSetValue();
        NViewContainerBase.StartWait();
        NManagerNet.Instance.SendMessage("Setting", delegate (NRpcParams results) {
            NViewContainerBase.StopWait();
            if (callback != null)
                callback.Invoke();
        }, request.Build());
    }

    public static void RequestSyncDemonTower(Callback callBack)
    {
        // The wait indicator is opened before the request is built. The tower state is stored
        // through PataPackage.SetSyncDemonTower before callBack runs, and callBack is not
        // null-checked.
        NViewContainerBase.Instance.RunWait();
        SyncDemonTowerRequest.Builder request = SyncDemonTowerRequest.CreateBuilder();
        NManagerNet.Instance.SendMessage("SyncDemonTower", delegate (NRpcParams results)
        {
            NViewContainerBase.Instance.CloseWait();
            SyncDemonTowerResponse response = SyncDemonTowerResponse.ParseFrom(results[0]);
            NGlobal.MGame.PataPackage.SetSyncDemonTower(response);
            callBack.Invoke();
        }, request.Build());
    }
   
}
