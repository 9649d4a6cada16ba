/*
 * Client-side request wrappers, mostly for guild battles, plus a few shop, growth fund, hero
 * property, VIP reward and share calls. Each method fills a protobuf builder, usually calls a
 * StartWait before sending and the matching StopWait inside the reply delegate, then parses
 * results[0] into the typed response. Some methods apply the response straight to shared state on
 * NGlobal.MGame or NGlobal.MActor; others pass it on to the caller's callback. The transport
 * differs from method to method: NGlobal.MNet.SendGameMessage, NGlobal.MNet.SendMessage or
 * NManagerNet.Instance.SendMessage. The polling-style calls skip the wait pair altogether.
 */
using System;
using Google.ProtocolBuffers;
using UnityEngine;
using com.norbelio.common.proto.client;

public partial class NRequest
{
    //军团战重新进入游戏的request
    public static void GuildBattleReEnterGameReq()
    {
        NDebug.Log("GuildBattleReEnterGameReq");
        // The enter request carries no fields, so the server replies based only on the current
        // session.
        GuildBattleEnterGameRequest.Builder builder = GuildBattleEnterGameRequest.CreateBuilder();
        NRequest.StartWait();
        NGlobal.MNet.SendGameMessage("GuildBattleEnterGame", new NetCallbackMessage(delegate(NRpcParams results)
        {
            NRequest.StopWait();
            GuildBattleEnterGameResponse response = GuildBattleEnterGameResponse.ParseFrom(results[0]);
            // All three packages are filled from the same response before anything reacts to it.
            // OnReEnterApplication then runs last, after the packages and the chat room are set
            // up.
            NGlobal.MGame.FightGuildPackage.SetData(response);
            NGlobal.MGame.FightPlayerPackage.SetData(response);
            NGlobal.MGame.BattlePointPackage.SetData(response);
            // The chat room is joined only when the server sends room info. A response without it
            // leaves the chat state unchanged.
            if (response.HasChatRoomInfo)
            {
                NGlobal.MGame.ManagerLeanCloud.JoinGuildBattleChatRoom(response.ChatRoomInfo);
            }
            // This step is what separates this method from GuildBattleReEnterGameReqWithCallback,
            // which does the same data setup but runs the caller's callback here instead.
            NGlobal.MGame.FightGuildPackage.OnReEnterApplication();
        }), builder.Build());
    }

    /// <summary>
    /// Sends the same GuildBattleEnterGame request and applies the same package and chat-room
    /// updates as GuildBattleReEnterGameReq. It does not call OnReEnterApplication; it hands
    /// control back through func instead.
    /// </summary>
    public static void GuildBattleReEnterGameReqWithCallback(Callback func)
    {
        NDebug.Log("GuildBattleReEnterGameReq");
        GuildBattleEnterGameRequest.Builder builder = GuildBattleEnterGameRequest.CreateBuilder();
        NRequest.StartWait();
        NGlobal.MNet.SendGameMessage("GuildBattleEnterGame", new NetCallbackMessage(delegate(NRpcParams results)
                                                                                    {
            NRequest.StopWait();
            GuildBattleEnterGameResponse response = GuildBattleEnterGameResponse.ParseFrom(results[0]);
            NGlobal.MGame.FightGuildPackage.SetData(response);
            NGlobal.MGame.FightPlayerPackage.SetData(response);
            NGlobal.MGame.BattlePointPackage.SetData(response);
            if (response.HasChatRoomInfo)
            {
                NGlobal.MGame.ManagerLeanCloud.JoinGuildBattleChatRoom(response.ChatRoomInfo);
            }

            // A null func is allowed. In that case the state updates still happen and nothing more
            // runs.
            if (func != null)
            {
                func();
            }
        }), builder.Build());
    }

    //军团战移动军队
    public static void GuildBattleMoveArmyReq(int fromPoint, int toPoint, Callback<GuildBattleMoveArmyResponse> callback)
    {
        GuildBattleMoveArmyRequest.Builder builder = GuildBattleMoveArmyRequest.CreateBuilder();
        // Both point IDs are sent exactly as given; the method does no check against the map. The
        // response goes to the callback unread, so the caller must handle any failed move.
        builder.SetFromPointId(fromPoint);
        builder.SetToPointId(toPoint); 
        NRequest.StartWait();
        NGlobal.MNet.SendGameMessage("GuildBattleMoveArmy", new NetCallbackMessage(delegate(NRpcParams results)
        {
            NRequest.StopWait();
            GuildBattleMoveArmyResponse response = GuildBattleMoveArmyResponse.ParseFrom(results[0]);
            callback(response);
        }), builder.Build());
    }

    //军团战界面请求
    public static void RequestGuildWarBattlePage(Callback<GuildBattlePageResponse> callback)
    {
        // This is the only method here that opens the Game connection type before sending. The
        // other SendGameMessage calls are sent without opening it first.
        NGlobal.MNet.Open(NManagerNet.ENetType.Game);
        GuildBattlePageRequest.Builder builder = GuildBattlePageRequest.CreateBuilder();
        // The guild battle page calls use NViewContainerBase's wait pair, not NRequest's. The
        // StopWait must stay in the same delegate so each StartWait has a matching stop.
        NViewContainerBase.StartWait();
        NGlobal.MNet.SendGameMessage("GuildBattlePage", new NetCallbackMessage(delegate(NRpcParams results)
        {
            NViewContainerBase.StopWait();
            GuildBattlePageResponse response = GuildBattlePageResponse.ParseFrom(results[0]);
            callback(response);
        }), builder.Build());
    } 

    //军团战报名请求
    public static void RequestGuildWarBattleSignUp(int timeId, Callback<GuildBattlePage> callback)
    {
        GuildBattleSignUpRequest.Builder builder = GuildBattleSignUpRequest.CreateBuilder();
        // timeId selects which battle time slot to sign up for. It is sent unchanged.
        builder.TimeId = timeId;
        NViewContainerBase.StartWait();
        NGlobal.MNet.SendGameMessage("GuildBattleSignUp", new NetCallbackMessage(delegate(NRpcParams results)
        {
            NViewContainerBase.StopWait();
            GuildBattleSignUpResponse response = GuildBattleSignUpResponse.ParseFrom(results[0]);
            // A SignUpState of 1 means success. Any other value picks a localized failure text by
            // suffix; for example, state 3 looks up the key "guild_war_isNotSuccess_3".
            if (response.SignUpState != 1)
            {
                string keyName = string.Format("guild_war_isNotSuccess_{0}", response.SignUpState);
                string text = NManagerLanguage.TextByKeyAndValue(keyName);
                NViewContainerBase.Instance.OpenTips(text);
            }
            else
            {
                string text = NManagerLanguage.TextByKeyAndValue("guild_war_success");
                NViewContainerBase.Instance.OpenTips(text);
            }
            // The callback runs on both success and failure, with the page info from the response,
            // so the caller can refresh the page either way.
            callback(response.PageInfo);
        }), builder.Build());
    }

    //军团战战报请求
    public static void RequestGetGuildBattleReport(Callback<GetGuildBattleReportResponse> callback)
    {

        GetGuildBattleReportRequest.Builder builder = GetGuildBattleReportRequest.CreateBuilder();
        NViewContainerBase.StartWait();
        // Unlike the other guild battle calls, the report is fetched through SendMessage and not
        // SendGameMessage. The same holds for the polling variant GetGuildBattleReportReq.
        NGlobal.MNet.SendMessage("GetGuildBattleReport", new NetCallbackMessage(delegate(NRpcParams results)
        {
            NViewContainerBase.StopWait();
            GetGuildBattleReportResponse response = GetGuildBattleReportResponse.ParseFrom(results[0]);
            callback(response);
        }), builder.Build());
    }

    //军团战设置战斗部队请求
    public static void RequestGuildBattleSetBattleArmy(System.Collections.ArrayList battleArmys, System.Collections.ArrayList armysNumber, Callback<GuildBattleSetBattleArmyResponse> callback)
    {
        GuildBattleSetBattleArmyRequest.Builder builder = GuildBattleSetBattleArmyRequest.CreateBuilder();
        for(int i = 0; i < battleArmys.Count; i++)
        {
            // A null slot is skipped, but i still advances, so the numbers stay matched to their
            // armies. For example, battleArmys [[101,102], null, [103]] with armysNumber [1,2,3]
            // sends army 1 with heroes 101 and 102 and army 3 with hero 103.
            if (battleArmys[i] == null)
                continue;

            GuildBattleOneArmyInfo.Builder guildBattleOneArmyInfoBuilder = GuildBattleOneArmyInfo.CreateBuilder();
            GuildBattleOneArmyAllHeroInfo.Builder guildBattleOneArmyAllHeroInfobuilder = GuildBattleOneArmyAllHeroInfo.CreateBuilder();
            System.Collections.ArrayList armyHeroIds = battleArmys[i] as System.Collections.ArrayList;
            for(int j = 0; j < armyHeroIds.Count; j++)
            {
                GuildBattleOneArmyHeroInfo.Builder guildBattleOneArmyHeroInfoBuilder = GuildBattleOneArmyHeroInfo.CreateBuilder();
                // Convert.ToInt32 turns whatever boxed value the list holds into an int. It
                // accepts boxed numbers and numeric strings alike.
                guildBattleOneArmyHeroInfoBuilder.HeroId = Convert.ToInt32(armyHeroIds[j]);
                guildBattleOneArmyAllHeroInfobuilder.AddHeroInfo(guildBattleOneArmyHeroInfoBuilder.Build());
            }
            guildBattleOneArmyInfoBuilder.Number = Convert.ToInt32(armysNumber[i]);
            // Heroes are wrapped in an all-hero message, which is set on the army before the army
            // is added to the request. An army with an empty hero list is still sent with its
            // number.
            guildBattleOneArmyInfoBuilder.AllHeroInfo = guildBattleOneArmyAllHeroInfobuilder.Build();
            builder.AddArmyInfo(guildBattleOneArmyInfoBuilder.Build()); 
        }

        NViewContainerBase.StartWait();
        NGlobal.MNet.SendGameMessage("GuildBattleSetBattleArmy", new NetCallbackMessage(delegate(NRpcParams results)
        {
            NViewContainerBase.StopWait();
            GuildBattleSetBattleArmyResponse response = GuildBattleSetBattleArmyResponse.ParseFrom(results[0]);
            callback(response);
        }), builder.Build());
    }

    //军团战战斗请求
    public static void GetGuildBattleFightReq(int pointId, int armyId, long defenceUserId, int defenceArmyId, int defenceZoneId, Callback<GuildBattleFightResponse> callback)
    {
        // The attack names the point and army on our side and the defender by user, army and zone.
        // The zone is needed with the user ID to find the defending player.
        GuildBattleFightRequest.Builder builder = GuildBattleFightRequest.CreateBuilder();
        builder.SetPointId(pointId);
        builder.SetArmyId(armyId);
        builder.SetDefenceUserId(defenceUserId);
        builder.SetDefenceArmyId(defenceArmyId);
        builder.SetDefenceZoneId(defenceZoneId);

        NViewContainerBase.StartWait();
        NGlobal.MNet.SendGameMessage("GuildBattleFight", new NetCallbackMessage(delegate(NRpcParams results)
        {
            NViewContainerBase.StopWait();
            GuildBattleFightResponse response = GuildBattleFightResponse.ParseFrom(results[0]);
            callback(response);
        }), builder.Build());
    }

    //查看是否有新的军团战事件
    public static void GetGuildBattleCurrentEventReq(int eventId, Callback<int, GetGuildBattleCurrentEventResponse> callback)
    {
        // There is no wait pair, so this call runs in the background, for example as a repeated
        // event check.
        GetGuildBattleCurrentEventRequest.Builder builder = GetGuildBattleCurrentEventRequest.CreateBuilder();
        builder.SetReceivedEventId(eventId); 
        NGlobal.MNet.SendGameMessage("GetGuildBattleCurrentEvent", new NetCallbackMessage(delegate(NRpcParams results)
        {
            GetGuildBattleCurrentEventResponse response = GetGuildBattleCurrentEventResponse.ParseFrom(results[0]);

            // The eventId that was sent is passed back with the response, so the caller can tell
            // which request this reply belongs to.
            callback(eventId, response);
        }), builder.Build());
    }


    //部署请求
    public static void GuildBattleArrangeReq(int pointId, int armyId, Callback callBack)
    { 
        GuildBattleArrangeRequest.Builder builder = GuildBattleArrangeRequest.CreateBuilder();
        builder.SetPointId(pointId);
        builder.SetArmyId(armyId);

        NGlobal.MNet.SendGameMessage("GuildBattleArrange", new NetCallbackMessage(delegate(NRpcParams results)
        {
            GuildBattleArrangeResponse response = GuildBattleArrangeResponse.ParseFrom(results[0]);
            // callBack runs only when NContainerGuildFight accepts the result's event ID and
            // arrange result. Otherwise the reply is consumed and nothing more runs.
            if (NContainerGuildFight.Instance.ResponseGuildBattleArrangeEvent(response.EventId, response.ArrangeResult))
            {
                callBack();
            }
        }), builder.Build());
    }


    //拉取军团战战报请求
    public static void GetGuildBattleReportReq(Callback<GetGuildBattleReportResponse> callback)
    {
        GetGuildBattleReportRequest.Builder builder = GetGuildBattleReportRequest.CreateBuilder();
        // IsPolling is set to true here and left unset in RequestGetGuildBattleReport. This
        // polling version also shows no wait indicator.
        builder.SetIsPolling(true);
        NGlobal.MNet.SendMessage("GetGuildBattleReport", new NetCallbackMessage(delegate(NRpcParams results)
        {
            GetGuildBattleReportResponse response = GetGuildBattleReportResponse.ParseFrom(results[0]);
            callback(response);
        }), builder.Build());
    }

    //获取军团战分数排行榜请求
    public static void GuildBattleScoreRankingReq(Callback<GuildBattleScoreRankingResponse> callback)
    {
        GuildBattleScoreRankingRequest.Builder builder = GuildBattleScoreRankingRequest.CreateBuilder();
        // The ranking is requested for the guild ID stored in the cached playerInfo, so that value
        // must already be loaded.
        builder.SetGuildId(NGlobal.MGame.playerInfo.GuildId);
        NViewContainerBase.StartWait();
        NGlobal.MNet.SendGameMessage("GuildBattleScoreRanking", new NetCallbackMessage(delegate(NRpcParams results)
        {
            NViewContainerBase.StopWait();
            GuildBattleScoreRankingResponse response = GuildBattleScoreRankingResponse.ParseFrom(results[0]);
            callback(response);
        }), builder.Build());
    }

    //使用行军加速道具
    public static void GuildBattleUseSpeedUpItemReq(int itemId, Callback<GuildBattleUseSpeedUpItemResponse> callback)
    {
        GuildBattleUseSpeedUpItemRequest.Builder builder = GuildBattleUseSpeedUpItemRequest.CreateBuilder();
        builder.SetItemId(itemId);
        NViewContainerBase.StartWait();
        NGlobal.MNet.SendGameMessage("GuildBattleUseSpeedUpItem", new NetCallbackMessage(delegate(NRpcParams results)
        {
            NViewContainerBase.StopWait();
            GuildBattleUseSpeedUpItemResponse response = GuildBattleUseSpeedUpItemResponse.ParseFrom(results[0]);
            callback(response);
        }), builder.Build());
    }

    //结束军团战请求
    public static void GuildBattleEndReq(Callback<GuildBattleEndResponse> callback)
    { 
        // Ending the battle sends an empty request, with no wait pair. The response goes straight
        // to the callback.
        GuildBattleEndRequest.Builder builder = GuildBattleEndRequest.CreateBuilder();
        NGlobal.MNet.SendGameMessage("GuildBattleEnd", new NetCallbackMessage(delegate(NRpcParams results)
        {
            GuildBattleEndResponse response = GuildBattleEndResponse.ParseFrom(results[0]);
            callback(response);
        }), builder.Build());
    }
    //获取单个阵地军队信息请求
    public static void GuildBattleGetOnePointFullInfoReq(int pointId, Callback<GuildBattleGetOnePointFullInfoResponse> callback)
    {
        GuildBattleGetOnePointFullInfoRequest.Builder builder = GuildBattleGetOnePointFullInfoRequest.CreateBuilder();
        NViewContainerBase.StartWait();
        builder.SetPointId(pointId);
        NGlobal.MNet.SendGameMessage("GuildBattleGetOnePointFullInfo", new NetCallbackMessage(delegate(NRpcParams results)
        {
            // Here the response is parsed before StopWait is called. In most other methods
            // StopWait comes first.
            GuildBattleGetOnePointFullInfoResponse response = GuildBattleGetOnePointFullInfoResponse.ParseFrom(results[0]);
            NViewContainerBase.StopWait();
            callback(response);
        }), builder.Build());
    }
    //召回军队
    public static void GuildBattleRecallReq(int pointId, int armyId, Callback<GuildBattleRecallResponse> callback)
    {
        GuildBattleRecallRequest.Builder builder = GuildBattleRecallRequest.CreateBuilder();
        NViewContainerBase.StartWait();
        builder.SetPointId(pointId);
        builder.SetArmyId(armyId);
        NGlobal.MNet.SendGameMessage("GuildBattleRecall", new NetCallbackMessage(delegate(NRpcParams results)
        {
            GuildBattleRecallResponse response = GuildBattleRecallResponse.ParseFrom(results[0]);
            NViewContainerBase.StopWait();
            callback(response);
        }), builder.Build());
    }

    /// <summary>
    /// Fetches one user's full guild battle info. The user is identified by zone and user ID
    /// together, in the same way as the defender in GetGuildBattleFightReq.
    /// </summary>
    public static void GetGuildBattleOneUserAllInfoReq(int zoneId, long userId, Callback<GetGuildBattleOneUserAllInfoResponse> callback)
    {
        GetGuildBattleOneUserAllInfoRequest.Builder builder = GetGuildBattleOneUserAllInfoRequest.CreateBuilder();
        NViewContainerBase.StartWait();
        builder.SetUserId(userId);
        builder.SetZoneId(zoneId);
        NGlobal.MNet.SendGameMessage("GetGuildBattleOneUserAllInfo", new NetCallbackMessage(delegate(NRpcParams results)
        {
            GetGuildBattleOneUserAllInfoResponse response = GetGuildBattleOneUserAllInfoResponse.ParseFrom(results[0]);
            NViewContainerBase.StopWait();
            callback(response);
        }), builder.Build());
    }
    
    //军团战请求军团支援
    public static void GuildBattleRequestSupportReq(int pointId, Callback<GuildBattleRequestSupportResponse> callback)
    {
        GuildBattleRequestSupportRequest.Builder builder = GuildBattleRequestSupportRequest.CreateBuilder();
        // Only the point ID is sent. The response is handed back without changes to local state.
        builder.SetPointId(pointId); 
        NViewContainerBase.StartWait();
        NGlobal.MNet.SendGameMessage("GuildBattleRequestSupport", new NetCallbackMessage(delegate(NRpcParams results)
        {
            GuildBattleRequestSupportResponse response = GuildBattleRequestSupportResponse.ParseFrom(results[0]);
            NViewContainerBase.StopWait();
            callback(response);
        }), builder.Build());
    }

    //兑换商店信息
    public static void ShowPackagePushReq(Callback<ShowPackagePushResponse> callback)
    {
        ShowPackagePushRequest.Builder builder = ShowPackagePushRequest.CreateBuilder();
        NRequest.StartWait();
        // The shop and reward calls below go through NManagerNet.Instance.SendMessage and
        // NRequest's wait pair, not through NGlobal.MNet.
        NManagerNet.Instance.SendMessage("ShowPackagePush", new NetCallbackMessage(delegate(NRpcParams results)
        {
            NRequest.StopWait();
            ShowPackagePushResponse response = ShowPackagePushResponse.ParseFrom(results[0]);
            callback(response);
        }), builder.Build());
    }

    //显示英雄兑换商店请求
    public static void ShowHeroPackageReq(Callback<ShowHeroPackageResponse> callback)
    {
        ShowHeroPackageRequest.Builder builder = ShowHeroPackageRequest.CreateBuilder();
        NRequest.StartWait();
        NManagerNet.Instance.SendMessage("ShowHeroPackage", new NetCallbackMessage(delegate(NRpcParams results)
        {
            NRequest.StopWait();
            ShowHeroPackageResponse response = ShowHeroPackageResponse.ParseFrom(results[0]);
            callback(response);
        }), builder.Build());
    }

    /// <summary>
    /// 获取成长基金奖励
    /// </summary>
    public static void GetGrowthFoundationRewardsRequest(int id,Callback<GetGrowthFoundationResponse> callback)
    {
        GetGrowthFoundationRequest.Builder builder = GetGrowthFoundationRequest.CreateBuilder();
        // id selects which growth fund reward to claim. The result goes back untouched, so the
        // caller must apply any change to player state.
        builder.Id = id;

        NRequest.StartWait();
        NManagerNet.Instance.SendMessage("GetGrowthFoundation", new NetCallbackMessage(delegate (NRpcParams results)
        {
            NRequest.StopWait();
            GetGrowthFoundationResponse response = GetGrowthFoundationResponse.ParseFrom(results[0]);
            callback(response);
        }), builder.Build());
    }
    
    /// <summary>
    /// 英雄专属属性升级
    /// </summary>
    /// <param name="id">玩家卡牌ID</param>
    /// <param name="extraProId">专属属性ID</param>
    public static void ExtraPropertyLevelUpRequest(int id, int extraProId, Callback callback)
    {
        LevelUpExtraPropertyRequest.Builder builder = LevelUpExtraPropertyRequest.CreateBuilder();
        builder.PlayerActorId = id;
        builder.ExtraProId = extraProId;

        NRequest.StartWait();
        NManagerNet.Instance.SendMessage("LevelUpExtraProperty", new NetCallbackMessage(delegate (NRpcParams results)
        {
            NRequest.StopWait();
            LevelUpExtraPropertyResponse response = LevelUpExtraPropertyResponse.ParseFrom(results[0]);
            // The response replaces the card, both stone counts and the whole playerInfo before
            // the broadcast and the callback run. Listeners and the callback therefore see the
            // state after the level-up.
            NGlobal.MActor.CardInfoPackage.ReplaceOwnedCardInfo(response.OwnedCardInfo, true);
            NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfo(response.GhostStone);
            NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfo(response.MasterGhostStone);
            NGlobal.MGame.playerInfo = response.PlayerInfo;
            // The "_propertyCheckValue" broadcast carries the actor ID of the upgraded card.
            NForestRoot.Broadcast("_propertyCheckValue", response.OwnedCardInfo.ActorId); 
            callback();
        }), builder.Build());
    }



    //通知服务器已经分享过了
    public static void CallServerDoFacebookShareRequest(Callback callback)
    {
        NoticeServerDoFacebookShareRequest.Builder cmdBuilder = NoticeServerDoFacebookShareRequest.CreateBuilder();

        NRequest.StartWait();
        NManagerNet.Instance.SendMessage("NoticeServerDoFacebookShare", new NetCallbackMessage(delegate (NRpcParams results)
        {
            NRequest.StopWait();
            NoticeServerDoFacebookShareResponse response = NoticeServerDoFacebookShareResponse.ParseFrom(results[0]);
            // The flag is set only if the response carries IsSuccess and it is true. The current
            // IsGainThisWeek value is passed back in unchanged.
            if (response.HasIsSuccess && response.IsSuccess)
            {
                NGlobal.MGame.ActivityPackage.ReviseFacebookResponseValue(true, NGlobal.MGame.ActivityPackage.IsGainThisWeek);
            }
            // The callback runs whether or not the share was accepted.
            callback();
        }), cmdBuilder.Build());
    }

    //请求领取VIP每日奖励
    public static void ReqeustGetVipDailyAward()
    {
        GetVipDailyAwardReqeust.Builder builder = GetVipDailyAwardReqeust.CreateBuilder();
        NRequest.StartWait();
        NManagerNet.Instance.SendMessage("GetVipDailyAward", new NetCallbackMessage(delegate(NRpcParams results)
        {
            NRequest.StopWait();
            GetVipDailyAwardResponse response = GetVipDailyAwardResponse.ParseFrom(results[0]);
            CommonRewardRes Rewards = response.Rewards;
            // The server returns the new totals, so the amount gained is the new total minus the
            // cached value. For example, new gold 1500 minus cached 1200 gives a gold entry of
            // 300.
            int goldChange = Rewards.PlayerInfo.Gold - NGlobal.MGame.playerInfo.Gold;
            int rmbChange = Rewards.PlayerInfo.Rmb - NGlobal.MGame.playerInfo.Rmb;
            // RewardVipDaily is set to the current VIP level as soon as the reply arrives, before
            // the reward panel is shown.
            NGlobal.MGame.RewardVipDaily = NGlobal.MGame.Vip.VipLevel;
            System.Collections.ArrayList RItemList = new System.Collections.ArrayList();
            // Gold and Rmb entries are added only when the amount rose. A zero or negative change
            // adds no line.
            if(goldChange > 0)
            {
                NRewardItemData gold = new NRewardItemData();
                gold.AwardType = CommonAwardType.Gold;
                gold.AwardCount = goldChange;
                RItemList.Add(gold);
            }
            if (rmbChange > 0)
            {
                NRewardItemData rmb = new NRewardItemData();
                rmb.AwardType = CommonAwardType.Rmb;
                rmb.AwardCount = rmbChange;
                RItemList.Add(rmb);
            }
            // Each stuff entry holds the new total, so the shown count is the total minus the
            // cached count. For example, owned 5 and total 8 shows 3; an item not yet owned shows
            // its full total.
            for (int i = 0; i < Rewards.OwnedStuffInfoCount; i++)
            {
                int itemId = Rewards.OwnedStuffInfoList[i].ItemId;
                StuffInfo ownStuffInfo = NGlobal.MGame.StuffInfoPackage.GetStuffInfoByItemId(itemId);
                StuffInfo rewardStuffInfo = Rewards.OwnedStuffInfoList[i];
                NRewardItemData item = new NRewardItemData();
                item.AwardType = CommonAwardType.Stuff;
                item.AwardId = itemId;
                if (ownStuffInfo != null)
                {
                    item.AwardCount = rewardStuffInfo.Count - ownStuffInfo.Count;
                }
                else
                {
                    item.AwardCount = rewardStuffInfo.Count;
                }
                // Unlike gold and Rmb, every stuff entry is added, whatever its computed count.
                RItemList.Add(item);
            }

            // The cached playerInfo and stuff are replaced only inside the delegate passed to
            // OpenRewardInfo. The differences above were already computed against the old cached
            // values.
            NContainerLobby.Instance.OpenRewardInfo(RItemList, ERewardTip.Box, delegate
            {
                NGlobal.MGame.playerInfo = Rewards.PlayerInfo;
                NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfos(Rewards.OwnedStuffInfoList);
            }, 0);            
        }), builder.Build());
    }

    /// <summary>
    /// 领取分享奖励
    /// </summary>
    public static void GetRewardsByFacebookShareRequest(Callback<GetFacebookShareRewardResponse> callback)
    {
        GetFacebookShareRewardRequest.Builder cmdBuilder = GetFacebookShareRewardRequest.CreateBuilder();

        NRequest.StartWait();
        NManagerNet.Instance.SendMessage("GetFacebookShareReward", new NetCallbackMessage(delegate (NRpcParams results)
        {
            NRequest.StopWait();
            var response = GetFacebookShareRewardResponse.ParseFrom(results[0]);
            // Both Facebook flags are set to true without reading any field of the response. The
            // response is then passed to the callback.
            NGlobal.MGame.ActivityPackage.ReviseFacebookResponseValue(true, true);
            callback(response);
        }), cmdBuilder.Build());
    }
}
