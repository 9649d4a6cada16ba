/*
 * Builds protobuf request messages for the lobby server, sends each one by name through
 * NManagerNet.Instance.SendMessage, and applies the parsed reply to the shared client state held
 * in NGlobal (MGame packages, MActor card data, LeanCloud chat settings). Most methods follow the
 * same order: touch the wait overlay, call NGlobal.MNet.InitNetLobby, build the request, then
 * register a handler that clears the overlay, parses results[0] into the matching response type,
 * and writes the new data back. State is updated before the caller's callback or view change runs,
 * so that code sees fresh values. Some methods also broadcast NForestRoot events or open lobby
 * views and tips.
 */
using System;
using Google.ProtocolBuffers;
using com.norbelio.common.proto.client;

/// <summary>
/// TCP消息接收请求类。处理与服务器端的交互请求
/// </summary>
public partial class NRequest
{
    #region HeMu_请求发送
    //--@echo--请求赛跑排行
    public static void RequestHeMuCore( int needPower )
    {
        // The team request is fixed to TeamId 1000 and the SD team slot. Only needPower comes from
        // the caller, and it is passed on to the next view.
        PlayerTeamRequest.Builder builder = PlayerTeamRequest.CreateBuilder();
        builder.TeamId = 1000;
        builder.TeamIndex = PlayerTeamIndex.SD;

        // The wait overlay goes up before the network setup and the send. The handler closes it
        // whether or not the call succeeded.
        NViewContainerBase.StartWait();
        NGlobal.MNet.InitNetLobby();

        // This handler form receives an error code. When error is non-zero, the overlay is closed
        // and nothing else happens: no state changes and no view opens.
        NManagerNet.Instance.SendMessage("RequestTeamInfo", delegate(int error, NRpcParams results) 
        {
            NViewContainerBase.Instance.CloseWait();
            if (error == 0)
            {
                // results[0] holds the serialized PlayerTeamResponse and is parsed only on the
                // success path.
                PlayerTeamResponse playerTeamResponse = PlayerTeamResponse.ParseFrom(results[0]); //--@--也就是赛跑队伍的PlayerTeamResponse
                // The team is saved into player data before the view is replaced, so UISelectActor
                // can read it from the game state as well as from the intent.
                NGlobal.MGame.SetPlayerTeam(PlayerTeamIndex.SD, playerTeamResponse); //--@--把赛跑队伍的PlayerTeamResponse保存入“玩家数据”
                var intent = new NIntent();

                // These five keys are what UISelectActor receives. SelectRoomer false and SelectSD
                // true mark this entry as the SD team flow.
                intent.Push("SelectTeamIndex", PlayerTeamIndex.SD);
                intent.Push("SelectData", playerTeamResponse);
                intent.Push("SelectRoomer", false);
                intent.Push("SelectSD", true);//--@--我们的团队判定
                // needPower is forwarded unchanged from the method argument.
                intent.Push("SelectTeamPower",needPower);
                // ReplaceView swaps out the current lobby view instead of layering over it.
                NContainerLobby.Instance.ReplaceView("UISelectActor", intent);//--@--最后把UISelectActor界面显示出来
            }
        }, builder.Build()); //--@--发送RequestTeamInfo类型的数据
    }
    #endregion

    /// <summary>
    /// 水晶充值兑换请求
    /// </summary>
    /// <param name="isdirect">If set to <c>true</c> isdirect.</param>
    public static void RequestSpecicalTeam(bool isdirect)
    {
        // This builds the same team request as RequestHeMuCore: TeamId 1000 and the SD index.
        PlayerTeamRequest.Builder builder = PlayerTeamRequest.CreateBuilder();
        builder.TeamId = 1000;
        builder.TeamIndex = PlayerTeamIndex.SD;

        NViewContainerBase.StartWait();
        NGlobal.MNet.InitNetLobby();

        NManagerNet.Instance.SendMessage("RequestTeamInfo",
        delegate(int error, NRpcParams results)
        {
            NViewContainerBase.Instance.CloseWait();
            if (error == 0)
            {
                // The parsed response is logged as a warning before it is stored.
                PlayerTeamResponse playerTeamResponse = PlayerTeamResponse.ParseFrom(results[0]);    
                NDebug.LogWarning("<Info> response : {0}",playerTeamResponse);
                // The reply is stored under the Special team slot rather than the SD slot named in
                // the request.
                NGlobal.MGame.SetPlayerTeam(PlayerTeamIndex.Special, playerTeamResponse);
                // The competition request is sent only after the team data is in place. isdirect
                // is handed through unchanged, and the first argument is null.
                NRequest.ShowCompetitionRequest(null,isdirect);
            }
        }, builder.Build());
    }
    /// <summary>
    /// 购买技能点处理函数
    /// </summary>
    public static void BuyDemonSkillPoint(Callback callback)
    {
        // The handler below takes no error code and parses results[0] directly, so it only runs
        // with a reply body.
        NViewContainerBase.StartWait();
        NGlobal.MNet.InitNetLobby();
        NetCallbackMessage callbackMessage = delegate(NRpcParams results)
        {
            NViewContainerBase.StopWait();
            BuySkillPointResponse response = BuySkillPointResponse.ParseFrom(results[0]);

            // The player info and the skill point sync are both overwritten from the reply before
            // callback runs.
            NGlobal.MGame.playerInfo = response.PlayerInfo;
            NGlobal.MGame.syncSkill = response.SyncSkillPoint ;
            callback();
        };
        // No request fields are built here; NNetCallback.Empty is sent as the payload.
        NManagerNet.Instance.SendMessage("BuySkillPoint", callbackMessage, NNetCallback.Empty);
    }
	/// <summary>
	/// 购买练功消耗材料请求
	/// </summary>
    public static void RequestBuyExpConsumeItem(Callback callback)
    {
        NViewContainerBase.StartWait();
        NGlobal.MNet.InitNetLobby();
        NetCallbackMessage callbackMessage = delegate(NRpcParams results)
        {
            NViewContainerBase.StopWait();
            // The reply carries the updated player info and one stuff item, which replaces the
            // local entry of the same stuff.
            BuyExpConsumeItemResponse response = BuyExpConsumeItemResponse.ParseFrom(results[0]);

            NGlobal.MGame.playerInfo = response.PlayerInfo;
            NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfo(response.StuffInfo);
            callback();
        };
        NManagerNet.Instance.SendMessage("BuyExpConsumeItem", callbackMessage, NNetCallback.Empty);
    }
	/// <summary>
	///  sell player item  出售装备信息
	/// </summary>
    public static void SellPlayerItem(Callback callback)
    {
        // No request body is built; NNetCallback.Empty goes out as the payload and the reply
        // supplies the new player and stuff data.
        NViewContainerBase.Instance.CloseWait();
        NGlobal.MNet.InitNetLobby();
        NetCallbackMessage msgHandler = delegate(NRpcParams results)
        {
            NViewContainerBase.Instance.CloseWait();

            var response = SellPlayerItemResponse.ParseFrom(results[0]);

            NGlobal.MGame.playerInfo = response.PlayerInfo;
            // Only the single OwnedStuffInfo in the reply is replaced in the local stuff package.
            NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfo(response.OwnedStuffInfo);

            callback();
        };
		
        NManagerNet.Instance.SendMessage("SellPlayerItem", msgHandler, NNetCallback.Empty);
    }

    /// <summary>
    /// 请求合成芯片装备信息回调
    /// </summary>
    public static void RequestCompoundEquip(Callback<bool> callback)
    {
        NViewContainerBase.Instance.CloseWait();
        NGlobal.MNet.InitNetLobby();
        NetCallbackMessage msgHandler = delegate(NRpcParams results)
        {
            NViewContainerBase.Instance.CloseWait();

            // A Result of 0 counts as success. Any other value takes the failure branch, which
            // leaves local data untouched.
            var response = ComposeChipItemResponse.ParseFrom(results[0]);
            NDebug.Log("ComposeChipResponse : {0}",response);
            if (response.Result == 0)
            {
                // Both the consumed chip item and the newly composed item are replaced, so the
                // local counts for each match the server.
                NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfo(response.ChipItem);
                NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfo(response.ComposedItem);
                NGlobal.MGame.playerInfo = response.PlayerInfo;
                // The success tip text is read from language key 2102 before it is shown.
                string strTips = NManagerLanguage.TextByKeyAndValue(2102);
                NContainerLobby.Instance.OpenTips(strTips);
                callback(true);
            }
            else
            {
                // On failure, tip 460 is shown and callback gets false, so callers can tell the
                // two outcomes apart.
                NViewContainerBase.Instance.OpenTips(460);
                callback(false);
            }
            
        };

        NManagerNet.Instance.SendMessage("ComposeChipItem", msgHandler, NNetCallback.Empty);
    }

    /// <summary>
    /// 请求大厅数据
    /// </summary>
    public static void RequestCommonUserData(Callback callback, CommonUserDataRequest.Builder request)
    {
        //由于错误返回时不阻挡,有的地方调用GetComnUserData引起界面遮挡的bug
        NViewContainerBase.StartWait();
        // The wait overlay stays up for the whole exchange; StopWait is only called at the end of
        // the handler, after every package is filled.
        NGlobal.MNet.InitNetLobby();

        NetCallbackMessage callbackMessage = delegate(NRpcParams results)
        {
            // One CommonUserDataResponse carries the lobby snapshot that the steps below split out
            // into many packages.
            CommonUserDataResponse response = CommonUserDataResponse.ParseFrom(results[0]);

            // Config, stuff, cards, level data, nightmare count, task rewards and VIP shop are
            // handled in this order, each by its own Handle method.
            HandleSyncConfig(response.ConfigInfos);
            HandleStuffInfo(response.StuffInfos);
            HandleCardInfo(response.CardInfos);
            // The level type is read from the caller's request builder, which the closure
            // captures. It is read when the reply arrives, not when the request was sent.
            HandleLevelData(response.LevelInfos, request.LevelType);
            HandleNightmareDailyCount(response.NightmareDailyCount);
            HandleSyncUserReward(response.TaskInfos);
            HandleSyncVipShop(response.SyncVipShop);

            // Products and the monthly, lifelong and weekly card data are passed together into one
            // InitProduct call.
            NGlobal.MGame.ProductPackage.InitProduct(response.ProductInfoList,response.MonthlyCardInfo,response.LifeLongCard,response.WeekCardInfo);
            HandlePlayerRuneInfo(response.SyncPlayerRuneMsg);

            HandleSyncTalent(response.TalentInfo);

            NGlobal.MGame.WeaponPackage.Init(response.ActorWeaponInfo);

            // Three-star data is applied only when the reply has that field set. Otherwise the
            // existing three-star data stays as it is.
            if (response.HasThreeStarData)
                NGlobal.MGame.LevelInfoPackage.InitLevel3StarData(response.ThreeStarData);

            NGlobal.MGame.GuildPackage.TodayMercenaryCount = response.UserMercenaryCount;
            NGlobal.MGame.PataPackage.LastDemonTowerLayer = response.LastDemonTowerLayer;

            //活动预告
            NGlobal.MGame.CeremonyPackage.CeremonyLastTime = response.CeremonyLastTime;
            // The ceremony list comes from the nested SyncCeremony message.
            NGlobal.MGame.CeremonyPackage.InitCeremonys(response.SyncCeremony.CeremonyStatesList);

            //今日充值钻石
            NGlobal.MGame.ProductPackage.RechargeedDiamond = response.DailyRechargeDiamond;
            //历练时间
            for (int i = 0;i < response.JunglingEndTimeCount;i ++)
            {
                // Each jungling end time in the reply is appended to the list in order. With a
                // count of 0, nothing is added.
                NGlobal.MGame.junglingEndTime.Add(response.JunglingEndTimeList[i]);
            }
            //VIP每日领奖
            NGlobal.MGame.RewardVipDaily = response.RewardedVipDaily;

            //每日第一次点击推送
            NGlobal.MGame.GamePackage.InitPushTag(response.IsFirstPushStr);

            //初始化数据
            NGlobal.MGame.ActivityPackage.InitGrowthPlan(response.GrowthPlanData);
            // The growth plan and the growth fund list are set up from the same reply.
            NGlobal.MGame.ActivityPackage.InitGrowingFunds(response.GrowthFoundationDataList);

            //聊天系统
            if (response.HasIsOpenChat && response.IsOpenChat)
            {
                // Chat is switched on only when the server both sends the flag and sets it true.
                // The chat client is set up before the LeanCloud details are copied.
                NGlobal.MGame.IsOpenChat = true;
                NGlobal.Instance.InitLeanCloudChat();

                if (response.HasLeanCloudInfo)
                {
                    GetLeanCloudChatInfoResponse leanCloudInfo = response.LeanCloudInfo;

                    // The LeanCloud manager's static fields take the forbid flag, client id,
                    // safety score and today's send count from the reply.
                    NManagerLeanCloud.IsForbid = leanCloudInfo.IsForbid;
                    NManagerLeanCloud.ClientId = leanCloudInfo.ClientId;
                    NManagerLeanCloud.SafeScore = leanCloudInfo.SafeScore;
                    NManagerLeanCloud.TodayHasSendCount = leanCloudInfo.TodaySendCount;

                    // Every conversation signature in the reply is registered. An empty list
                    // registers none.
                    foreach (GetJoinConversationSignatureResponse signatureInfoResponse in leanCloudInfo.ConversationSignatureList)
                    {
                        NManagerLeanCloud.SetSignatureInfo(signatureInfoResponse);
                    }

                    //如果禁言的话不登录聊天系统
                    if (!NManagerLeanCloud.IsForbid)
                    {
                        bool canLogin = false;
                        if (leanCloudInfo == null)
                        {
                            NDebug.LogError("@@@@@NRequest commonUserData LeanCloudInfo = null");
                            canLogin = true;
                        }
                        else if (leanCloudInfo.LoginSignature == null)
                        {
                            NDebug.LogError("@@@@@NRequest commonUserData LoginSignature = null");
                            canLogin = true;
                        }
                        else if (leanCloudInfo.LoginTimestamp == null)
                        {
                            NDebug.LogError("@@@@@NRequest commonUserData LoginTimestamp = null");
                            canLogin = true;
                        }
                        else if (leanCloudInfo.LoginNonce == null)
                        {
                            NDebug.LogError("@@@@@NRequest commonUserData LoginNonce = null");
                            canLogin = true;
                        }

                        if (!canLogin)
                            NGlobal.MGame.ManagerLeanCloud.LoginLeanCloud(leanCloudInfo.ClientId, leanCloudInfo.LoginSignature, leanCloudInfo.LoginTimestamp, leanCloudInfo.LoginNonce);
                    }
                }
            }
            // The wishing well info is synced from the nested WishingWellInfo message, whether or
            // not chat was opened.
            NGlobal.MGame.WishingWellPackage.SyncWishingWellInfo(response.WishingWellInfo.WishingWellInfoList);//祈愿池(许愿池)
            //appslyer转化率相关
            NGlobal.MGame.AppsflyerPayFactor = response.AppsflyerPayFactor;

            // The overlay is cleared only now, after all packages above are filled, and callback
            // runs last so it sees the complete lobby data.
            NViewContainerBase.StopWait();
            callback();
        };
        // request.Build is called at send time. The same builder is still read inside the handler
        // for its LevelType.
        NManagerNet.Instance.SendMessage("CommonUserData", callbackMessage, request.Build());
    }
    /// <summary>
    /// 绑定账号
    /// </summary>
    public static void BundlingAccount(Callback<bool> callback)
    {
        // The overlay goes up, but this method does not call InitNetLobby. It sends a
        // BindingAccountRequest with no fields set.
        NViewContainerBase.StartWait();
        BindingAccountRequest.Builder  builder = BindingAccountRequest.CreateBuilder();
        NetCallbackMessage callbackMessage = delegate(NRpcParams results)
        {
            NViewContainerBase.StopWait();
            BindingAccountResponse response = BindingAccountResponse.ParseFrom(results[0]);
            // The callback receives the server's Result in both branches. Only the local side
            // effects differ.
            if (response.Result)
            {
                //绑定账户是否成功
                NGlobal.GuestLogin = false;
                // After a successful bind, the guest flag is cleared and the stored device UUID is
                // removed.
                NManagerPlatform.Instance.ClearUUId();
            }
            else
            {
                // After a failed bind, the Facebook session is logged out.
                NFacebook.FBLogOut();
            }
            callback(response.Result);
        };
        NManagerNet.Instance.SendMessage("BindingAccount", callbackMessage, builder.Build());
    }
    /// <summary>
    /// XD登陆
    /// </summary>
    public static void RequestXDLogin(string xdId, string ext, bool isGuest, Callback callback)
    {
        // The XD login request carries the XD id, ext string, guest flag, a login item from
        // CreateLoginItem and the language as an int.
        NViewContainerBase.StartWait();
        XDLoginRequest.Builder builder = XDLoginRequest.CreateBuilder();
        builder.XdId = xdId;
        builder.Ext = ext;
        builder.IsGuest = isGuest;

        builder.LoginItem = CreateLoginItem();
        // The configured language enum is cast to its integer value for the request.
        builder.Language = (int)NGameConfig.Language;

        NGlobal.MNet.InitNetLobby();
        NetCallbackMessage callbackMessage = delegate(NRpcParams results)
        {
            NViewContainerBase.StopWait();
            XDLoginResponse response = XDLoginResponse.ParseFrom(results[0]);
            // HandleLogin runs only when the reply holds a nested LoginResponse. callback runs in
            // both cases, so callers cannot tell from it alone whether login data arrived.
            if (response.HasLoginResponse)
            {
                HandleLogin(response.LoginResponse);
            }
            callback();
        };
        NManagerNet.Instance.SendMessage("XDLogin", callbackMessage, builder.Build());
    }
    /// <summary>
    /// 客人登录
    /// </summary>
    public static void RequestGuestLogin(string uuid, Callback callback)
    {
        NViewContainerBase.StartWait();
        GuestLoginRequest.Builder builder = GuestLoginRequest.CreateBuilder();
        builder.Uuid = uuid;
        builder.LoginItem = CreateLoginItem();
        
        NGlobal.MNet.InitNetLobby();
        NetCallbackMessage callbackMessage = delegate(NRpcParams results)
        {
            // The guest account flag is set before the reply is parsed, so it is already true when
            // HandleLogin runs.
            NGlobal.MGame.GuestAccount = true;
            NViewContainerBase.StopWait();
            LoginResponse response = LoginResponse.ParseFrom(results[0]);
            HandleLogin(response);
            callback();
        };
        NManagerNet.Instance.SendMessage("GuestLogin", callbackMessage, builder.Build());
    }
    
    /// <summary>
    /// 普通登录
    /// </summary>
    public static void RequestLogin(string name, Callback callback)
    {
        NViewContainerBase.StartWait();
        LoginRequest.Builder builder = LoginRequest.CreateBuilder();
        builder.NickName = name;
        // The client version and device OS type go with the nickname so the server gets them at
        // login.
        builder.ClientVersion = NGameConfig.Version;
        builder.DeviceOSType = NGlobal.MGame.DeviceType;

        NGlobal.MNet.InitNetLobby();
        NetCallbackMessage callbackMessage = delegate(NRpcParams results)
        {
            NViewContainerBase.StopWait();
            LoginResponse response = LoginResponse.ParseFrom(results[0]);
            HandleLogin(response);
            callback();
        };

        NManagerNet.Instance.SendMessage("Login", callbackMessage, builder.Build());
    }
    /// <summary>
    /// 请求修改头像
    /// </summary>
    public static void RequestUpdateUserIcon(string icon, string iconkuang)
    {
        // There is no caller callback here. On success the method updates state and leaves the
        // view itself, and on failure it only clears the overlay.
        NViewContainerBase.StartWait();
        UpdateUserIconRequest.Builder builder = UpdateUserIconRequest.CreateBuilder();
        builder.IconId = icon;
        builder.Kuang = iconkuang;
        
        NetCallbackMessage callbackMessage = delegate(NRpcParams results)
        {
            NViewContainerBase.StopWait();
            UpdateUserIconResponse response = UpdateUserIconResponse.ParseFrom(results[0]);
            if (response.Result)
            {
                // The new icon and frame are stored locally only after the server confirms. Then
                // the player info display is refreshed, the lobby goes back one view, and tip 561
                // is shown.
                NGlobal.MGame.IconName = icon;
                NGlobal.MGame.IconKuang = iconkuang;
                NGlobal.MBehavior.PlayInfo();
                NContainerLobby.Instance.BackView();
                NContainerLobby.Instance.OpenTips(561);
            }
        };

        NManagerNet.Instance.SendMessage("UpdateUserIcon", callbackMessage, builder.Build());
    }
    /// <summary>
    /// (创角成功后可修改)
    /// </summary>
    public static void RequestUpdateNickName(Callback<bool> callback)
    {
        NViewContainerBase.StartWait();
        // The nickname sent is whatever NGlobal.MGame.NickName holds, so callers set it before
        // calling. On success it is overwritten with the name the server returns.
        UpdateNickNameRequest.Builder request = UpdateNickNameRequest.CreateBuilder();
        request.NickName = NGlobal.MGame.NickName;
        NetCallbackMessage callbackMessage = delegate(NRpcParams results)
        {
            NViewContainerBase.StopWait();
            UpdateNickNameResponse response = UpdateNickNameResponse.ParseFrom(results[0]);

            // ERROR_NONE updates the name and player info, calls callback(true) and returns early,
            // so the error switch below only runs on failure.
            if (response.ErrorCode == UpdateNickNameErrorCode.ERROR_NONE)
            {
                NGlobal.MGame.NickName = response.NickName;
                NGlobal.MGame.playerInfo = response.PlayerINfo;
                
                callback(true);
                return;
            }
            // Each known error has its own tip: too long gives 440, a repeated name gives 442, and
            // a sensitive name gives 441. Any other code shows the enum name as text.
            // callback(false) follows in every failure case.
            switch (response.ErrorCode)
            {
                case UpdateNickNameErrorCode.ERROR_NAMETOOLONG:
                    NViewContainerBase.Instance.OpenTips(440);
                    break;

                case UpdateNickNameErrorCode.ERROR_REPEATNAME:
                    NViewContainerBase.Instance.OpenTips(442);
                    break;

                case UpdateNickNameErrorCode.ERROR_SENSITIVENAME:
                    NViewContainerBase.Instance.OpenTips(441);
                    break;
                default:
                    NViewContainerBase.Instance.OpenTips(response.ErrorCode.ToString());
                    break;
            }
            callback(false);
        };

        // BuildPartial builds the message without the library's check for required fields.
        NManagerNet.Instance.SendMessage("UpdateNickName", callbackMessage, request.BuildPartial());
    }

    /// <summary>
    /// 请求英雄装备
	/// index 播放动画位置index
    /// </summary>
    public static void RequestEquipItem(int index,InfoDelegate infodelegate)
    {
        // No request body is built; NNetCallback.Empty is the payload. index is only used to tell
        // the equip animation where to play.
        NViewContainerBase.Instance.CloseWait();
        NGlobal.MNet.InitNetLobby();
        NetCallbackMessage msgHandler = delegate(NRpcParams results)
        {
            NViewContainerBase.Instance.CloseWait();
            var response = EquipItemResponse.ParseFrom(results[0]);
            // On Result 0, the card and stuff data are replaced, then three events go out: an
            // equip refresh, the animation at index, and a property check for the card's actor.
            if (response.Result == 0)
            {
                NGlobal.MActor.ReplaceOwnedCardInfo(response.OwnedCardInfo);
                NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfo(response.OwnedStuffInfo);
                NForestRoot.Broadcast("_updateEquip");
                NForestRoot.Broadcast("_equitAni", index);
                NForestRoot.Broadcast("_propertyCheckValue", response.OwnedCardInfo.ActorId);
                infodelegate();
            }
            else
            {
                NDebug.LogError("RequestEquipItem result = {0}", response.Result);
                string strTips = string.Empty;

                // Result codes 1 to 4 map to language keys 2108 to 2111. For example, Result 3
                // shows the text for key 2110. Any other non-zero code leaves strTips empty, and
                // that empty text is still passed to OpenTips.
                if (response.Result.Equals(1))
                {
                    strTips = NManagerLanguage.TextByKeyAndValue(2108);
                }
                else if (response.Result.Equals(2))
                {
                    strTips = NManagerLanguage.TextByKeyAndValue(2109);
                }
                else if (response.Result.Equals(3))
                {
                    strTips = NManagerLanguage.TextByKeyAndValue(2110);
                }
                else if (response.Result.Equals(4))
                {
                    strTips = NManagerLanguage.TextByKeyAndValue(2111);
                }
                NViewContainerBase.Instance.OpenTips(strTips);
            }
        };

        NManagerNet.Instance.SendMessage("EquipItem", msgHandler, NNetCallback.Empty);
    }
    /// <summary>
    /// 一键装备
    /// </summary>
    /// <param name="request">Request.</param>
    /// <param name="callback">Callback.</param>
    public static void RequestOnePieceEquipItem(OnePieceEquipItemRequest request, Callback callback)
    {
        // The caller supplies the finished request. The reply is applied without a result check.
        NViewContainerBase.StartWait();
		NGlobal.MNet.InitNetLobby ();

        NetCallbackMessage msgHandler = delegate(NRpcParams results)
        {
            NViewContainerBase.StopWait();
            OnePieceEquipItemResponse response = OnePieceEquipItemResponse.ParseFrom(results[0]);

            NGlobal.MActor.ReplaceOwnedCardInfo(response.OwnedCardInfo);
            // The whole list of owned stuff in the reply is replaced in one call. Player info is
            // only replaced when the reply has it.
            NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfos(response.OwnedStuffInfoList);

            if (response.HasPlayerInfo)
            {
                NGlobal.MGame.playerInfo = response.PlayerInfo;
            }

            // The equip refresh and the property check go out once. Then one _equitAni event is
            // sent per entry in the reply's Seq list, in list order.
            NForestRoot.Broadcast("_updateEquip");
            NForestRoot.Broadcast("_propertyCheckValue", response.OwnedCardInfo.ActorId);

            for (int i = 0; i < response.SeqCount; i++)
            {
                NForestRoot.Broadcast("_equitAni", response.GetSeq(i));
            }
            
            callback();
        };
		
        NManagerNet.Instance.SendMessage("OnePieceEquipItem", msgHandler, request);
    }

    /// <summary>
    /// 请求一键装备预览(未执行一键装备的数据请求)
    /// </summary>
    public static void RequestOnePieceEquipPre(OnePieceEquipItemPreRequest request, Callback<OnePieceEquipItemPreResponse> callback)
    {
        // This preview changes no local state. The parsed reply goes straight to the caller.
        NViewContainerBase.StartWait();

        NetCallbackMessage msgHandler = delegate(NRpcParams results)
        {
            NViewContainerBase.StopWait();
            OnePieceEquipItemPreResponse response = OnePieceEquipItemPreResponse.ParseFrom(results[0]);

            callback(response);
        };

        NManagerNet.Instance.SendMessage("OnePieceEquipItemPre", msgHandler, request);
    }

    /// <summary>
    /// 请求快速消耗爆候头装备
    /// </summary>
    public static void RequestQuickEquipItem(QuickEquipItemRequest request, Callback<QuickEquipItemResponse> callback)
    {
        // The parsed QuickEquipItemResponse is handed to callback as is. Applying it to local
        // state is left to the caller.
        NViewContainerBase.StartWait();
        NetCallbackMessage msgHandler = delegate(NRpcParams results)
        {
            NViewContainerBase.StopWait();
            QuickEquipItemResponse response = QuickEquipItemResponse.ParseFrom(results[0]);

            callback(response);
        };

        NManagerNet.Instance.SendMessage("QuickEquipItem", msgHandler, request);
    }

    /// <summary>
    /// 快速购买消耗装备
    /// </summary>
    public static void RequestQuickBuyItem(QuickBuyItemRequest request, Callback callback)
    {
        NViewContainerBase.StartWait();
        NetCallbackMessage msgHandler = delegate(NRpcParams results)
        {
            NViewContainerBase.StopWait();
            QuickBuyItemResponse response = QuickBuyItemResponse.ParseFrom(results[0]);
            NDebug.Log("quick buy item response : {0}",response);

            // Player info is replaced only when present, but the stuff list is always replaced,
            // even when it is empty.
            if(response.HasPlayerInfo)
            {
                NGlobal.MGame.playerInfo = response.PlayerInfo;
            }

            NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfos(response.OwnedStuffInfoList);
            callback();
        };
		
        NManagerNet.Instance.SendMessage("QuickBuyItem", msgHandler, request);
    }
    /// <summary>
    /// 请求英雄进阶
    /// </summary>
    public static void RequestGoToSuper(int actorId,Callback<OwnedCardInfo> callback)
    {
        // The request carries only the actor id. The reply drives a card refresh, a property
        // check, a behavior event with the new quality, and the reward counters.
        NViewContainerBase.Instance.CloseWait();
        NGlobal.MNet.InitNetLobby();
        QualityUpRequest.Builder builder = QualityUpRequest.CreateBuilder();
        builder.ActorId = actorId;
        NetCallbackMessage callbackMessage = delegate(NRpcParams results)
        {
            NViewContainerBase.Instance.CloseWait();
            var msg = QualityUpResponse.ParseFrom(results[0]);
            // The returned card replaces the local card with the same data. The second argument is
            // true here and in the other card updates in this class.
            NGlobal.MActor.CardInfoPackage.ReplaceOwnedCardInfo(msg.OwnedCardInfo, true);
            NForestRoot.Broadcast("_propertyCheckValue", msg.OwnedCardInfo.ActorId);
            NGlobal.MBehavior.CardQualityUp(msg.OwnedCardInfo.Quality);
            // getRewardsValue is set to the number of entries in the reply's Reward list, not to
            // their values.
            NGlobal.MGame.CardInfoPackage.getRewardsValue = msg.Reward.Count;
            NGlobal.MGame.CardInfoPackage.nextRewardsValue = msg.NextValue;
            callback(msg.OwnedCardInfo);
        };
        NManagerNet.Instance.SendMessage("QualityUp", callbackMessage, builder.Build());
    }
    /// <summary>
    /// 请求英雄升星
    /// </summary>
    public static void RequestHeroteamHeroUp(int actorId,Callback<OwnedCardInfo> callback)
    {
        NViewContainerBase.Instance.CloseWait();
        NGlobal.MNet.InitNetLobby();

        StarUpRequest.Builder builder = StarUpRequest.CreateBuilder();
        builder.ActorId = actorId;

        NetCallbackMessage callbackMessage = delegate(NRpcParams results)
        {
            NViewContainerBase.Instance.CloseWait();
            var msg = StarUpResponse.ParseFrom(results[0]);
            NGlobal.MActor.CardInfoPackage.ReplaceOwnedCardInfo(msg.OwnedCardInfo, true);
			// Star up also consumes items, so the card's stuff entry and the master ghost stone
			// entry are both replaced, along with player info.
			NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfo(msg.OwnedStuffInfo);
            NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfo(msg.MasterGhostStone);
            NGlobal.MGame.playerInfo = msg.PlayerInfo;
            NForestRoot.Broadcast("_propertyCheckValue", msg.OwnedCardInfo.ActorId);
            NGlobal.MBehavior.CardStarUp(msg.OwnedCardInfo.Star);
            NGlobal.MGame.CardInfoPackage.getRewardsValue = msg.Reward.Count ;
            NGlobal.MGame.CardInfoPackage.nextRewardsValue = msg.NextValue;
            callback(msg.OwnedCardInfo);
        };
        NManagerNet.Instance.SendMessage("StarUp",callbackMessage, builder.Build());
    }
    /// <summary>
    /// 请求副本扫荡
    /// </summary>
    public static void RequestMopUpLevel(int time,int LevelId,Callback callback)
    {
        NViewContainerBase.Instance.CloseWait();
        // DesignId is the level and Count is the number of sweeps. time is also used below to
        // advance the local counters.
        LevelMopUpRequest.Builder builder = LevelMopUpRequest.CreateBuilder();
        builder.DesignId = LevelId;
        builder.Count = time;
        NetCallbackMessage callbackMessage = delegate(NRpcParams results)
        {
            NViewContainerBase.Instance.CloseWait();
            LevelMopUpResponse response = LevelMopUpResponse.ParseFrom(results[0]);

            // Heart (stamina) sync is applied only when the reply carries it.
            if (response.HasSyncHeart)
            {
                NGlobal.MGame.syncHeart = response.SyncHeart;
            }

            // The branch is chosen by the level type currently selected in game state, not by
            // anything in the request.
            switch (NGlobal.MGame.SelectLevelType)
            {
			case LevelType.HighSpeed:
				if (response.HasBecomeDailyCount)
					NGlobal.MGame.BecomePackage.UpdateBecomeDailyCount(response.BecomeDailyCount);
				break;
            case LevelType.Practice:
                NGlobal.MGame.PracticeModifyCount(time);
                break;
            case LevelType.Nightmare:
                // Nightmare sweeps add time to the local daily count. For example, a count of 2
                // with time 3 becomes 5.
                NGlobal.MGame.LevelNightmarePackage.NightmareDailyCount += time;
                break;
            default:
                // For any level type without its own case, the level data for that type is
                // replaced with the reply's MapData.
                NGlobal.MGame.ReplaceLevelData(NGlobal.MGame.SelectLevelType, response.MapData);
                break;
            }

            NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfos(response.OwnedStuffInfoList);
            if (response.HasPlayerInfo)
            {
                NGlobal.MGame.playerInfo = response.PlayerInfo;
            }

            NIntent intent = new NIntent();
            // The level id is turned into a string for the LevelInfoId key, and the full MapData
            // goes along under NetLevelData.
            intent.Push("LevelInfoId", response.MapData.LevelId.ToString());
            intent.Push("NetLevelData", response.MapData);

            // Level views listen for _UpdataLevelUp to refresh from this intent.
            NForestRoot.Broadcast("_UpdataLevelUp", intent);

            NIntent uiraidsIntent = new NIntent();
            uiraidsIntent.Push("LevelMopUpData", response);

            // The raids panel opens as an overlay on top of the current view and gets the whole
            // LevelMopUpResponse.
            NContainerLobby.Instance.OverLayerView("UIRaidsPanel", uiraidsIntent);

            NGlobal.MBehavior.MopUpLevel(LevelId,time);

            // callback may be null here, and then the sweep finishes without notifying the caller.
            if (callback != null)
            {
                callback();
            }
        };
        NManagerNet.Instance.SendMessage("LevelMopUp", callbackMessage, builder.Build());
    }
    public static void RequestBuyBecomePlayNum(InfoDelegate enoughCallBack)
    {
        // Any open overlay is closed first, and then a new wait is started for this request.
        NViewContainerBase.Instance.CloseWait();
        NViewContainerBase.StartWait();
        NGlobal.MNet.InitNetLobby();
        
        NetCallbackMessage callbackMessage = delegate(NRpcParams results)
        {
            NViewContainerBase.Instance.CloseWait();
            var response = BuyBecomePlayNumResponse.ParseFrom(results[0]);

            // The daily play count is updated only when the reply carries it. Player info is
            // always replaced.
            if (response.HasBecomeDailyCount)
                NGlobal.MGame.BecomePackage.UpdateBecomeDailyCount(response.BecomeDailyCount);

            NGlobal.MGame.playerInfo = response.PlayerInfo;
            enoughCallBack();
        };
        NManagerNet.Instance.SendMessage("BuyBecomePlayNum", callbackMessage, NNetCallback.Empty);
    }

    /// <summary>
    /// The request carries only the item id to compose.
    /// </summary>
    public static void RequestComposeZuanshi(int id, Callback callback)
    {
        NViewContainerBase.Instance.CloseWait();
        NGlobal.MNet.InitNetLobby();
        ComposeItemRequest.Builder builder = ComposeItemRequest.CreateBuilder();

        builder.ItemId = id;

        NetCallbackMessage callbackMessage = delegate(NRpcParams results)
        {
            NViewContainerBase.Instance.CloseWait();
            var response = ComposeItemResponse.ParseFrom(results[0]);

            NGlobal.MGame.playerInfo = response.PlayerInfo;
            // Each owned stuff entry in the reply replaces its local entry one at a time. A count
            // of 0 changes no stuff.
            for (int i = 0; i < response.OwnedStuffInfoCount; i++)
            {
                NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfo(response.GetOwnedStuffInfo(i));
            }

            // The success tip comes from language key 2103 and is shown on every reply, since no
            // result code is checked.
            string strTips = NManagerLanguage.TextByKeyAndValue(2103);
            NContainerLobby.Instance.OpenTips(strTips);

            callback();
        };
        NManagerNet.Instance.SendMessage("ComposeItem", callbackMessage, builder.Build());
    }

	/// <summary>
	/// A single mail id is added with AddId. The reply body is not parsed; a reply alone marks the
	/// mail as accepted.
	/// </summary>
	public static void AcceptMail(int id, Callback callback)
	{
		NViewContainerBase.Instance.CloseWait();
		NGlobal.MNet.InitNetLobby();
		AcceptMailRequest.Builder builder = AcceptMailRequest.CreateBuilder();
		
		builder.AddId(id);
		
		NetCallbackMessage callbackMessage = delegate(NRpcParams results)
		{
			NViewContainerBase.Instance.CloseWait();
			// RefreshAcceptMail takes an array, so the one id is wrapped in a one-element array
			// before the mail package is refreshed.
			int[] ids = new int[1];
			ids[0] = id;
			NGlobal.MGame.MailPackage.RefreshAcceptMail (ids);
			NForestRoot.Broadcast ("_mailResponse");
			if(callback != null)
			{
				callback();
			}
		};
		
        NManagerNet.Instance.SendMessage("AcceptMail", callbackMessage, builder.Build());
	}
		
	public static void AcceptMailGift(int[] id, Callback callback)
	{
		NViewContainerBase.Instance.CloseWait();
        NGlobal.MNet.InitNetLobby();
        AcceptMailRequest.Builder builder = AcceptMailRequest.CreateBuilder();
		
        // Every id in the array goes into the request's id list in order. An empty array sends an
        // empty list.
        for (int i = 0; i < id.Length; i++)
        {
            builder.AddIdList(id[i]);
        }

        NetCallbackMessage callbackMessage = delegate(NRpcParams results)
        {
            NViewContainerBase.Instance.CloseWait();
            var response = AcceptMailResponse.ParseFrom(results[0]);
            //更新星球信息
            NGlobal.MGame.playerInfo = response.PlayerInfo;
            // Player info and each returned stuff entry are applied before any cards, so the card
            // display below sees updated items.
            for (int i = 0; i < response.OwnedStuffInfoCount; i++)
            {
                NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfo(response.GetOwnedStuffInfo(i));
            }
            //更新随机到卡牌信息
            if (response.ShowNewCardCount > 0)
            {
                // Only the first new card in the reply is shown. Its actor id and stone value are
                // copied into a fresh ShowNewCard message for the lobby popup.
                ShowNewCard.Builder showNewCard = ShowNewCard.CreateBuilder();
                showNewCard.ActorId = response.GetShowNewCard(0).ActorId;
                showNewCard.StoneValue = response.GetShowNewCard(0).StoneValue;
                NContainerLobby.Instance.ShowGetNewActor(showNewCard.Build());
            }

            for (int i = 0; i < response.OwnedCardInfoCount; i++)
            {
                // Each returned card replaces its local copy and is then removed from the wanted
                // list by actor id.
                NGlobal.MActor.CardInfoPackage.ReplaceOwnedCardInfo(response.OwnedCardInfoList[i], true);
				NGlobal.MActor.CardInfoPackage.RemoveWantedCardInfo(response.OwnedCardInfoList[i].ActorId);
            }

            // Tip 202 is shown after the items and cards are applied.
            NContainerLobby.Instance.OpenTips(202);

			// The same id array that was sent marks those mails as accepted, and listeners are
			// told through _mailResponse before the optional callback runs.
			NGlobal.MGame.MailPackage.RefreshAcceptMail ( id);
			NForestRoot.Broadcast ("_mailResponse");
			if(callback != null)
			{
				callback();
			}
        };
        NManagerNet.Instance.SendMessage("AcceptMail", callbackMessage, builder.Build());
	}
}
