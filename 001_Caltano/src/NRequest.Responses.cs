/*
 * Parses server responses for activities, guild battle, VIP rewards, multiplayer rooms, team setup
 * and level endings, and writes the results into the shared game state on NGlobal.MGame and
 * NGlobal.MActor. Push handlers take an NRpcParams whose first entry holds the serialized protobuf
 * response. The public request methods mostly follow one pattern: open the wait view, call Request
 * with a service name and action (and an optional built request), then, inside the reply lambda,
 * close the wait view, parse results[0], update cached state and pass a result to the caller's
 * callback. Because all state updates happen inside these lambdas, callers see the new values only
 * once their callback has run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using MServiceName = com.norbelio.common.proto.client.MServiceName;
using MServiceAction = com.norbelio.common.proto.client.MServiceAction;

public partial class NRequest {
	// operactivity
	private static void SyncOperActivity(NRpcParams results) {
		// Closes the wait view before parsing, then hands the whole parsed sync response to the
		// operation-activity package.
		NViewContainerBase.Instance.CloseWait();
		com.norbelio.common.proto.client.SyncOperActivityResponse resp1 = com.norbelio.common.proto.client.SyncOperActivityResponse.ParseFrom(results[0]);
		NGlobal.MGame.OperActivityPackage.SyncOperActivityInfo(resp1);
	}

	/// <summary>
	/// Empty handler: the reply is accepted but nothing is parsed or stored.
	/// </summary>
	private static void DailyRewardResponse(NRpcParams results) {}

	private static void WishingWellInfo(NRpcParams results)
	{
		// Unlike the other handlers here, this one touches no wait view; it only parses the reply.
		com.norbelio.common.proto.client.GetWishingWellInfoResponse resp1 = com.norbelio.common.proto.client.GetWishingWellInfoResponse.ParseFrom(results[0]);
		
		// Only the wishing-well info list is passed on; any other fields in the response are not
		// read here.
		NGlobal.MGame.WishingWellPackage.SyncWishingWellInfo(resp1.WishingWellInfoList);
	}
	
	#region 公会战推送
	private static void GuildBattleEnterGame(NRpcParams results)
	{
		StopWait();
		
		com.norbelio.common.proto.client.GuildBattleEnterGameResponse packet = com.norbelio.common.proto.client.GuildBattleEnterGameResponse.ParseFrom(results[0]);
		// The same enter-game packet is given whole to three packages (guild, player, battle
		// point), and each takes what it needs from it.
		NGlobal.MGame.FightGuildPackage.SetData(packet);
		NGlobal.MGame.FightPlayerPackage.SetData(packet);
		NGlobal.MGame.BattlePointPackage.SetData(packet);
						
		// Only the first-entry path sets the guild-battle level type and opens the guild-fight
		// scene; the re-enter path below does neither.
		NGlobal.MGame.SelectLevelType = com.norbelio.common.proto.client.LevelType.GUILD_BATTLE_LEVEL;
        NGlobal.MScene.OpenGuildFight();
		// The chat room is joined only when the packet carries chat room info, so an absent field
		// simply skips the join.
		if (packet.HasChatRoomInfo) NGlobal.MGame.ManagerLeanCloud.JoinGuildBattleChatRoom(packet.ChatRoomInfo);
	}
	/// <summary>
	/// Re-entry parses the same response type as first entry and refreshes the same three packages.
	/// Instead of opening the scene it ends with OnReEnterApplication, which runs after the
	/// optional chat room join.
	/// </summary>
	private static void GuildBattleReenterGame(NRpcParams results)
	{
		StopWait();
		
		com.norbelio.common.proto.client.GuildBattleEnterGameResponse packet = com.norbelio.common.proto.client.GuildBattleEnterGameResponse.ParseFrom(results[0]);
		NGlobal.MGame.FightGuildPackage.SetData(packet);
		NGlobal.MGame.FightPlayerPackage.SetData(packet);
		NGlobal.MGame.BattlePointPackage.SetData(packet);
		if (packet.HasChatRoomInfo) NGlobal.MGame.ManagerLeanCloud.JoinGuildBattleChatRoom(packet.ChatRoomInfo);
		NGlobal.MGame.FightGuildPackage.OnReEnterApplication();
	}
	#endregion
	
	/// <summary>
	/// Works out the reward amounts by comparing the new player info in the reply with the cached
	/// one. The cache is replaced only inside the reward dialog's delegate, so the old values are
	/// still current while the amounts are computed.
	/// </summary>
	private static void GetVipDailyReward(NRpcParams results) {
        StopWait();
        var resp = com.norbelio.common.proto.client.GetVipDailyAwardResponse.ParseFrom(results[0]);
		var rewards = resp.Rewards;
		// Example: cached gold 1000 and reply gold 1250 gives golds 250. A zero or negative
		// difference adds no gold entry below.
		var golds = rewards.PlayerInfo.Gold - NGlobal.MGame.playerInfo.Gold;
        var rmbs = rewards.PlayerInfo.Rmb - NGlobal.MGame.playerInfo.Rmb;
		
        // Stores the current VIP level as the level whose daily reward was taken.
        NGlobal.MGame.RewardVipDaily = NGlobal.MGame.Vip.VipLevel;
        var aw = new System.Collections.ArrayList();
        if (golds > 0)
        {
            var item = new NRewardItemData();
            item.AwardType = com.norbelio.common.proto.client.CommonAwardType.COMMON_AWARD_TYPE_GOLD;
            item.AwardCount = golds;
            aw.Add(item);
        }
        if (rmbs > 0)
        {
            var item = new NRewardItemData();
            item.AwardType = com.norbelio.common.proto.client.CommonAwardType.COMMON_AWARD_TYPE_RMB;
            item.AwardCount = rmbs;
            aw.Add(item);
        }

        // The stuff count shown is the new count minus the cached count, for example 5 now after 3
        // owned gives 2. If the item is not cached yet, the full count is shown. Unlike gold and
        // rmb, an entry is added even when the difference is zero or negative.
        for (var i = 0; i < rewards.OwnedStuffInfoCount; ++i)
        {
            var itemid = rewards.OwnedStuffInfoList[i].ItemId;
            var sinfo = NGlobal.MGame.StuffInfoPackage.GetStuffInfoByItemId(itemid);
            var curInfo = rewards.OwnedStuffInfoList[i];

            var item = new NRewardItemData();
            item.AwardType = com.norbelio.common.proto.client.CommonAwardType.COMMON_AWARD_TYPE_STUFF;
            item.AwardId = itemid;
            if (sinfo != null)
                item.AwardCount = curInfo.Count - sinfo.Count;
            else
                item.AwardCount = curInfo.Count;
            aw.Add(item);
        }

        // The player info and stuff list are replaced only in this delegate. Code that reads them
        // before the delegate runs still sees the pre-reward values.
        NContainerLobby.Instance.OpenRewardInfo(aw, ERewardTip.Box, delegate
        {
			NGlobal.MGame.playerInfo = rewards.PlayerInfo;
            NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfos(rewards.OwnedStuffInfoList);
        });
    }

    /// <summary>
    /// On a non-zero error nothing happens at all, including closing the wait view. On success,
    /// each card in the start reply replaces the cached owned card and is also collected for the
    /// scene data.
    /// </summary>
    private static void StartGuillPvEResponse(int error2, NRpcParams results2)
    {
        if (error2 == 0)
        {
            NViewContainerBase.Instance.CloseWait();

            var responses = com.norbelio.common.proto.client.GuildPveStartResponse.ParseFrom(results2[0]);
            var response = responses.LevelStart;
            var ownCardInfo = new System.Collections.Generic.List<com.norbelio.common.proto.client.OwnedCardInfo>();
            for (var i = 0; i < response.OwnedCardInfoCount; ++i)
            {
                NGlobal.MActor.ReplaceOwnedCardInfo(response.OwnedCardInfoList[i]);
                ownCardInfo.Add(response.OwnedCardInfoList[i]);
            }

            var data = new LevelSceneData();
            data.playerCardInfo = ownCardInfo;
            data.gameType = EGameType.EGT_GuildPVE;
            // A missing drop list becomes an empty list, so the scene always receives a non-null
            // list.
            data.monsterDropList = (response.MonsterDropList != null)
                ? response.MonsterDropList.ToList()
                : new System.Collections.Generic.List<string>();
            data.bossDropList = (response.BossDropList != null) ? response.BossDropList.ToList() : new System.Collections.Generic.List<string>();
	        // The total boss HP is passed to the scene as a string, not a number.
	        data.allBossHp = responses.BossHp.ToString();
	        // The per-player damage list travels in the generic dict under the key
	        // "playerDamageList"; readers must use that exact key.
	        data.dict = new Dictionary<string, object>{{"playerDamageList", responses.PlayerDamgeList.ToList()}};

            StartGame(data);
        }
    }
	
	
	
	#region create multi game
	/// <summary>
	/// 请求联机PVP
	/// </summary>
	public static void RequestCreateMPVP(Callback<string> callback)
	{
		NViewContainerBase.Instance.RunWait();
		// Sends the room-create action with no request body. The lambda has no error parameter,
		// and only the new room id reaches the caller.
		Request(MServiceName.MPVPPackageService, MServiceAction.CreateMPVPRoomRequest, (results) => 
		{
			NViewContainerBase.StopWait();			
			var resp = com.norbelio.common.proto.client.CreateMPVPRoomResponse.ParseFrom(results[0]);			
			callback(resp.RoomId);			
		});
	}
	#endregion
	#region enter multi game
	public static void RequestEnterMultiGame(Callback<com.norbelio.common.proto.client.EnterMPVPRoomResponse> callback)
	{
		NViewContainerBase.Instance.RunWait();
		// The whole parsed enter-room response is handed to the caller unchanged.
		Request (MServiceName.MPVPPackageService, MServiceAction.EnterMPVP, (results) => {
			NViewContainerBase.StopWait();			
			var resp = com.norbelio.common.proto.client.EnterMPVPRoomResponse.ParseFrom(results[0]);			
			callback(resp);			
		});	
	}
	#endregion
	#region start multi game
	public static void RequestStartMultiGame(Callback callback)
	{
		NViewContainerBase.Instance.RunWait();
		// The reply is not parsed; the caller only learns that an answer arrived.
		Request (MServiceName.MPVPPackageService, MServiceAction.StartMPVPRequest, (results) => {
			NViewContainerBase.StopWait();			
			callback();			
		});
	}
	#endregion	
	#region 同步多人游戏是否准备
	public static void SyncMPVPReady(com.norbelio.common.proto.client.OperType operType, Callback<com.norbelio.common.proto.client.ReadyMPVPResponse> callback)
	{
		// The ready request carries only the operation type chosen by the caller.
		var request = com.norbelio.common.proto.client.ReadyMPVPRequest.CreateBuilder();
		request.OperType = operType;
		
		Request (MServiceName.MPVPPackageService, MServiceAction.MPVPReadyRequest, request.Build(), (results) => {
			NViewContainerBase.StopWait();			
			var resp = com.norbelio.common.proto.client.ReadyMPVPResponse.ParseFrom(results[0]);			
			callback(resp);			
		});
	}
	#endregion	
	#region 多人游戏倒计时
	public static void RequestMPVPCountDown(Callback<int> callback)
	{
		// Runs without a wait view and passes the remaining seconds (LastSec) from the reply to
		// the caller.
		Request(MServiceName.MPVPPackageService, MServiceAction.MPVPSecRequest, (results) => 
		{
			var resp = com.norbelio.common.proto.client.SyncMPVPSecResponse.ParseFrom(results[0]);			
			callback(resp.LastSec);			
		});	
	}
	#endregion
	#region 多人游戏结算
	public static void RequestMPVPEnd(Callback<LevelEndData> callback)
	{
		// The reply body is not read; the callback receives a newly constructed LevelEndData.
		Request(MServiceName.MPVPPackageService, MServiceAction.MPVPResultRequest, (results) => 
		{
			
			NViewContainerBase.StopWait();
			var data = new LevelEndData();
			
			callback(data);
		});
	}
	#endregion

	#region pvp对战
	/// <summary>
	/// 并发取消战斗.
	/// </summary>
	public static void LevelCancel(com.norbelio.common.proto.client.LevelType type, long levelId, Callback callback)
	{
		// Only the level type is put into the cancel request, and the callback receives no data
		// from the reply.
		NViewContainerBase.Instance.RunWait();
		var request = com.norbelio.common.proto.client.LevelCancelRequest.CreateBuilder();
		request.LevelType = type;
		Request (MServiceName.GamePackageService, MServiceAction.LevelCancelRequest, request.Build(), (results) => {
			NViewContainerBase.StopWait();
			callback();
		});
	}

    /// <summary>
    /// 并发取消战斗.
    /// </summary>
    public static void PracticeCancel(long levelId, Callback callback)
    {
        NViewContainerBase.Instance.RunWait();
        // Practice cancels go through a separate action and identify the level by id instead of by
        // type.
        var request = com.norbelio.common.proto.client.PracticeLevelCancelRequest.CreateBuilder();
        request.LevelId = levelId;
        Request(MServiceName.GamePackageService, MServiceAction.PracticeLevelCancelRequest, request.Build(), (results) =>
        {
            NViewContainerBase.StopWait();
            callback();
        });
    }

	/// <summary>
	/// 玩家队伍设置请求.
	/// </summary>
	public static void PlayerTeam(com.norbelio.common.proto.client.PlayerTeamIndex index, bool isRoomer)
	{
		// The wait view is closed before the error check, so it closes on failure too. On success
		// the team response is stored for the index, and UISelectActor replaces the current view
		// with the index, response and roomer flag under the intent keys shown.
		NViewContainerBase.Instance.RunWait();
		var request = com.norbelio.common.proto.client.PlayerTeamRequest.CreateBuilder();
		request.PlayerTeamIndex = index;
		request.HasRoom = isRoomer;
		Request(MServiceName.GamePackageService, MServiceAction.PlayerTeamRequest, request.Build(), (error, results) => {
			NViewContainerBase.Instance.CloseWait();
			if (error == 0)
			{
				var response = com.norbelio.common.proto.client.PlayerTeamResponse.ParseFrom(results[0]);
				NGlobal.MGame.SetPlayerTeam(index, response);
				NIntent intent = new NIntent();
				intent.Push("SelectTeamIndex", index);
				intent.Push("SelectData", response);
				intent.Push("SelectRoomer", isRoomer);
				NContainerLobby.Instance.ReplaceView("UISelectActor", intent);
			}
		});
	}

    /// <summary>
    /// //卡片胚胎问题.
    /// </summary>
    /// <param name="callback"></param>
    public static void RequestChangePlayerTeamHasCarbo(List<com.norbelio.common.proto.client.PlayerCardPosition> positions, Callback callback)
    {
        // The team index starts at PLAYER_TEAM_PVE and becomes SelectLevelPlayerTeamIndex only if
        // some cached team has that index.
        var request = com.norbelio.common.proto.client.UpdatePlayerTeamRequest.CreateBuilder();
        var index = com.norbelio.common.proto.client.PlayerTeamIndex.PLAYER_TEAM_PVE;
        for (int i = 0; i < NGlobal.MGame.Teams.Length; ++i)
        {
            if (NGlobal.MGame.Teams[i].Index == NGlobal.MGame.SelectLevelPlayerTeamIndex)
            {
                index = NGlobal.MGame.Teams[i].Index;
            }
            // Each cached position whose Uid matches an entry in positions is overwritten in
            // place, in every team that holds that card. If positions contains the same Uid twice,
            // the later entry wins.
            for (int j = 0; j < NGlobal.MGame.Teams[i].PositionInfos.Count; ++j)
            {
                var info = NGlobal.MGame.Teams[i].PositionInfos[j];
                for (int k = 0; k < positions.Count(); k++)
                {
                    if (info.Uid == positions[k].Uid)
                    {
                        NGlobal.MGame.Teams[i].PositionInfos[j] = positions[k];
                    }
                }
            }
        }
        // Every cached team, not only the selected one, is copied into the update request after
        // the merge.
        for (int i = 0; i < NGlobal.MGame.Teams.Length; ++i)
            request.AddTeams(com.norbelio.common.proto.client.PlayerTeam.CreateBuilder(NGlobal.MGame.Teams[i])
                .Build());

        request.SetPlayerTeamIndex(index);
        // The error code is not checked; the cached team is updated and the callback runs for any
        // reply.
        Request(MServiceName.GamePackageService, MServiceAction.UpdatePlayerTeamRequest, request.Build(), (results) =>
        {
            NGlobal.MGame.SetPlayerTeam(index, request.PlayerCardIds, request.TeamId, request.PositionInfos);
            callback();
        });
    }
	
	public static void RequestChangePlayerTeam(List<com.norbelio.common.proto.client.PlayerCardPosition> positions)
	{
		var request = com.norbelio.common.proto.client.UpdatePlayerTeamRequest.CreateBuilder();

        // The room team index is used when the player is the roomer; otherwise the level team
        // index is used.
        var index = NGlobal.MGame.SelectLevelPlayerTeamIndex;
        if (NGlobal.MGame.Roomer)
			index = NGlobal.MGame.SelectRoomPlayerTeamIndex;

        // Same merge by Uid as in the method above. The cached PositionInfos are changed here,
        // before the request is sent, and they stay changed whatever the server answers.
        for (int i = 0; i < NGlobal.MGame.Teams.Length; ++i)
        {
            for (int j = 0; j < NGlobal.MGame.Teams[i].PositionInfos.Count; ++j)
            {
                var info = NGlobal.MGame.Teams[i].PositionInfos[j];
                for (int k = 0; k < positions.Count; k++)
                {
                    if (info.Uid == positions[k].Uid)
                    {
                        NGlobal.MGame.Teams[i].PositionInfos[j] = positions[k];
                    }
                }
            }
        }

        for (int i = 0; i < NGlobal.MGame.Teams.Length; ++i)
			request.AddTeams(com.norbelio.common.proto.client.PlayerTeam.CreateBuilder(NGlobal.MGame.Teams[i])
				.Build());
		
		request.SetPlayerTeamIndex(index);
			// Picks the first cached team with the chosen index, or null when none matches.
			var playerTeam =
				NGlobal.MGame.Teams.Where(t => t.Index == index)
					.Take(1)
					.FirstOrDefault();
		
		// Falls back to team id 1 when no cached team has the chosen index.
		int teamId = 1;
		if (playerTeam != null)
			teamId = playerTeam.TeamId;

		Request(MServiceName.GamePackageService, MServiceAction.UpdatePlayerTeamRequest, request.Build(), (results) =>
        {
			// The stored team gets the caller's positions list and the team id found above; no
			// callback is given to the caller.
			NGlobal.MGame.SetPlayerTeam(index,
				teamId,
				positions);
		});
	}

	public static void DimissRoom(Callback<com.norbelio.common.proto.client.DismissRoomResponse> callback)
	{
		NViewContainerBase.Instance.RunWait ();
		// The dismiss reply is parsed and handed over without checking an error code.
		Request (MServiceName.RoomPackageService, MServiceAction.DismissRoomRequest, (results) => {
			NViewContainerBase.StopWait();
			
			var resp = com.norbelio.common.proto.client.DismissRoomResponse.ParseFrom(results[0]);
			callback(resp);
		});
	}

	public static void ExitRoom(Callback<com.norbelio.common.proto.client.ExitRoomResponse> callback)
	{
		NViewContainerBase.Instance.RunWait ();
		// The wait view stops before the error check. The caller's callback runs only on success,
		// so a failed exit never calls it.
		Request (MServiceName.RoomPackageService, MServiceAction.ExitRoomRequest, (error, results) => {
			NViewContainerBase.StopWait();
			if (error == 0) {
				var response = com.norbelio.common.proto.client.ExitRoomResponse.ParseFrom(results[0]);
				callback(response);
			}
		});
	}

	
	public static void EndRoomLevel(Callback<bool> pCallback)
	{
		NViewContainerBase.Instance.RunWait ();
		// On success only the LevelClear flag reaches the caller; the full response is only
		// logged.
		Request (MServiceName.RoomPackageService, MServiceAction.EndRoomGameRequest, (error, results) => {
			NViewContainerBase.Instance.CloseWait();
			if (error == 0) {
				var response = com.norbelio.common.proto.client.EndRoomGameResponse.ParseFrom(results[0]);
				
				Debug.Log(response);
				bool islevelclear	= response.LevelClear;
				pCallback(islevelclear);
			}
		});
	}
	
	public static void RequestQuitRoomGame(Callback callback)
	{
		NViewContainerBase.Instance.RunWait ();
		// The quit reply is parsed and logged but not passed on; the callback takes no arguments.
		Request (MServiceName.RoomPackageService, MServiceAction.QuitRoomGameRequest, (error, results) => {
			NViewContainerBase.Instance.CloseWait();
			if (error == 0) {
				var response = com.norbelio.common.proto.client.QuitRoomGameResponse.ParseFrom(results[0]);
				
				Debug.Log(response);
				callback();
			}
		});
	}
	
	public static void RequestMultiPVEStart(List<com.norbelio.common.proto.client.OwnedCardInfo> listcard, List<long> ids, List<string> names, List<int> zoneids)
	{
		NViewContainerBase.Instance.RunWait ();
		// The start action is sent with no request body. The cards, user ids, names and zone ids
		// come from the caller and go straight into the scene data. The wait view is closed only
		// in the success branch.
		Request (MServiceName.GamePackageService, MServiceAction.MPVELevelStartRequest, (error, results) => {
			if (error == 0) {
				NContainerLobby.Instance.CloseWait();
				var responses = com.norbelio.common.proto.client.MPVELevelStartResponse.ParseFrom(results[0]);
				var response = responses.LevelStartResponse;
				// The heart value comes from the outer start response, not from the inner
				// level-start response.
				NGlobal.MGame.syncHeart = responses.SyncHeart;
				
				var data = new LevelSceneData();
				data.playerCardInfo = listcard;
				data.gameType = EGameType.EGT_MPVE;
				data.monsterDropList = (response.MonsterDropList != null) ? response.MonsterDropList.ToList() : new List<string>();
				data.bossDropList = (response.BossDropList != null) ? response.BossDropList.ToList() : new List<string>();
				
				data.userids = ids;
				data.usernames = names;
				data.zoneIds = zoneids;
				
				StartGame (data);
			}
		});
	}
	
	/// <summary>
	/// Fills LevelEndData from the inner level-end response, then updates player info, hearts,
	/// courage, cards and stuff in the shared game state before calling back.
	/// </summary>
	public static void RequestMultiPVEEnd(List<com.norbelio.common.proto.client.OwnedCardInfo> listinfos, Callback<LevelEndData> callback)
	{
		NViewContainerBase.Instance.RunWait ();
		Request (MServiceName.GamePackageService, MServiceAction.MPVELevelEndRequest, (error, results) => {
			if (error == 0) {
				NViewContainerBase.Instance.CloseWait();
				var responses = com.norbelio.common.proto.client.MPVELevelEndResponse.ParseFrom(results[0]);
				
				var response = responses.LevelEndResponse;
				var data = new LevelEndData();
				data.result = response.Result;
				data.accountExpAdd = response.AccountExpAdd;
				data.actorExpAdd = response.ActorExpAdd;
				data.goldAdd = response.GoldAdd;
				data.resultStar = response.ResultStar;
				data.online = true;
				NGlobal.MGame.playerInfo = response.PlayerInfo;
				NGlobal.MGame.syncHeart = response.SyncHeart;
				NGlobal.MGame.syncCourage = response.SyncCouragePoint;
				var levelId = NGlobal.MGame.SelectLevelID;
				// The boss type comes from the map info of the currently selected level, not from
				// the reply.
				var mapInfo = NGlobal.MapInfoList[levelId];
				data.bossType = mapInfo.BossType;
				// Cards from the reply replace the cached owned cards, but the result data uses
				// the caller's listinfos instead of these cards.
				for (int i = 0; i < response.OwnedCardInfoCount; i++)
				{
					NGlobal.MActor.ReplaceOwnedCardInfo(response.OwnedCardInfoList[i]);
				}
				data.ownedCardInfo = listinfos;
				List<com.norbelio.common.proto.client.LevelDropItem> levelDrops = new List<com.norbelio.common.proto.client.LevelDropItem>();
				for (int i = 0; i < response.DropItemCount; i++)
				{
					levelDrops.Add(response.GetDropItem(i));
				}
				data.levelDropItem = levelDrops;
				
				List<com.norbelio.common.proto.client.StuffInfo> stuffDrops = new List<com.norbelio.common.proto.client.StuffInfo>();
				for (int i = 0; i < response.DropItemCount; i++)
				{
					NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfo(response.GetOwnedStuffInfo(i));
					stuffDrops.Add(response.GetOwnedStuffInfo(i));
				}
				data.ownedStuffInfo = stuffDrops;
                // Each optional reward is copied only when the reply carries it; otherwise that
                // field keeps its LevelEndData default.
                if (response.HasRoomGameOwnerReward)
					data.roomerStuff = response.RoomGameOwnerReward;
                if (response.HasRoomGameFullMemberReward)
					data.onlineStuff = response.RoomGameFullMemberReward;
                if (response.HasBecomeFastClearReward)
					data.fastStuff = response.BecomeFastClearReward;
                // The daily count is read from the outer response, unlike the rewards above, which
                // come from the inner one.
                if (responses.HasBecomeDailyCount)
					NGlobal.MGame.BecomePackage.UpdateBecomeDailyCount(responses.BecomeDailyCount);

				callback(data);
			}
		});
	}
	#endregion

	#region 关卡战斗
	/// <summary>
	/// 关卡战斗帧同步结束.
	/// </summary>
	public static void LevelEnd(Callback<LevelEndData> callback)
	{
		// No request body is sent. On success the reply updates player info, hearts, courage,
		// nightmare daily count, level data, cards and stuff, and then a LevelEndData is built for
		// the caller.
		NViewContainerBase.Instance.RunWait();
		Request(MServiceName.GamePackageService, MServiceAction.LevelEndRequest, (error, results) => 
		{
			if (error == 0)
			{
				NViewContainerBase.Instance.CloseWait();
				var response = com.norbelio.common.proto.client.LevelEndResponse.ParseFrom(results[0]);
				var data = new LevelEndData();
				data.result = response.Result;
				data.accountExpAdd = response.AccountExpAdd;
				data.actorExpAdd = response.ActorExpAdd;
				data.goldAdd = response.GoldAdd;
				data.resultStar = response.ResultStar;
				NGlobal.MGame.playerInfo = response.PlayerInfo;
				NGlobal.MGame.syncHeart = response.SyncHeart;
				NGlobal.MGame.syncCourage = response.SyncCouragePoint;
					NGlobal.MGame.LevelNightmarePackage.NightmareDailyCount = response.NightmareDailyCount;
				var levelId = NGlobal.MGame.SelectLevelID;
				var mapInfo = NGlobal.MapInfoList[levelId];
				data.bossType = mapInfo.BossType;
				//update Level
				NGlobal.MGame.ReplaceLevelData(NGlobal.MGame.SelectLevelType, response.MapData);
				var ownedCardInfo = new List<com.norbelio.common.proto.client.OwnedCardInfo>();
				var oldOwnedCardInfo = new List<com.norbelio.common.proto.client.OwnedCardInfo>();
				for (int i = 0; i < response.OwnedCardInfoCount; i++)
				{
					// The old card is read before ReplaceOwnedCardInfo runs. If the two steps were
					// swapped, old and new would be the same object state, and the before/after
					// display would show no change.
					var oldCardInfo = NGlobal.MActor.GetOwnedCardInfo(response.OwnedCardInfoList[i].ActorId);
					oldOwnedCardInfo.Add(oldCardInfo);
					//update cardinfo
					NGlobal.MActor.ReplaceOwnedCardInfo(response.OwnedCardInfoList[i]);
					ownedCardInfo.Add(response.GetOwnedCardInfo(i));
				}
				data.ownedCardInfo = ownedCardInfo;
				data.oldOwnedCardInfo = oldOwnedCardInfo;

				List<com.norbelio.common.proto.client.LevelDropItem> levelDrops = new List<com.norbelio.common.proto.client.LevelDropItem>();
				for (int i = 0; i < response.DropItemCount; i++)
				{
					levelDrops.Add(response.GetDropItem(i));
				}
				data.levelDropItem = levelDrops;

				List<com.norbelio.common.proto.client.StuffInfo> stuffDrops = new List<com.norbelio.common.proto.client.StuffInfo>();
				for (int i = 0; i < response.DropItemCount; i++)
				{
					NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfo(response.GetOwnedStuffInfo(i));
					stuffDrops.Add(response.GetOwnedStuffInfo(i));
				}
				data.ownedStuffInfo = stuffDrops;

				callback(data);
			}
		});
	}

	/// <summary>
	/// 练习模式战斗帧同步结束.
	/// </summary>
	public static void PracticeLevelEnd(long levelId, List<long> teamInfo, int iHP/*HP百分比*/, int iBossHPRatio/*boss尚存HP*/, List<NPracticeCardAttrIF> cardsAttr, Callback<LevelEndData> callback)
	{
		NViewContainerBase.Instance.RunWait();
		// The request always reports a victory with result star 2, plus the team and the final
		// card attributes built below.
		var request = com.norbelio.common.proto.client.PracticeLevelEndRequest.CreateBuilder();
		request.LevelId = levelId;
		request.ResultStar = 2;
		request.IsVictory = true;
		request.AddRangeTeamInfo(teamInfo);
		foreach(NPracticeCardAttrIF card in cardsAttr)
		{
			com.norbelio.common.proto.client.PracticeCardAttr.Builder builder = com.norbelio.common.proto.client.PracticeCardAttr.CreateBuilder();
			builder.Uid = card.GetOwnUID();
			// FinalAttack is cast to int for the request; the other attributes are copied as they
			// are.
			builder.Attack = (int)card.FinalAttack();
			builder.Power = card.Power;
			builder.Life = card.Life;
			builder.MaxLife = card.MaxLife;
			builder.AttackCount = card.AttackCount;
			builder.LifeSteal = card.LifeSteal;
			builder.Dodge = card.Dodge;
			builder.Resistance = card.Resistance;
			builder.AttackSpeed = card.AttackSpeed;
			builder.SkillInfo = card.SkillInfo;
			builder.CriticalRatio = card.CriticalRatio;
			request.AddCardsAttr(builder.Build());
		}
	
		// The reply handling matches LevelEnd, except that the level-end data is nested inside the
		// practice response.
		Request(MServiceName.PracticeLevelPackageService, MServiceAction.PracticeLevelEndRequest, request.Build(), (results) => 
		{
			NViewContainerBase.Instance.CloseWait();
			var resp = com.norbelio.common.proto.client.PracticeLevelEndResponse.ParseFrom(results[0]);
			var response = resp.LevelEndResponse;
			LevelEndData data = new LevelEndData();
			data.result = response.Result;
			data.accountExpAdd = response.AccountExpAdd;
			data.actorExpAdd = response.ActorExpAdd;
			data.goldAdd = response.GoldAdd;
			data.resultStar = response.ResultStar;
			NGlobal.MGame.playerInfo = response.PlayerInfo;
			NGlobal.MGame.syncHeart = response.SyncHeart;
			NGlobal.MGame.syncCourage = response.SyncCouragePoint;
			var mapInfo = NGlobal.MapInfoList[NGlobal.MGame.SelectLevelID];
			data.bossType = mapInfo.BossType;
			//update Level
			NGlobal.MGame.ReplaceLevelData(NGlobal.MGame.SelectLevelType, response.MapData);
			List<com.norbelio.common.proto.client.OwnedCardInfo> ownedCardInfo = new List<com.norbelio.common.proto.client.OwnedCardInfo>();
			List<com.norbelio.common.proto.client.OwnedCardInfo> oldOwnedCardInfo = new List<com.norbelio.common.proto.client.OwnedCardInfo>();
			for (int i = 0; i < response.OwnedCardInfoCount; i++)
			{
				var oldCardInfo = NGlobal.MActor.GetOwnedCardInfo(response.OwnedCardInfoList[i].ActorId);
				oldOwnedCardInfo.Add(oldCardInfo);
				//update cardinfo
				NGlobal.MActor.ReplaceOwnedCardInfo(response.OwnedCardInfoList[i]);
				ownedCardInfo.Add(response.GetOwnedCardInfo(i));
			}
			data.ownedCardInfo = ownedCardInfo;
			data.oldOwnedCardInfo = oldOwnedCardInfo;

			List<com.norbelio.common.proto.client.LevelDropItem> levelDrops = new List<com.norbelio.common.proto.client.LevelDropItem>();
			for (int i = 0; i < response.DropItemCount; i++)
			{
				levelDrops.Add(response.GetDropItem(i));
			}
			data.levelDropItem = levelDrops;

			List<com.norbelio.common.proto.client.StuffInfo> stuffDrops = new List<com.norbelio.common.proto.client.StuffInfo>();
			for (int i = 0; i < response.DropItemCount; i++)
			{
				NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfo(response.GetOwnedStuffInfo(i));
				stuffDrops.Add(response.GetOwnedStuffInfo(i));
			}
			data.ownedStuffInfo = stuffDrops;
			// A three-star mark is added only when the current round is at most the map's
			// fastClean value and no boss HP remains. Example: with fastClean 5 and a boss HP
			// ratio of 0, round 4 qualifies but round 6 does not.
			if(	(NContainerGame.Instance.CurrentRound <= mapInfo.fastClean && iBossHPRatio == 0))//残留HP<=0
			{
				NGlobal.MGame.LevelInfoPackage.AddLevel3Star (NGlobal.MGame.SelectLevelID);
			}
			callback(data);
		});
	}

	/// <summary>
	/// 无尽试炼战斗帧同步结束.
	/// </summary>
	public static void BecomeLevelEnd(long levelId, int wave, Callback<LevelEndData> callback)
	{
		NViewContainerBase.Instance.RunWait();
		// The endless-trial end request always reports a victory with star 2, together with the
		// reached wave and the level id.
		var request = com.norbelio.common.proto.client.BecomeEndRequest.CreateBuilder ();
		request.IsVictory = true;
		request.LevelId = levelId;
		request.ResultStar = 2;
        request.Wave = wave;
		Request(MServiceName.GamePackageService, MServiceAction.BecomeEndRequest, request.Build(), (results) => 
		{
			NViewContainerBase.Instance.CloseWait();
			var resp = com.norbelio.common.proto.client.BecomeEndResponse.ParseFrom(results[0]);
			var response = resp.LevelEndResponse;
			LevelEndData data = new LevelEndData();
			data.result = response.Result;
			data.accountExpAdd = response.AccountExpAdd;
			data.actorExpAdd = response.ActorExpAdd;
			data.goldAdd = response.GoldAdd;
			data.resultStar = response.ResultStar;
			// Here the three-star mark depends on the result star the server returns, not on round
			// or HP checks.
			if(data.resultStar == 3)
			{
				NGlobal.MGame.LevelInfoPackage.AddLevel3Star(NGlobal.MGame.SelectLevelID);
			}
			NGlobal.MGame.playerInfo = response.PlayerInfo;
			NGlobal.MGame.syncHeart = response.SyncHeart;
			NGlobal.MGame.syncCourage = response.SyncCouragePoint;
			var mapInfo = NGlobal.MapInfoList[NGlobal.MGame.SelectLevelID];
			data.bossType = mapInfo.BossType;
			List<com.norbelio.common.proto.client.OwnedCardInfo> ownedCardInfo = new List<com.norbelio.common.proto.client.OwnedCardInfo>();
			List<com.norbelio.common.proto.client.OwnedCardInfo> oldOwnedCardInfo = new List<com.norbelio.common.proto.client.OwnedCardInfo>();
			for (int i = 0; i < response.OwnedCardInfoCount; i++)
			{
				var oldCardInfo = NGlobal.MActor.GetOwnedCardInfo(response.OwnedCardInfoList[i].ActorId);
				oldOwnedCardInfo.Add(oldCardInfo);
				//update cardinfo
				NGlobal.MActor.ReplaceOwnedCardInfo(response.OwnedCardInfoList[i]);
				ownedCardInfo.Add(response.GetOwnedCardInfo(i));
			}
			data.ownedCardInfo = ownedCardInfo;
			data.oldOwnedCardInfo = oldOwnedCardInfo;
			// The fast-clear reward and the daily count are read from the outer response, while
			// all other fields come from the nested level-end response.
			if(resp.HasBecomeFastClearReward)
				data.fastStuff = resp.BecomeFastClearReward;
			
			List<com.norbelio.common.proto.client.LevelDropItem> levelDrops = new List<com.norbelio.common.proto.client.LevelDropItem>();
			for (int i = 0; i < response.DropItemCount; i++)
			{
				levelDrops.Add(response.GetDropItem(i));
			}
			data.levelDropItem = levelDrops;
			
			List<com.norbelio.common.proto.client.StuffInfo> stuffDrops = new List<com.norbelio.common.proto.client.StuffInfo>();
			for (int i = 0; i < response.DropItemCount; i++)
			{
				NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfo(response.GetOwnedStuffInfo(i));
				stuffDrops.Add(response.GetOwnedStuffInfo(i));
			}
			data.ownedStuffInfo = stuffDrops;

			if (resp.HasBecomeDailyCount)
				NGlobal.MGame.BecomePackage.UpdateBecomeDailyCount(resp.BecomeDailyCount);
			
			callback(data);
		});
	}

	#endregion
}
