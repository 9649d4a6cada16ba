/*
 * Sends client requests for the arena, cumulative and real-time rankings, guild levels, donations
 * and welfare, guild red packets, equipment upgrades, item exchange, chest opening, growth plans
 * and guild-battle entry. Most methods follow the same pattern: fill a protobuf builder, show a
 * wait indicator, then send the built message under a string name with a NetCallbackMessage. The
 * callback hides the indicator, parses results[0] as the matching response, and either hands it to
 * the caller or first copies it into NGlobal.MGame packages. The arena methods share
 * _competitionSign: the end-of-match and sync requests send it, and the end-of-match reply clears
 * it.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Google.ProtocolBuffers;
using com.norbelio.common.proto.client;
using com.norbelio.common.proto;

public partial class NRequest
{
    #region arena APVP

    /// <summary>
    /// 对局结束
    /// </summary>
    public static void APVPEndRequest(
        bool bWin,
        string sMD5,
        APVPVideo pVideo,
        Callback<LevelEndData> pCallback)
    {
        // The wait indicator opens before the request is built and is closed only inside the
        // response callback, so the UI stays blocked for the whole round trip.
        NViewContainerBase.Instance.RunWait();

        // The match result and replay video are sent together with the shared _competitionSign,
        // which ties this request to the current competition.
        EndAPVPRequest.Builder pBuilder = EndAPVPRequest.CreateBuilder();
        pBuilder.CompetitionSign = _competitionSign;
        pBuilder.Result = bWin;
        pBuilder.Video = pVideo;
        
        // Runs when the reply arrives. It refreshes the player and arena data, clears the
        // competition sign, and then reports the outcome to the caller.
        NetCallbackMessage pMessage = new NetCallbackMessage(pResults =>
        {
            NViewContainerBase.Instance.CloseWait();

            EndAPVPResponse ret = EndAPVPResponse.ParseFrom(pResults[0]);
            
            LevelEndData pData = new LevelEndData();
            pData.result = bWin;
            NGlobal.MGame.playerInfo = ret.PlayerInfo;

            // The order matters here. ranking is read from CurRank before CurRank is overwritten
            // with ret.Ranking below, so LevelEndData carries the rank held before the server's
            // update. For example, if the rank was 120 and the reply says 95, pData.ranking is 120
            // and CurRank becomes 95.
            pData.ranking = NGlobal.MGame.APvpPackage.CurRank;
            NGlobal.MGame.APvpPackage.TodayCompetitionedNum = ret.APVPNum; //当前竞技次数
            NGlobal.MGame.APvpPackage.APVPMaxRank = ret.PlayerInfo.APVPMaxRank;
            NGlobal.MGame.APvpPackage.CurRank = ret.Ranking;
            // Clearing the sign once the match has ended means a later end or sync request sends
            // an empty sign instead of the finished competition's one.
            _competitionSign = string.Empty;

            // The callback runs only after every package field above is updated, so the caller
            // sees the new rank and count.
            pCallback.Invoke(pData);
        });

        // pBuilder.Build() is evaluated here, when the request is sent, so the builder values set
        // above are what the server receives.
        NManagerNet.Instance.SendMessage("EndAPVP", pMessage, pBuilder.Build());
    }

    /// <summary>
    /// 刷新
    /// </summary>
    public static void SyncAPVPSecendRequest(Callback<int> callback)
    {
        // Sends the current _competitionSign so the server can report on the match that is in
        // progress. If called after APVPEndRequest has cleared the sign, the sign is empty.
        SyncAPVPSecRequest.Builder pBuilder = com.norbelio.common.proto.client.SyncAPVPSecRequest.CreateBuilder();
        pBuilder.CompetitionSign = _competitionSign;

        NViewContainerBase.Instance.RunWait();
        NetCallbackMessage pMessage = new NetCallbackMessage(results =>
        {
            NViewContainerBase.Instance.CloseWait();

            SyncAPVPSecResponse ret = SyncAPVPSecResponse.ParseFrom(results[0]);
            
            // Only the LastSec value from the response reaches the caller; no package state is
            // changed.
            callback.Invoke(ret.LastSec);
        });

        NManagerNet.Instance.SendMessage("SyncAPVPSec", pMessage, pBuilder.Build());
    }

    /// <summary>
    /// Each of the three team strings and three position strings is optional. A null or empty
    /// argument is replaced by the value stored in APvpPackage for the same type and slot, so the
    /// server always receives all six fields.
    /// </summary>
    public static void UpdateAPVPPlayerTeam(int type,string team1, string team2, string team3, string position1, string position2,string position3, Callback callback)
    {
        NDataAPVPPackage data = NGlobal.MGame.APvpPackage;
        // Example: calling with team1 = "a" and every other argument empty sends team1 "a", while
        // team2 and team3 come from GetPlayerTeam(type, 2) and GetPlayerTeam(type, 3), and the
        // positions come from GetPlayerStance(type, 1..3).
        if (string.IsNullOrEmpty(team1))
        {
            team1 = data.GetPlayerTeam(type, 1);
        }
        if (string.IsNullOrEmpty(team2))
        {
            team2 = data.GetPlayerTeam(type, 2);
        }
        if (string.IsNullOrEmpty(team3))
        {
            team3 = data.GetPlayerTeam(type, 3);
        }
        if (string.IsNullOrEmpty(position1))
        {
            position1 = data.GetPlayerStance(type, 1);
        }
        if (string.IsNullOrEmpty(position2))
        {
            position2 = data.GetPlayerStance(type, 2);
        }
        if (string.IsNullOrEmpty(position3))
        {
            position3 = data.GetPlayerStance(type, 3);
        }

        // The builder is filled only after the fallbacks run, so it never carries the empty
        // strings the caller passed.
        com.norbelio.common.proto.client.UpdateAPVPPlayerTeamRequest.Builder pBuilder = com.norbelio.common.proto.client.UpdateAPVPPlayerTeamRequest.CreateBuilder();
        pBuilder.Type = type;
        pBuilder.Team1 = team1;
        pBuilder.Team2 = team2;
        pBuilder.Team3 = team3;
        pBuilder.PositionInfo1 = position1;
        pBuilder.PositionInfo2 = position2;
        pBuilder.PositionInfo3 = position3;

        // This method uses the static StartWait/StopWait pair and NGlobal.MNet rather than the
        // Instance members used in the methods above.
        NViewContainerBase.StartWait();
        NGlobal.MNet.SendMessage("UpdateAPVPPlayerTeam", new NetCallbackMessage(results =>
        {
            NViewContainerBase.StopWait();

            // The response is not parsed and APvpPackage is not updated here. The caller gets only
            // a completion signal.
            callback();
        }), pBuilder.Build());
    }

    //刷新
    public static void APvpReplaceRequest(Callback callback)
    {
        // The request has no fields; the server chooses the new set of competitors.
        ChangeAPvpCompetitiorsRequest.Builder pBuilder = ChangeAPvpCompetitiorsRequest.CreateBuilder();

        NViewContainerBase.Instance.RunWait();

        NManagerNet.Instance.SendMessage("ChangeAPvpCompetitiors", new NetCallbackMessage(results =>
        {

            NViewContainerBase.Instance.CloseWait();

            ChangeAPvpCompetitiorsResponse ret = ChangeAPvpCompetitiorsResponse.ParseFrom(results[0]);
            

            // The player info is replaced as a whole, the daily refresh count is updated, and the
            // competitor list is rebuilt from the response before anything is broadcast.
            NGlobal.MGame.playerInfo = ret.PlayerInfo;
            NGlobal.MGame.APvpPackage.FreshCount = ret.TodayFreshCount;
            NGlobal.MGame.APvpPackage.IntiAPvpCompetitor(ret.ApvpCompetitorsList);
            // The broadcast is sent after the package is updated, so any listener that reads
            // APvpPackage sees the new competitors. The caller's callback runs last.
            NForestRoot.Broadcast("_content1");
            callback();
        }), pBuilder.Build());
    }

    //竞技战报
    public static void APvpCompetitiorHistoryListRequest(Callback callback)
    {
        // An empty request; the whole history list comes back in the response.
        APvpHistoryListRequest.Builder pBuilder = APvpHistoryListRequest.CreateBuilder();

        NViewContainerBase.Instance.RunWait();
        NManagerNet.Instance.SendMessage("APvpHistoryList", new NetCallbackMessage(results =>
        {
            NViewContainerBase.Instance.CloseWait();
            APvpHistoryListResponse ret = APvpHistoryListResponse.ParseFrom(results[0]);
            
            // The stored history is replaced by the response list before the caller is notified.
            NGlobal.MGame.APvpPackage.SetAPvpHistoryList(ret.APvpHistorysList);
            callback();
        }), pBuilder.Build());
    }
    #endregion

    /// <summary>
    /// 领取总累积排行榜的奖励
    /// </summary>
    /// <param name="callBack"></param>
    public static void RequestGetCumulativeRewards(Callback callBack)
    {
        NViewContainerBase.StartWait();
        // The request carries no fields. The reply is parsed as GetCumulativeRewardsResponse.
        RewardRankingAwardRequest.Builder builder = RewardRankingAwardRequest.CreateBuilder();
        NGlobal.MNet.SendMessage("GetCumulativeRewards", new NetCallbackMessage(results =>
        {
            NViewContainerBase.StopWait();
            GetCumulativeRewardsResponse response = GetCumulativeRewardsResponse.ParseFrom(results[0]);
            // Player info, owned items, owned cards and newly shown cards from the reward payload
            // are applied together through UpdataAllCommonReward before callBack runs.
            NGlobal.MGame.UpdataAllCommonReward(response.Rewards.PlayerInfo,
                response.Rewards.OwnedStuffInfoList,
                response.Rewards.OwnedCardInfoList,
                response.Rewards.ShowNewCardList);
            callBack();
        }), builder.Build());
    }

    /// <summary>
    /// 请求实时活动排行榜信息
    /// </summary>
    /// <param name="iActivityID">活动Id</param>
    /// <param name="callBack">通知回调</param>
    public static void RequestGetRealTimeRankingList(int iActivityID, Callback<ArrayList> callBack)
    {
        NViewContainerBase.StartWait();

        // The activity id is the only request field.
        GetRealTimeRankingListRequest.Builder builder = GetRealTimeRankingListRequest.CreateBuilder();
        builder.Id = iActivityID;
        NGlobal.MNet.SendMessage("GetRealTimeRankingList", new NetCallbackMessage(results =>
        {
            NViewContainerBase.StopWait();
            GetRealTimeRankingListResponse response = GetRealTimeRankingListResponse.ParseFrom(results[0]);
            ArrayList list = new ArrayList();
            // Each Info entry is copied into a new untyped ArrayList in the server's order. With
            // InfoCount = 0 the loop does not run and the callback receives an empty list rather
            // than null.
            for (int i = 0; i < response.InfoCount; i++)
            {
                list.Add(response.GetInfo(i));
            }
            // The ArrayList holds the response's Info entries, so callers must cast each element
            // back to that type.
            callBack(list);
        }), builder.Build());
    }

    /// <summary>
    /// 请求限时活动中自己的实时积分
    /// </summary>
    /// <param name="activityID"></param>
    /// <param name="callBack"></param>
    public static void RequestGetLimitTimeMyRank(int activityID, Callback<GetLimitTimeActivityMyRealTimeScoreResponse> callBack)
    {
        NViewContainerBase.StartWait();
        GetLimitTimeActivityMyRealTimeScoreRequest.Builder builder = GetLimitTimeActivityMyRealTimeScoreRequest.CreateBuilder();
        // The raw response is passed to the caller without caching, so every call makes a new
        // round trip.
        builder.ActivityId = activityID;
        NGlobal.MNet.SendMessage("GetLimitTimeActivityMyRealTimeScore", new NetCallbackMessage(results =>
        {
            NViewContainerBase.StopWait();

            GetLimitTimeActivityMyRealTimeScoreResponse response = GetLimitTimeActivityMyRealTimeScoreResponse.ParseFrom(results[0]);
            callBack(response);
        }), builder.Build());
    }

    /// <summary>
    /// 请求军团宣传玩法
    /// </summary>
    /// <param name="callback"></param>
    public static void RequestGuildLevel(Callback<GuildLevelResponse> callback)
    {
        // Like the other guild-level requests below, this one does not update any package; the
        // caller gets the parsed response and handles it.
        GuildLevelRequest.Builder builder = GuildLevelRequest.CreateBuilder();
        NViewContainerBase.StartWait();
        NGlobal.MNet.SendMessage("GuildLevel", new NetCallbackMessage(results =>
        {
            NViewContainerBase.StopWait();
            GuildLevelResponse response = GuildLevelResponse.ParseFrom(results[0]);
            callback(response);
        }), builder.Build());
    }


    /// <summary>
    /// 请求军团宣传副本
    /// </summary>
    /// <param name="levelId"></param>
    /// <param name="callback"></param>
    public static void RequestPublishGuildLevel(int levelId, Callback<PublishGuildLevelResponse> callback)
    {
        PublishGuildLevelRequest.Builder builder = PublishGuildLevelRequest.CreateBuilder();
        // The level id chosen by the caller is the only field sent.
        builder.PublishLevelId = levelId;
        NViewContainerBase.StartWait();
        NGlobal.MNet.SendMessage("PublishGuildLevel", new NetCallbackMessage(results =>
        {
            NViewContainerBase.StopWait();
            PublishGuildLevelResponse response = PublishGuildLevelResponse.ParseFrom(results[0]);
            callback(response);
        }), builder.Build());
    }


    /// <summary>
    /// 购买消耗的请求
    /// </summary>
    /// <param name="callback"></param>
    public static void RequestBuyGuildLevel(Callback<BuyGuildLevelResponse> callback)
    {
        // The request has no fields; the response is handed back unchanged.
        BuyGuildLevelRequest.Builder builder = BuyGuildLevelRequest.CreateBuilder();
        NViewContainerBase.StartWait();
        NGlobal.MNet.SendMessage("BuyGuildLevel", new NetCallbackMessage(results =>
        {
            NViewContainerBase.StopWait();
            BuyGuildLevelResponse response = BuyGuildLevelResponse.ParseFrom(results[0]);
            callback(response);
        }), builder.Build());
    }

    /// <summary>
    /// 查看成员贡献
    /// </summary>
    /// <param name="callBack"></param>
    public static void ShowOutputRankingListRequest(int guildId, int levelId, Callback callBack)
    {
        // The ranking type is fixed here, so this method always asks for the guild-level output
        // ranking for the given guild and level.
        ShowOutputRankingRequest.Builder builder = ShowOutputRankingRequest.CreateBuilder();
        builder.GuildId = guildId;
        builder.LevelId = levelId;
        builder.RankingType = RankingType.GuideLevelActorGuildOutput;


        NViewContainerBase.Instance.RunWait();
        NManagerNet.Instance.SendMessage("ShowOutputRanking", new NetCallbackMessage(results =>
        {
            NViewContainerBase.Instance.CloseWait();
            ShowOutputRankingResponse response = ShowOutputRankingResponse.ParseFrom(results[0]);


            // Both collections are emptied before they are refilled, so after each reply they hold
            // only this response's members. Without this step, entries from an earlier guild or
            // level would remain next to the new ones.
            NGlobal.MGame.GuildPackage.OutputInfoList.Clear();
            NGlobal.MGame.GuildPackage.RankingAwardsMap.Clear();

            for (int i = 0; i < response.MemberOutputInfoCount; i++)
            {
                MemberOutputInfo memberOutputInfo = response.GetMemberOutputInfo(i);
                NGlobal.MGame.GuildPackage.OutputInfoList.Add(memberOutputInfo);
                // Each member is added to the list in response order, and its reward string is
                // parsed by SplitAwardsString and stored in RankingAwardsMap under that member's
                // Ranking.
                NGlobal.MGame.GuildPackage.RankingAwardsMap.Add(memberOutputInfo.Ranking, NGlobal.MGame.GuildPackage.SplitAwardsString(memberOutputInfo.RewardsString, false));
            }
            
            // These three bonus fields are optional. They are written only when present, so a
            // response that lacks one leaves the value from an earlier request in GuildPackage.
            if (response.HasClearancePlus) //未通过 提升相应百分比
            {
                NGlobal.MGame.GuildPackage.ClearancePlus = response.ClearancePlus;
            }
            if (response.HasClearanceTime)//通关速度 提升相应百分比
            {
                NGlobal.MGame.GuildPackage.ClearanceTime = response.ClearanceTime;
            }
            if (response.HasPerformancePlus)//表现评价 奖励的额外百分比提升
            {
                NGlobal.MGame.GuildPackage.PerformancePlus = response.PerformancePlus;
            }
            callBack();
        }), builder.Build());
    }

    //捐献经验请求
    public static void OnGuildDonateExpRequest(int step, Callback callBack)
    {
        GuildDonateExpRequest.Builder builder = GuildDonateExpRequest.CreateBuilder();
        // step is passed through unchanged to the server as the donation option.
        builder.Step = step;
        NViewContainerBase.Instance.RunWait();
        NManagerNet.Instance.SendMessage("GuildDonateExp", new NetCallbackMessage(results =>
        {
            NViewContainerBase.Instance.CloseWait();
            GuildDonateExpResponse response = GuildDonateExpResponse.ParseFrom(results[0]);

            //1.刷新玩家 
            NGlobal.MGame.UpdataAllCommonReward(response.CommonRes.PlayerInfo,
                response.CommonRes.OwnedStuffInfoList,
                response.CommonRes.OwnedCardInfoList,
                response.CommonRes.ShowNewCardList);

            //2.刷新活跃数据 刷新捐赠记录 刷新军团信息
            NGlobal.MGame.GuildPackage.MyActiveData = response.MyActive;
            // The guild info and today's donation count are replaced after the common rewards are
            // applied. InitDonateExpLog then rebuilds the donation log from response.Log, and
            // callBack runs only after all of these updates.
            NGlobal.MGame.GuildPackage.MyGuildInfo = response.GuildInfo;
            NGlobal.MGame.GuildPackage.TodayHasDonateExpCount = response.TodayHasDonateExpTime;
            NGlobal.MGame.GuildPackage.InitDonateExpLog(response.Log);
            callBack();
        }), builder.Build());
    }

    //领取军团补贴
    public static void RequestGetGuildWelfare(int step, Callback<GetGuildWelfareResponse> callback)
    {
        GetGuildWelfareRequest.Builder builder = GetGuildWelfareRequest.CreateBuilder();
        // step is sent as is; the reply is handed to the caller without updating any package.
        builder.Step = step;
        NViewContainerBase.StartWait();
        NGlobal.MNet.SendMessage("GetGuildWelfare", new NetCallbackMessage(results =>
        {
            NViewContainerBase.StopWait();
            GetGuildWelfareResponse response = GetGuildWelfareResponse.ParseFrom(results[0]);
            callback(response);
        }), builder.Build());
    }



    #region  红包
    /// <param name="itemId">为军团道具时的id, = 0时表示：消耗钻石红包; &lt; 0时表示：消耗经验红包</param>
    /// <param name="stepType">Step=1代表大额，2代表普通</param>
    public static void RequestSendGuildRedPacket(int itemId, int stepType, Callback<SendGuildRedPacketResponse> callback)
    {
        SendGuildRedPacketRequest.Builder builder = SendGuildRedPacketRequest.CreateBuilder();
        // The item id and step are sent unchanged; the sign rules documented above are decided by
        // the server.
        builder.ItemId = itemId;
        builder.Type = stepType;
        NViewContainerBase.StartWait();
        NGlobal.MNet.SendMessage("SendGuildRedPacket", new NetCallbackMessage(results =>
        {
            NViewContainerBase.StopWait();
            SendGuildRedPacketResponse response = SendGuildRedPacketResponse.ParseFrom(results[0]);
            callback(response);
        }), builder.Build());
    }

    /// <summary>
    /// 获取本军团所有的红包
    /// </summary>
    public static void RequestGetOneGuildAllRedPacket(Callback<GetOneGuildAllRedPacketResponse> callback)
    {
        // An empty request; the caller receives the full response and handles the packets itself.
        GetOneGuildAllRedPacketRequest.Builder builder = GetOneGuildAllRedPacketRequest.CreateBuilder();
        NViewContainerBase.StartWait();
        NGlobal.MNet.SendMessage("GetOneGuildAllRedPacket", new NetCallbackMessage(results =>
        {
            NViewContainerBase.StopWait();
            GetOneGuildAllRedPacketResponse response = GetOneGuildAllRedPacketResponse.ParseFrom(results[0]);
            callback(response);
        }), builder.Build());
    }


    public static void RequestGainGuildRedPacket(int id, Callback<GainGuildRedPacketResponse> callback)
    {
        GainGuildRedPacketRequest.Builder builder = GainGuildRedPacketRequest.CreateBuilder();
        // id picks the red packet to claim. The response goes straight back to the caller.
        builder.Id = id; 
        NViewContainerBase.StartWait();
        NGlobal.MNet.SendMessage("GainGuildRedPacket", new NetCallbackMessage(results =>
        {
            NViewContainerBase.StopWait();
            GainGuildRedPacketResponse response = GainGuildRedPacketResponse.ParseFrom(results[0]);
            callback(response);
        }), builder.Build());
    }

    public static void RequestShowGuildRedPackageRanking(int guildId, Callback<ShowGuildRedPackageRankingResponse> callback)
    {
        ShowGuildRedPackageRankingRequest.Builder builder = ShowGuildRedPackageRankingRequest.CreateBuilder();
        // The red-packet ranking is fetched for the given guild id, which may differ from the
        // player's own guild.
        builder.GuildId = guildId;
        NViewContainerBase.StartWait();
        NGlobal.MNet.SendMessage("ShowGuildRedPackageRanking", new NetCallbackMessage(results =>
        {
            NViewContainerBase.StopWait();
            ShowGuildRedPackageRankingResponse response = ShowGuildRedPackageRankingResponse.ParseFrom(results[0]);
            callback(response);
        }), builder.Build());
    }

    #endregion
    #region 装备养成
    /// <summary>
    /// 一键装备突破
    /// </summary>
    /// <param name="actorid"></param>
    /// <param name="callback"></param>
    public static void WeaponQuickRankUp(int actorid, int itemId, Callback<WeaponQuickRankUpResponse> callback)
    {
        WeaponQuickRankUpRequest.Builder builder = WeaponQuickRankUpRequest.CreateBuilder();
        // The equipment is identified by the actor it belongs to and the item id. The quick
        // rank-up needs no consume list, unlike WeaponRankUp below.
        builder.ActorId = actorid;
        builder.ItemId = itemId;
        NViewContainerBase.StartWait();
        NGlobal.MNet.SendMessage("WeaponQuickRankUp", new NetCallbackMessage(results =>
        {
            NViewContainerBase.StopWait();
            WeaponQuickRankUpResponse response = WeaponQuickRankUpResponse.ParseFrom(results[0]);
            callback(response);
        }), builder.Build());
    }

    /// <summary>
    /// 装备突破
    /// </summary>
    /// <param name="actorId"></param>
    /// <param name="itemId"></param>
    /// <param name="callback"></param>
    public static void WeaponRankUp(int actorId, int itemId, List<CommonItem> consumes, Callback<WeaponRankUpResponse> callback)
    {
        WeaponRankUpRequest.Builder builder = WeaponRankUpRequest.CreateBuilder();
        builder.ActorId = actorId;
        builder.ItemId = itemId;
        // The null check is part of the loop condition, so a null consumes list sends a request
        // with no consume items instead of throwing. Items are added in list order.
        for (int i = 0; consumes != null && i < consumes.Count; i++)
        {
            builder.AddConsumeItems(consumes[i]);
        }
        NViewContainerBase.StartWait();
        NGlobal.MNet.SendMessage("WeaponRankUp", new NetCallbackMessage(results =>
        {
            NViewContainerBase.StopWait();
            WeaponRankUpResponse response = WeaponRankUpResponse.ParseFrom(results[0]);
            callback(response);
        }), builder.Build());
    }


    /// <summary>
    /// 装备提升品质
    /// </summary>
    /// <param name="actorId"></param>
    /// <param name="itemId"></param>
    /// <param name="callback"></param>
    public static void WeaponQualityUp(int actorId, int itemId, Callback<WeaponQualityUpResponse> callback)
    {
        // Same actor and item pair as the other upgrade requests. The reply is not applied to any
        // package here.
        WeaponQualityUpRequest.Builder builder = WeaponQualityUpRequest.CreateBuilder();
        builder.ActorId = actorId;
        builder.ItemId = itemId;
        NViewContainerBase.StartWait();
        NGlobal.MNet.SendMessage("WeaponQualityUp", new NetCallbackMessage(results =>
        {
            NViewContainerBase.StopWait();
            WeaponQualityUpResponse response = WeaponQualityUpResponse.ParseFrom(results[0]);
            callback(response);
        }), builder.Build());
    }

    /// <summary>
    /// 装备升星
    /// </summary>
    /// <param name="actorId"></param>
    /// <param name="itemId"></param>
    /// <param name="callback"></param>
    public static void WeaponStarUp(int actorId, int itemId, Callback<WeaponStarUpResponse> callback)
    {
        // Sends the star-up for one item of one actor and returns the raw response.
        WeaponStarUpRequest.Builder builder = WeaponStarUpRequest.CreateBuilder();
        builder.ActorId = actorId;
        builder.ItemId = itemId;
        NViewContainerBase.StartWait();
        NGlobal.MNet.SendMessage("WeaponStarUp", new NetCallbackMessage(results =>
        {
            NViewContainerBase.StopWait();
            WeaponStarUpResponse response = WeaponStarUpResponse.ParseFrom(results[0]);
            callback(response);
        }), builder.Build());
    }


    /// <summary>
    /// 材料兑换
    /// </summary>
    /// <param name="exchangeId"></param>
    public static void ItemExchange(int type, int exchangeId, Callback<ItemExchangeResponse> callback)
    {
        ItemExchangeRequest.Builder builder = ItemExchangeRequest.CreateBuilder();
        // type and exchangeId are both sent; which exchange table type refers to is decided by the
        // server.
        builder.ExchangeId = exchangeId;
        builder.Type = type;
        NViewContainerBase.StartWait();
        NGlobal.MNet.SendMessage("ItemExchange", new NetCallbackMessage(results =>
        {
            NViewContainerBase.StopWait();
            ItemExchangeResponse response = ItemExchangeResponse.ParseFrom(results[0]);
            callback(response);
        }), builder.Build());
    }
    #endregion

    #region end

    /// <summary>
    /// 使用道具：开宝箱
    /// </summary>
    /// <param name="callback"></param>
    public static void RequestOpenChestPool(int playerItemId, int count, int selectId, Callback<UseConsumeItemResponse> callback)
    {
        UseConsumeItemRequest.Builder builder = UseConsumeItemRequest.CreateBuilder();
        //消耗的道具信息
        ConsumeItemCount.Builder consumeItemCountBuilder = ConsumeItemCount.CreateBuilder();
        consumeItemCountBuilder.Count = count; //要消耗的次数(注意只要是宝箱这里的count就是会打开的次数，要注意和选宝箱的数量一致。)
        // Only one ConsumeItemCount entry is built, and it holds only the count. The item itself
        // is identified by PlayerItemId, set next.
        builder.AddConsumeItemCounts(consumeItemCountBuilder.Build());
        builder.PlayerItemId = playerItemId;
        builder.ChestId = selectId;//可选的宝箱池所对应的宝箱池
        NViewContainerBase.StartWait();
        NGlobal.MNet.SendMessage("UseConsumeItem", new NetCallbackMessage(results =>
        {
            NViewContainerBase.StopWait();
            UseConsumeItemResponse response = UseConsumeItemResponse.ParseFrom(results[0]);
            // The response is applied in a fixed order: HandleConsumeItem first, then the reward
            // result through UpdataAllCommonReward, then the "_stuffUpdate" broadcast. Listeners
            // therefore see the updated items, and the caller's callback runs last.
            HandleConsumeItem(response);
            NGlobal.MGame.UpdataAllCommonReward(response.RewardRes);
            NForestRoot.Broadcast("_stuffUpdate"); //有消耗道具时要调用
            callback(response);
        }), builder.Build());
    }
    /// <summary>
    /// 点击内政成长计划界面的任何按钮时都请求(不准备做缓存)
    /// </summary>
    /// <param name="sysGrowthPlanId">计划Id</param>
    /// <param name="callback"></param>
    public static void GetGrowthPlan(int sysGrowthPlanId, Callback<GetGrowthPlanResponse> callback)
    {
        // Only the plan id is sent. The local StartWait/StopWait pair is used instead of the
        // NViewContainerBase one.
        GetGrowthPlanRequest.Builder builder = GetGrowthPlanRequest.CreateBuilder();
        builder.GrowthPlanId = sysGrowthPlanId;
        StartWait();
        NGlobal.MNet.SendMessage("GetGrowthPlan", new NetCallbackMessage(results =>
        {
            StopWait();
            GetGrowthPlanResponse response = GetGrowthPlanResponse.ParseFrom(results[0]);
            callback(response);
        }), builder.Build());
    }
    #endregion

    #region 军团战
    /// <summary>
    /// Takes no callback; the reply is delivered by filling the packages and opening the
    /// guild-fight scene.
    /// </summary>
    public static void GuildBattleEnterGameReq()
    {
        GuildBattleEnterGameRequest.Builder builder = GuildBattleEnterGameRequest.CreateBuilder();
        StartWait();
        // Sent through SendGameMessage, unlike every other request here, which uses SendMessage.
        NGlobal.MNet.SendGameMessage("GuildBattleEnterGame", new NetCallbackMessage(results =>
        {
            StopWait();
            GuildBattleEnterGameResponse response = GuildBattleEnterGameResponse.ParseFrom(results[0]);
            // The same response fills the guild, player and battle-point packages before the level
            // type is set and the scene opens, so the scene starts with the data already loaded.
            NGlobal.MGame.FightGuildPackage.SetData(response);
            NGlobal.MGame.FightPlayerPackage.SetData(response);
            NGlobal.MGame.BattlePointPackage.SetData(response);
            NGlobal.MGame.SelectLevelType = LevelType.LIMIT_TIME_ACTIVITY;
            NGlobal.MScene.OpenGuildFight(null);
            // The chat room is joined only when the response includes room info; otherwise this
            // step is skipped and the scene still opens.
            if(response.HasChatRoomInfo) NGlobal.MGame.ManagerLeanCloud.JoinGuildBattleChatRoom(response.ChatRoomInfo);
        }), builder.Build());
    }
    #endregion
}
