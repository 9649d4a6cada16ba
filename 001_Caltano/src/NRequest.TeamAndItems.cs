/*
 * Builds protobuf requests for team, item, skill, chat and login-data calls, sends each by message
 * name through the net manager, and copies the parsed reply into shared global game state
 * (NGlobal.MGame, NGlobal.MActor, NManagerLeanCloud). Most calls raise a wait indicator before
 * sending and close it in the reply handler, then update state and either call the caller's
 * callback or open a lobby view. The team methods look in a per-index team cache first and only go
 * to the server on a miss, storing the reply so the next call is served locally. Consume-item and
 * skill-up requests are handed to the net cache together with a sender delegate, which sends
 * whatever message the cache passes back. RequestLoadCacheData runs several server and package
 * loads strictly one after another by chaining callbacks.
 */
using System;
using System.Collections.Generic;

using Google.ProtocolBuffers;

using com.norbelio.common.proto.client;

///@class NRequest	
///@brief 请求接口	
public partial class NRequest
{
    /// <summary>
    /// 购买生命值
    /// BuyHeartResponse
    /// </summary>
    /// <param name="callback">
    /// A <see cref="Callback"/>
    /// </param>
    public static void BuyHeart(Callback callback)
    {
        // The static StartWait here is paired with StopWait as the first step of the reply
        // handler, so the indicator is closed before the tip opens.
        NViewContainerBase.StartWait();

        BuyHeartRequest.Builder request = BuyHeartRequest.CreateBuilder();

        // The handler receives the raw result payloads and reads only the first; it checks no
        // error code before parsing.
        NetCallbackMessage action = (results) =>
        {
            NViewContainerBase.StopWait();

            BuyHeartResponse response = BuyHeartResponse.ParseFrom(results[0]);

            // The behavior counter is recorded before the server values overwrite the local heart
            // sync and player info.
            NGlobal.MBehavior.BuyHeart();
            NContainerLobby.Instance.OpenTips(NManagerLanguage.TextByKeyAndValue(2134));

            // Local heart and player state are replaced wholesale by the server's copies, not
            // merged.
            NGlobal.MGame.syncHeart = response.SyncHeart;
            NGlobal.MGame.playerInfo = response.PlayerInfo;
            // Unlike most callers in this class, this one tolerates a null callback and simply
            // skips it.
            if (callback != null)
            {
                callback();
            }
        };

        NManagerNet.Instance.SendMessage("BuyHeart", action, request.Build());
    }


    /// <summary>
    /// 购买体力
    /// </summary>
    public static void BuyCourage()
    {
    }

    /// <summary>
    /// Both branches push the same three intent keys and replace the current lobby view with
    /// "UISelectActor"; only the source of the team data differs, so a cache hit and a server reply
    /// give the view identical input.
    /// </summary>
    public static void RequestPlayerTeam(PlayerTeamIndex index, bool isRoomer)
    {

        // This instance RunWait must be matched by CloseWait on every path, including the error
        // return in the reply handler.
        NViewContainerBase.Instance.RunWait();

        PlayerTeamResponse response = NGlobal.MGame.GetPlayerTeam(index);

        // 于本地缓存有人物
        if (response != null)
        {
            // The wait is closed at once because no network round trip is made on a cache hit.
            NViewContainerBase.Instance.CloseWait();
            NIntent intent = new NIntent();
            intent.Push("SelectTeamIndex", index);
            intent.Push("SelectData", response);
            intent.Push("SelectRoomer", isRoomer);
            NContainerLobby.Instance.ReplaceView("UISelectActor", intent);
        }
        // 缓存没有去请求
        else
        {
            PlayerTeamRequest.Builder request = PlayerTeamRequest.CreateBuilder();
            request.TeamIndex = index;

            // A nonzero error code closes the wait and returns without caching the team or opening
            // the view, so the user stays on the current screen.
            DelegateRPC call = (error, results) =>
            {
                NViewContainerBase.Instance.CloseWait();
                if (error != 0)
                {
                    return;
                }
                PlayerTeamResponse dataResponse = PlayerTeamResponse.ParseFrom(results[0]);
                // Caching the reply under the same index means the next call for this index takes
                // the cache branch above.
                NGlobal.MGame.SetPlayerTeam(index, dataResponse);
                NIntent intent = new NIntent();
                intent.Push("SelectTeamIndex", index);
                intent.Push("SelectData", dataResponse);
                intent.Push("SelectRoomer", isRoomer);
                NContainerLobby.Instance.ReplaceView("UISelectActor", intent);
            };
            // All three team loaders use the "PlayerTeam" message and differ only in the TeamIndex
            // they send.
            NManagerNet.Instance.SendMessage("PlayerTeam", call, request.Build());

        }

    }

    /// <summary>
    /// 竞技场上阵
    /// </summary>
    public static void RequestCloisterPlayerTeam(int needPower)
    {
        // Same cache-then-request flow as RequestPlayerTeam with the index fixed to CloisterTeam,
        // SelectRoomer forced to false, and two extra keys: SelectSD set to true and
        // SelectTeamPower carrying needPower.
        NViewContainerBase.Instance.RunWait();

        PlayerTeamResponse response = NGlobal.MGame.GetPlayerTeam(PlayerTeamIndex.CloisterTeam);

        // 于本地缓存有人物
        if (response != null)
        {
            NViewContainerBase.Instance.CloseWait();
            NIntent intent = new NIntent();
            intent.Push("SelectTeamIndex", PlayerTeamIndex.CloisterTeam);
            intent.Push("SelectData", response);
            intent.Push("SelectRoomer", false); // 玩家
            intent.Push("SelectSD", true);
            intent.Push("SelectTeamPower", (int)needPower);
            NContainerLobby.Instance.ReplaceView("UISelectActor", intent);
        }
        // 缓存没有去请求
        else
        {
            PlayerTeamRequest.Builder request = PlayerTeamRequest.CreateBuilder();
            request.TeamIndex = PlayerTeamIndex.CloisterTeam;

            DelegateRPC call = (error, results) =>
            {
                NViewContainerBase.Instance.CloseWait();
                if (error != 0)
                {
                    return;
                }
                PlayerTeamResponse dataResponse = PlayerTeamResponse.ParseFrom(results[0]);
                NGlobal.MGame.SetPlayerTeam(PlayerTeamIndex.CloisterTeam, dataResponse);
                NIntent intent = new NIntent();
                intent.Push("SelectTeamIndex", PlayerTeamIndex.CloisterTeam);
                intent.Push("SelectData", dataResponse);
                intent.Push("SelectRoomer", false); // 玩家
                intent.Push("SelectSD", true);
                intent.Push("SelectTeamPower", (int)needPower);
                NContainerLobby.Instance.ReplaceView("UISelectActor", intent);
            };
            NManagerNet.Instance.SendMessage("PlayerTeam", call, request.Build());
        }
    }

    /// <summary>
    /// 请求玩家的进攻阵容
    /// </summary>
    /// <param name="isdirect"> 是否是参赛编辑阵容直接进入挑栈的 </param>
    public static void RequestAttackPlayerTeam(bool isdirect = false)
    {
        NViewContainerBase.Instance.RunWait();

        // The attack team is cached here before the panel opens: the panel's team and its
        // opponents' fight buttons read it under the same index.
        PlayerTeamResponse response = NGlobal.MGame.GetPlayerTeam(PlayerTeamIndex.CompetitionTeam2);

        // 于本地缓存有人物
        if (response != null)
        {
            NViewContainerBase.Instance.CloseWait();
            // Passes null rather than the cached team; the competition panel is opened the same
            // way on both the cache and the server path.
            ShowCompetitionRequest(null, isdirect);
        }
        // 缓存没有去请求
        else
        {
            PlayerTeamRequest.Builder request = PlayerTeamRequest.CreateBuilder();
            request.TeamIndex = PlayerTeamIndex.CompetitionTeam2;

            DelegateRPC call = (error, results) =>
            {
                // The wait is closed before the error check so a failed reply does not leave the
                // indicator open.
                NViewContainerBase.Instance.CloseWait();
                if (error != 0)
                {
                    return;
                }
                PlayerTeamResponse dataResponse = PlayerTeamResponse.ParseFrom(results[0]);
                // Logs the whole parsed response at warning level before it is cached.
                NDebug.LogWarning("<Info> response : {0}", dataResponse);
                NGlobal.MGame.SetPlayerTeam(PlayerTeamIndex.CompetitionTeam2, dataResponse);

                ShowCompetitionRequest(null, isdirect);
            };
            NManagerNet.Instance.SendMessage("PlayerTeam", call, request.Build());
        }

    }

    /// <summary>
    /// 加经验置接口(从材料界面跳转)
    /// </summary>
    /// <param name="playerItemId">消耗经验道具ID</param>
    /// <param name="count">数量</param>
    /// <param name="playerActorId">加经验的英雄</param>
    /// <param name='callback'>
    /// Callback with result，0 success，other failed
    /// </param>
    public static void RequestAddExp(int playerItemId, int count, int playerActorId, Callback<int> callback)
    {
        // Sends one ConsumeItemCount entry (count and target actor) for a single item id, directly
        // rather than through the net cache used by RequestUseConsumeItem.
        UseConsumeItemRequest.Builder request = UseConsumeItemRequest.CreateBuilder();
        ConsumeItemCount.Builder cicount = ConsumeItemCount.CreateBuilder();
        cicount.Count = count;
        cicount.PlayerActorId = playerActorId;

        request.AddConsumeItemCounts(cicount.Build());
        request.PlayerItemId = playerItemId;

        // StopWait runs first in the handler, before the reply is parsed and applied.
        NViewContainerBase.StartWait();
        NGlobal.MNet.SendMessage("UseConsumeItem", (results) =>
        {
            NViewContainerBase.StopWait();

            UseConsumeItemResponse response = UseConsumeItemResponse.ParseFrom(results[0]);

            // State is updated before the callback, so the caller already sees the new card, stuff
            // and player data; the callback is invoked unconditionally and must not be null.
            HandleConsumeItem(response);
            callback(response.Result);
        }, request.Build());
    }

    /// <summary>
    /// 处理使用消耗品返回的结果
    /// </summary>
    /// <param name="response">
    /// A <see cref="UseConsumeItemResponse"/>
    /// </param>
    private static void HandleConsumeItem(UseConsumeItemResponse response)
    {
        // Only a zero Result applies anything; optional fields are written only when their Has
        // flag is set, so fields missing from the reply leave local state untouched.
        if (response.Result == 0)
        {
            for (int i = 0; i < response.OwnedCardInfoCount; i++)
            {
                OwnedCardInfo info = response.GetOwnedCardInfo(i);
                // The old card is read before the replacement below so the level gain is measured
                // against the pre-update value.
                OwnedCardInfo old = NGlobal.MGame.CardInfoPackage.GetOwnedCardInfo(info.ActorId);

                // Example: old level 5 and new level 8 call CardLevelUp(3); an equal or lower
                // level records nothing.
                if (info.Level > old.Level)
                {
                    NGlobal.MBehavior.CardLevelUp(info.Level - old.Level);
                }

                // Replacement must follow the comparison; swapping the two would make every gain
                // read as zero.
                NGlobal.MActor.CardInfoPackage.ReplaceOwnedCardInfo(response.GetOwnedCardInfo(i), true);
            }

            if (response.HasOwnedStuffInfo)
                NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfo(response.OwnedStuffInfo);

            if (response.HasSyncHeart)
            {
                NGlobal.MGame.syncHeart = response.SyncHeart;
            }
            if (response.HasSyncSkillPoint)
            {
                NGlobal.MGame.syncSkill = response.SyncSkillPoint;
            }
            if (response.HasCompetitionedNum)
            {
                NGlobal.MGame.CompetionPackage.CurCompetionCount = response.CompetitionedNum;
            }
            if (response.HasVipInfo)
            {
                NGlobal.MGame.Vip = response.VipInfo;
                // If both VipInfo and PlayerInfo are present, "_playerInfoUpdate" is broadcast
                // twice, once after each assignment.
                NForestRoot.Broadcast("_playerInfoUpdate");
            }
            if (response.HasPlayerInfo)
            {
                NGlobal.MGame.playerInfo = response.PlayerInfo;
                NForestRoot.Broadcast("_playerInfoUpdate");
            }
            if (response.HasMonthCardInfo)
            {
                NGlobal.MGame.ProductPackage.MonthlyCardInfo = response.MonthCardInfo;
            }

            if (response.HasLifeLongCard)
            {
                NGlobal.MGame.ProductPackage.LifeCard = response.LifeLongCard;
            }

            // These behavior updates run only on success, after all state fields have been
            // applied.
            NGlobal.MBehavior.UseItem();
            NGlobal.MBehavior.BroadTaskPoint();
        }
        else
        {
            // The failure path changes no local state and only shows the "consume_failed" tip;
            // callers learn the result from the returned code.
            NDebug.LogWarning("UseConsume faild! ...");
            NContainerLobby.Instance.OpenCNFormatTips("consume_failed");
        }
    }
    /// <summary>
    /// 加经验接口使用，可重连
    /// </summary>
    public static void RequestUseConsumeItem(int playerItemId, int count, int playerActorId, Callback callback)
    {
        // Builds the same single-entry request as RequestAddExp but gives it to the net cache with
        // the caller's callback and a sender delegate.
        UseConsumeItemRequest.Builder request = UseConsumeItemRequest.CreateBuilder();
        ConsumeItemCount.Builder cicount = ConsumeItemCount.CreateBuilder();
        cicount.Count = count;
        cicount.PlayerActorId = playerActorId;

        request.AddConsumeItemCounts(cicount.Build());
        request.PlayerItemId = playerItemId;


        // The delegate sends totalRequest, the message the cache hands back, which need not be the
        // request built here.
        NGlobal.MNetCache.PushCache("UseConsumeItem", request.Build(), callback, new Callback<IMessageLite>((totalRequest) =>
        {
            NViewContainerBase.StartWait();
            NGlobal.MNet.SendMessage("UseConsumeItem", (results) =>
            {
                NViewContainerBase.StopWait();

                UseConsumeItemResponse response = UseConsumeItemResponse.ParseFrom(results[0]);

                HandleConsumeItem(response);
                // This callback carries no result code; a failure shows up only through the tip in
                // HandleConsumeItem.
                callback();
            }, totalRequest);
        }));


    }


    /// <summary>
    /// 购买技能点置接口
    /// </summary>
    /// <param name="callback">Callback.</param>
    public static void RequestBuySkill(Callback callback)
    {
        // The reply is applied without checking a result field: player info and the skill point
        // sync are both overwritten.
        BuySkillPointRequest.Builder request = BuySkillPointRequest.CreateBuilder();

        NViewContainerBase.StartWait();
        NGlobal.MNet.SendMessage("BuySkillPoint", (results) =>
        {
            NViewContainerBase.StopWait();

            BuySkillPointResponse response = BuySkillPointResponse.ParseFrom(results[0]);
            NGlobal.MGame.playerInfo = response.PlayerInfo;
            NGlobal.MGame.syncSkill = response.SyncSkillPoint;
            callback();
        }, request.Build());
    }

    /// <summary>
    /// 升级一个技能
    /// </summary>
    /// <param name="playerActorId">PlayerActorId.</param>
    /// <param name="skillIndex">Skill index.</param>
    /// <param name="count">升级次数.</param>
    /// <param name="callback">Callback.</param>
    public static void RequestSkillUp(int playerActorId, int skillIndex, int count, Callback callback)
    {
        // One skill index and one count go into repeated fields, so a request built here holds
        // exactly one skill entry.
        SkillUpRequest.Builder request = SkillUpRequest.CreateBuilder();
        request.PlayerActorId = playerActorId;
        request.AddSkillIndex(skillIndex);
        request.AddCount(count);

        // Like RequestUseConsumeItem, the request goes through the net cache (NSkillUpCache), which
        // sums the skill ups of one card and decides when the summed request is sent.
        NGlobal.MNetCache.PushCache("SkillUp", request.Build(), callback, new Callback<IMessageLite>((totalRequest) =>
        {
            NViewContainerBase.StartWait();
            NManagerNet.Instance.SendMessage("SkillUp", (results) =>
            {
                NViewContainerBase.StopWait();
                // AddSkillPoint(1) is recorded once per reply, whatever count or number of skills
                // the sent request held.
                NGlobal.MBehavior.AddSkillPoint(1);

                SkillUpResponse response = SkillUpResponse.ParseFrom(results[0]);
                // The card and player info are replaced unconditionally, while the skill point
                // sync is written only when the reply has it.
                NGlobal.MActor.CardInfoPackage.ReplaceOwnedCardInfo(response.OwnedCardInfo, true);
                NGlobal.MGame.playerInfo = response.PlayerInfo;
                if (response.HasSyncSkillPoint)
                {
                    NGlobal.MGame.syncSkill = response.SyncSkillPoint;
                }
                callback();
            }, totalRequest);
        }));
    }

    /// <summary>
    /// 购买突破材料
    /// </summary>
    /// <param name="itemId">Item id.</param>
    /// <param name="count">Count.</param>
    public static void RequestBuyItem(int itemId, int count, Callback callback)
    {
        // Sends the item id and count; the reply's player info and stuff info replace the local
        // copies before the callback runs.
        BuyExpConsumeItemRequest.Builder request = BuyExpConsumeItemRequest.CreateBuilder();
        request.ItemId = itemId;
        request.Count = count;

        NViewContainerBase.StartWait();
        NGlobal.MNet.SendMessage("BuyExpConsumeItem", (results) =>
        {
            NViewContainerBase.StopWait();
            BuyExpConsumeItemResponse response = BuyExpConsumeItemResponse.ParseFrom(results[0]);

            NGlobal.MGame.playerInfo = response.PlayerInfo;
            NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfo(response.StuffInfo);
            callback();
        }, request.Build());
    }

    /// <summary>
    /// 卖出消耗品
    /// </summary>
    public static void RequestSellPlayerItem(int playerItemId, int count, Callback callback)
    {
        // The request values are logged before the wait starts and the message is sent.
        SellPlayerItemRequest.Builder request = SellPlayerItemRequest.CreateBuilder();

        request.PlayerItemId = playerItemId;
        request.Count = count;

        NDebug.Log("request.payerItemId : {0}, count : {1}", playerItemId, count);

        NViewContainerBase.Instance.RunWait();

        NManagerNet.Instance.SendMessage("SellPlayerItem", (results) =>
        {
            NViewContainerBase.Instance.CloseWait();
            SellPlayerItemResponse response = SellPlayerItemResponse.ParseFrom(results[0]);

            // Selling updates the player info and the sold item's stuff entry from the reply; no
            // result code is checked.
            NGlobal.MGame.playerInfo = response.PlayerInfo;
            NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfo(response.OwnedStuffInfo);

            callback();
        }, request.Build());
    }

    /// <summary>
    /// 合成碎片道具
    /// </summary>
    public static void RequestComposeChipItem(int playerItemId, int count, Callback<bool> callback)
    {
        // The callback receives true only when the server's Result is zero, false otherwise.
        ComposeChipItemRequest.Builder request = ComposeChipItemRequest.CreateBuilder();
        request.PlayerItemId = playerItemId;
        request.Count = count;

        NDebug.Log("ComposeChip : {0}, count : {1}", playerItemId, count);

        NViewContainerBase.Instance.RunWait();

        NManagerNet.Instance.SendMessage("ComposeChipItem", (results) =>
        {
            NViewContainerBase.Instance.CloseWait();
            ComposeChipItemResponse response = ComposeChipItemResponse.ParseFrom(results[0]);


            NDebug.Log("ComposeChipResponse : {0}", response);

            if (response.Result == 0)
            {

                // Both the consumed chip stack and the newly composed item are replaced, so both
                // counts reflect the server.
                NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfo(response.ChipItem);
                NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfo(response.ComposedItem);
                NGlobal.MGame.playerInfo = response.PlayerInfo;

                string msg = NManagerLanguage.TextByKeyAndValue(2102);

                NContainerLobby.Instance.OpenTips(msg);

                callback(true);
            }
            else
            {
                // On failure the tip is opened through the view container by a numeric key, and no
                // state is changed.
                NViewContainerBase.Instance.OpenTips(460);
                callback(false);
            }

        }, request.Build());
    }

    /// <summary>
    /// 请求个人信息
    /// </summary>
    /// <param name="callback"></param>
    public static void RequestCommonUserData(Callback callback)
    {
        // LevelType is set on the builder and read back from it in the handler, so the level data
        // is handled with the same type that was requested.
        CommonUserDataRequest.Builder request = CommonUserDataRequest.CreateBuilder();
        request.LevelType = LevelType.Normal;
        // The wait stays open until the very end of the handler, after every package has been
        // filled.
        NViewContainerBase.StartWait();
        NManagerNet.Instance.SendMessage("CommonUserData", (results) =>
        {
            CommonUserDataResponse response = CommonUserDataResponse.ParseFrom(results[0]);
            HandleSyncConfig(response.ConfigInfos);
            HandleStuffInfo(response.StuffInfos);
            HandleCardInfo(response.CardInfos);
            HandleLevelData(response.LevelInfos, request.LevelType);
            HandleNightmareDailyCount(response.NightmareDailyCount);
            HandleSyncUserReward(response.TaskInfos);
            HandleSyncVipShop(response.SyncVipShop);
            // Product, monthly, lifelong and weekly card data are passed to InitProduct together.
            NGlobal.MGame.ProductPackage.InitProduct(response.ProductInfoList, response.MonthlyCardInfo,response.LifeLongCard,response.WeekCardInfo);
            HandlePlayerRuneInfo(response.SyncPlayerRuneMsg);
            HandleSyncTalent(response.TalentInfo);
            NGlobal.MGame.WeaponPackage.Init(response.ActorWeaponInfo);

            if (response.HasThreeStarData)
            {
                NGlobal.MGame.LevelInfoPackage.InitLevel3StarData(response.ThreeStarData);
            }

            NGlobal.MGame.GuildPackage.TodayMercenaryCount = response.UserMercenaryCount;
            NGlobal.MGame.PataPackage.LastDemonTowerLayer = response.LastDemonTowerLayer;
            NGlobal.MGame.CeremonyPackage.CeremonyLastTime = response.CeremonyLastTime;
            NGlobal.MGame.CeremonyPackage.InitCeremonys(response.SyncCeremony.CeremonyStatesList);
            NGlobal.MGame.ProductPackage.RechargeedDiamond = response.DailyRechargeDiamond;
            // End times are appended to the existing list without clearing it first.
            for (int i = 0; i < response.JunglingEndTimeCount; i++)
            {
                NGlobal.MGame.junglingEndTime.Add(response.JunglingEndTimeList[i]);
            }
            NGlobal.MGame.RewardVipDaily = response.RewardedVipDaily;

            // The push tag, growth plan and growth funds are initialised from the reply before
            // chat setup.
            NGlobal.MGame.GamePackage.InitPushTag(response.IsFirstPushStr);
            NGlobal.MGame.ActivityPackage.InitGrowthPlan(response.GrowthPlanData);
            NGlobal.MGame.ActivityPackage.InitGrowingFunds(response.GrowthFoundationDataList);

            // 初始化LeanCloud数据
            if(response.HasIsOpenChat && response.IsOpenChat)
            {
                NGlobal.MGame.IsOpenChat = true;
                NGlobal.Instance.InitLeanCloudChat();
                if(response.HasLeanCloudInfo)
                {
                    com.norbelio.common.proto.client.GetLeanCloudChatInfoResponse info = response.LeanCloudInfo;
                    // Chat state is copied from the embedded chat info before any login attempt.
                    NManagerLeanCloud.IsForbid = info.IsForbid;
                    NManagerLeanCloud.ClientId = info.ClientId;
                    NManagerLeanCloud.SafeScore = info.SafeScore;
                    NManagerLeanCloud.TodayHasSendCount = info.TodaySendCount;

                    foreach (var key in info.ConversationSignatureList)
                    {
                        NManagerLeanCloud.SetSignatureInfo(key);
                    }

                    // Login is attempted only when not forbidden and each of signature, timestamp
                    // and nonce is non-null; the else-if chain logs just the first missing one.
                    if(!NManagerLeanCloud.IsForbid)
                    {
                        bool dontLogin = false;
                        if (info== null)
                        {
                            NDebug.LogError("@@@@@NRequest commonUserData LeanCloudInfo = null");
                            dontLogin = true;
                        }
                        else if (info.LoginSignature == null)
                        {
                            NDebug.LogError("@@@@@NRequest commonUserData LoginSignature = null");
                            dontLogin = true;
                        }
                        else if (info.LoginTimestamp == null)
                        {
                            NDebug.LogError("@@@@@NRequest commonUserData LoginTimestamp = null");
                            dontLogin = true;
                        }
                        else if (info.LoginNonce == null)
                        {
                            NDebug.LogError("@@@@@NRequest commonUserData LoginNonce = null");
                            dontLogin = true;
                        }
                          
                        if (!dontLogin)
                        {
                            NGlobal.MGame.ManagerLeanCloud.LoginLeanCloud(info.ClientId, info.LoginSignature, info.LoginTimestamp, info.LoginNonce);
                        }
                    }
                }
            }

            // Wishing well data and the pay factor are applied regardless of the chat branch.
            NGlobal.MGame.WishingWellPackage.SyncWishingWellInfo(response.WishingWellInfo.WishingWellInfoList);
            NGlobal.MGame.AppsflyerPayFactor = response.AppsflyerPayFactor;

            // Closing the wait here, just before the callback, keeps the indicator up while all
            // the state above is applied.
            NViewContainerBase.StopWait();
            callback();
        }, request.Build());
    }

    /// <summary>
    /// Sends a chat log by numeric room id; the reply handler is empty, so nothing local changes.
    /// </summary>
    public static void SendChatLog(
        ChatType chatType, ChatRoomType chatRoomType, int roomId, string text)
    {
        ChatLogRequest.Builder request = ChatLogRequest.CreateBuilder();
        request.ChatType = chatType;
        request.RoomType = chatRoomType;
        request.RoomId = roomId;
        request.Text = text;

        NManagerNet.Instance.SendMessage("ChatLog", (results) =>
        {
        }, request.Build());
    }

    /// <summary>
    /// 向LeanCloud发送聊天内容
    /// </summary>
    /// <param name="chatType"></param>
    /// <param name="chatRoomType"></param>
    /// <param name="conversationId"></param>
    /// <param name="text"></param>
    public static void SendLeanCloudChatLog(
        ChatType chatType, ChatRoomType chatRoomType, string conversationId, string text)
    {
        // Uses a conversation id instead of a room id, and the reply refreshes the safe score and
        // today's send count.
        ChatLogRequest.Builder request = ChatLogRequest.CreateBuilder();
        request.ChatType = chatType;
        request.RoomType = chatRoomType;
        request.ConversationId = conversationId;
        request.Text = text;

        NManagerNet.Instance.SendMessage("ChatLog", (results) =>
        {
            ChatLogResponse response = ChatLogResponse.ParseFrom(results[0]);
            NManagerLeanCloud.SafeScore = response.SafeScore;
            NManagerLeanCloud.TodayHasSendCount = response.TodaySendCount;
        }, request.Build());
    }

    /// <summary>
    /// 请求聊天信息
    /// </summary>
    public static void GetLeanCloudChatInfo()
    {
        // Refreshes chat state: IsForbid is always updated, while the score, send count,
        // signatures and login run only when not forbidden.
        GetLeanCloudChatInfoRequest.Builder request = GetLeanCloudChatInfoRequest.CreateBuilder();
        NManagerNet.Instance.SendMessage("GetLeanCloudChatInfo", (results) =>
        {
            com.norbelio.common.proto.client.GetLeanCloudChatInfoResponse info = GetLeanCloudChatInfoResponse.ParseFrom(results[0]);
            NManagerLeanCloud.IsForbid = info.IsForbid;
            if (!NManagerLeanCloud.IsForbid)
            {
                NManagerLeanCloud.SafeScore = info.SafeScore;
                NManagerLeanCloud.TodayHasSendCount = info.TodaySendCount;
                foreach (var key in info.ConversationSignatureList)
                {
                    NManagerLeanCloud.SetSignatureInfo(key);
                }
                
                // Unlike RequestCommonUserData, these checks are separate ifs, so every missing
                // login field is logged before login is skipped.
                bool dontLogin = false;
                if (info== null)
                {
                    NDebug.LogError("@@@@@NRequest GetLeanCloudChatInfoResponse LeanCloudInfo = null");
                    dontLogin = true;
                }
                if (info.LoginSignature == null)
                {
                    NDebug.LogError("@@@@@NRequest GetLeanCloudChatInfoResponse LoginSignature = null");
                    dontLogin = true;
                }
                if (info.LoginTimestamp == null)
                {
                    NDebug.LogError("@@@@@NRequest GetLeanCloudChatInfoResponse LoginTimestamp = null");
                    dontLogin = true;
                }
                if (info.LoginNonce == null)
                {
                    NDebug.LogError("@@@@@NRequest GetLeanCloudChatInfoResponse LoginNonce = null");
                    dontLogin = true;
                }


                if (!dontLogin)
                {
                    NGlobal.MGame.ManagerLeanCloud.LoginLeanCloud(info.ClientId, info.LoginSignature, info.LoginTimestamp, info.LoginNonce);
                }
            }
        }, request.Build());
    }

    /// <summary>
    /// 请求工会信息
    /// </summary>
    public static void GetLeanCloudGuildInfo()
    {
        // Sends the same chat info request but keeps only signatures whose chat type and room type
        // are both guild, and never logs in.
        GetLeanCloudChatInfoRequest.Builder request = GetLeanCloudChatInfoRequest.CreateBuilder();
        NManagerNet.Instance.SendMessage("GetLeanCloudChatInfo", (results) =>
        {
            com.norbelio.common.proto.client.GetLeanCloudChatInfoResponse info = GetLeanCloudChatInfoResponse.ParseFrom(results[0]);
            NManagerLeanCloud.IsForbid = info.IsForbid;
            if (!NManagerLeanCloud.IsForbid)
            {
                NManagerLeanCloud.SafeScore = info.SafeScore;
                NManagerLeanCloud.TodayHasSendCount = info.TodaySendCount;
                foreach (var key in info.ConversationSignatureList)
                {
                    if (key.ChatType == ChatType.CTGuild && key.RoomType == ChatRoomType.CRTGuild)
                    {
                        NManagerLeanCloud.SetSignatureInfo(key);
                        // Enters the conversation only if a guild room conversation id is already
                        // set; otherwise the signature is just stored.
                        if (!string.IsNullOrEmpty(NManagerLeanCloud.GuildRoomConvId))
                        {
                            NManagerPlatform.Instance.EnterConversation(key.ConversationId, key.Signature, key.Timestamp, key.Nonce);
                        } 
                    }
                }
            }
        }, request.Build());
    }

    /// <summary>
    /// 请求登录游戏使用的缓存数据
    /// </summary>
    /// <param name="callback"></param>
    public static void RequestLoadCacheData(Callback callback)
    {
        // Each step's callback starts the next. Run order: common user data, ranking awards, elite
        // data, nightmare data, synced events, local player events, then intro init and the
        // caller's callback. Closures are declared last-to-first so each can refer to the next.
        Callback over = () =>
        {
            NGlobal.MIntro.Init();
            callback();
        };


        Callback localEvent = () => {
            // 本地随机事件
            SyncLocalPlayerEventRequest(() => {
                // The last step: intro init runs, then the caller's callback, once all earlier
                // loads have completed.
                over();
            });
        };


        Callback sysnEvent = () => {
            RequestSyncEvent(() => {
                localEvent();
            });
        };

        Callback nightmareData = () => {


            NGlobal.MGame.LevelNightmarePackage.LoadData(() => {
                sysnEvent();
            });
        };

        Callback eliteData = () => {
            NGlobal.MGame.LevelElitePackage.LoadData(() => {
                nightmareData();
            });
        };

        Callback rankingData = () => {
            // Passes 2 to the ranking awards request and continues to the elite data only from its
            // callback.
            RequestSyncRankingAwards(2, () => {
                eliteData();
            });
        };

        // Everything else waits on this request's callback.
        RequestCommonUserData(() => {
            rankingData();
            // InitAchievement runs right after the ranking step is started, not after the chain
            // finishes.
            NManagerGameCenter.Instance.InitAchievement();
        });
    }

    /// <summary>
    /// Loads the packages in list order, one at a time: each package's LoadData callback recurses
    /// with index + 1.
    /// </summary>
    private static void LoadCache(int index, List<NDataPackage> cacheList, Callback overDelegate)
    {
        // When index reaches Count the completion delegate runs; an empty list calls it at once.
        // Example: for three packages, index 0, 1 and 2 load in turn and index 3 calls
        // overDelegate.
        if (index < cacheList.Count)
        {
            cacheList[index].LoadData(() =>
            {
                LoadCache(index + 1, cacheList, overDelegate);
            });
        }
        else
        {
            overDelegate();
        }
    }



}
