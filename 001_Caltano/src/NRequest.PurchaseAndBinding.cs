/*
 * Sends purchase, growth-fund and account-binding requests to the server, and holds static reply
 * handlers that write server results into shared game state. Each request method calls StartWait,
 * builds a protocol-buffer message and sends it under a named message. Its callback calls
 * StopWait, usually parses results[0], and passes selected fields to the caller's callback. Many
 * handlers close the wait view, parse the reply and update NGlobal.MGame, NGlobal.MActor or
 * NManagerLeanCloud, then open a view, broadcast an event or call StartGame. The level-start
 * handlers share one pattern: they copy each owned card into the actor store, collect the cards
 * into a list and fill a LevelSceneData with the mode, drop lists and heart value.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;

using Google.ProtocolBuffers;
using com.norbelio.common.proto.client;

public partial class NRequest
{
	/// <summary>
	/// Sends a sync request with no fields set, through NManagerNet.Instance instead of
	/// NGlobal.MNet. The returned growth-foundation list goes to ActivityPackage.InitGrowingFunds
	/// before callback runs, so the callback sees the updated data.
	/// </summary>
	public static void  ChargerUpdateGrowthFundsRequest(Callback callback)
	{
		var builder = SyncGrowthFoundationRequest.CreateBuilder();
		StartWait();
		NManagerNet.Instance.SendMessage("SyncGrowthFoundation", new NetCallbackMessage((results) => 
		{
			// StopWait runs before parsing, so the wait view is already closed if ParseFrom
			// throws.
			StopWait();
			var growthFundsInfo = SyncGrowthFoundationResponse.ParseFrom(results[0]);
			NGlobal.MGame.ActivityPackage.InitGrowingFunds(growthFundsInfo.GrowthFoundationDataList);
			callback();
		}), builder.Build());
	}

	/// <summary>
	/// Sends the receipt for productId. The callback receives only the reply's CanConsume flag, and
	/// every other response field is ignored.
	/// </summary>
	public static void  ProductReceipt(string productId,string receiptData,string ext ,Callback<bool> callback)
	{
		var builder = ProductReceiptRequest.CreateBuilder();
		builder.ReceiptData = receiptData;
		builder.ProductId = productId;
		// ext is forwarded unchanged. Null or empty handling is left to the builder and the
		// server.
		builder.Ext = ext;
		
		StartWait();
		NGlobal.MNet.SendMessage("ProductReceipt", new NetCallbackMessage((results) => {
			StopWait();
			var receiptInfo = ProductReceiptResponse.ParseFrom(results[0]);
			callback(receiptInfo.CanConsume);	
		}), builder.Build());
	}

	//创建预订单
	public static void CreatePurchaseOrder(string orderId , string productId,Callback callback)
	{
		// The wait view starts before the message is built. The reply is never parsed, so callback
		// only signals that an answer arrived.
		StartWait();
		CreatePurchaseOrderRequest.Builder builder = CreatePurchaseOrderRequest.CreateBuilder();
		builder.OrderUuid = orderId;
		builder.ProductId = productId;
		NGlobal.MNet.SendMessage("CreatePurchaseOrder", new NetCallbackMessage((results) => {
			StopWait();
			callback();	
		}), builder.Build());
	}
	
	//查询该平台账户是否能绑定
	public static void CheckBindingAccount(string  xdId , string ext, string guestId, Callback<bool , string> callback)
	{
		// Sends the same three identifiers that BindingFBAccount sends. The callback gets whether
		// binding is allowed and the name returned with that answer.
		CheckBindingAccountRequest.Builder builder = CheckBindingAccountRequest.CreateBuilder();
		builder.XdId = xdId;
		builder.Ext = ext;
		builder.GuestId = guestId;
		StartWait();
		NGlobal.MNet.SendMessage("CheckBindingAccount", new NetCallbackMessage((results) => {
			StopWait();
			CheckBindingAccountResponse response = CheckBindingAccountResponse.ParseFrom(results[0]);
			// The name is passed even when CanBind is false.
			callback(response.CanBind, response.Name);	
		}), builder.Build());
	}
	
	//绑定
	public static void BindingFBAccount(string  xdId , string ext, string guestId, Callback<bool> callback)
	{
		// Performs the binding with the identifiers that CheckBindingAccount checks. The callback
		// receives only the reply's Result flag.
		BindingFBAccountRequest.Builder builder = BindingFBAccountRequest.CreateBuilder();
		builder.XdId = xdId;
		builder.Ext = ext;
		builder.GuestId = guestId;
		StartWait();
		NGlobal.MNet.SendMessage("BindingFBAccount", new NetCallbackMessage((results) => {
			StopWait();
			BindingFBAccountResponse response = BindingFBAccountResponse.ParseFrom(results[0]);
			callback(response.Result);	
		}), builder.Build());
	}

    //物品同步
    static void bsd(int error, NRpcParams results)
    {
        // The wait view closes before the error check, so it also closes on failure. On a nonzero
        // error no state changes.
        NViewContainerBase.Instance.CloseWait();
        if (error != 0)
        {
            return;
        }
        var response = StuffInfoListResponse.ParseFrom(results[0]);
        HandleStuffInfo(response);
    }
    //玩家属性同步
    static void bse(NRpcParams results)
    {
        // Takes no error code and parses results[0] unconditionally, then passes the whole
        // response to HandleSyncUserReward.
        NViewContainerBase.Instance.CloseWait();

        var response = SyncUserRewardsResponse.ParseFrom(results[0]);
        HandleSyncUserReward(response);
    }

    ///////////////////////////////////////////////////////////////
    //创建房间
    static void bsg(int error, NRpcParams results)
    {
        // The wait view closes whatever the error value is. Room state changes only when error is
        // 0.
        NViewContainerBase.Instance.CloseWait();
        if (error == 0)
        {
            // ResetData and RegisterPush run before any room field is written, so the writes below
            // land on the freshly reset package.
            NGlobal.MGame.MPVEPackage.ResetData();
            NGlobal.MGame.MPVEPackage.RegisterPush();
            var response = CreateRoomResponse.ParseFrom(results[0]);
            NGlobal.MGame.RoomID = response.RoomId;
            NGlobal.MNet.UpdateCommonData();
            // The creator becomes the room owner: IsRoomer is true, RoomerId is the local UserID,
            // and the creator's own RoomUserInfo is appended to listRoomUser.
            NGlobal.MGame.MPVEPackage.IsRoomer = true;
            NGlobal.MGame.MPVEPackage.RoomerId = NGlobal.MGame.UserID;
            var info = response.RoomUserInfo;
            NGlobal.MGame.MPVEPackage.listRoomUser.Add(info);
            NContainerLobby.Instance.OverLayerView("UIOnLineTeam");
        }
    }

    static void bsh(int error, NRpcParams results)
    {
        // Uses NContainerLobby.Instance.CloseWait, whereas most other handlers here use
        // NViewContainerBase.Instance.CloseWait.
        NContainerLobby.Instance.CloseWait();
        if (error == 0)
        {
            //请求成功
            var response = EnterRoomResponse.ParseFrom(results[0]);

            NGlobal.MGame.MPVEPackage.ResetData();
            NGlobal.MGame.MPVEPackage.IsRoomer = false;
            // The owner is taken to be the first entry of the pushed user list, so the list must
            // hold at least one entry. The whole list is then copied into listRoomUser with
            // ToList.
            NGlobal.MGame.MPVEPackage.RoomerId = response.RoomUserInfoPush.RoomUserInfoList[0].UserId;
            NGlobal.MGame.MPVEPackage.listRoomUser = response.RoomUserInfoPush.RoomUserInfoList.ToList();


            NContainerLobby.Instance.ReplaceView("UIOnLineTeam");
        }
    }

	static void bsi(int error, NRpcParams results)
    {
        if (error == 0)
        {
            // Marks the multiplayer status as started before the reply is parsed, so the status is
            // set even if parsing fails.
            NGlobal.MGame.MPVEPackage.multiStatus = MultiPlayStatus.MPS_START;

            var response = StartRoomGameResponse.ParseFrom(results[0]);
            NGlobal.MGame.MPVEPackage.listRoomUser = response.StartRoomGamePush.RoomUserInfoList.ToList();
            // Only the first user's card info is added, taken from the list that was just
            // replaced.
            NGlobal.MGame.MPVEPackage.AddListOwnedCardInfo(NGlobal.MGame.MPVEPackage.listRoomUser[0]);
        }
    }

    /// <summary>
    /// PVE level start. e == 0 is success; any other value leaves state unchanged after the wait
    /// view closes.
    /// </summary>
    static void bsk(int e, NRpcParams r)
    {
        NViewContainerBase.Instance.CloseWait();
        if (e == 0)
        {
            var response = LevelStartResponse.ParseFrom(r[0]);

            List<OwnedCardInfo> playerCardInfo = new List<OwnedCardInfo>();
            // Each returned card replaces the actor store's copy and is also collected in server
            // order for the scene.
            for (int i = 0; i < response.OwnedCardInfoCount; i ++)
            {
                NGlobal.MActor.ReplaceOwnedCardInfo(response.OwnedCardInfoList[i]);
                playerCardInfo.Add(response.OwnedCardInfoList[i]);
            }
            
            // The heart value from the reply overwrites the shared syncHeart.
            NGlobal.MGame.syncHeart = response.SyncHeart;
            
            var data = new LevelSceneData();
            data.playerCardInfo = playerCardInfo;
            data.gameType = EGameType.EGT_PVE;
            // A null drop list becomes an empty list, so the scene never receives null. Three
            // monster drop ids in the reply become a three-item list.
            data.monsterDropList = response.MonsterDropList != null ? response.MonsterDropList.ToList() : new List<string>();
            data.bossDropList = response.BossDropList != null ? response.BossDropList.ToList() : new List<string>();
            
            StartGame(data);
        }
    }

    static void bsm(int e, NRpcParams r)
    {
        NViewContainerBase.Instance.CloseWait();
        if (e == 0)
        {
            // The practice reply wraps an ordinary LevelStartResponse, which is unwrapped and
            // handled like bsk.
            var response = PracticeLevelStartResponse.ParseFrom(r[0]);
            // The local variable has the same name as its type. Later references resolve to this
            // variable.
            LevelStartResponse LevelStartResponse = response.LevelStartResponse;
            
            List<OwnedCardInfo> playerCardInfo = new List<OwnedCardInfo>();
            for (int i = 0; i < LevelStartResponse.OwnedCardInfoCount; i ++)
            {
                NGlobal.MActor.ReplaceOwnedCardInfo(LevelStartResponse.OwnedCardInfoList[i]);
                playerCardInfo.Add(LevelStartResponse.OwnedCardInfoList[i]);
            }
            NGlobal.MGame.syncHeart = LevelStartResponse.SyncHeart;     
            
            var data = new LevelSceneData();
            data.playerCardInfo = playerCardInfo;
            data.gameType = EGameType.EGT_Practice;
            data.monsterDropList = LevelStartResponse.MonsterDropList != null ? LevelStartResponse.MonsterDropList.ToList() : new List<string>();
            data.bossDropList = LevelStartResponse.BossDropList != null ? LevelStartResponse.BossDropList.ToList() : new List<string>();
            
            StartGame(data);

            // Runs after StartGame, passing the currently selected level id and a count of 1.
            NGlobal.MBehavior.PracticeLevel(NGlobal.MGame.SelectLevelID, 1);
        }
    }
    
    //历练开始
    static void bso(int e, NRpcParams r)
    {
        // Same flow as bsk, but the scene type is EGT_BeCome.
        NViewContainerBase.Instance.CloseWait();
        if (e == 0)
        {
            var response = BecomeStartResponse.ParseFrom(r[0]);
            
            List<OwnedCardInfo> playerCardInfo = new List<OwnedCardInfo>();
            
            for (int i = 0; i < response.OwnedCardInfoCount; i ++)
            {
                NGlobal.MActor.ReplaceOwnedCardInfo(response.OwnedCardInfoList[i]);
                playerCardInfo.Add(response.OwnedCardInfoList[i]);
            }
            
            NGlobal.MGame.syncHeart = response.SyncHeart;
            
            var data = new LevelSceneData();
            data.playerCardInfo = playerCardInfo;
            data.gameType = EGameType.EGT_BeCome;
            data.monsterDropList = response.MonsterDropList != null ? response.MonsterDropList.ToList() : new List<string>();
            data.bossDropList = response.BossDropList != null ? response.BossDropList.ToList() : new List<string>();
            
            StartGame(data);
        }
    }

    //infoID，进入关卡心的检查和扣除服务器
    static void bsp(int error, NRpcParams results)
    {
        // Updates syncHeart only on success. On error the previous heart value stays.
        NViewContainerBase.Instance.CloseWait();
        if (error != 0)
        {
            return;
        }
        var response = SyncHeartResponse.ParseFrom(results[0]);
        NGlobal.MGame.syncHeart = response.SyncHeart;
    }

    /// <summary>
    /// Ignores its reply: nothing is parsed and no state changes.
    /// </summary>
    static void bsq(NRpcParams results)
    {
    }

    //请求聊天信息回复
    static void bsr(NRpcParams results)
    {
        // Stores the chat safety score and today's send count in static fields of
        // NManagerLeanCloud.
        var response = ChatLogResponse.ParseFrom(results[0]);
        NManagerLeanCloud.SafeScore = response.SafeScore;
        NManagerLeanCloud.TodayHasSendCount = response.TodaySendCount;
    }

    //请求底层信息回复
    static void bss(NRpcParams results)
    {
        var response = GetLeanCloudChatInfoResponse.ParseFrom(results[0]);
        // IsForbid is written first. When it is true, nothing else is updated and the earlier
        // score, count and signatures stay in place.
        NManagerLeanCloud.IsForbid = response.IsForbid;
        if (NManagerLeanCloud.IsForbid == false)
        {
            NManagerLeanCloud.SafeScore = response.SafeScore;
            NManagerLeanCloud.TodayHasSendCount = response.TodaySendCount;
            // Every conversation signature is stored, whatever its chat or room type. bst stores
            // only guild entries.
            foreach(var sinfo in response.ConversationSignatureList)
            {
                NManagerLeanCloud.SetSignatureInfo(sinfo);
            }

            // param_error gathers the null checks. Any single null field is logged, and all of
            // them are checked before deciding.
            bool param_error = false;
            if (response == null)
            {
                param_error = true;
                NDebug.LogError("@@@@@NRequest GetLeanCloudChatInfoResponse LeanCloudInfo = null");
            }
            if (response.LoginSignature == null)
            {
                param_error = true;
                NDebug.LogError("@@@@@NRequest GetLeanCloudChatInfoResponse LoginSignature = null");
            }
            if (response.LoginTimestamp == null)
            {
                param_error = true;
                NDebug.LogError("@@@@@NRequest GetLeanCloudChatInfoResponse LoginTimestamp = null");
            }
            if (response.LoginNonce == null)
            {
                param_error = true;
                NDebug.LogError("@@@@@NRequest GetLeanCloudChatInfoResponse LoginNonce = null");
            }

            //参数只要有1个为空，就不走登陆流程
            if (param_error == false)
            {
                // Login runs only when all three login fields are non-null. ClientId is passed
                // without a check.
                NGlobal.MGame.ManagerLeanCloud.LoginLeanCloud(response.ClientId, response.LoginSignature, response.LoginTimestamp, response.LoginNonce);
            }
        }
    }

    //请求底层信息回复
    static void bst(NRpcParams results)
    {
        // Same reply type as bss, but this handler never logs in. It works only on guild
        // signatures.
        var response = GetLeanCloudChatInfoResponse.ParseFrom(results[0]);
        NManagerLeanCloud.IsForbid = response.IsForbid;
        if (NManagerLeanCloud.IsForbid == false)
        {
            NManagerLeanCloud.SafeScore = response.SafeScore;
            NManagerLeanCloud.TodayHasSendCount = response.TodaySendCount;
             
            foreach (var sinfo in response.ConversationSignatureList)
            {
                // Only entries that are both guild chat type and guild room type pass. All other
                // entries are skipped.
                if (sinfo.ChatType != ChatType.CT_Guild)
                    continue;
                if (sinfo.RoomType != ChatRoomType.CRT_Guild)
                    continue;
                NManagerLeanCloud.SetSignatureInfo(sinfo);
                // The conversation is entered only when GuildRoomConvId is non-empty. That value
                // is checked after SetSignatureInfo runs for the same entry.
                if (!string.IsNullOrEmpty(NManagerLeanCloud.GuildRoomConvId))
                {
                    NManagerPlatform.Instance.EnterConversation(sinfo.ConversationId, sinfo.Signature, sinfo.Timestamp, sinfo.Nonce);
                }
            }
        }
    }

    static void bsu(NRpcParams results)
    {
        NViewContainerBase.Instance.CloseWait();
        // Parses the reply with no error check. The wait view is closed first.
        var response = BuyLevelPlayNumResponse.ParseFrom(results[0]);
            
        // The level data is replaced under the currently selected level type, before listeners are
        // notified.
        NGlobal.MGame.ReplaceLevelData(NGlobal.MGame.SelectLevelType , response.MapData);
        NIntent intent = new NIntent();
        intent.Push("LevelInfoId", response.MapData.LevelId.ToString());
        intent.Push("NetLevelData", response.MapData);
        // Listeners receive the level id as a string and the new map data in one intent.
        NForestRoot.Broadcast("_UpdataLevelUp", intent);
        // playerInfo is assigned only after the broadcast.
        NGlobal.MGame.playerInfo = response.PlayerInfo;
    }
        
    static void bsv(NRpcParams results)
    {
        NViewContainerBase.Instance.CloseWait();
        var message = ShowMailResponse.ParseFrom(results[0]);
        // Mail data is stored before the mail view opens, so the view can read it.
        NGlobal.MGame.MailPackage.SetData(message);
        NContainerLobby.Instance.ReplaceView("UILuaMail");
    }

    static void bsw(NRpcParams results)
    {
        NViewContainerBase.Instance.CloseWait();
        var message = OpenCompetitionResponse.ParseFrom(results[0]);
        NDataCompetitionPackage pack = NGlobal.MGame.CompetionPackage;

        // Copies rank, counts and remaining seconds from the reply into the shared competition
        // package.
        pack.CurRank = message.Ranking;        
        pack.CurCompetionCount = message.CompetitionedNum; 
        pack.SyncCompetion = message.LastSec;
        pack.TodayBuyCount = message.TodayBuyCount;
        pack.FreshCount = message.DailyFreshCount;
        // The claimed-award ids are cleared and then refilled from this reply. Each id is added
        // with the value 1.
        pack.SyncAwardsId.Clear();

        //竞技场领取的奖励列表
        if (message.SyncRankingAwardResponse.RankingAwardIdCount > 0)
        {
            for (int i = 0; i < message.SyncRankingAwardResponse.RankingAwardIdCount; ++i)
            {
                pack.SyncAwardsId.Add(message.SyncRankingAwardResponse.GetRankingAwardId(i), 1);
            }
        }
        
        //具体的前5个对手的名字和头像图径
        NForestRoot.Broadcast("_competitors", message.CompetitorsList);
        //更新当前排名
        NForestRoot.Broadcast("_pictureNum", message.Ranking);
        // Each broadcast sends one raw reply value to listeners registered under that key.
        NForestRoot.Broadcast("_compititionContent1", message.CompetitionedNum);
            
        // Rank and award mail id travel together in one intent for the rules content.
        NIntent pIntent = new NIntent();
        pIntent.Push("_curRanking", message.Ranking);
        pIntent.Push("_awardMailId", message.MyArawdmailId);
        NForestRoot.Broadcast("_ruleConent3", pIntent);
        // Sends the locally stored new-competition flag, not a value from this reply.
        NForestRoot.Broadcast("_inCompetitionPonit", NGlobal.MGame.sync_isNewCompetition);
    }
        
    static void bsx(NRpcParams results)
    {
        NViewContainerBase.Instance.CloseWait();
    }

    /// <summary>
    /// Logs the reply and then asks for the competition team. Nothing from the reply is stored.
    /// </summary>
    static void bta(NRpcParams results)
    {
        var message = ReadyCompetitionResponse.ParseFrom(results[0]);
        NDebug.Log("ReadyCompetitionResponse ~~ {0}", message);
        RequestPlayerTeam(PlayerTeamIndex.PTI_Competition, false);
    }

    static void btb(int e, NRpcParams r)
    {
        NViewContainerBase.Instance.CloseWait();
        if (e == 0)
        {
            var response = StartCompetitionResponse.ParseFrom(r[0]);

            // The sign is kept in a shared static field and also placed into the scene dictionary
            // below.
            _competitionSign = response.CompetitionSign;//竞技场开始也需要CompetitionSign用以标识副本唯一性
            List<OwnedCardInfo> enemyPvpInfo = new List<OwnedCardInfo>();
            
            // Enemy cards go only into the scene list. They are never written to the actor store,
            // unlike the player's own cards below.
            for (int i = 0; i < response.OwnedCardInfosCount; i ++)
            {
                enemyPvpInfo.Add(response.GetOwnedCardInfos(i));
            }
            
            List<OwnedCardInfo> playerCardInfo = new List<OwnedCardInfo>();
            for (int i = 0; i < response.OwnedCardInfoCount; i ++)
            {
                NGlobal.MActor.ReplaceOwnedCardInfo(response.OwnedCardInfoList[i]);
                playerCardInfo.Add(response.OwnedCardInfoList[i]);
            }
            
            // The selected level is forced to the PVP level id before the scene starts.
            NGlobal.MGame.SelectLevelID = NConstValue.PVPLevelID;
            var sceneData = new LevelSceneData();
            sceneData.playerCardInfo = playerCardInfo;
            sceneData.enemyPlayerCardInfo = enemyPvpInfo;
            sceneData.gameType = EGameType.EGT_PVP;
            sceneData.dict = new Dictionary<string, object>()
            {
                {"CompetitionSign", _competitionSign}
            };
            
            // Player and enemy stances are parsed into the scene data before StartGame reads it.
            sceneData.ParsePlayerCardStance(response.OwnerPositionInfo);
            sceneData.ParseEnemyPlayerCardStance(response.EmemyPositionInfo);

            StartGame(sceneData);
            // Called after StartGame has been handed the scene.
            NGlobal.MBehavior.CompetitionLevel();
        }
    }
    /// <summary>
    /// Two-step start. A successful first reply triggers a second GuildPveStart request for the
    /// selected level, and only that second reply builds the scene.
    /// </summary>
    static void btc(int error, NRpcParams results)
    {
        if (error != 0)
        {
            return;
        }
        GuildPveStartRequest.Builder builder = GuildPveStartRequest.CreateBuilder();
        builder.LevelId = NGlobal.MGame.SelectLevelID;
        NManagerNet.Instance.SendMessage("GuildPveStart", new DelegateRPC((e, r) =>
        {
            if (e == 0)
            {
                // The wait view is closed here, on a successful second reply.
                NViewContainerBase.Instance.CloseWait();
                GuildPveStartResponse guildPveStartResponse = GuildPveStartResponse.ParseFrom(r[0]);
                LevelStartResponse response = guildPveStartResponse.LevelStart;
                
                List<OwnedCardInfo> playerCardInfo = new List<OwnedCardInfo>();
                for (int i = 0; i < response.OwnedCardInfoCount; i ++)
                {
                    NGlobal.MActor.ReplaceOwnedCardInfo(response.OwnedCardInfoList[i]);
                    playerCardInfo.Add(response.OwnedCardInfoList[i]);
                }
                
                var data = new LevelSceneData();
                data.playerCardInfo = playerCardInfo;
                data.gameType = EGameType.EGT_GuildPVE;
                data.monsterDropList = response.MonsterDropList != null ? response.MonsterDropList.ToList() : new List<string>();
                data.bossDropList = response.BossDropList != null ? response.BossDropList.ToList() : new List<string>();
                // The boss HP number is stored as a string.
                data.allBossHp = guildPveStartResponse.BossHp.ToString();
                // The per-player damage list is copied and passed through the scene dictionary
                // under "playerDamageList".
                data.dict = new Dictionary<string, object>()
                {
                    {"playerDamageList",guildPveStartResponse.PlayerDamgeList.ToList()}
                };
                StartGame(data);
            }
        }), builder.Build());
    }

    static void btd(NRpcParams results)
    {
        NViewContainerBase.Instance.CloseWait();
        var response = GodRoadStartResponse.ParseFrom(results[0]);
        // When Result is false, the handler only closes the wait view.
        if (response.Result)
        {
            List<OwnedCardInfo> playerCardInfo = new List<OwnedCardInfo>();
            
            for (int i = 0; i < response.OwnedCardInfoCount; i ++)
            {
                // When exactly one mercenary is stored and its card id matches, the mercenary
                // entry is rebuilt with the new card. Otherwise the card goes to the actor store.
                // Every card is still added to the scene list either way.
                if (NGlobal.MGame.godRoadMercenaryInfos.Count == 1
                    && NGlobal.MGame.godRoadMercenaryInfos[0].OwnedCardInfo.Id == response.OwnedCardInfoList[i].Id)
                {
                    var builder = NGlobal.MGame.godRoadMercenaryInfos[0].ToBuilder();
                    builder.OwnedCardInfo = response.OwnedCardInfoList[i];
                    NGlobal.MGame.godRoadMercenaryInfos[0] = builder.Build();
                }
                else
                {
                    NGlobal.MActor.ReplaceOwnedCardInfo(response.OwnedCardInfoList[i]);
                }
                playerCardInfo.Add(response.OwnedCardInfoList[i]);
            }
            
            
            // Pads the team to four slots with placeholder cards. For example, three returned
            // cards get one placeholder with EmptyActorID as both Id and ActorId. Five or more
            // cards get no padding and are not trimmed.
            for (int i = playerCardInfo.Count; i < 4; ++i)
            {
                OwnedCardInfo.Builder builder = OwnedCardInfo.CreateBuilder();
                builder.Id = NConstValue.EmptyActorID;
                builder.ActorId = NConstValue.EmptyActorID;
                playerCardInfo.Add(builder.Build());
            }
            
            
            List<OwnedCardInfo> enemyPlayerCardInfo = new List<OwnedCardInfo>();
            // The enemy team comes from the locally cached data, not from this reply.
            for(int i=0;i<NGlobal.MGame.godRoadCacheData.PlayerCardsCount;i++)
            {
                enemyPlayerCardInfo.Add(NGlobal.MGame.godRoadCacheData.PlayerCardsList[i]);
            }
            
            // The selected level is set to the god-road id before the scene starts.
            NGlobal.MGame.SelectLevelID = NConstValue.GodRoadID;
            
            StartGame(new LevelSceneData()
            {
                        playerCardInfo = playerCardInfo,
                        enemyPlayerCardInfo = enemyPlayerCardInfo,
                        gameType = EGameType.EGT_GodRoad
            });
        }
    }

    static void  bte(NRpcParams results)
    {
        NViewContainerBase.Instance.CloseWait();
        // Reads the reply with no error or result check.
        var response = DemonTowerStartResponse.ParseFrom(results[0]);
        LevelStartResponse levelStartResponse = response.LevelStart;
        
        List<OwnedCardInfo> playerCardInfo = new List<OwnedCardInfo>();
        for(int i=0;i < levelStartResponse.OwnedCardInfoCount;i ++)
        {
            // Same mercenary rule as btd, applied to the demon-tower mercenary list.
            if (NGlobal.MGame.demonTowerMercenaryInfo.Count == 1 && NGlobal.MGame.demonTowerMercenaryInfo[0].OwnedCardInfo.Id == levelStartResponse.OwnedCardInfoList[i].Id)
            {
                var builder = NGlobal.MGame.demonTowerMercenaryInfo[0].ToBuilder();
                builder.OwnedCardInfo = levelStartResponse.OwnedCardInfoList[i];
                NGlobal.MGame.demonTowerMercenaryInfo[0] = builder.Build();
            }
            else
            {
                NGlobal.MActor.ReplaceOwnedCardInfo(levelStartResponse.OwnedCardInfoList[i]);
            }
            playerCardInfo.Add(levelStartResponse.OwnedCardInfoList[i]);
        }
        
        // Pads to four slots with placeholder cards, exactly as in btd.
        for (int i = playerCardInfo.Count; i < 4; ++i)
        {
            OwnedCardInfo.Builder builder = OwnedCardInfo.CreateBuilder();
            builder.Id = NConstValue.EmptyActorID;
            builder.ActorId = NConstValue.EmptyActorID;
            playerCardInfo.Add(builder.Build());
        }
        
        // The heart value is overwritten only when the reply carries one. Otherwise the previous
        // syncHeart stays.
        if (levelStartResponse.HasSyncHeart)
        {
            NGlobal.MGame.syncHeart = levelStartResponse.SyncHeart;
        }

        var data = new LevelSceneData();
        data.playerCardInfo = playerCardInfo;
        data.gameType = EGameType.EGT_DemonTower;
        data.monsterDropList = levelStartResponse.MonsterDropList != null ? levelStartResponse.MonsterDropList.ToList() : new List<string>();
        data.bossDropList = levelStartResponse.BossDropList != null ? levelStartResponse.BossDropList.ToList() : new List<string>();
        // The boss HP is passed as the reply gives it.
        data.allBossHp = response.BossHpMp;
        
        StartGame(data);
    }

    static void bth(NRpcParams results)
    {
        // Calls the static StopWait rather than the instance CloseWait used elsewhere.
        NViewContainerBase.StopWait();
        var message = SyncCloisterResponse.ParseFrom(results[0]);
        // The whole parsed reply is handed to the package.
        NGlobal.MGame.CloisterPackage.SetData(message);
    }

    static void btf(NRpcParams results)
    {
        NViewContainerBase.StopWait();
        // A positive EndSecs means the VIP shop is shown. Zero or a negative value leaves endSecs
        // and isSyncShow unchanged.
        var response = VipShopShowResponse.ParseFrom(results[0]);
        if (response.EndSecs > 0)
        {
            NGlobal.MGame.VipShopPackage.endSecs = response.EndSecs;
            NGlobal.MGame.VipShopPackage.isSyncShow = true;
            NGlobal.MGame.VipShopPackage.isTodaySend = true;
            // The message text is looked up by key and shown in a one-button dialog.
            string msg = NManagerLanguage.TextByKeyAndValue(808);
            NContainerLobby.Instance.CreateInfo(msg, EMessageType.EMT_ONEBTN, null, null);
        }else
        {
            // isTodaySend is set in both branches, so the flag is always true after any reply.
            NGlobal.MGame.VipShopPackage.isTodaySend = true;
        }
    }

    /// <summary>
    /// Does not close any wait view. It only parses the reply and passes it to
    /// HandlePlayerRuneInfo.
    /// </summary>
    static void btg(NRpcParams results)
    {
        var response = SyncPlayerRuneMsgResponse.ParseFrom(results[0]);
        HandlePlayerRuneInfo(response);
    }
}
