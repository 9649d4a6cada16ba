/*
 * Builds protobuf requests for the game's network calls, sends them through the network manager
 * and, when a reply arrives, parses the first result element. The parsed data is either written
 * into the global game packages or passed to the caller's callback. Most calls show a wait
 * indicator before sending and hide it again inside the reply handler. Handlers built as
 * NetCallbackMessage get no error code and parse the reply straight away, while DelegateRPC
 * handlers get an error code and mostly act only when it is 0. Creating or entering a multiplayer
 * room first makes sure the stored team matches the chosen one, then chains the room request after
 * any team update.
 */
using com.norbelio.common.proto.client;
using Google.ProtocolBuffers;

using System.Linq;
using System.Collections.Generic;


/**
 * 
 * 网络请求
 * 
 */
public partial class NRequest
{
    static DelegateRPC	s_rpcRequestCommonData		= null;
    static NetCallbackMessage	s_callRequestMPVPCreateRoom	= null;
    static Callback		s_callMPVPEnterRoom		= null;
    static DelegateRPC	s_rpcMPVPStartSelectActor	= null;
    static DelegateRPC	s_rpcSyncMPVPCards		= null;
    static DelegateRPC	s_rpcReadyMPVP			= null;
    static Callback		s_callSyncMPVPSecKill		= null;
    static DelegateRPC	s_rpcSyncMPVPSec		= null;
    static Callback		s_callMPVPLevelEnd		= null;
    static DelegateRPC	s_rpcDismissMPVPRoom		= null;
    static Callback		s_callExitMPVPRoom		= null;
    static DelegateRPC	s_rpcCardInfoList		= null;
    static DelegateRPC	s_callbackSyncBecome		= null;
    static NetCallbackMessage	s_callbackDismissMPVPRoom	= null;
    static NetCallbackMessage	s_callbackExitMPVPRoom		= null;
    static NetCallbackMessage	s_callbackCardInfoList		= null;
	static NetCallbackMessage	s_callbackStuffInfoList		= null;
    static NetCallbackMessage	s_callbackSyncUserReward	= null;
    static NetCallbackMessage	s_callbackReward		= null;
    static NetCallbackMessage	s_callActivityGetReward		= null;
    static NetCallbackMessage	s_callbackLevelData		= null;
    
    static Callback	s_callLevelInfoData			= null;
    static Callback	s_callLevelEliteData		= null;
    static NetCallbackMessage	s_callLevelNightmareData	= null;
    
    static DelegateRPC	s_rpcRequestNightmareCount	= null;
    static DelegateRPC	s_rpcRequestRoomGame		= null;
    
    static NetCallbackMessage s_callbackUpdatePlayerTeam = null;
    static NetCallbackMessage s_callbackCreateRoom = null;
    static NetCallbackMessage s_callbackEnterRoom = null;
    static NetCallbackMessage s_callbackDismissRoom = null;
    static NetCallbackMessage s_callbackExitRoom = null;
    static NetCallbackMessage s_callbackReady = null;
    static NetCallbackMessage s_callbackHost = null;
    
    static NetCallbackMessage s_callbackEnterTeam = null;
    static NetCallbackMessage s_callbackExitTeam = null;
    static NetCallbackMessage s_callbackKickTeam = null;
    static NetCallbackMessage s_callbackStartTeam = null;
    
    static DelegateRPC s_callbackStartFight = null;

    static string _competitionSign = string.Empty;

    /// <summary>
    /// These helpers forward to NViewContainerBase's static wait indicator; they are used by the
    /// card list request, while other methods call NViewContainerBase directly or use the instance
    /// RunWait/CloseWait pair.
    /// </summary>
    static void StartWait(){NViewContainerBase.StartWait();}
    static void StopWait(){NViewContainerBase.StopWait();}
 
    /// <summary>
    /// Opens the game connection before sending, so the request goes out on that channel; only the
    /// room id from the parsed reply reaches the callback, which is invoked without a null check.
    /// </summary>
    public static void CreateMPVPRoom(Callback<string> callback)
    {
        NGlobal.MNet.Open(NManagerNet.ENetType.Game);
        CreateMPVPRoomRequest.Builder request = CreateMPVPRoomRequest.CreateBuilder();
        NViewContainerBase.StartWait();
        NGlobal.MNet.SendGameMessage("CreateMPVPRoom", new NetCallbackMessage((NRpcParams results) =>
        {
            NViewContainerBase.StopWait();
            CreateMPVPRoomResponse response = CreateMPVPRoomResponse.ParseFrom(results[0]);
			callback.Invoke(response.RoomId);
        }), request.Build());
    }
    /// <summary>
    /// Sends the room id and hands the whole parsed reply to the callback, so the caller decides
    /// what to do with it.
    /// </summary>
    public static void EnterMPVPRoom(string roomid, Callback<EnterMPVPRoomResponse> callback)
    {
        NGlobal.MNet.Open(NManagerNet.ENetType.Game);
        EnterMPVPRoomRequest.Builder request = EnterMPVPRoomRequest.CreateBuilder();
        request.RoomId = roomid;
        NViewContainerBase.StartWait();
        NGlobal.MNet.SendGameMessage("EnterMPVPRoom", new NetCallbackMessage((NRpcParams results) =>
        {
            NViewContainerBase.StopWait();
            EnterMPVPRoomResponse response = EnterMPVPRoomResponse.ParseFrom(results[0]);
			callback.Invoke(response);

        }), request.Build());
    }
    /// <summary>
    /// Does not open the game connection first, unlike create and enter; the reply body is ignored,
    /// and the callback only signals completion after the wait indicator closes.
    /// </summary>
    public static void StartMPVPSelectActor(Callback callback)
    {
        NViewContainerBase.StartWait();
        StartMPVPSelectActorRequest.Builder request = StartMPVPSelectActorRequest.CreateBuilder();
        NGlobal.MNet.SendGameMessage("StartMPVPSelectActor", new NetCallbackMessage((NRpcParams results) =>
        {
            NViewContainerBase.StopWait();
            callback.Invoke();
            
        }), request.Build());
    }
    public static void SyncMPVPCards(Callback<SyncMPVPCardsResponse> callback)
    {
        SyncMPVPCardsRequest.Builder request = SyncMPVPCardsRequest.CreateBuilder();
        NViewContainerBase.StartWait();
        NGlobal.MNet.SendGameMessage("SyncMPVPCards", new NetCallbackMessage((NRpcParams results) =>
        {
            NViewContainerBase.StopWait();
            SyncMPVPCardsResponse response = SyncMPVPCardsResponse.ParseFrom(results[0]);
            callback.Invoke(response);
        }), request.Build());
    }
    /// <summary>
    /// Each list is copied in order into its own repeated field: owner ids [3, 7] and guest ids [5]
    /// give a request with owner ids 3, 7 and guest id 5. An empty list leaves its field empty.
    /// </summary>
    public static void ReadyMPVP(List<int> roomOwnedCardIds, List<int> roomGuestCardIds, Callback<ReadyMPVPResponse> callback)
    {
        ReadyMPVPRequest.Builder request = ReadyMPVPRequest.CreateBuilder();
        for (int i = 0; i < roomOwnedCardIds.Count; ++i)
        {
            request.AddRoomOwnerCardIds(roomOwnedCardIds[i]);
        }
        for (int i = 0; i < roomGuestCardIds.Count; ++i)
        {
            request.AddRoomGuestCardIds(roomGuestCardIds[i]);
        }
        NViewContainerBase.StartWait();
        NGlobal.MNet.SendGameMessage("ReadyMPVP", new NetCallbackMessage((NRpcParams results) =>
        {
            NViewContainerBase.StopWait();
            ReadyMPVPResponse response = ReadyMPVPResponse.ParseFrom(results[0]);
            callback.Invoke(response);
        }), request.Build());
    }
    /// <summary>
    /// No wait indicator and no parsing: the caller's DelegateRPC gets the raw error code and
    /// results directly.
    /// </summary>
    public static void RequestMPVPEnter(long userId, string roomId, DelegateRPC callback)
    {
        MPVPEnterRequest.Builder request = MPVPEnterRequest.CreateBuilder();
        request.UserId = userId;
        request.RoomId = roomId;
        NManagerNet.Instance.SendGameMessage("MPVPEnter", callback, request.Build());
    }
    /// <summary>
    /// The room id comes from the shared NGlobal.MGame.RoomID, so it must hold the current room
    /// before this is called. Only LastSec from the reply is passed on, and no wait indicator is
    /// shown.
    /// </summary>
    public static void SyncMPVPSecondRequest(Callback<int> callback)
    {
        SyncMPVPSecRequest.Builder request = SyncMPVPSecRequest.CreateBuilder();
        request.RoomId = NGlobal.MGame.RoomID;
        NManagerNet.Instance.SendGameMessage("SyncMPVPSec", new NetCallbackMessage((NRpcParams results) =>
        {
            SyncMPVPSecResponse response = SyncMPVPSecResponse.ParseFrom(results[0]);
            callback.Invoke(response.LastSec);
        }), request.Build());
    }
    /// <summary>
    /// The sMD5 string is sent in the UserData field. The reply content is not read: the callback
    /// always receives a newly constructed LevelEndData.
    /// </summary>
    public static void MPVPLevelEnd(bool win, string sMD5, PVPVideoData videoData, Callback<LevelEndData> callback)
    {
        MPVPLevelEndRequest.Builder request = MPVPLevelEndRequest.CreateBuilder();
        request.LevelClear = win;
        request.VideoData = videoData;
        request.UserData = sMD5;
        NViewContainerBase.StartWait();
        NGlobal.MNet.SendGameMessage("MPVPLevelEnd", new NetCallbackMessage((NRpcParams results) =>
        {
            NViewContainerBase.StopWait();
            LevelEndData levelEndData = new LevelEndData();
            callback.Invoke(levelEndData);
        }), request.Build());
    }
    /// <summary>
    /// Like ExitMPVPRoom below, this sends an empty request and signals completion through the
    /// callback once the wait indicator closes; the reply body is not parsed.
    /// </summary>
    public static void DismissMPVPRoom(Callback callback)
    {
        NViewContainerBase.StartWait();
        DismissMPVPRoomRequest.Builder request = DismissMPVPRoomRequest.CreateBuilder();
        NGlobal.MNet.SendGameMessage("DismissMPVPRoom", new NetCallbackMessage((NRpcParams results) =>
        {
            NViewContainerBase.StopWait();
            callback.Invoke();
        }), request.Build());
    }
    public static void ExitMPVPRoom(Callback callback)
    {
        NViewContainerBase.StartWait();
        ExitMPVPRoomRequest.Builder request = ExitMPVPRoomRequest.CreateBuilder();
        NGlobal.MNet.SendGameMessage("ExitMPVPRoom", new NetCallbackMessage((NRpcParams results) =>
        {
            NViewContainerBase.StopWait();
            callback.Invoke();
        }), request.Build());
    }
    
    
    
    
    /// <summary>
    /// get card info list
    /// </summary>
    /// <param name="callback"></param>
    public static void RequestCardInfoList(Callback callback)
    {
        StartWait();
        CardInfoListRequest.Builder cardInfoListRequest = CardInfoListRequest.CreateBuilder();

        // Uses SendMessage instead of SendGameMessage. Unlike the MPVP calls, the callback here is
        // optional and checked for null.
        NManagerNet.Instance.SendMessage("CardInfoList", new NetCallbackMessage((NRpcParams results) =>
        {
            StopWait();

            CardInfoListResponse cardInfoListResponse = CardInfoListResponse.ParseFrom(results[0]);

            // The card package is refreshed before the callback runs, so the callback sees the new
            // data.
            HandleCardInfo(cardInfoListResponse);
            if (callback != null)
            {
                callback.Invoke();
            }
        }), cardInfoListRequest.Build());
    }
    
    /// <summary>
    /// handle card info
    /// </summary>
    /// <param name="response"></param>
    static void HandleCardInfo(CardInfoListResponse response)
    {
        // Copies the repeated owned and wanted fields into plain lists and passes them as a
        // two-element array in the order owned, wanted. Sorting happens after SetData because the
        // sorts act on the data the package now holds.
        List<OwnedCardInfo> ownedCardInfos = new List<OwnedCardInfo>();
        
        List<WantedCardInfo> wantedCardInfos = new List<WantedCardInfo>();
        
        for (int i = 0; i < response.OwnedCardInfoCount; i++)
        {
            ownedCardInfos.Add(response.OwnedCardInfoList[i]);
        }
        
        for (int i = 0; i < response.WantedCardInfoCount; i++)
        {
            wantedCardInfos.Add(response.WantedCardInfoList[i]);
        }
        
        NGlobal.MActor.CardInfoPackage.SetData(new object[] { ownedCardInfos, wantedCardInfos });
        
        NGlobal.MActor.CardInfoPackage.SortOwnedCardInfo();
        
        NGlobal.MActor.CardInfoPackage.SortWantedCardInfo();
    }

	/// <summary>
	/// get stuff types info
	/// </summary>
	public static void RequestStuffInfoList()
	{
        // Uses the instance RunWait/CloseWait pair rather than the static helpers. A nonzero error
        // closes the wait and leaves the stuff package unchanged.
        NViewContainerBase.Instance.RunWait();
		StuffInfoListRequest.Builder stuffInfoListRequest = StuffInfoListRequest.CreateBuilder();
		
        NManagerNet.Instance.SendMessage("StuffInfoList", new DelegateRPC((int error, NRpcParams results) =>
		                                                              {
            NViewContainerBase.Instance.CloseWait();

            if(error == 0)
            {
			    StuffInfoListResponse response = StuffInfoListResponse.ParseFrom(results[0]);
			
			    HandleStuffInfo(response);
            }
		}), stuffInfoListRequest.Build());
	}
	
	/// <summary>
	/// handle stuff info
	/// </summary>
	/// <param name="response"></param>
	static void HandleStuffInfo(StuffInfoListResponse response)
	{
		// The full response is logged at warning level. The owned stuff list then becomes the
		// package's whole data set.
		NDebug.LogWarning("stuff : {0}", response.ToString());

		List<StuffInfo> stuffInfos = new List<StuffInfo>();

		for (int i = 0; i < response.OwnedStuffInfoCount; i++)
			stuffInfos.Add(response.OwnedStuffInfoList[i]);

		NGlobal.MGame.StuffInfoPackage.SetData(stuffInfos);
	}

    /// <summary>
    /// 助手战加成
    /// </summary>
	[System.Obsolete("not use")]
	public static void RequestSyncBecome()
	{
	}

	/// <summary>
	/// get reward info list
	/// </summary>
	public static void RequestSyncUserRewardsList()
	{
        // The reply is always parsed, because NetCallbackMessage gives no error code to check.
        NViewContainerBase.Instance.RunWait();
        SyncUserRewardsRequest.Builder request = SyncUserRewardsRequest.CreateBuilder();

        NManagerNet.Instance.SendMessage("SyncUserRewards", new NetCallbackMessage((NRpcParams results) =>
        {
            NViewContainerBase.Instance.CloseWait();
            
            SyncUserRewardsResponse response = SyncUserRewardsResponse.ParseFrom(results[0]);
            
            HandleSyncUserReward(response);
            
        }), request.Build());
	}

    /// <summary>
    /// handle reward
    /// </summary>
    /// <param name="response"></param>
    static void HandleSyncUserReward(SyncUserRewardsResponse response)
    {
        NDebug.Log("user rewards response : {0}", response.ToString());

        // The same activity state list feeds both the task manager's states and the awards
        // package, so the two are initialised from one reply.
        NGlobal.MTask.InitStates(response.ActivityStatesList);
        NGlobal.MGame.AwardsPackage.SetData(response.ActivityStatesList);
    }
    
    /// <summary>
    /// handle vip shop list
    /// </summary>
    /// <param name="response"></param>
    static void HandleSyncVipShop(SyncVipShop response)
    {
        // The whole SyncVipShop message is passed to the package without unpacking.
        NGlobal.MGame.VipShopPackage.SetData(response);
    }      
	
	/// <summary>
	/// activity get award
	/// </summary>
	/// <param name="sysActivityId"></param>
	/// <param name="callback"></param>
	public static void RequestActivityGetAward(int sysActivityId, Callback<bool, PlayerInfo> callback)
	{
		// Heart data is copied only when the reply carries it, and stuff infos are replaced before
		// the result is checked, so both apply whether or not the reward was granted.
		NViewContainerBase.StartWait();
		ActivityGetRewardRequest.Builder request = ActivityGetRewardRequest.CreateBuilder();
		request.SysActivityId = sysActivityId;
		NManagerNet.Instance.SendMessage("ActivityGetReward", new NetCallbackMessage((NRpcParams results) =>
		{
			NViewContainerBase.StopWait();
			
			ActivityGetRewardResponse response = ActivityGetRewardResponse.ParseFrom(results[0]);
			if(response.HasSyncHeart)
			{
				NGlobal.MGame.syncHeart = response.SyncHeart;
			}
			
			NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfos(response.StuffInfosList);
			
			// On success the callback gets true and the returned player info. On any other result
			// the task state is updated from the reply, the callback gets false and null, and a
			// tip is shown with the text looked up by key 2041 and the result code.
			if(response.Result == ActivityErrorCode.ACTIVITY_ERROR_OK)
			{
				callback.Invoke(true, response.PlayerInfo);
			}
			else
			{
				//update
				NGlobal.MTask.UpdateTaskState(response.ActivityState);
				
				callback.Invoke(false, null);

				string text = NManagerLanguage.TextByKeyAndValue(2041, (int)response.Result);
				
				NViewContainerBase.Instance.OpenTips(text);
			}
			
		}), request.Build());
	}

	/// <summary>
	/// level data
	/// </summary>
	/// <param name="type"></param> normal, elite, and nightmare 
	public static void RequestMapData(LevelType type)
	{
        // The level type is sent with the request and also captured for the reply, so the handler
        // knows which package to fill.
        NViewContainerBase.Instance.RunWait();
		LevelDataRequest.Builder levelDataRequest = LevelDataRequest.CreateBuilder();
		levelDataRequest.LevelType = type;
		
        NManagerNet.Instance.SendMessage("LevelData", new DelegateRPC((int error, NRpcParams results) =>
		                                                              {
            NViewContainerBase.Instance.CloseWait();

            if(error == 0)
            {
                LevelDataResponse levelDataResponse = LevelDataResponse.ParseFrom(results[0]);
    			HandleLevelData(levelDataResponse, type);
            }
            else
            {
                // On error the wait is closed and an error is logged; no level package is changed.
                NDebug.LogError("RequestMapData Error");
            }

		}), levelDataRequest.Build());	
	}
	
	/// <summary>
	/// handle level data
	/// </summary>
	/// <param name="response"></param>
	/// <param name="type"></param> normal, elite, and nightmare 
    static void HandleLevelData(LevelDataResponse response, LevelType type)
	{
		// Chooses the target package by the requested type. A type other than normal, elite or
		// nightmare stores nothing.
		if(type == LevelType.LEVEL_TYPE_NORMAL)
		{
			NGlobal.MGame.LevelInfoPackage.SetData(response);
		}
		else if(type == LevelType.LEVEL_TYPE_ELITE)
		{
			NGlobal.MGame.LevelElitePackage.SetData(response);
		}
		else if(type == LevelType.LEVEL_TYPE_NIGHTMARE)
		{
			NGlobal.MGame.LevelNightmarePackage.SetData(response);
		}
	}
	
	/// <summary>
	/// handle level nightmare daily count
	/// </summary>
	/// <param name="count"></param>
	static void HandleNightmareDailyCount(int count)
	{
		// Writes the nightmare daily count straight onto the nightmare level package.
		NGlobal.MGame.LevelNightmarePackage.NightmareDailyCount = count;
	}
	
	/// <summary>
	/// Opens the game connection first. A player without a guild sends guild id 0.
	/// </summary>
	public static void RequestRoomGameList(Callback<RoomGameListResponse> callback)
	{
        NGlobal.MNet.Open(NManagerNet.ENetType.Game);
		RoomGameListRequest.Builder request = RoomGameListRequest.CreateBuilder();
		if (NGlobal.MGame.playerInfo.HasGuildId)
			request.GuildId = NGlobal.MGame.playerInfo.GuildId;
		else
            request.GuildId = 0;
		NManagerNet.Instance.SendGameMessage("RoomGameList", new DelegateRPC((int error, NRpcParams results) =>
		                                                              {
            // Push messages for the multiplayer package are registered before the callback sees
            // the list. On a nonzero error nothing happens and the callback is never invoked.
            if(error == 0)
            {
                NGlobal.MGame.MPVEPackage.RegisterPush();
				RoomGameListResponse response = RoomGameListResponse.ParseFrom(results[0]);
				callback.Invoke(response);
			}
		}), request.Build());
	}

	
    /// <summary>
    /// Reads the stored team for this index so that empty arguments can fall back to it.
    /// </summary>
    public static void UpdatePlayerTeam(PlayerTeamIndex index, int teamId, string playerIds, string positions, Callback callback)
    {
        PlayerTeamResponse playerTeam = NGlobal.MGame.GetPlayerTeam(index);
        UpdatePlayerTeamRequest.Builder request = UpdatePlayerTeamRequest.CreateBuilder();

        // A null or empty playerIds reuses the stored card ids when a team exists. For example, ""
        // with a stored "1,2" sends "1,2", and "" with no stored team sends "". Positions follow
        // the same rule.
        if (string.IsNullOrEmpty(playerIds) && playerTeam != null)
        {
            request.PlayerCardIds = playerTeam.PlayerCardIds;
        }
        else
        {
            request.PlayerCardIds = playerIds;
        }
        request.TeamId = teamId;
        if (string.IsNullOrEmpty(positions) && playerTeam != null)
        {
            request.PositionInfos = playerTeam.PositionInfos;
        }
        else
        {
            request.PositionInfos = positions;
        }
        
        NDebug.LogWarning("updateTeam : {0}", request.Build().ToString());
        // Only after the server replies is the local team overwritten with the values that were
        // sent; then the callback runs, with no null check.
        NGlobal.MNet.SendMessage("UpdatePlayerTeam", new NetCallbackMessage((NRpcParams results)=>{
			NGlobal.MGame.SetPlayerTeam(index, request.PlayerCardIds, request.TeamId, request.PositionInfos);
            callback();
        }), request.Build());
    }
    
    /// <summary>
	/// //创建房间
    /// </summary>
    /// <param name="playerids"></param>
    /// <param name="teamid"></param>
    public static void CreateRoom(string playerids, int teamid)
    {
        // The wait started here is closed only in CreateRoomMessage's reply handler, so it stays
        // up across any team update.
        NGlobal.MNet.Open(NManagerNet.ENetType.Game);
        NViewContainerBase.Instance.RunWait();
        
        PlayerTeamResponse playerTeam = NGlobal.MGame.GetPlayerTeam(PlayerTeamIndex.TEAM_MULTI_PLAYER_EVERYDAY);

        // String == compares by value. When both the ids and the team id match the stored team,
        // the update round trip is skipped; otherwise the team is updated with empty positions,
        // which fall back to the stored ones, and the room request is chained after it.
        if (playerTeam != null && playerTeam.PlayerCardIds == playerids && playerTeam.TeamId == teamid)
        {
            CreateRoomMessage();
        }
        else
        {
            UpdatePlayerTeam(PlayerTeamIndex.TEAM_MULTI_PLAYER_EVERYDAY, teamid, playerids,string.Empty, () => {CreateRoomMessage();});
		}
    }

    static void CreateRoomMessage()
    {
        // The level and become ids come from the player's current global selection, so it must be
        // set first.
        CreateRoomRequest.Builder request = CreateRoomRequest.CreateBuilder();
        request.UserId = NGlobal.MGame.UserID;
        request.LevelId = NGlobal.MGame.SelectLevelID;
        request.BecomeId = NGlobal.MGame.SelectBecomeID;
        NManagerNet.Instance.SendGameMessage("CreateRoom", new DelegateRPC((int error, NRpcParams results) =>
        {
            NViewContainerBase.Instance.CloseWait();
            // On success the multiplayer package is reset before push registration and user setup.
            // The room id is stored before UpdateCommonData is called, the local user becomes room
            // owner, and its own user info is added to the freshly reset list. On error only the
            // wait closes.
            if (error == 0)
            {
                NGlobal.MGame.MPVEPackage.ResetData();
                NGlobal.MGame.MPVEPackage.RegisterPush();

                CreateRoomResponse response = CreateRoomResponse.ParseFrom(results[0]);
                NGlobal.MGame.RoomID = response.RoomId;
                NGlobal.MNet.UpdateCommonData();
                NGlobal.MGame.MPVEPackage.IsRoomer = true;
                NGlobal.MGame.MPVEPackage.RoomerId = NGlobal.MGame.UserID;
                NGlobal.MGame.MPVEPackage.listRoomUser.Add(response.RoomUserInfo);
                NContainerLobby.Instance.OverLayerView("UIOnLineTeam", null);
            }
        }), request.Build());
    }
	
	/// <summary>
	/// enter room
	/// </summary>
	/// <param name="room"></param>
	/// <param name="playerids"></param>
	/// <param name="teamid"></param>
    public static void EnterRoom(string room, string playerids, int teamid)
	{
		// This uses NContainerLobby's wait indicator, closed in EnterRoomMessage's reply, and it
		// does not open the game connection as CreateRoom does. The same team-matching shortcut
		// applies.
		NContainerLobby.Instance.RunWait();
        PlayerTeamResponse playerTeam = NGlobal.MGame.GetPlayerTeam(PlayerTeamIndex.TEAM_MULTI_PLAYER_EVERYDAY);

		if (playerTeam != null && playerTeam.PlayerCardIds == playerids && playerTeam.TeamId == teamid)
        {		
			EnterRoomMessage(room);
        }
        else
        {
            UpdatePlayerTeam(PlayerTeamIndex.TEAM_MULTI_PLAYER_EVERYDAY, teamid, playerids, string.Empty, () => {EnterRoomMessage(room);});
		}
	}

    static void EnterRoomMessage(string room)
	{
		EnterRoomRequest.Builder request = EnterRoomRequest.CreateBuilder();
        request.UserId = NGlobal.MGame.UserID;
		request.RoomId = room;
        // The room id and common data are updated before sending, so they hold the new room even
        // if entry fails.
        NGlobal.MGame.RoomID = room;
        NGlobal.MNet.UpdateCommonData();
        NManagerNet.Instance.SendGameMessage("EnterRoom", new DelegateRPC((int error, NRpcParams results) =>
		{
            NContainerLobby.Instance.CloseWait();
            if (error == 0)
            {
                EnterRoomResponse response = EnterRoomResponse.ParseFrom(results[0]);
                NGlobal.MGame.MPVEPackage.ResetData();
                NGlobal.MGame.MPVEPackage.IsRoomer = false;
                // The first user in the pushed list is taken as the room owner, so the list must
                // not be empty. The local list is then replaced with a copy of the whole pushed
                // list, not appended to as in CreateRoomMessage.
                NGlobal.MGame.MPVEPackage.RoomerId = response.RoomUserInfoPush.RoomUserInfoList[0].UserId;
                NGlobal.MGame.MPVEPackage.listRoomUser = response.RoomUserInfoPush.RoomUserInfoList.ToList<RoomUserInfo>();

                // ReplaceView is used here, while room creation calls OverLayerView for the same
                // view.
                NContainerLobby.Instance.ReplaceView("UIOnLineTeam", null);
            }
        }), request.Build());
	}
	
	/// <summary>
	/// 解散房间
	/// </summary>
	/// <param name="roomId"></param>
	/// <param name="callback"></param>
    public static void DismissRoom(string roomId, Callback<DismissRoomResponse> callback)
    {
        //解散房间
        NViewContainerBase.StartWait();
        // Both the user id and the given room id are sent. The parsed reply goes to the callback
        // unchanged, and the callback is invoked without a null check.
        DismissRoomRequest.Builder request = DismissRoomRequest.CreateBuilder();
        request.UserId = NGlobal.MGame.UserID;
        request.RoomId = roomId;
        NManagerNet.Instance.SendGameMessage("DismissRoom", new NetCallbackMessage((NRpcParams results) =>
        {
            NViewContainerBase.StopWait();
            DismissRoomResponse response = DismissRoomResponse.ParseFrom(results[0]);
            
            callback(response);
        }), request.Build());
    }
	
	/// <summary>
	/// 退出房间
	/// </summary>
	/// <param name="roomId"></param>
	/// <param name="callback"></param>
    public static void ExitRoom(string roomId, Callback<ExitRoomResponse> callback)
    {
        NViewContainerBase.StartWait();
        ExitRoomRequest.Builder request = ExitRoomRequest.CreateBuilder();
        request.UserId = NGlobal.MGame.UserID;
        request.RoomId = roomId;
        // The handler takes an error code but parses results[0] and calls the callback without
        // looking at it.
        NManagerNet.Instance.SendGameMessage("ExitRoom", new DelegateRPC ((int error, NRpcParams results) =>
		{
			
            NViewContainerBase.StopWait();
            ExitRoomResponse response = ExitRoomResponse.ParseFrom(results[0]);
            
			callback(response);
        }), request.Build());
    }
}
