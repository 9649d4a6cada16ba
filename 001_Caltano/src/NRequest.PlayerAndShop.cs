/*
 * Sends named requests to the server through NManagerNet.Instance.SendMessage and handles each
 * reply in a callback. The callback parses the first result into a protocol reply, writes it into
 * shared game state under NGlobal (player info, stuff, arena, shop, god road and gold packages),
 * then tells the caller or the UI. Most methods open a wait overlay with
 * NViewContainerBase.Instance.RunWait before sending and close it first thing in the reply
 * handler. UI changes go out as NForestRoot broadcasts or as a view replacement through
 * NContainerLobby that carries an NIntent. The arena start and end requests share the static
 * _competitionSign: the start request stores it, and the end request sends it and then clears it.
 * Inside each handler, the order of state writes, broadcasts and callbacks decides what each
 * listener sees.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using com.norbelio.common.proto.client;
using UnityEngine;
using Google.ProtocolBuffers;

/// <summary>
/// NRequest
/// 客户端发出服务器请求统一管理
/// 所有需要发起信息请求的功能都需要写在这里 并指定协议名称 服务器端会对指定协议名称进行相关功能处理
/// </summary>
public partial class NRequest
{
    /// <summary>
    /// 一个消息的出口申请
    /// </summary>
    /// <param name="distributeAction"></param>
    /// <param name="messageName"></param>
    public static void Request(Action distributeAction, String messageName)
    {
        // No request message is passed and the reply payload is never read, so distributeAction
        // only marks that the server answered. No wait overlay is shown.
        NManagerNet.Instance.SendMessage(messageName, new NetCallbackMessage((results) => { distributeAction(); }));
    }

    /// <summary>
    /// 登录到游戏
    /// </summary>
    /// <param name="distributeAction"></param>
    public static void LogOnRequest(Action distributeAction)
    {
        // When IsExistOtherDevLog returns true, LogOn is never sent and distributeAction runs
        // synchronously, before this method returns.
        if (NGlobal.MGame.IsExistOtherDevLog())
        {
            distributeAction();
            return;
        }
        // Uses the named callback argument of SendMessage instead of wrapping a
        // NetCallbackMessage, and opens no wait overlay, so the caller continues only after the
        // reply and its red-dot checks.
        NManagerNet.Instance.SendMessage("LogOn", callback:(results) =>
        {
            // Both red-dot checks read the same first result before the caller continues.
            NCRedDotManager.Instance.CheckSarchCRedBall<ListRedDataRes>(results[0], CRedType.ED_StartGame);
            NCRedDotManager.Instance.CheckSarchCRedBall<NewVersionRes>(results[0], CRedType.ED_HandBook);
            distributeAction();
        });
    }

    /// <summary>
    /// CG跳过
    /// </summary>
    /// <param name="distributeAction"></param>
    public static void CGJumpRequest(Action distributeAction)
    {
        // No request message is sent and the reply is not parsed. The caller's action runs once
        // the server answers.
        NManagerNet.Instance.SendMessage("CGJump", callback: (results) => {
            distributeAction();
        });
    }

    /// <summary>
    /// 获取玩家数据
    /// </summary>
    /// <param name="callback"></param>
    public static void GetPlayerInfoRequest(Callback callback)
    {
        // The overlay is opened before sending and closed first in the reply handler, so it covers
        // exactly one round trip.
        NViewContainerBase.Instance.RunWait();
        // This overload passes an explicitly built, field-less GetPlayerInfoRequest message as the
        // request body.
        NManagerNet.Instance.SendMessage("GetPlayerInfo", new NetCallbackMessage((NRpcParams results) =>
        {
            NViewContainerBase.Instance.CloseWait();
            // PlayerInfoError is not checked in this overload, so playerInfo and godRoadCacheData
            // are replaced with whatever the reply holds before callback runs.
            GetPlayerInfoResponse reply = GetPlayerInfoResponse.ParseFrom(results[0]);
            NGlobal.MGame.playerInfo = reply.PlayerInfo;
            NGlobal.MGame.godRoadCacheData = reply.Godroad;
            callback();

        }), com.norbelio.common.proto.client.GetPlayerInfoRequest.CreateBuilder().Build());
    }
    /// <summary>
    /// Error 0 stores the data and calls callback. Error 1 stores the version and calls
    /// callbackError. Any other code calls neither, so the caller gets no reply.
    /// </summary>
    public static void GetPlayerInfoRequest(Callback callback,Callback callbackError)
    {
        NViewContainerBase.Instance.RunWait();
        NManagerNet.Instance.SendMessage("GetPlayerInfo", new NetCallbackMessage((NRpcParams results) =>
        {
            NViewContainerBase.Instance.CloseWait();
            GetPlayerInfoResponse reply = GetPlayerInfoResponse.ParseFrom(results[0]);
            // Both stored fields are written before callback runs, so the caller reads the fresh
            // player data.
            if (reply.PlayerInfoError == 0)
            {
                NGlobal.MGame.playerInfo = reply.PlayerInfo;
                NGlobal.MGame.godRoadCacheData = reply.Godroad;
                callback();
            }
            else if (reply.PlayerInfoError == 1)
            {
                // The version is stored on NGlobal.Instance, not on NGlobal.MGame with the player
                // data.
                NGlobal.Instance.versionRes = reply.GameVersion;
                callbackError();
            }
            
        }));
    }
    /// <summary>
    /// Login(0) runs whatever the error code, even after error 2, which marks the build as the
    /// review version and caches the recharge-limit notice.
    /// </summary>
    public static void GetPlayerInfoRequest()
    {
        NViewContainerBase.Instance.RunWait();
        NManagerNet.Instance.SendMessage("GetPlayerInfo", new NetCallbackMessage((NRpcParams results) =>
        {
            // The red-dot check reads the raw result before it is parsed.
            NCRedDotManager.Instance.CheckSarchCRedBall<NewVersionRes>(results[0], CRedType.ED_HandBook);
            NViewContainerBase.Instance.CloseWait();
            GetPlayerInfoResponse reply = GetPlayerInfoResponse.ParseFrom(results[0]);
            if (reply.PlayerInfoError == 0)
            {
                NGlobal.MGame.playerInfo = reply.PlayerInfo;
                // Of the three overloads, only this one also refreshes VipGiftCardMonthInfo on
                // success.
                NGlobal.MGame.VipGiftCardMonthInfo = reply.GiftCardMonthInfo;
                NGlobal.MGame.godRoadCacheData = reply.Godroad;
            }
            else if (reply.PlayerInfoError == 1)
            {
                NGlobal.Instance.versionRes = reply.GameVersion;
            }
            else if (reply.PlayerInfoError == 2)
            {
                // This flag is only ever set to true here, never reset, so once error 2 arrives it
                // stays set.
                NGlobal.Instance.IsApplicationReviewVersion = true;
                NNoticeManager.Instance.AddToCache(reply.RechargeLimitText);
            }
            NGlobal.MBehavior.Login();
        }));
    }

    /// <summary>
    /// 流程测试接口
    /// </summary>
    public static void GetTestRequest()
    {
        // Uses the arena sign message but ignores the reply and leaves _competitionSign unchanged.
        NViewContainerBase.Instance.RunWait();
        NManagerNet.Instance.SendMessage("GetCompetitonSign", new NetCallbackMessage((NRpcParams results) =>
        {
            NViewContainerBase.Instance.CloseWait();
        }));
    }

    /// <summary>
    /// 一个消息的出口申请，需要等待动画
    /// </summary>
    /// <param name="distributeAction"></param>
    /// <param name="messageName"></param>
    public static void RequestRunwait(Action distributeAction, String messageName)
    {
        // Same as Request, but wrapped in the wait overlay. CloseWait runs before
        // distributeAction, so the action runs with the overlay already gone.
        NViewContainerBase.Instance.RunWait();
        NManagerNet.Instance.SendMessage(messageName, new NetCallbackMessage((results) =>
        {
            NViewContainerBase.Instance.CloseWait();
            distributeAction();
        }));
    }
    #region GetGvgMonthReward
    /// <summary>
    /// Year and month go into the request body.
    /// </summary>
    public static void GetGvgMonthAwardRequest(int year, int month)
    {
        NViewContainerBase.Instance.RunWait();
        GetGvgMonthAwardRequest.Builder builder = com.norbelio.common.proto.client.GetGvgMonthAwardRequest.CreateBuilder();
        builder.Year = year;
        builder.Month = month;
        NManagerNet.Instance.SendMessage("GetGvgMonthAward", new NetCallbackMessage((NRpcParams results) =>
        {
            NViewContainerBase.Instance.CloseWait();
            // The reply is parsed, but this handler writes nothing to shared state and calls no
            // caller code, so closing the overlay is its only visible effect.
            GetGvgMontAwardResponse reply = GetGvgMontAwardResponse.ParseFrom(results[0]);
            
            
        }),builder.Build());
    }
    #endregion

    #region CheckStaminaIsFull
    public static void CheckStaminaIsFullRequest(Action distributeAction)
    {
        // No overlay and no request message. The reply is not parsed, and distributeAction must be
        // non-null because it is called unchecked.
        NManagerNet.Instance.SendMessage("CheckStaminaIsFull", new NetCallbackMessage((results) => { distributeAction(); }));
    }
    #endregion

    #region CheckEnterSocialHomePage
    public static void CheckEnterSocialHomePageRequest(Action distributeAction)
    {
        // Same pattern as the stamina check: no body, no overlay, reply ignored, unchecked call of
        // distributeAction.
        NManagerNet.Instance.SendMessage("CheckEnterSocialHomePage", new NetCallbackMessage((results) => { distributeAction(); }));
    }
    #endregion

    #region BuyTalentLearnTimes
    public static void BuyTalentLearnTimesRequest(int talentId,Callback distributeAction)
    {
        NViewContainerBase.Instance.RunWait();
        BuyTalentLearnTimesRequest.Builder builder = com.norbelio.common.proto.client.BuyTalentLearnTimesRequest.CreateBuilder();
        // The talent id is the only field sent.
        builder.TalentId = talentId;
        NManagerNet.Instance.SendMessage("BuyTalentLearnTimes", new NetCallbackMessage((NRpcParams results) =>
        {
            NViewContainerBase.Instance.CloseWait();
            BuyTalentLearnTimesResponse reply = BuyTalentLearnTimesResponse.ParseFrom(results[0]);
            // playerInfo is replaced before the optional callback, so the callback sees the new
            // player data. A null callback is allowed.
            NGlobal.MGame.playerInfo = reply.PlayerInfo;
            if (null != distributeAction)
            {
                distributeAction();
            }
        }),builder.Build());
    }
    #endregion

    #region BuyIncrementCardSlots
    public static void BuyIncrementCardSlotsRequest(ActorSlotType actorSlotType, Callback distributeAction)
    {
        NViewContainerBase.Instance.RunWait();
        BuyIncrementCardSlotsRequest.Builder builder = com.norbelio.common.proto.client.BuyIncrementCardSlotsRequest.CreateBuilder();
        // The slot type enum is sent as given.
        builder.ActorSlotType = actorSlotType;
        NManagerNet.Instance.SendMessage("BuyIncrementCardSlots", new NetCallbackMessage((NRpcParams results) =>
        {
            NViewContainerBase.Instance.CloseWait();
            BuyIncrementCardSlotsResponse reply = BuyIncrementCardSlotsResponse.ParseFrom(results[0]);
            // As in the talent purchase, player info is swapped in before the null-checked
            // callback.
            NGlobal.MGame.playerInfo = reply.PlayerInfo;
            if (null != distributeAction)
            {
                distributeAction();
            }
        }), builder.Build());
    }
    #endregion

    #region BuyIncrementOneCardSlot
    public static void BuyIncrementOneCardSlotRequest(int cardSlotId, Callback distributeAction)
    {
        NViewContainerBase.Instance.RunWait();
        BuyIncrementOneCardSlotRequest.Builder builder = com.norbelio.common.proto.client.BuyIncrementOneCardSlotRequest.CreateBuilder();
        // The card slot id goes into the ActorSlotId field of the request.
        builder.ActorSlotId= cardSlotId;
        NManagerNet.Instance.SendMessage("BuyIncrementOneCardSlot", new NetCallbackMessage((NRpcParams results) =>
        {
            NViewContainerBase.Instance.CloseWait();
            BuyIncrementOneCardSlotResponse reply = BuyIncrementOneCardSlotResponse.ParseFrom(results[0]);
            // Player info is the only state refreshed here. Card slot data outside playerInfo is
            // not touched by this handler.
            NGlobal.MGame.playerInfo = reply.PlayerInfo;
            if (null != distributeAction)
            {
                distributeAction();
            }
        }), builder.Build());
    }
    #endregion
    #region NGetMonthRegisterReward
    /// <summary>
    /// 连续签到领取奖励
    /// </summary>
    /// <param name="distributeAction"></param>
    /// <param name="callback"></param>
    public static void GetMonthRegisterRewardRequest(int distributeAction, Callback callback)
    {
        NViewContainerBase.Instance.RunWait();
        GetMonthRegisterRewardRequest.Builder builder = com.norbelio.common.proto.client.GetMonthRegisterRewardRequest.CreateBuilder();
        // Year and month come from the device's local clock, DateTime.Now, so they follow the
        // device's date and time zone setting.
        DateTime now = DateTime.Now;
        builder.Year = now.Year;
        builder.Month = now.Month;
        // The int parameter named distributeAction is the day value sent in Days.
        builder.Days = distributeAction;
        NManagerNet.Instance.SendMessage("GetMonthRegisterReward", new NetCallbackMessage((results) =>
        {
            // Uses the static StopWait rather than Instance.CloseWait.
            NViewContainerBase.StopWait();
            // Any error code outside the four handled below shows no tip and skips callback.
            GetMonthRegisterRewardResponse reply = GetMonthRegisterRewardResponse.ParseFrom(results[0]);
            if (reply.RegisterErrorCode.Equals(RegisterErrorCode.RegisterErrorCode_None))
            {
                // On success, player info and the whole stuff list are replaced from the reply.
                NGlobal.MGame.playerInfo = reply.PlayerInfo;
                NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfos(reply.OwnedStuffInfoList);
                // Each card the server sends replaces the owned entry and is removed from the
                // wanted list.
                for (int i = 0; i < reply.OwnedCardInfoCount; i++)
                {
                    // Each replaced card entry is taken from the reply in order. An empty
                    // OwnedCardInfoList skips the loop.
                    NGlobal.MActor.CardInfoPackage.ReplaceOwnedCardInfo(reply.OwnedCardInfoList[i]);
                    NGlobal.MActor.CardInfoPackage.RemoveWantedCardInfo(reply.OwnedCardInfoList[i].ActorId);
                }
                //==========碎片变卡升级==========
                if (reply.ShowNewCardCount > 0)
                {
                    ShowNewCard.Builder sc = ShowNewCard.CreateBuilder();
                    sc.ActorId = reply.GetShowNewCard(0).ActorId;
                    sc.StoneValue = reply.GetShowNewCard(0).StoneValue;
                    NContainerLobby.Instance.ShowGetNewActor(sc.Build());
                }
                // callback runs only on success. The error cases show a tip and skip it.
                callback();
            }
            else if (reply.RegisterErrorCode.Equals(RegisterErrorCode.RegisterErrorCode_AlreadyRegisterAndReward))
            {
                // The tip text is looked up by key through NManagerLanguage, so each error shows
                // the localized message for its key.
                string tipText = NManagerLanguage.TextByKeyAndValue("signin_have_get");
                NContainerLobby.Instance.OpenTips(tipText);

            }
            //辑表表示错误码不存在
            else if (reply.RegisterErrorCode.Equals(RegisterErrorCode.RegisterErrorCode_Unknow))
            {
                string tipText = NManagerLanguage.TextByKeyAndValue("signin_configuration_error");
                NContainerLobby.Instance.OpenTips(tipText);
            }
            //签到的日期或者物品找不到,表格有问题(客户端不可预知的错误)
            else if (reply.RegisterErrorCode.Equals(RegisterErrorCode.RegisterErrorCode_NoReward))
            {
                string tipText = NManagerLanguage.TextByKeyAndValue("signin_configuration_error2");
                NContainerLobby.Instance.OpenTips(tipText);
            }
        }), builder.Build());
    }
    #endregion

    #region NGetLottoCosume
    public static void LottoCosumeRequest(int consumeValue,int date, Callback<LottoResponse> callback)
    {
        // Only date is written to the builder. consumeValue is not put into the request.
        NViewContainerBase.Instance.RunWait();
        LottoCosumeRequest.Builder builder = com.norbelio.common.proto.client.LottoCosumeRequest.CreateBuilder();
        builder.Date = date;
        NManagerNet.Instance.SendMessage("LottoCosume", new NetCallbackMessage((NRpcParams results) =>
        {
            // The wait is ended through NRequest.StopWait here, not through
            // NViewContainerBase.Instance.CloseWait.
            NRequest.StopWait();
            LottoResponse reply = LottoResponse.ParseFrom(results[0]);
            // The whole reply is handed to callback, which is called without a null check. No
            // shared state is written here.
            callback(reply);
            
        }),builder.Build());
    }
    #endregion

    #region NWorldPush
    /**
     * 发送推送信息
     */
    public static void SendMsgPush(string msgId,List<string> args,Action distributeAction)
    {
        NViewContainerBase.Instance.RunWait();
        SendMessagePushRequest.Builder Builder = SendMessagePushRequest.CreateBuilder();
        // The message id is always set. The values below are appended in list order, so their
        // order must match what the message id expects.
        Builder.MsgId = msgId;
		// A null args list sends the message id with no values.
		if(null != args)
        {
            for (int i = 0; i < args.Count; i++)
            {
                Builder.AddMsgValue(args[i]);
            }
        }
        NManagerNet.Instance.SendMessage("SendMsgPush", new NetCallbackMessage((NRpcParams results) =>
        {
            NViewContainerBase.Instance.CloseWait();
            // distributeAction may be null, in which case only the overlay closes.
            if (null != distributeAction)
            {
                distributeAction();
            }
        }), Builder.Build());
    }
    #endregion
    
    #region NReportExceptionMsg

    /// <summary>
    /// Sent with no callback and no wait overlay. Both enums are cast by their numeric value, so
    /// their values must match the protocol enums.
    /// </summary>
    public static void ReportExceptionMsgRequest(NReportType reportType, NCurView curView, string exceptionMsg, int statckTrace)
    {
        ReportExceptionMsgRequest.Builder request = com.norbelio.common.proto.client.ReportExceptionMsgRequest.CreateBuilder();
        request.ReportType = (ReportType)(int)reportType;
        request.CurView = (CurView)(int)curView;
        request.ExceptionMsg = exceptionMsg;
        // The stack trace parameter is an int and goes into the StackTrace field unchanged.
        request.StackTrace = statckTrace;
        // Casting null to NetCallbackMessage selects that SendMessage overload for a request that
        // needs no reply handling.
        NManagerNet.Instance.SendMessage("ReportExceptionMsg", (NetCallbackMessage)null, request.Build());
    }
    #endregion

	#region NCheckPointPush
	public static void CheckPointPushRequest(int c, Callback<List<CheckPointPushReward>> callback)
	{
		NViewContainerBase.Instance.RunWait ();
		CheckPointPushRequest.Builder builder = com.norbelio.common.proto.client.CheckPointPushRequest.CreateBuilder ();
		// The parameter c is sent as the Channel field.
		builder.Channel = c;
		NManagerNet.Instance.SendMessage ("CheckPointPush", new NetCallbackMessage ((NRpcParams results) => {
			NViewContainerBase.Instance.CloseWait ();
			CheckPointPushResponse reply = CheckPointPushResponse.ParseFrom (results [0]);
			// new List copies the reply's entries into a separate list, so the caller may change
			// it without touching the parsed reply.
			callback (new List<CheckPointPushReward>(reply.ListList));
		}), builder.Build ());
	}
	#endregion
    #region CGuntShareSave
    public static void CGuntShareSaveRequest(string str,Action distributeAction)
    {
        // No wait overlay is shown for the share save or for the disable request below.
        GunTalkShareSaveRequest.Builder builder = GunTalkShareSaveRequest.CreateBuilder();
        // The string is sent as BranchId.
        builder.BranchId = str;
        NManagerNet.Instance.SendMessage("GunTalkShareSave", new NetCallbackMessage((NRpcParams results) =>
        {
            // The callback runs before playerInfo is replaced, so it still sees the old player
            // info.
            distributeAction();
            GunTalkShareSaveResponse reply = GunTalkShareSaveResponse.ParseFrom(results[0]);
            NGlobal.MGame.playerInfo = reply.PlayerInfo;
        }), builder.Build());
    }
    public static void CGuntShareDisableRequest(string str, Action distributeAction)
    {
        GunTalkDisableRequest.Builder builder = GunTalkDisableRequest.CreateBuilder();
        builder.BranchId = str;
        // The reply is not parsed, and distributeAction is called unchecked, so it must be
        // non-null.
        NManagerNet.Instance.SendMessage("GunTalkDisable", new NetCallbackMessage((NRpcParams results) =>
        {
            distributeAction();
        }), builder.Build());
    }
    #endregion


    #region GetMonthyCardMonthAwardInfoReequest
    /// <summary>
    /// 获取月卡信息请求
    /// </summary>
    /// <param name="year"></param>
    /// <param name="month"></param>
    /// <param name="distributeAction"></param>
    public static void GetMonthyCardMonthAwardInfoReequest(int year, int month, Callback<GamePackagesResponse> distributeAction)
    {
        // The reply goes to the caller unstored. Any monthly card state must be applied by
        // distributeAction.
        NViewContainerBase.Instance.RunWait();
        GamePackagesRequest.Builder builder = GamePackagesRequest.CreateBuilder();
        builder.Year = year;
        builder.Month = month;
        NManagerNet.Instance.SendMessage("GamePackages", new NetCallbackMessage((results) =>
        {
            NViewContainerBase.Instance.CloseWait();
            GamePackagesResponse reply = GamePackagesResponse.ParseFrom(results[0]);
            distributeAction(reply);
        }), builder.Build());
    }
    #endregion
    #region GetMonthlyCardInfoReequest
    /// <summary>
    /// 获取月卡信息请求
    /// </summary>
    /// <param name="distributeAction"></param>
    public static void GetMonthlyCardInfoReequest( Callback<MonthlyCardInfoResponse> distributeAction)
    {
        // No overlay and no request message. The parsed reply is passed straight to
        // distributeAction, which must be non-null.
        NManagerNet.Instance.SendMessage("MonthlyCardInfo", new NetCallbackMessage((results) =>
        {
            MonthlyCardInfoResponse reply = MonthlyCardInfoResponse.ParseFrom(results[0]);
            distributeAction(reply);
            
        }));
    }
    #endregion
    #region GetMonthyCardMonthAwardInfoReequest
    /// <summary>
    /// 购买月卡请求
    /// </summary>
    /// <param name="year"></param>
    /// <param name="month"></param>
    /// <param name="distributeAction"></param>
    public static void BuyMonthyCardRequest(int year, int month, Callback<BuyMonthlyCardResponse> distributeAction)
    {
        // Nothing is written to NGlobal here, so balances and card state only change if
        // distributeAction applies the reply.
        NViewContainerBase.Instance.RunWait();
        BuyMonthlyCardRequest.Builder builder = BuyMonthlyCardRequest.CreateBuilder();
        builder.Year = year;
        builder.Month = month;
        NManagerNet.Instance.SendMessage("BuyMonthlyCard", new NetCallbackMessage((results) =>
        {
            NViewContainerBase.Instance.CloseWait();
            BuyMonthlyCardResponse reply = BuyMonthlyCardResponse.ParseFrom(results[0]);
            distributeAction(reply);
        }), builder.Build());
    }
    #endregion
    #region GetMonthyCardMonthAwardReequest
    /// <summary>
    /// 领取月卡月奖请求
    /// /// </summary>
    /// <param name="year"></param>
    /// <param name="month"></param>
    /// <param name="distributeAction"></param>
    public static void GetGamePackageMonthRewardRequest(int year, int month, Callback<GetGamePackageMonthRewardResponse> distributeAction)
    {
        NViewContainerBase.Instance.RunWait();
        GetGamePackageMonthRewardRequest.Builder builder = com.norbelio.common.proto.client.GetGamePackageMonthRewardRequest.CreateBuilder();
        builder.Year = year;
        builder.Month = month;
        // PackageType is fixed to the monthly card, so this request only ever claims that
        // package's month reward.
        builder.PackageType = PackageType.PackageType_MonthlyCard;
        NManagerNet.Instance.SendMessage("GetGamePackageMonthReward", new NetCallbackMessage((results) =>
        {
            NViewContainerBase.Instance.CloseWait();
            GetGamePackageMonthRewardResponse reply = GetGamePackageMonthRewardResponse.ParseFrom(results[0]);
            distributeAction(reply);
        }), builder.Build());
    }
    #endregion

    #region OpenCompetition

    /// <summary>
    /// 打开竞技场面板请求
    /// </summary>
    /// <param name="distributeAction"></param>
    /// <param name="isdirect"></param>
    public static void OpenCompetitionRequest(Callback distributeAction,bool isdirect)
    {
        // The request carries no body. The reply fills the shared arena package and then opens the
        // PVP panel.
        NViewContainerBase.Instance.RunWait();
        NManagerNet.Instance.SendMessage("OpenCompetition", new NetCallbackMessage((results) =>
        {
            NViewContainerBase.Instance.CloseWait();
            OpenCompetitionResponse reply = OpenCompetitionResponse.ParseFrom(results[0]);
            // cPackage is the shared package object, so every assignment below changes the data
            // other views read.
            NDataCompetitionPackage cPackage = NGlobal.MGame.CompetionPackage;
            cPackage.CurRank = reply.Ranking;
            cPackage.CurCompetionCount = reply.CompetitionedNum;
            cPackage.SyncCompetion = reply.LastSec;
            cPackage.TodayBuyCount = reply.TodayBuyCount;
            cPackage.FreshCount = reply.DailyFreshCount;
            // The award id map is cleared before refilling, so only ids from this reply remain,
            // each mapped to 1.
            cPackage.SyncAwardsId.Clear();
            if (reply.SyncRankingAwardResponse.RankingAwardIdCount > 0)
            {
                for (int i = 0; i < reply.SyncRankingAwardResponse.RankingAwardIdCount; i++)
                {
                    // Add throws on a duplicate key, so an award id repeated in the reply would
                    // throw here.
                    cPackage.SyncAwardsId.Add(reply.SyncRankingAwardResponse.GetRankingAwardId(i), 1);
                }
            }
            NIntent intent = new NIntent();
            // The whole reply travels to the panel under competitionData, not only the fields
            // copied into the package.
            intent.Push("competitionData", reply);
            // The callback runs before PDirect is pushed and before the view is replaced.
            if (distributeAction != null)
                distributeAction();
            // Only the presence of the PDirect key matters; its value is empty.
            if(isdirect)
                intent.Push("PDirect",string.Empty);
            // ReplaceView runs last, after the callback and after the optional PDirect key is
            // pushed.
            NContainerLobby.Instance.ReplaceView("UIPVPPanel", intent);
        }));
    }
    #endregion

    #region CompetitionDetails
    /// <summary>
    /// 竞技场详情请求
    /// </summary>
    /// <param name="distributeAction"></param>
    public static void CompetitionDetailsRequest(Callback distributeAction)
    {
        // Uses DelegateRPC, which receives an error code. A non-zero error ends here, so the team
        // is not stored and distributeAction never runs.
        NManagerNet.Instance.SendMessage("GetPlayerTeam", new DelegateRPC((int error, NRpcParams results) =>
        {
            if (error == 0)
            {
                PlayerTeamResponse playerTeamResponse = PlayerTeamResponse.ParseFrom(results[0]);
                // The team is stored under the competition index before the follow-up request.
                NGlobal.MGame.SetPlayerTeam(PlayerTeamIndex.PTI_Competition, playerTeamResponse);
                // distributeAction is passed on to NRequest.CompetitionHistoryListMessage, which
                // decides when it runs.
                NRequest.CompetitionHistoryListMessage(distributeAction);
            }
        }), NGlobal.MGame.FormatPlayerTeamRequest());
    }
    #endregion

    #region SyncCompetitionSec
    /// <summary>
    /// The remaining seconds are only handed to the callback. CompetionPackage.SyncCompetion is not
    /// updated here.
    /// </summary>
    public static void SyncCompetitionSecRequest(Callback<int> distributeAction)
    {
        NViewContainerBase.Instance.RunWait();
        NManagerNet.Instance.SendMessage("SyncCompetitionSec", new NetCallbackMessage((results1) =>
        {
            NViewContainerBase.Instance.CloseWait();
            SyncCompetitionSecResponse res1 = SyncCompetitionSecResponse.ParseFrom(results1[0]);
            distributeAction(res1.LastSec);
        }));
    }
    #endregion

    #region EndCompetition
    /// <summary>
    /// 开始竞技场 
    /// </summary>
    public static void StartCompetitionRequest(Callback distributeAction)
    {
        // No overlay is opened. The sign from the reply is cached in the static _competitionSign
        // that EndCompetitionRequest sends.
        NManagerNet.Instance.SendMessage("GetCompetitonSign", new NetCallbackMessage((results) =>
        {
            GetCompetitonSignResponse signResponse = GetCompetitonSignResponse.ParseFrom(results[0]);
            _competitionSign = signResponse.CompetitionSign;
            if (distributeAction != null)
            {
                distributeAction();
            }
        }));
    }

    /// <summary>
    /// 结束竞技场 
    /// </summary>
    public static void EndCompetitionRequest(bool isWin, CompetitionVideo video, string sMD5, Callback<LevelEndData> callback, OwnedCardInfo[] _ownedCardInfo, OwnedCardInfo[] _othersCardInfo)
    {
        NViewContainerBase.Instance.RunWait();
        // A null or empty cached sign means no start request has succeeded since the last end, so
        // a sign is fetched first.
        if (string.IsNullOrEmpty(_competitionSign))
        {
            // The overlay opened above stays up through both round trips and is closed only in the
            // EndCompetition reply.
            NRequest.StartCompetitionRequest(()=>
            {

                // The builder is filled inside the start callback, so it reads the sign that was
                // just stored.
                EndCompetitionRequest.Builder builder = com.norbelio.common.proto.client.EndCompetitionRequest.CreateBuilder();
                builder.CompetitionSign = _competitionSign;
                builder.Result = isWin;
                // sMD5 goes in as user data next to the result and the video.
                builder.SetUserData(sMD5);
                builder.Video = video;
                NManagerNet.Instance.SendMessage("EndCompetition", new NetCallbackMessage((NRpcParams results) =>
                {
                    NViewContainerBase.Instance.CloseWait();
                    EndCompetitionResponse reply = EndCompetitionResponse.ParseFrom(results[0]);
                    // data.ranking takes CurRank before it is overwritten below, so it holds the
                    // rank from before this match.
                    LevelEndData data = new LevelEndData();
                    data.result = isWin;
                    // The ToList calls need both arrays to be non-null.
                    data.ownedCardInfo = _ownedCardInfo.ToList();
                    data.oldOwnedCardInfo = _othersCardInfo.ToList();
                    data.ranking = NGlobal.MGame.CompetionPackage.CurRank;
                    NGlobal.MGame.CompetionPackage.CurCompetionCount = reply.CompetitionedNum;
                    // The depth is the stored historic best minus the new best from the reply. For
                    // example, 120 minus 100 gives 20. The depth is computed before playerInfo is
                    // replaced.
                    NGlobal.MGame.CompetionPackage.MaxRankingDepth = NGlobal.MGame.CompetionPackage.HistoryMaxRanking - reply.PlayerInfo.CompetitionMaxRanking;
                    // The new rank is written only after data.ranking has taken the old one, and
                    // playerInfo is replaced only after the depth has been computed, so this order
                    // must hold.
                    NGlobal.MGame.CompetionPackage.CurRank = reply.Ranking;
                    NGlobal.MGame.playerInfo = reply.PlayerInfo;
                    // Clearing the sign means every match needs a fresh sign. The next end call
                    // without a start will fetch one itself.
                    NRequest._competitionSign = string.Empty;
                    // callback is called without a null check and receives the old rank, the match
                    // result and both card lists.
                    callback(data);
                }),builder.Build());
            });
        }
        else
        {
            // Uses the sign cached by StartCompetitionRequest.
            EndCompetitionRequest.Builder builder = com.norbelio.common.proto.client.EndCompetitionRequest.CreateBuilder();
            // This branch repeats the reply handling of the branch above. Any change to one copy
            // must be made in the other.
            builder.CompetitionSign = _competitionSign;
            builder.Result = isWin;
            builder.SetUserData(sMD5);
            builder.Video = video;
            NManagerNet.Instance.SendMessage("EndCompetition", new NetCallbackMessage((NRpcParams results) =>
            {
                NViewContainerBase.Instance.CloseWait();
                EndCompetitionResponse reply = EndCompetitionResponse.ParseFrom(results[0]);
                LevelEndData data = new LevelEndData();
                data.result = isWin;
                data.ownedCardInfo = _ownedCardInfo.ToList();
                data.oldOwnedCardInfo = _othersCardInfo.ToList();
                data.ranking = NGlobal.MGame.CompetionPackage.CurRank;
                NGlobal.MGame.CompetionPackage.CurCompetionCount = reply.CompetitionedNum;
                NGlobal.MGame.CompetionPackage.MaxRankingDepth = NGlobal.MGame.CompetionPackage.HistoryMaxRanking - reply.PlayerInfo.CompetitionMaxRanking;
                NGlobal.MGame.CompetionPackage.CurRank = reply.Ranking;
                NGlobal.MGame.playerInfo = reply.PlayerInfo;
                NRequest._competitionSign = string.Empty;
                callback(data);
            }), builder.Build());
        }
    }
    #endregion
    #region FreshCompetition
    /// <summary>
    /// Refreshes the list of opponents. num is passed through to the content broadcast unchanged.
    /// </summary>
    public static void FreshCompetitionRequest(int num)
    {
        // No request body is sent. num does not reach the server.
        NViewContainerBase.Instance.RunWait();
        NManagerNet.Instance.SendMessage("FreshCompetition", new NetCallbackMessage((results) =>
        {
            NViewContainerBase.Instance.CloseWait();
            FreshCompetitionResponse reply = FreshCompetitionResponse.ParseFrom(results[0]);
            // playerInfo and FreshCount are written before both broadcasts, so listeners read the
            // updated values.
            NGlobal.MGame.playerInfo = reply.PlayerInfo;
            NGlobal.MGame.CompetionPackage.FreshCount = reply.DailyCount;
            // The opponent list goes out under _competitors, followed by _compititionContent1
            // carrying num.
            NForestRoot.Broadcast("_competitors", reply.CompetitorsList);
            NForestRoot.Broadcast("_compititionContent1", num);
        }));
    }
    #endregion
    #region BuyTimeCompetitionRequest
    /// <summary>
    /// Buys back arena time. The switch updates only the PVP and APVP packages, while player info
    /// is replaced for every level type. The PVP case sets the count to num as given, not a value
    /// from the reply.
    /// </summary>
    public static void BuyTimeCompetitionRequest(LevelType levelType,int num)
    {
        NViewContainerBase.Instance.RunWait();
        NManagerNet.Instance.SendMessage("BuyTimeCompetition", new NetCallbackMessage((results) =>
        {
            NViewContainerBase.Instance.CloseWait();
            BuyTimeCompetitionResponse reply = BuyTimeCompetitionResponse.ParseFrom(results[0]);
            // Level types other than PVP and APVP match no case and skip the broadcasts.
            switch (levelType)
            { 
                case LevelType.LevelType_PVP:
                    NDataCompetitionPackage competitionpackage = NGlobal.MGame.CompetionPackage;
                    competitionpackage.SyncCompetion = reply.LastSec;
                    competitionpackage.CurCompetionCount = num;
                    // This broadcast runs before playerInfo is replaced, so its listeners still
                    // see the old player info.
                    NForestRoot.Broadcast("_compititionContent1", num);
                    break;
                case LevelType.LevelType_ApvpCompetition:
                    NGlobal.MGame.APvpPackage.SyncTimer = reply.LastSec;      
                    NForestRoot.Broadcast("_content1");
                    break;
            }
            // playerInfo is replaced after the switch, unlike the count purchase below, where it
            // is replaced first.
            NGlobal.MGame.playerInfo = reply.PlayerInfo;
        }));
    }
    #endregion
    #region BuyCountCompetitionRequest
    /// <summary>
    /// Buys more arena attempts. Setting the timer to 0 ends any wait. Level types other than PVP
    /// and APVP only update player info.
    /// </summary>
    public static void BuyCountCompetitionRequest(LevelType levelType)
    {
        NViewContainerBase.Instance.RunWait();
        NManagerNet.Instance.SendMessage("BuyCountCompetition", new NetCallbackMessage((results) =>
        {
            NViewContainerBase.Instance.CloseWait();
            BuyCountCompetitionResponse reply = BuyCountCompetitionResponse.ParseFrom(results[0]);
            // Here playerInfo is replaced before the switch, so the broadcasts below already see
            // the new player info.
            NGlobal.MGame.playerInfo = reply.PlayerInfo;
            switch (levelType)
            { 
                case LevelType.LevelType_PVP:
                    NDataCompetitionPackage competitionpackage = NGlobal.MGame.CompetionPackage;
                    competitionpackage.CurCompetionCount = reply.CompetitionedNum;
                    competitionpackage.SyncCompetion = 0;
                    competitionpackage.TodayBuyCount = reply.TodayBuyCount;
                    // The broadcast carries the count from the reply, unlike the time purchase,
                    // which passes the caller's num.
                    NForestRoot.Broadcast("_compititionContent1",reply.CompetitionedNum);
                    break;
                case LevelType.LevelType_ApvpCompetition:
                    NGlobal.MGame.APvpPackage.TodayBuyCount = reply.TodayBuyCount;
                    NGlobal.MGame.APvpPackage.SyncTimer = 0;
                    NGlobal.MGame.APvpPackage.TodayCompetitionedNum = reply.CompetitionedNum;
                    NForestRoot.Broadcast("_content1");
                    break;
            }
        }));
    }
    #endregion

    #region CGodRoadMopUp
    /// <summary>
    /// Sweeps the god road. The reward amounts are the difference between the new and the current
    /// values, so player info and stuff must stay unchanged until the reward window closes. They
    /// are replaced only in its close delegate.
    /// </summary>
    public static void CGodRoadMopUpRequest(Callback callback)
    {
        NViewContainerBase.Instance.RunWait();
        NManagerNet.Instance.SendMessage("GodRoadMopUp", new NetCallbackMessage((results) => {
            NViewContainerBase.Instance.CloseWait();
            GodRoadMopUpResponse reply = GodRoadMopUpResponse.ParseFrom(results[0]);
            // The god road cache is replaced at once, before the reward window opens, unlike
            // player info and stuff.
            NGlobal.MGame.godRoadCacheData = reply.Godroad;
            CommonRewardRes Rewards = reply.Rewards;
            // For example, new gold 1500 minus old gold 1200 gives a gold reward of 300. Zero or
            // negative differences add no reward entry.
            int gold = Rewards.PlayerInfo.Gold - NGlobal.MGame.playerInfo.Gold;
            int godgold = Rewards.PlayerInfo.GodGold - NGlobal.MGame.playerInfo.GodGold;
            // Rewards are listed in a fixed order: gold first, then god gold, then each stuff
            // entry in reply order.
            ArrayList godRoadSweepAwards = new ArrayList();
            if (gold > 0)
            {
                NRewardItemData data = new NRewardItemData();
                data.AwardType = CommonAwardType.CommonAwardType_Gold;
                data.AwardCount = gold;
                godRoadSweepAwards.Add(data);
            }
            if (godgold>0)
            {
                NRewardItemData data = new NRewardItemData();
                data.AwardType = CommonAwardType.CommonAwardType_GodGold;
                data.AwardCount = godgold;
                godRoadSweepAwards.Add(data);
            }
            // Every stuff entry in the reply becomes a reward line. Unlike gold, an entry is added
            // even when its difference is zero or negative.
            for (int i = 0; i < Rewards.OwnedStuffInfoCount; i++)
            {
                int StuffId = Rewards.OwnedStuffInfoList[i].ItemId;
                StuffInfo oldStuffInfoWithId = NGlobal.MGame.StuffInfoPackage.GetStuffInfoByItemId(StuffId);
                StuffInfo curStuffInfoWithId = Rewards.OwnedStuffInfoList[i];

                NRewardItemData data = new NRewardItemData();
                data.AwardType = CommonAwardType.CommonAwardType_Stuff;
                data.AwardId = StuffId;
                // An item the player did not hold before counts its full new amount as the reward.
                if (oldStuffInfoWithId != null)
                {
                    // For example, an old count of 5 and a new count of 8 gives a reward of 3 for
                    // that item.
                    data.AwardCount = curStuffInfoWithId.Count - oldStuffInfoWithId.Count;
                }
                else
                {
                    data.AwardCount = curStuffInfoWithId.Count;
                }
                godRoadSweepAwards.Add(data);
            }
            NContainerLobby.Instance.OpenRewardInfo(godRoadSweepAwards, ERewardTip.Box, delegate
                {
                    // The new player info and stuff list are applied only when the window's
                    // delegate runs, and then callback runs if it is non-null.
                    NGlobal.MGame.playerInfo = Rewards.PlayerInfo;
                    NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfos(Rewards.OwnedStuffInfoList);
                    if (callback != null)
                    {
                        callback();
                    }
                });
        }));
    }
    #endregion 

    #region GetInfiniteTowerRequest
    public static void GetInfiniteTowerRequest(bool reset, Callback callback)
    {
        NViewContainerBase.Instance.RunWait();
        // No request message is sent. The reply replaces the whole god road cache.
        NManagerNet.Instance.SendMessage("GetInfiniteTower", new NetCallbackMessage((results) =>
        {
            NViewContainerBase.Instance.CloseWait();

            // The reset work runs before the reply is parsed, and only when reset is true.
            if (reset)
            {
                PlayerTeamResponse defaultTeam = NGlobal.MGame.GetPlayerTeam(PlayerTeamIndex.PlayerTeamIndex_GOD);
                if (defaultTeam != null)
                {
                    // The team is reset to its own id with an empty name and null data. This
                    // happens only when a team exists.
                    NGlobal.MGame.SetPlayerTeam(PlayerTeamIndex.PlayerTeamIndex_GOD,string.Empty,defaultTeam.TeamId, null);
                }
                // The mercenary list is cleared on every reset, even when no god road team exists.
                NGlobal.MGame.godRoadMercenaryInfos.Clear();
            }

            GodRoadResponse reply = GodRoadResponse.ParseFrom(results[0]);
            // The reply replaces the whole cached god road data.
            NGlobal.MGame.godRoadCacheData = reply;
            
            // callback is called without a null check, so it must be non-null.
            callback();
            
        }));
    }
    #endregion

    #region GetRankingListRequest
    public static void GetRankingListRequest(int rankingType, Callback callback)
    {
        // Closes the wait overlay before sending, and opens none.
        NViewContainerBase.Instance.CloseWait();
        GetRankingListRequest.Builder builder = com.norbelio.common.proto.client.GetRankingListRequest.CreateBuilder();
        builder.RankingType = rankingType;
        NManagerNet.Instance.SendMessage("GetRankingList", new NetCallbackMessage((results) =>
        {
            // Closing again in the reply is harmless when no overlay is open.
            NViewContainerBase.Instance.CloseWait();
            RankingResponse reply = RankingResponse.ParseFrom(results[0]);
            // The reply is stored under the same rankingType that was sent, so each ranking type
            // keeps its own data.
            NGlobal.MGame.RankPackage.SetRankDataByType(rankingType, reply);
            callback();
        }), builder.Build());
    }
    #endregion

    #region CGetRewardChapterAwardRequest
    public static void CGetRewardChapterAwardRequest(int towerlayer, bool JudgeSomeSweep, Callback<RewardChapterAwardResponse> callback)
    {
        NViewContainerBase.Instance.RunWait();
        RewardChapterAwardRequest.Builder builder = RewardChapterAwardRequest.CreateBuilder();
        // Both the sweep flag and the tower layer are sent. The reply is handed to the caller, and
        // no state is written here.
        builder.JudgeSomeSweep = JudgeSomeSweep;
        builder.Towerlayer = towerlayer;
        NManagerNet.Instance.SendMessage("RewardChapterAward", new NetCallbackMessage((NRpcParams results) =>
        {
            NViewContainerBase.Instance.CloseWait();
            RewardChapterAwardResponse reply = RewardChapterAwardResponse.ParseFrom(results[0]);
            if (callback != null)
            {
                callback(reply);
            }

        }), builder.Build());
    }
    #endregion
    #region RefreshStore
    /// <summary>
    /// 竞技场商店请求
    /// </summary>
    /// <param name="shopType"></param>
    /// <param name="callback"></param>
    public static void PVPPershowShopRqeust(ShopPageType shopType, Callback callback)
    {
        NViewContainerBase.Instance.RunWait();
        // No request body is sent. shopType is not sent to the server and only goes into the
        // intent for the view.
        NManagerNet.Instance.SendMessage("Appershow", new NetCallbackMessage((results) =>
        {
            NViewContainerBase.Instance.CloseWait();
            ShowShopItemsResponse reply = ShowShopItemsResponse.ParseFrom(results[0]);
            // The refresh count and cost from the reply are kept on NGlobal.MGame for later
            // refresh prompts.
            NGlobal.MGame.buyToFreshNum = reply.BuyToFreshNum;
            NGlobal.MGame.buyToFreshCost = reply.BuyToFreshCost;
            NIntent nIntent = new NIntent();
            nIntent.Push("shopData", reply);
            //竞技场区分类型
            nIntent.Push("shopPageType", shopType);
            // The shop view is replaced before callback, so the callback runs with UIShop already
            // in place.
            NContainerLobby.Instance.ReplaceView("UIShop", nIntent);
            if(callback != null)
            {
                callback();
            }
        }));
    }
    #endregion

    #region refreshApvp
    /// <summary>
    /// apvp商店刷新
    /// </summary>
    /// <param name="shopPageType"></param>
    /// <param name="callBack"></param>
    public static void RefreshApvpStoreRequest(ShopPageType shopPageType, Callback callBack)
    {
        NViewContainerBase.Instance.RunWait();
        // No request body is sent. shopPageType only goes into the intent, and the view opened is
        // UIApvpShop.
        NManagerNet.Instance.SendMessage("RefreshShop", new NetCallbackMessage((results) =>
        {
            NViewContainerBase.Instance.CloseWait();
            ShowShopItemsResponse reply = ShowShopItemsResponse.ParseFrom(results[0]);
            NGlobal.MGame.buyToFreshNum = reply.BuyToFreshNum;
            NGlobal.MGame.buyToFreshCost = reply.BuyToFreshCost;
            NIntent nIntent = new NIntent();
            nIntent.Push("shopData", reply);
            //竞技场区分类型
            nIntent.Push("shopPageType", shopPageType);
            NContainerLobby.Instance.ReplaceView("UIApvpShop", nIntent);
            if (callBack != null)
            {
                callBack();
            }

        }));
    }
    #endregion

	#region GetPresentableLottoMonthTimes
	public static void GetPresentableLottoMonthTimes(Callback<PresentableLottoMonthTimesResponse> callback)
	{
		// The overlay brackets the round trip. The reply is passed on unstored, and callback must
		// be non-null.
		NViewContainerBase.Instance.RunWait ();
		NManagerNet.Instance.SendMessage ("PresentableLottoMonthTimes", new NetCallbackMessage ((NRpcParams results) =>
		{
			NViewContainerBase.Instance.CloseWait ();
			PresentableLottoMonthTimesResponse reply = PresentableLottoMonthTimesResponse.ParseFrom (results [0]);
			callback (reply);
		}));
	}
	#endregion


    #region  shopHomeMessage
    public static void ShopHomeMessage(Callback<ShowShopItemsResponse> callBack)
    {
        // Opens no wait overlay but closes one when the reply arrives.
        NManagerNet.Instance.SendMessage("IsExistNewRechargeShopItem", new NetCallbackMessage((results) =>
        {
            NViewContainerBase.Instance.CloseWait();
            ShowShopItemsResponse reply = ShowShopItemsResponse.ParseFrom(results[0]);
            // The refresh count and cost are stored even though no shop view is opened here.
            NGlobal.MGame.buyToFreshNum = reply.BuyToFreshNum;
            NGlobal.MGame.buyToFreshCost = reply.BuyToFreshCost;
            callBack(reply);
        }));
    }
    #endregion

    #region PersonShop
    /// <summary>
    /// 个人商店请求
    /// </summary>
    /// <param name="shopType"></param>
    /// <param name="callback"></param>
    public static void PersShopRequest(ShopPageType shopType, Callback callback)
    {
        NViewContainerBase.Instance.RunWait();
        // Same flow as the arena shop, using the Perssshow message. The view is replaced before
        // the optional callback.
        NManagerNet.Instance.SendMessage("Perssshow", new NetCallbackMessage((results) =>
        {
            NViewContainerBase.Instance.CloseWait();
            ShowShopItemsResponse reply = ShowShopItemsResponse.ParseFrom(results[0]);
            NGlobal.MGame.buyToFreshNum = reply.BuyToFreshNum;
            NGlobal.MGame.buyToFreshCost = reply.BuyToFreshCost;
            NIntent nIntent = new NIntent();
            nIntent.Push("shopData", reply);
            //竞技场区分类型
            nIntent.Push("shopPageType", shopType);
            NContainerLobby.Instance.ReplaceView("UIShop", nIntent);
            if (callback != null)
            {
                callback();
            }
        }));
    }
    #endregion

    #region RechargeShopRefresh
    public static void RechargeRefreshRequest(Callback<ShowShopItemsResponse> callback)
    {
        NViewContainerBase.Instance.RunWait();
        // Sends ShopShow with no body, stores the refresh count and cost, and hands the reply to
        // callback, which must be non-null.
        NManagerNet.Instance.SendMessage("ShopShow", new NetCallbackMessage((results) =>
        {
            NViewContainerBase.Instance.CloseWait();
            ShowShopItemsResponse reply = ShowShopItemsResponse.ParseFrom(results[0]);
            NGlobal.MGame.buyToFreshNum = reply.BuyToFreshNum;
            NGlobal.MGame.buyToFreshCost = reply.BuyToFreshCost;
            callback(reply);
        }));
    }
    #region 从礼包界面请求刷新商店
    /// <summary>
    /// 从礼包界面请求刷新商店
    /// </summary>
    /// <param name="shopType"></param>
    /// <param name="callback"></param>
    public static void RechargeRefreshRequest(ShopPageType shopType, Callback callback)
    {
        NViewContainerBase.Instance.RunWait();
        // Sends RefreshShop with no body. shopType is used only in the intent for UIShop.
        NManagerNet.Instance.SendMessage("RefreshShop", new NetCallbackMessage((results) =>
        {
            NViewContainerBase.Instance.CloseWait();
            ShowShopItemsResponse reply = ShowShopItemsResponse.ParseFrom(results[0]);
            NGlobal.MGame.buyToFreshNum = reply.BuyToFreshNum;
            NGlobal.MGame.buyToFreshCost = reply.BuyToFreshCost;
            NIntent nIntent = new NIntent();
            nIntent.Push("shopData", reply);
            //竞技场区分类型
            nIntent.Push("shopPageType", shopType);
            NContainerLobby.Instance.ReplaceView("UIShop", nIntent);
            if (callback != null)
            {
                callback();
            }

        }));
    }
    #endregion
    #endregion
    #region TimeLimiRefreshRequest
    public static void RefreshTimeLimitStutefRequest(Callback<ShowShopItemsResponse> callback)
    {
        NViewContainerBase.Instance.RunWait();
        // This handler matches RechargeRefreshRequest(callback) step for step and uses the same
        // ShopShow message.
        NManagerNet.Instance.SendMessage("ShopShow", new NetCallbackMessage((results) =>
        {
            NViewContainerBase.Instance.CloseWait();
            ShowShopItemsResponse reply = ShowShopItemsResponse.ParseFrom(results[0]);
            NGlobal.MGame.buyToFreshNum = reply.BuyToFreshNum;
            NGlobal.MGame.buyToFreshCost = reply.BuyToFreshCost;
            callback(reply);
        }));
    }
    #endregion

    #region RefreshStore

    /// <summary>
    /// 刷新商店
    /// </summary>
    /// <param name="shopType"></param>
    /// <param name="callback"></param>
        public static void RefreshStoreRequest(ShopPageType shopType, Callback callback)
    {
        NViewContainerBase.Instance.RunWait();
        NManagerNet.Instance.SendMessage("RefreshShop", new NetCallbackMessage((results) =>
        {
            NViewContainerBase.Instance.CloseWait();
            // This reply wraps both player info and shop items under BuyToRefreshShopItems.
            BuyToRefreshShopItemsResponse reply = BuyToRefreshShopItemsResponse.ParseFrom(results[0]);
            // playerInfo is replaced first, so the balance pushed below is the one after paying
            // for the refresh.
            NGlobal.MGame.playerInfo = reply.BuyToRefreshShopItems.PlayerInfo;
            NGlobal.MGame.buyToFreshNum = reply.BuyToRefreshShopItems.ShopItems.BuyToFreshNum;
            NGlobal.MGame.buyToFreshCost = reply.BuyToRefreshShopItems.ShopItems.BuyToFreshCost;
            // Copies the shop items one by one into a list for the broadcast.
            List<ShopItems> shopIds = new List<ShopItems>();
            if (reply.BuyToRefreshShopItems.ShopItems.ShopItemsList.Count > 0)
            {
                for (int i = 0; i < reply.BuyToRefreshShopItems.ShopItems.ShopItemsList.Count;i++)
                    shopIds.Add(reply.BuyToRefreshShopItems.ShopItems.GetShopItems(i));
            }            
            // The item list is broadcast before the currency broadcast, so _shopListIds listeners
            // run before _awardItem listeners.
            NForestRoot.Broadcast("_shopListIds", shopIds);

            // Pushes the currency and balance that match the shop type, read after playerInfo is
            // replaced. Shop types not listed here push neither key.
            NIntent nIntent = new NIntent();
            if (shopType.Equals(ShopPageType.ShopPageType_Compplay))
            {
                nIntent.Push("_shopAwardType", CommonAwardType.CommonAwardType_CompetitionGold);
                nIntent.Push("_shopAwardPrice", NGlobal.MGame.playerInfo.CompetitionGold);
            }
            else if (shopType.Equals(ShopPageType.ShopPageType_Becompplay))
            {
                nIntent.Push("_shopAwardType", CommonAwardType.CommonAwardType_BecomeGold);
                nIntent.Push("_shopAwardPrice", NGlobal.MGame.playerInfo.BecomeGold);
            }
            else if (shopType.Equals(ShopPageType.ShopPageType_God))
            {
                nIntent.Push("_shopAwardType", CommonAwardType.CommonAwardType_GodGold);
                nIntent.Push("_shopAwardPrice", NGlobal.MGame.playerInfo.GodGold);
            }
            else if (shopType.Equals(ShopPageType.ShopPageType_Office))
            {
                nIntent.Push("_shopAwardType", CommonAwardType.CommonAwardType_Gold);
                nIntent.Push("_shopAwardPrice", NGlobal.MGame.playerInfo.Gold);
            }
            else if (shopType.Equals(ShopPageType.ShopPageType_Rmb))
            {
                nIntent.Push("_shopAwardType", CommonAwardType.CommonAwardType_RMB);
                nIntent.Push("_shopAwardPrice", NGlobal.MGame.playerInfo.Rmb);
            }
            else if (shopType.Equals(ShopPageType.ShopPageType_DemonTower))
            {
                nIntent.Push("_shopAwardType", CommonAwardType.CommonAwardType_MonstersGold);
                nIntent.Push("_shopAwardPrice", NGlobal.MGame.playerInfo.DemonTowerGold);
            }
            else if (shopType.Equals(ShopPageType.ShopPageType_Apvp))
            {
                nIntent.Push("_shopAwardType", CommonAwardType.CommonAwardType_ComGhosty);
                nIntent.Push("_shopAwardPrice", NGlobal.MGame.playerInfo.ApvpGold);
            }
            else if (shopType.Equals(ShopPageType.ShopPageType_Guild))
            {
                nIntent.Push("_shopAwardType", CommonAwardType.CommonAwardType_GvgGold);
                nIntent.Push("_shopAwardPrice", NGlobal.MGame.playerInfo.GuildGold);
            }
            else if (shopType.Equals(ShopPageType.ShopPageType_Purple))
            {
                nIntent.Push("_shopAwardType", CommonAwardType.CommonAwardType_GhostGold);
                nIntent.Push("_shopAwardPrice", NGlobal.MGame.playerInfo.GhostGold);
            }
            // For a shop type that matches no branch, the intent is still broadcast, but empty.
            NForestRoot.Broadcast("_awardItem", nIntent);
            
            if (callback != null)
            {
                callback();
            }
        }));
    }
    #endregion

    #region ShopBuyStoreItem
    /// <summary>
    /// 神秘商店购买
    /// </summary>
    /// <param name="pageType"></param>
    /// <param name="ShopItems"></param>
    /// <param name="num"></param>
    /// <param name="callback"></param>
    public static void shopBuyStoreItem(ShopPageType pageType, int ShopItems,int num, Callback callback)
    {
        NViewContainerBase.Instance.RunWait();
        BuyShopItemRequest.Builder builder = BuyShopItemRequest.CreateBuilder();
        // The page type, quantity and item id are all sent.
        builder.Type = pageType;
        builder.Num = num;
        builder.ShopItemsId = ShopItems;
        NManagerNet.Instance.SendMessage("BuyShopItem", new NetCallbackMessage((results) =>
        {
            NViewContainerBase.Instance.CloseWait();
            BuyShopItemResponse reply = BuyShopItemResponse.ParseFrom(results[0]);
            // playerInfo is replaced first, so each balance pushed below is the one after the
            // purchase.
            NGlobal.MGame.playerInfo = reply.BuyShopItem.PlayerInfo;
            // Same currency mapping as the refresh. Here any unlisted page type falls back to RMB.
            NIntent nIntent = new NIntent();
            if (pageType.Equals(ShopPageType.ShopPageType_Compplay))
            {
                nIntent.Push("_shopAwardType", CommonAwardType.CommonAwardType_CompetitionGold);
                nIntent.Push("_shopAwardPrice", NGlobal.MGame.playerInfo.CompetitionGold);
            }
            else if (pageType.Equals(ShopPageType.ShopPageType_Becompplay))
            {
                nIntent.Push("_shopAwardType", CommonAwardType.CommonAwardType_BecomeGold);
                nIntent.Push("_shopAwardPrice", NGlobal.MGame.playerInfo.BecomeGold);
            }
            else if (pageType.Equals(ShopPageType.ShopPageType_God))
            {
                nIntent.Push("_shopAwardType", CommonAwardType.CommonAwardType_GodGold);
                nIntent.Push("_shopAwardPrice", NGlobal.MGame.playerInfo.GodGold);
            }
            else if (pageType.Equals(ShopPageType.ShopPageType_Office))
            {
                nIntent.Push("_shopAwardType", CommonAwardType.CommonAwardType_Gold);
                nIntent.Push("_shopAwardPrice", NGlobal.MGame.playerInfo.Gold);
            }
            else if (pageType.Equals(ShopPageType.ShopPageType_DemonTower))
            {
                nIntent.Push("_shopAwardType", CommonAwardType.CommonAwardType_MonstersGold);
                nIntent.Push("_shopAwardPrice", NGlobal.MGame.playerInfo.DemonTowerGold);
            }
            else if (pageType.Equals(ShopPageType.ShopPageType_Apvp))
            {
                nIntent.Push("_shopAwardType", CommonAwardType.CommonAwardType_ComGhosty);
                nIntent.Push("_shopAwardPrice", NGlobal.MGame.playerInfo.ApvpGold);
            }
            else if (pageType.Equals(ShopPageType.ShopPageType_Guild))
            {
                nIntent.Push("_shopAwardType", CommonAwardType.CommonAwardType_GvgGold);
                nIntent.Push("_shopAwardPrice", NGlobal.MGame.playerInfo.GuildGold);
            }
            else if (pageType.Equals(ShopPageType.ShopPageType_Purple))
            {
                nIntent.Push("_shopAwardType", CommonAwardType.CommonAwardType_GhostGold);
                nIntent.Push("_shopAwardPrice", NGlobal.MGame.playerInfo.GhostGold);
            }
            else if (pageType.Equals(ShopPageType.ShopPageType_Rmb))
            {
                nIntent.Push("_shopAwardType", CommonAwardType.CommonAwardType_RMB);
                nIntent.Push("_shopAwardPrice", NGlobal.MGame.playerInfo.Rmb);
            }
            else
            {
                nIntent.Push("_shopAwardType", CommonAwardType.CommonAwardType_RMB);
                nIntent.Push("_shopAwardPrice", NGlobal.MGame.playerInfo.Rmb);
            }
            NForestRoot.Broadcast("_awardItem", nIntent);
            // Stuff is replaced after the award broadcast, so listeners of _awardItem still see
            // the old stuff package.
            NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfos(reply.BuyShopItem.OwnedStuffInfoList);
            // callback is called without a null check, so it must be non-null.
            callback();
        }),builder.Build());
    }
    #endregion

    #region SellGoldItemRequest

    /// <summary>
    /// 出售金币
    /// </summary>
    /// <param name="pageType"></param>
    /// <param name="StuffId"></param>
    /// <param name="num"></param>
    /// <param name="callback"></param>
    public static void SellGoldItemRequest(ShopPageType pageType, int StuffId, int num, Callback callback)
    {
        NViewContainerBase.Instance.RunWait();
        SellGoldItemRequest.Builder builder = com.norbelio.common.proto.client.SellGoldItemRequest.CreateBuilder();
        // Only the stuff id and count are sent. pageType stays on the client and only decides
        // whether a broadcast follows.
        builder.StuffId = StuffId;
        builder.Num = num;
        NManagerNet.Instance.SendMessage("SellGoldItem", new NetCallbackMessage((results) =>
        {
            NViewContainerBase.Instance.CloseWait();
            SellGoldItemResponse reply = SellGoldItemResponse.ParseFrom(results[0]);
            NGlobal.MGame.playerInfo = reply.PlayerInfo;
            // Player info and the whole stuff list are replaced before the broadcast, so the
            // pushed gold is the balance after the sale.
            NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfos(reply.OwnedStuffInfoList);

            // Only the Office page broadcasts the new gold balance; other page types only update
            // data.
            if (pageType.Equals(ShopPageType.ShopPageType_Office))
            {
                NIntent nIntent = new NIntent();
                nIntent.Push("_shopAwardType", CommonAwardType.CommonAwardType_Gold);
                nIntent.Push("_shopAwardPrice", NGlobal.MGame.playerInfo.Gold);
                NForestRoot.Broadcast("_awardItem", nIntent);
            }
            if (callback != null)
            {
                callback();
            }
        }), builder.Build());
    }
    #endregion


    /// <summary>
    /// 金币兑换
    /// </summary>
    /// <param name="stuffId"></param>
    /// <param name="num"></param>
    /// <param name="distributeAction"></param>
    public static void GoldShopBuyStuffRequest(int stuffId, int num, Callback distributeAction)
    {
        NViewContainerBase.Instance.RunWait();
        BuyStuffRequest.Builder builder = BuyStuffRequest.CreateBuilder();
        builder.StuffId = stuffId;
        builder.Num = num;
        NManagerNet.Instance.SendMessage("BuyStuff", new NetCallbackMessage((NRpcParams results) =>
        {
            NViewContainerBase.Instance.CloseWait();
            BuyStuffResponse reply = BuyStuffResponse.ParseFrom(results[0]);
            // The reply's player info is stored first. The cap raises below build on top of it.
            NGlobal.MGame.playerInfo = reply.PlayerInfo;
            NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfos(reply.OwnedStuffInfoList);
            //镖局系统  体力  次数  增加最大值
            if (stuffId == 30003)
            {
                // ToBuilder, Set and Build make a new message, which is then assigned back to
                // NGlobal.MGame.playerInfo.
                NGlobal.MGame.playerInfo = NGlobal.MGame.playerInfo.ToBuilder().SetMaxEscortNum(NGlobal.MGame.playerInfo.MaxEscortNum + num).Build();
            }
            else if (stuffId == 30004)
            {
                NGlobal.MGame.playerInfo = NGlobal.MGame.playerInfo.ToBuilder().SetMaxEscortRobNum(NGlobal.MGame.playerInfo.MaxEscortRobNum + num).Build();
            }
            else if (stuffId == 30005)
            {
                NGlobal.MGame.playerInfo = NGlobal.MGame.playerInfo.ToBuilder().SetMaxPhysical(NGlobal.MGame.playerInfo.MaxPhysical + num).Build();
            }
            // rStuffCount grows by num on every exchange, whatever the item.
            NGlobal.MGame.rStuffCount += num;

            // _goldExchangeActive goes out before the id list is built and before the panel
            // refresh broadcast.
            NForestRoot.Broadcast("_goldExchangeActive");

            // Collects the item id of every owned stuff entry, in package order, for the exchange
            // panel refresh.
            List<int> list = new List<int>();
            if (null != NGlobal.MGame.StuffInfoPackage)
            {
                int totalItemCount = NGlobal.MGame.StuffInfoPackage.TotalStuffInfoCount;
                for (int i = 0; i < totalItemCount; i++)
                {
                    StuffInfo item = NGlobal.MGame.StuffInfoPackage.GetStuffInfoWithIndex(i);
                    list.Add(item.ItemId);
                }
            }
            // The refresh broadcast carries the id list, the bought count num and the discount
            // from the reply.
            NForestRoot.Broadcast("_refreshGoldExchangeItme", list, num, reply.Discount);
            if (distributeAction != null)
            {
                distributeAction();
            }
            // The task broadcast is sent after the callback, so the callback runs before any
            // listener of GoldanceTaskIsAccept.
            NIntent nIntent = new NIntent();
            nIntent.Push("goldTast", reply.TaskId);
            NForestRoot.Broadcast("GoldanceTaskIsAccept",nIntent);
        }), builder.Build());
    }

	#region GetBuyGoldPanelInfo
	public static void GetBuyGoldPanelInfo(Callback<GetBuyGoldRecordPanelInfoResponse> callback)
	{
        NViewContainerBase.Instance.RunWait();
		// The reply goes to the caller unstored, and callback must be non-null.
		NManagerNet.Instance.SendMessage("GetBuyGoldRecordPanelInfo", new NetCallbackMessage ((NRpcParams results) => {
            NViewContainerBase.Instance.CloseWait();
			GetBuyGoldRecordPanelInfoResponse reply = GetBuyGoldRecordPanelInfoResponse.ParseFrom (results [0]);
			callback (reply);
		}));
    }
    #endregion

    #region BuyGold
    /// <summary>
    /// Buys gold and rebuilds the purchase history lists. The cost passed in is stamped on every
    /// entry of this reply, so the caller must pass the per-purchase cost of this batch. The count
    /// is only forwarded to the panel refresh and is not sent to the server.
    /// </summary>
    public static void BuyGold(int cost, int count)
    {
        NViewContainerBase.Instance.RunWait();
        // No request message is sent. cost and count stay on the client.
        NManagerNet.Instance.SendMessage("BuyGold", new NetCallbackMessage((results) =>
        {
            NViewContainerBase.Instance.CloseWait();
            BuyGoldResponse reply = BuyGoldResponse.ParseFrom(results[0]);
            NGlobal.MGame.playerInfo = reply.PlayerInfo;

            // SetData runs before the history is read below, so the copy starts from the package
            // as SetData leaves it.
            NGlobal.MGame.rmbChangeGoldPackage.SetData(reply.SyncBuyGold);

            // list1 becomes the full history, meaning the old entries copied field by field
            // followed by this reply's entries. list2 holds only this reply's entries. Both lists
            // share the same new NBuyGoldData objects for this batch.
            List<NBuyGoldData> list1 = new List<NBuyGoldData>();
            List<NBuyGoldData> list2 = new List<NBuyGoldData>();

            if (NGlobal.MGame.rmbChangeGoldPackage.List_buyGoldData != null)
            {
                for (int i = 0; i < NGlobal.MGame.rmbChangeGoldPackage.List_buyGoldData.Count; i++)
                {
                    // Each old entry is copied into a new NBuyGoldData, so list1 holds none of the
                    // old objects.
                    NBuyGoldData data = new NBuyGoldData();
                    data.costPrice = NGlobal.MGame.rmbChangeGoldPackage.List_buyGoldData[i].costPrice;
                    data.getGold = NGlobal.MGame.rmbChangeGoldPackage.List_buyGoldData[i].getGold;
                    data.comboNum = NGlobal.MGame.rmbChangeGoldPackage.List_buyGoldData[i].comboNum;
                    list1.Add(data);
                }
            }
            else
            {
                list1.Clear();
            }
            // Clears the previous batch first, so Add_buyGoldData only ever holds the entries from
            // the most recent reply.
            NGlobal.MGame.rmbChangeGoldPackage.Add_buyGoldData = null;

            
            

            // Example: a history of 2 entries plus a reply with BuyGoldCount 3 gives list1 5
            // entries and list2 3 entries. A reply with a count of 0 leaves list2 empty and list1
            // equal to the copied history.
            for (int i = 0; i < reply.BuyGoldCount; i++)
            {
                NBuyGoldData data = new NBuyGoldData();
                // Every entry of this reply gets the same cost, the one passed by the caller.
                data.costPrice = cost;
                data.getGold = reply.GetBuyGold(i).GetGold;
                data.comboNum = reply.GetBuyGold(i).ComboNum;
                list1.Add(data);
                list2.Add(data);
            }
            // The package lists are assigned only after both lists are complete, so readers never
            // see a half-built history.
            NGlobal.MGame.rmbChangeGoldPackage.Add_buyGoldData = list2;
            NGlobal.MGame.rmbChangeGoldPackage.List_buyGoldData = list1;
            // Both broadcasts go out after both lists are assigned, so the panel refresh reads the
            // full history.
            NForestRoot.Broadcast("_refanceBuyGoldPanel", count);
            NForestRoot.Broadcast("_goldChangeAnim");
            // Reports the number of purchases in this reply, not the count argument.
            NGlobal.MBehavior.BuyGold(reply.BuyGoldCount);

        }));
    }
    #endregion
}
