/*
 * Builds the reply handlers for many client requests. Each factory takes the caller's callback
 * (and, in one case, an event id) and returns a NetCallbackMessage closure that runs when the
 * reply arrives. Every handler but one parses results[0] into that request's protobuf response
 * type and passes it on. Most handlers first end the waiting state through StopWait or
 * NViewContainerBase.StopWait; a few skip it. Several write the response into shared NGlobal game
 * state before invoking the callback, so the callback already sees the updated state.
 */
using System;
using com.norbelio.common.proto.client;
using Google.ProtocolBuffers;

public partial class NRequest
{
    /// <summary>
    /// The closure captures callback and runs later, once per reply, so callback must still be
    /// non-null then: it is invoked without a check here and in most of the handlers below.
    /// </summary>
    public static NetCallbackMessage GetGrowthPlanAction(Callback<GetGrowthPlanResponse> callback)
    {
        return delegate(NRpcParams results)
        {
            StopWait();
            GetGrowthPlanResponse res = GetGrowthPlanResponse.ParseFrom(results[0]);
            // 回调
            callback(res);
        };
    }

    /// <summary>
    /// Unlike most factories, func may be null because it is checked before the call. The same
    /// parsed response goes to three packages in turn, and a chat room is joined only when the
    /// reply carries ChatRoomInfo; all of this is done before func runs.
    /// </summary>
    static public NetCallbackMessage GetGuildBattleEnterGameAciton(Callback func)
    {
        return results =>
        {
            StopWait();
            GuildBattleEnterGameResponse response = GuildBattleEnterGameResponse.ParseFrom(results[0]);
            
            
            NGlobal.MGame.FightGuildPackage.SetData(response);
            
            NGlobal.MGame.FightPlayerPackage.SetData(response);
            
            NGlobal.MGame.BattlePointPackage.SetData(response);
            if (response.HasChatRoomInfo)
            {
                NGlobal.MGame.ManagerLeanCloud.JoinGuildBattleChatRoom(response.ChatRoomInfo);
            }
            
            if (func != null)
            {
                func();
            }
        };
    }

    static public NetCallbackMessage GuildBattleMoveAction(Callback<GuildBattleMoveArmyResponse> callback)
    {
        return results =>
        {
            StopWait();
            GuildBattleMoveArmyResponse response = GuildBattleMoveArmyResponse.ParseFrom(results[0]);
            callback(response);
        };
    }
    
    static public NetCallbackMessage GetGuildBattlePageAction(Callback<GuildBattlePageResponse> callback)
    {
        return results =>
        {
            NViewContainerBase.StopWait();
            var response = GuildBattlePageResponse.ParseFrom(results[0]);
            
            callback(response);
        };
    }

    static public NetCallbackMessage GetJoinGuildBattleAction(Callback<GuildBattlePage> callback)
    {
        return results =>
        {
            NViewContainerBase.StopWait();
            var response = GuildBattleSignUpResponse.ParseFrom(results[0]);
            // SignUpState is compared with the JoinSuccess enum value; any other state picks a
            // text key built from the number, e.g. state 3 gives guild_war_isNotSuccess_3.
            if (response.SignUpState != (int) NEBattleFightState.JoinSuccess)
            {
                var keyStr = string.Format("guild_war_isNotSuccess_{0}", response.SignUpState);
                var msgStr = NManagerLanguage.TextByKeyAndValue(keyStr); 
                NViewContainerBase.Instance.OpenTips(msgStr);
            }
            else
            {
                var msgStr = NManagerLanguage.TextByKeyAndValue("guild_war_success"); 
                NViewContainerBase.Instance.OpenTips(msgStr);
            }
            
            // PageInfo is passed on whether or not the sign-up succeeded; only the tip text
            // differs, and the caller never sees SignUpState itself.
            callback(response.PageInfo);
        };
    }
    
    static public NetCallbackMessage GetGuildBattleReport(Callback<GetGuildBattleReportResponse> callback)
    {
        return results =>
        {
            NViewContainerBase.StopWait();
            var response = GetGuildBattleReportResponse.ParseFrom(results[0]);
            
            callback(response);
        };
    }
    
    static public NetCallbackMessage GuildBattleSetBattleArmyAction(Callback<GuildBattleSetBattleArmyResponse> callback)
    {
        return results =>
        {
            NViewContainerBase.StopWait();
            var response = GuildBattleSetBattleArmyResponse.ParseFrom(results[0]);
            callback(response);
            
        };
    }

    static public NetCallbackMessage GuildBattleFightAction(Callback<GuildBattleFightResponse> callback)
    {
        return results =>
        {
            NViewContainerBase.StopWait();
            var response = GuildBattleFightResponse.ParseFrom(results[0]);
            callback(response);
        };
    }
    
    /// <summary>
    /// eventId is captured when the handler is built and handed back beside the response, so the
    /// callback can tell which requested event a reply belongs to. This handler does not call
    /// StopWait.
    /// </summary>
    static public NetCallbackMessage GuildBattleGetCurEventAction(
        Callback<int, GetGuildBattleCurrentEventResponse> callback, int eventId)
    {
        return results =>
        {
            var response = GetGuildBattleCurrentEventResponse.ParseFrom(results[0]);
            callback(eventId, response);
        };
    }

    static public NetCallbackMessage GuildBattleArrangeAction(Callback callBack)
    {
        return results =>
        {
            var response = GuildBattleArrangeResponse.ParseFrom(results[0]);
            // The callback runs only when NContainerGuildFight accepts the event id and arrange
            // result; on false the caller is never called back.
            if (NContainerGuildFight.Instance.ResponseGuildBattleArrangeEvent(response.EventId,response.ArrangeResult))
            {
                callBack();
            }
        };
    }

    /// <summary>
    /// Parses the same GetGuildBattleReportResponse type as GetGuildBattleReport but, unlike it,
    /// does not call StopWait.
    /// </summary>
    static public NetCallbackMessage GuildBattleReportListAction(Callback<GetGuildBattleReportResponse> callback) 
    { 
        return results => 
        { 
            var response = GetGuildBattleReportResponse.ParseFrom(results[0]); 
            callback(response); 
        }; 
    }

    static public NetCallbackMessage GuildBattleScoreRankingAction(
        Callback<GuildBattleScoreRankingResponse> callback)
    {
        return results =>
        {
            NViewContainerBase.StopWait();
            var response = GuildBattleScoreRankingResponse.ParseFrom(results[0]);
            callback(response);
        };
    }
    
    static public NetCallbackMessage GuildBattleUseSpeedUpItemAction(Callback<GuildBattleUseSpeedUpItemResponse> callback)
    {
        return results =>
        {
            NViewContainerBase.StopWait();
            var response = GuildBattleUseSpeedUpItemResponse.ParseFrom(results[0]);
            callback(response);
        };
    }

    static public NetCallbackMessage GuildBattleEndAction(Callback<GuildBattleEndResponse> callback)
    {
        return results =>
        {
            var response = GuildBattleEndResponse.ParseFrom(results[0]);
            callback(response);
        };
    }

    static public NetCallbackMessage GuildBattleGetOnePointFullInfoAction(Callback<GuildBattleGetOnePointFullInfoResponse> callback)
    {
        return results =>
        {
            // Here the reply is parsed before StopWait, the reverse of most handlers above; the
            // next three handlers keep this same order.
            var response = GuildBattleGetOnePointFullInfoResponse.ParseFrom(results[0]);
            NViewContainerBase.StopWait();
            callback(response);
        };
    }

    static public NetCallbackMessage GuildBattleRecallAction(Callback<GuildBattleRecallResponse> callback)
    {
        return results =>
        {
            var response = GuildBattleRecallResponse.ParseFrom(results[0]);
            NViewContainerBase.StopWait();
            callback(response);
        };
    }
    
    static public NetCallbackMessage GetGuildOneUserAllInfoAction(Callback<GetGuildBattleOneUserAllInfoResponse> callback)
    {
        return results =>
        {
            var response = GetGuildBattleOneUserAllInfoResponse.ParseFrom(results[0]);
            NViewContainerBase.StopWait();
            callback(response);
        };
    }

    static public NetCallbackMessage GuildBattleRequestSupportAction(Callback<GuildBattleRequestSupportResponse> callback)
    {
        return results =>
        {
            var response = GuildBattleRequestSupportResponse.ParseFrom(results[0]);
            NViewContainerBase.StopWait();
            callback(response);
        };
    }

    static public NetCallbackMessage GetShowPackagePushAction(Callback<ShowPackagePushResponse> callback)
    {
        return results =>
        {
            StopWait();
            ShowPackagePushResponse myResults = ShowPackagePushResponse.ParseFrom(results[0]);
            callback(myResults);
        };
    }

    static public NetCallbackMessage GetHeroPackageAction(Callback<ShowHeroPackageResponse> callback)
    {
        return results =>
        {
            StopWait();
            ShowHeroPackageResponse myResults = ShowHeroPackageResponse.ParseFrom(results[0]);
            callback(myResults);
        };
    }

    public static NetCallbackMessage GetGrowthFoundationAction(Callback<GetGrowthFoundationResponse> callback)
    {
        return results =>
        {
            StopWait();
            GetGrowthFoundationResponse response = GetGrowthFoundationResponse.ParseFrom(results[0]);
            callback(response);
        };
    }

    public static NetCallbackMessage LevelUpExtraPropertyAction(Callback callback)
    {
        return results =>
        {
            StopWait();
            LevelUpExtraPropertyResponse response = LevelUpExtraPropertyResponse.ParseFrom(results[0]);
            // Card info, both stone stacks and playerInfo are replaced before the broadcast and
            // the callback, so _propertyCheckValue listeners and the callback read the upgraded
            // values; the broadcast carries the card's ActorId.
            NGlobal.MActor.CardInfoPackage.ReplaceOwnedCardInfo(response.OwnedCardInfo, true);
            NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfo(response.GhostStone);
            NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfo(response.MasterGhostStone);
            NGlobal.MGame.playerInfo =  response.PlayerInfo;
            NForestRoot.Broadcast("_propertyCheckValue", response.OwnedCardInfo.ActorId);
            callback();
        };
    }

    public static NetCallbackMessage FaceBookShareSuccessNoticeAction(Callback callback)
    {
        return results =>
        {
            StopWait();
            NoticeServerDoFacebookShareResponse response = NoticeServerDoFacebookShareResponse.ParseFrom(results[0]);
            // Both the presence flag and its value must be true; a reply without IsSuccess leaves
            // the activity state untouched but still runs the callback.
            if (response.HasIsSuccess && response.IsSuccess)
            {
                // Only the first flag is set here; the second is read from IsGainThisWeek and
                // passed back unchanged.
                NGlobal.MGame.ActivityPackage.ReviseFacebookResponseValue(true, NGlobal.MGame.ActivityPackage.IsGainThisWeek);
            }
            callback();
        };
    }
    
    public static NetCallbackMessage GetFaceBookShareRewardAction(Callback<GetFacebookShareRewardResponse> callback)
    {
        return results =>
        {
            StopWait();
            GetFacebookShareRewardResponse response = GetFacebookShareRewardResponse.ParseFrom(results[0]);
            // Both flags are set to true without looking at the parsed reward.
            NGlobal.MGame.ActivityPackage.ReviseFacebookResponseValue(true, true);
            callback(response);
        };
    }

    public static NetCallbackMessage SyncGrowthFoundationAction(Callback callback)
    {
        return results =>
        {
            StopWait();
            SyncGrowthFoundationResponse response = SyncGrowthFoundationResponse.ParseFrom(results[0]);
            NGlobal.MGame.ActivityPackage.InitGrowingFunds(response.GrowthFoundationDataList);
            callback();
        };
    }

    public static NetCallbackMessage ProductReceiptAction(Callback<bool> callback)
    {
        return results =>
        {
            StopWait();
            ProductReceiptResponse response = ProductReceiptResponse.ParseFrom(results[0]);
            // Only CanConsume reaches the caller; the rest of the receipt response is dropped.
            callback(response.CanConsume);
        };
    }

    public static NetCallbackMessage ActiveJump(Callback callback)
    {
        // The reply payload is never read; the handler only ends the wait and signals the caller.
        return results =>
        {
            StopWait();
            callback();
        };
    }

    public static NetCallbackMessage CheckBindingAccountAction(Callback<bool, String> callback)
    {
        return results =>
        {
            StopWait();
            CheckBindingAccountResponse response = CheckBindingAccountResponse.ParseFrom(results[0]);
            // CanBind and the account Name reach the callback as two separate arguments.
            callback(response.CanBind, response.Name);
        };
    }

    public static NetCallbackMessage BindingFBAccountAction(Callback<bool> callback)
    {
        return results =>
        {
            StopWait();
            BindingFBAccountResponse response = BindingFBAccountResponse.ParseFrom(results[0]);
            callback(response.Result);
        };
    }
}
