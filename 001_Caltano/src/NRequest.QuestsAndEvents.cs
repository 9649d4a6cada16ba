/*
 * Wraps client requests for daily quests, timed events, chapter star boxes, the demon tower, the
 * cloister, the god road, purchase results, activation codes, multiplayer kick-outs and guilds as
 * static methods of a partial request class. Most methods follow one pattern: show the wait
 * overlay, fill a protocol-buffer request builder, and send it under a message name through
 * NManagerNet. The reply handler then closes the overlay, parses results[0] into the matching
 * response type, writes the data into shared state under NGlobal.MGame or NGlobal.MActor, and
 * invokes the caller's callback. Several handlers invoke the callback only when the response
 * reports success, so callers cannot count on it firing. The cloister start and mop-up calls chain
 * two requests, and the second is sent only after the team save returns error 0. The reward
 * screens compute gains by subtracting cached player and item counts from the new ones, so the
 * cache replacement must stay after that subtraction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using com.norbelio.common.proto.client;
using UnityEngine;

public partial class NRequest
{
    //获取任务
    public static void GetQuest(com.norbelio.common.proto.client.FunctionType eT, Callback callback)
    {
        // Fetches the quest list for the given function type. The data is stored and the callback
        // invoked only when the response's Result is true, so on failure the caller gets nothing
        // after the overlay closes.
        NViewContainerBase.Instance.RunWait();
        com.norbelio.common.proto.client.GetDayQuestRequest.Builder builder = com.norbelio.common.proto.client.GetDayQuestRequest.CreateBuilder();
        builder.FunctionType = eT;
        NManagerNet.Instance.SendMessage("GetDayQuest", (error, results) =>
        {
            NViewContainerBase.Instance.CloseWait();
            com.norbelio.common.proto.client.GetDayQuestResponse response = com.norbelio.common.proto.client.GetDayQuestResponse.ParseFrom(results[0]);

            if (response.Result)
            {
                // Copies each quest out of the response by index so the package receives a plain
                // List. With zero quests it stores an empty list together with DailyFinish.
                List<com.norbelio.common.proto.client.DayQuest> questList = new List<com.norbelio.common.proto.client.DayQuest>();
                for (int i = 0; i < response.QuestListCount; i++)
                {
                    questList.Add(response.GetQuestList(i));
                }
                // The package receives the function type as an int, so quest data is passed under
                // the enum's numeric value.
                NGlobal.MGame.DayQuestPackage.SetDayQuestData((int)eT, response.DailyFinish, questList);
                callback.Invoke();
            }

        }, builder.Build());
    }
    
    /// <summary>
    /// Loads the player's event list into the activity package. Within this file, only this method
    /// sets IsOpened; otherwise it matches GetActivityTimeLimitTab below.
    /// </summary>
    public static void GetActivityTimeLimit(Callback callback)
    {
        NViewContainerBase.Instance.RunWait();
        com.norbelio.common.proto.client.GetPlayerEventRequest.Builder builder = com.norbelio.common.proto.client.GetPlayerEventRequest.CreateBuilder();
        NManagerNet.Instance.SendMessage("GetPlayerEvent", (error, results) =>
        {
            NViewContainerBase.Instance.CloseWait();

            com.norbelio.common.proto.client.GetPlayerEventResponse response = com.norbelio.common.proto.client.GetPlayerEventResponse.ParseFrom(results[0]);
            List<com.norbelio.common.proto.client.PlayerEvent> eventList = new List<com.norbelio.common.proto.client.PlayerEvent>();

            for (int i = 0; i < response.PlayerEventCount; i++)
            {
                eventList.Add(response.GetPlayerEvent(i));
            }
            
            // Sorting happens before SetData, so the package receives the events already in
            // ComparePlayerEvent order. The response has no result check here, so the callback
            // always runs once a reply arrives.
            eventList.Sort(NGlobal.MGame.ActivityPackage.ComparePlayerEvent);
            NGlobal.MGame.ActivityPackage.SetData(eventList);
            NGlobal.MGame.ActivityPackage.IsOpened = 1;
            NGlobal.MGame.ActivityPackage.IsTodayFinish = response.TodayFinished;
            callback.Invoke();
        }, builder.Build());
    }

    /// <summary>
    /// Uses the same request and handling as GetActivityTimeLimit but leaves IsOpened unchanged. It
    /// refreshes the list and TodayFinish without touching that flag.
    /// </summary>
    public static void GetActivityTimeLimitTab(Callback callBack)
	{
		NViewContainerBase.Instance.RunWait();
		com.norbelio.common.proto.client.GetPlayerEventRequest.Builder builder = com.norbelio.common.proto.client.GetPlayerEventRequest.CreateBuilder ();
		NManagerNet.Instance.SendMessage ("GetPlayerEvent", (error, results) => 
		{
			NViewContainerBase.Instance.CloseWait ();

			com.norbelio.common.proto.client.GetPlayerEventResponse response = com.norbelio.common.proto.client.GetPlayerEventResponse.ParseFrom (results [0]);
			List<com.norbelio.common.proto.client.PlayerEvent> eventList = new List<com.norbelio.common.proto.client.PlayerEvent> ();

			for (int i = 0; i < response.PlayerEventCount; i++) {
				eventList.Add (response.GetPlayerEvent (i));
			}

			eventList.Sort (NGlobal.MGame.ActivityPackage.ComparePlayerEvent);
			NGlobal.MGame.ActivityPackage.SetData (eventList);
            NGlobal.MGame.ActivityPackage.IsTodayFinish = response.TodayFinished;
			callBack.Invoke ();
		}, builder.Build ());
	}

    /// <summary>
    /// Claims the reward of the event identified by tag. Each of two error codes shows its own tip
    /// and returns early, which skips the callback and leaves the cached event as it was. Any other
    /// result replaces the event entry and passes the response on.
    /// </summary>
    public static void GetPlayEventReward(int tag, Callback<com.norbelio.common.proto.client.GetPlayerEventRewardResponse> callback)
    {
		NViewContainerBase.Instance.RunWait();
		com.norbelio.common.proto.client.GetPlayerEventRewardRequest.Builder builder = com.norbelio.common.proto.client.GetPlayerEventRewardRequest.CreateBuilder ();
		builder.Tag = tag;
		NManagerNet.Instance.SendMessage ("GetPlayerEventReward", (error, results) => 
		{
			NViewContainerBase.Instance.CloseWait ();

			com.norbelio.common.proto.client.GetPlayerEventRewardResponse response = com.norbelio.common.proto.client.GetPlayerEventRewardResponse.ParseFrom (results [0]);

			if (response.Result.Equals (com.norbelio.common.proto.client.ActivityErrorCode.ACTIVITY_ERROR_UNFINFISH)) {
				NContainerLobby.Instance.OpenTips (NManagerLanguage.TextByKeyAndValue (2141));
				return;
			} else if (response.Result.Equals (com.norbelio.common.proto.client.ActivityErrorCode.ACTIVITY_ERROR_HAVE_GOT_AWARD)) {
				NContainerLobby.Instance.OpenTips (NManagerLanguage.TextByKeyAndValue (2142));
				return;
			}

			// The cached event is replaced before the callback runs, so anything the callback
			// reads from the package already reflects the claim.
			NGlobal.MGame.ActivityPackage.ReplacePlayerEventInfo (response.PlayerEvent);

			com.norbelio.common.proto.client.PlayerEvent targetEvent = response.PlayerEvent;
			// Only a one-time purchase event whose target is BATTLE_PVP_WIN_3 triggers the
			// RatedGame call with the key and value shown. Every other event goes straight to the
			// callback.
			if (targetEvent.Type == (int)ActivityType.ACTIVITY_TYPE_PURCHASE_ONETIME && targetEvent.Target == (int)PurchaseEventReason.BATTLE_PVP_WIN_3)
			{
				NManagerPlatform.Instance.RatedGame("FirstEnterEightDays7", 2);
			}

			callback.Invoke(response);
		}, builder.Build ());
    }

    /// <summary>
    /// Pulls the current sync-event snapshot and hands the whole response to the activity package
    /// before the callback runs.
    /// </summary>
    public static void GetSyncEvent(Callback callback)
    {
        NViewContainerBase.Instance.RunWait();
        com.norbelio.common.proto.client.SyncEventRequest.Builder builder = com.norbelio.common.proto.client.SyncEventRequest.CreateBuilder();
        NManagerNet.Instance.SendMessage("SyncEvent", (error, results) =>
        {
            NViewContainerBase.Instance.CloseWait();
            com.norbelio.common.proto.client.SyncEventResponse response = com.norbelio.common.proto.client.SyncEventResponse.ParseFrom (results [0]);
            NGlobal.MGame.ActivityPackage.SetSyncEvents(response);
            callback.Invoke();
        }, builder.Build());
    }

    /// <summary>
    /// Claims a sync-event reward described by type, eventType and eventNum, all three copied
    /// straight into the request.
    /// </summary>
    public static void GetSyncEventReward(int type, int eventType, int eventNum, Callback<com.norbelio.common.proto.client.EventRewardResponse> callback)
    {
        NViewContainerBase.Instance.RunWait();
        com.norbelio.common.proto.client.EventRewardRequest.Builder builder = com.norbelio.common.proto.client.EventRewardRequest.CreateBuilder();
        builder.Type = type;
        builder.EventType = eventType;
        builder.EventNum = eventNum;
        
        NManagerNet.Instance.SendMessage("EventReward", (error, results) => {
			NViewContainerBase.Instance.CloseWait ();

			com.norbelio.common.proto.client.EventRewardResponse response = com.norbelio.common.proto.client.EventRewardResponse.ParseFrom (results [0]);

			// Response fields are checked in a fixed priority: continue-day items first, then
			// items, then the one-time purchase. Only the first one present is written back. A
			// response with none of them changes no cached data but still reaches the callback.
			if (response.HasContinueDayItems) {
				NGlobal.MGame.ActivityPackage.ReplaceSyncEventContinueDay0 (response.ContinueDayItems);
			} else if (response.HasItems) {
				NGlobal.MGame.ActivityPackage.ReplaceSyncEventItem0 (response.Items);
			} else if(response.HasPurchaseOneTime)
            {
                NGlobal.MGame.ActivityPackage.ReplaceSyncPurchaseOneTime(response.PurchaseOneTime);
            }
			
			callback.Invoke (response);

		}, builder.Build());
    }

    /// <summary>
    /// Has no RunWait call of its own; the handler calls NRequest.StopWait. The raw response then
    /// goes to the callback, and nothing is stored in shared state.
    /// </summary>
    public static void GetMonthPacket(Callback<com.norbelio.common.proto.client.GetMonthPacketResponse> callback)
    {
        com.norbelio.common.proto.client.GetMonthPacketRequest.Builder builder = com.norbelio.common.proto.client.GetMonthPacketRequest.CreateBuilder();
        NManagerNet.Instance.SendMessage("GetMonthPacket", (error, results) =>
        {
            NRequest.StopWait();
            com.norbelio.common.proto.client.GetMonthPacketResponse response = com.norbelio.common.proto.client.GetMonthPacketResponse.ParseFrom(results[0]);

            callback.Invoke(response);

        }, builder.Build());
    }

    //获取章节宝箱领取
    public static void GetChapterStarAward(int chapter, int eliteOrCommon, com.norbelio.common.proto.client.ChapterStarAwardType starAwardType, Callback callback)
    {
        // Claims a chapter star box for the given chapter, level kind and award tier.
        // eliteOrCommon is sent as an int and later cast to LevelType, so its values have to line
        // up with that enum.
        NViewContainerBase.Instance.RunWait();
        com.norbelio.common.proto.client.GetChapterStarAwardRequest.Builder builder = com.norbelio.common.proto.client.GetChapterStarAwardRequest.CreateBuilder();
        builder.Chapter = chapter;
        builder.EliteOrCommon = eliteOrCommon;
        builder.StarAwardType = starAwardType;
        NManagerNet.Instance.SendMessage("GetChapterStarAward", (error, results) =>
        {
            NViewContainerBase.Instance.CloseWait();
            com.norbelio.common.proto.client.GetChapterStarAwardResponse response = com.norbelio.common.proto.client.GetChapterStarAwardResponse.ParseFrom(results[0]);

            if (response.Result)
            {
                // On success, the whole player info is replaced from the response and the claim
                // state for this chapter, level type and tier is reset. "_starBoxData" is then
                // broadcast with "_chapter" and "_pveType" for listeners.
                NGlobal.MGame.playerInfo = response.Res.PlayerInfo;
                NContainerLobby.Instance.OpenTips(NManagerLanguage.TextByKeyAndValue(202));
                NGlobal.MGame.StarAwardPackage.ResetIsGetData(chapter, (LevelType)eliteOrCommon, starAwardType);
                NIntent intent = new NIntent();
                intent.Push("_chapter", chapter);
                intent.Push("_pveType", eliteOrCommon);
                NForestRoot.Broadcast("_starBoxData", intent);

                callback.Invoke();
            }
            else
            {
                // On failure, the star award data is rebuilt from the server's SyncData list and
                // the view is popped with BackView. The callback is not invoked on this branch.
                NContainerLobby.Instance.OpenTips(NManagerLanguage.TextByKeyAndValue(203));
                NGlobal.MGame.StarAwardPackage.InitData(response.SyncData.DatasList);
                NViewContainerBase.Instance.BackView();
            }

        }, builder.Build());
    }

	/// <summary>
	/// Loads the demon tower state and stores the full response in PataPackage before the callback
	/// runs.
	/// </summary>
	public static void GetDemonTowerInfo(Callback callBack)
	{
		NViewContainerBase.Instance.RunWait();
		com.norbelio.common.proto.client.SyncDemonTowerRequest.Builder builder = com.norbelio.common.proto.client.SyncDemonTowerRequest.CreateBuilder ();
		NManagerNet.Instance.SendMessage ("SyncDemonTower", (error, results) => {
			NViewContainerBase.Instance.CloseWait ();
			com.norbelio.common.proto.client.SyncDemonTowerResponse response = com.norbelio.common.proto.client.SyncDemonTowerResponse.ParseFrom (results [0]);
			NGlobal.MGame.PataPackage.SetSyncDemonTower (response);
			callBack.Invoke ();
		}, builder.Build ());
	}

	/// <summary>
	/// Claims the tower's box reward. The nested Res holds the tower state, which is stored before
	/// the response goes to the callback.
	/// </summary>
	public static void GetDemonTowerLayerReward(Callback<com.norbelio.common.proto.client.DemonTowerBoxRewardResponse> callback)
	{
		NViewContainerBase.Instance.RunWait();
		com.norbelio.common.proto.client.DemonTowerBoxRewardRequest.Builder builder = com.norbelio.common.proto.client.DemonTowerBoxRewardRequest.CreateBuilder ();
		NManagerNet.Instance.SendMessage ("DemonTowerBoxReward", (error, results) => {
			NViewContainerBase.Instance.CloseWait ();
			com.norbelio.common.proto.client.DemonTowerBoxRewardResponse response = com.norbelio.common.proto.client.DemonTowerBoxRewardResponse.ParseFrom (results [0]);
			NGlobal.MGame.PataPackage.SetSyncDemonTower (response.Res);
			callback.Invoke (response);
		}, builder.Build ());
	}

	/// <summary>
	/// Skips a demon tower layer and applies everything the reply carries: cards, rewards and tower
	/// state.
	/// </summary>
	public static void GetDemonTowerSkipLayer(Callback callback)
	{
		NViewContainerBase.Instance.RunWait();
		com.norbelio.common.proto.client.DemonTowerSkipLayerRequest.Builder builder = com.norbelio.common.proto.client.DemonTowerSkipLayerRequest.CreateBuilder ();
		NManagerNet.Instance.SendMessage ("DemonTowerSkipLayer", (error, results) => {
			NViewContainerBase.Instance.CloseWait ();
			com.norbelio.common.proto.client.DemonTowerSkipLayerResponse response = com.norbelio.common.proto.client.DemonTowerSkipLayerResponse.ParseFrom (results [0]);
			// Each returned card goes through ReplaceOwnedCardInfo, then the bundled rewards are
			// applied, so both updates are in place before the callback.
			for (int i = 0; i < response.OwnedCardInfoCount; i++) {
				NGlobal.MActor.ReplaceOwnedCardInfo (response.OwnedCardInfoList [i]);
			}
			NGlobal.MGame.UpdataAllCommonReward (response.Rewards.PlayerInfo, response.Rewards.OwnedStuffInfoList, response.Rewards.OwnedCardInfoList, response.Rewards.ShowNewCardList);
			NGlobal.MGame.PataPackage.SetSyncDemonTower (response.Res);
			// SLayer is assigned after SetSyncDemonTower, so whatever that call sets, SLayer ends
			// up holding response.Res.Layer.
			NGlobal.MGame.PataPackage.SLayer = response.Res.Layer;
			callback.Invoke ();
		}, builder.Build ());
	}


	/// <summary>
	/// Starts a cloister battle in two steps. First it saves the chosen team under the given team
	/// index. Only when that returns error 0 does it record the team locally and send CloisterStart
	/// for the rank in SelectCloisterRank. The overlay opened here is closed in the inner handler's
	/// success branch.
	/// </summary>
	public static void GetCloisterStart(com.norbelio.common.proto.client.PlayerTeamIndex index, string playerids, int teamid)
	{
		NViewContainerBase.Instance.RunWait();
		com.norbelio.common.proto.client.SetPlayerTeamRequest.Builder builder = com.norbelio.common.proto.client.SetPlayerTeamRequest.CreateBuilder();
		builder.TeamIndex = index;
		builder.PlayerIds = playerids;
		builder.SelectTeam = teamid;
		NManagerNet.Instance.SendMessage("SetPlayerTeam",(error,results)=>
		{
			if (error == 0) {
				// The local team is recorded only after the server has accepted it, so the local
				// copy never runs ahead of the saved one.
				NGlobal.MGame.SetPlayerTeam (index, playerids, teamid);

				com.norbelio.common.proto.client.CloisterStartRequest.Builder b = com.norbelio.common.proto.client.CloisterStartRequest.CreateBuilder ();
				b.Ranking = NGlobal.MGame.SelectCloisterRank;
				NManagerNet.Instance.SendMessage("CloisterStart",(error2,results2)=>{
					if(error2 == 0)
					{
						NViewContainerBase.Instance.CloseWait();
					com.norbelio.common.proto.client.CloisterStartResponse response = com.norbelio.common.proto.client.CloisterStartResponse.ParseFrom (results2 [0]);
					com.norbelio.common.proto.client.LevelStartResponse levelStart = response.LevelStart;
						// arm1Info collects the player's side. Each card also goes through
						// ReplaceOwnedCardInfo so the cached card matches the one used in battle.
						List<com.norbelio.common.proto.client.OwnedCardInfo> arm1Info = new List<com.norbelio.common.proto.client.OwnedCardInfo> ();
						for (int i = 0; i < levelStart.OwnedCardInfoCount; i++) {
                            NGlobal.MActor.ReplaceOwnedCardInfo(levelStart.OwnedCardInfoList[i]);
							arm1Info.Add (levelStart.OwnedCardInfoList [i]);
						}
						// Pads the player side to four slots with cards whose Id and ActorId are
						// EmptyActorID. For example, two returned cards gain two placeholders,
						// while four or more gain none and the list is not trimmed.
						for (int i = arm1Info.Count; i < 4; i++) {
							com.norbelio.common.proto.client.OwnedCardInfo.Builder build = com.norbelio.common.proto.client.OwnedCardInfo.CreateBuilder ();
							build.Id = NConstValue.EmptyActorID;
							build.ActorId = NConstValue.EmptyActorID;
							arm1Info.Add (build.Build ());
						}

						// The enemy side is copied, without padding, from the cloister item cached
						// for the selected rank. The scene then starts as EGT_Cloister with both
						// lists.
						com.norbelio.common.proto.client.CloisterItemMessage myItem = NGlobal.MGame.CloisterPackage.GetItemByRank (NGlobal.MGame.SelectCloisterRank);
						List<com.norbelio.common.proto.client.OwnedCardInfo> arm2Info = new List<com.norbelio.common.proto.client.OwnedCardInfo> ();
						for (int i = 0; i < myItem.OwnedCardInfosCount; i++) {
							arm2Info.Add (myItem.OwnedCardInfosList [i]);
						}
						LevelSceneData data = new LevelSceneData ();
						data.playerCardInfo = arm1Info;
						data.enemyPlayerCardInfo = arm2Info;
						data.gameType = EGameType.EGT_Cloister;
						NRequest.StartGame (data);
					}
					},b.Build());
			}
		},builder.Build());
	}

	/// <summary>
	/// Reports the end of a demon tower battle through DemonTowerEnd. The win flag compares eBR
	/// with EBR_Win through int casts. Gold and type are sent, and the strings arrowHp and arrowMp
	/// are each added as one entry of the repeated target fields.
	/// </summary>
	public static void WinGuildGame(EBattleRes eBR, int type, int gold, List<int> targetHp, List<int> targetMp, string arrowHp, string arrowMp, Callback<LevelEndData> callback)
	{
		NViewContainerBase.Instance.RunWait();
		com.norbelio.common.proto.client.DemonTowerEndRequest.Builder builder = com.norbelio.common.proto.client.DemonTowerEndRequest.CreateBuilder ();
		builder.Win = (int)eBR == (int)EBattleRes.EBR_Win;
		builder.Gold = gold;
		builder.Type = type;
		builder.AddTargetHp (arrowHp);
		builder.AddTargetMp (arrowMp);
		NManagerNet.Instance.SendMessage ("DemonTowerEnd", (error, results) => {
			NViewContainerBase.Instance.CloseWait ();
			com.norbelio.common.proto.client.DemonTowerEndResponse response = com.norbelio.common.proto.client.DemonTowerEndResponse.ParseFrom (results [0]);
			LevelEndData data = new LevelEndData ();
			data.result = (int)eBR == (int)EBattleRes.EBR_Win;

			List<com.norbelio.common.proto.client.OwnedCardInfo> newCardInfo = new List<com.norbelio.common.proto.client.OwnedCardInfo> ();

			// If exactly one demon tower mercenary is cached and its card Id matches, the
			// mercenary is rebuilt through ToBuilder and Build because protocol-buffer messages
			// are immutable. Any other card goes to ReplaceOwnedCardInfo. Every card is added to
			// the result list either way.
			for(int e = 0; e < response.OwnedCardInfoCount; e++)
			{
				if (NGlobal.MGame.demonTowerMercenaryInfo.Count == 1 && NGlobal.MGame.demonTowerMercenaryInfo [0].OwnedCardInfo.Id == response.OwnedCardInfoList [e].Id) {
					MercenaryInfo.Builder b = NGlobal.MGame.demonTowerMercenaryInfo [0].ToBuilder ();
					b.OwnedCardInfo = response.OwnedCardInfoList [e];
					NGlobal.MGame.demonTowerMercenaryInfo [0] = b.Build ();
				}
				else {
					NGlobal.MActor.ReplaceOwnedCardInfo (response.OwnedCardInfoList [e]);
				}
				newCardInfo.Add(response.OwnedCardInfoList [e]);
			}

			data.ownedCardInfo = newCardInfo;
			data.oldOwnedCardInfo = newCardInfo;

            // Player info is replaced and PataMaxLayer is called only when the response carries
            // PlayerInfo. The tower state is synced in every case before the callback.
            if(response.HasPlayerInfo)
            {
                NGlobal.MGame.playerInfo = response.PlayerInfo;
                NGlobal.MBehavior.PataMaxLayer();
            }

			NGlobal.MGame.PataPackage.SetSyncDemonTower (response.Res);
			callback.Invoke(data);
		}, builder.Build ());
	}

	/// <summary>
	/// Reports a cloister clear for the selected rank. Unless Result is true, nothing is updated
	/// and the callback is not invoked.
	/// </summary>
	public static void WinCloister(EBattleRes eBR, Callback<LevelEndData> callback)
	{
		NViewContainerBase.Instance.RunWait();
		com.norbelio.common.proto.client.CloisterClearRequest.Builder builder = com.norbelio.common.proto.client.CloisterClearRequest.CreateBuilder ();
		builder.Ranking = NGlobal.MGame.SelectCloisterRank;
		NManagerNet.Instance.SendMessage ("CloisterClear", (error, results) => {
			NViewContainerBase.Instance.CloseWait ();
			com.norbelio.common.proto.client.CloisterClearResponse response = com.norbelio.common.proto.client.CloisterClearResponse.ParseFrom (results[0]);
			if(response.Result)
			{
				LevelEndData data = new LevelEndData();
				List<com.norbelio.common.proto.client.StuffInfo> newStuffInfo = new List<com.norbelio.common.proto.client.StuffInfo>();
				// Each returned item stack replaces the cached stack in StuffInfoPackage before
				// the result data is handed out.
				for(int i = 0; i < response.StuffInfosCount; i++)
				{
					NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfo(response.StuffInfosList[i]);
					newStuffInfo.Add(response.StuffInfosList[i]);
				}
				// The cloister item for the selected rank is overwritten with the returned
				// RuneItem, so its enemy list reflects the server's new state.
				NGlobal.MGame.CloisterPackage.ReplaceCloisterItem(NGlobal.MGame.SelectCloisterRank, response.RuneItem);

				// playerinfo is filled only on a win and set to null otherwise, so result-screen
				// code reading it has to handle null for losses.
				if((int)eBR == (int)EBattleRes.EBR_Win)
				{
					data.playerinfo = response.PlayerInfo;
				}
				else
				{
					data.playerinfo = null;
				}
				// The callback runs before CloisterOver, so the result data is delivered first.
				callback.Invoke(data);
			    NGlobal.MBehavior.CloisterOver();
			}			
		}, builder.Build ());
	}

	/// <summary>
	/// Runs a cloister mop-up with the same two-step chain as GetCloisterStart. The team is always
	/// saved under CLOISTER_MOPUP_TEAM, and the mop-up is sent for SelectCloisterRank.
	/// </summary>
	public static void GetCloisterMopUp(int ranking, string playerids, int teamid)
	{
		NViewContainerBase.Instance.RunWait();
		com.norbelio.common.proto.client.SetPlayerTeamRequest.Builder builder = com.norbelio.common.proto.client.SetPlayerTeamRequest.CreateBuilder();
		builder.TeamIndex = com.norbelio.common.proto.client.PlayerTeamIndex.CLOISTER_MOPUP_TEAM;
		builder.PlayerIds = playerids;
		builder.SelectTeam = teamid;
		NManagerNet.Instance.SendMessage("SetPlayerTeam",(error,results)=>
		{
			if (error == 0) {
				NGlobal.MGame.SetPlayerTeam (com.norbelio.common.proto.client.PlayerTeamIndex.CLOISTER_MOPUP_TEAM, playerids, teamid);
				com.norbelio.common.proto.client.CloisterMopUpRequest.Builder b = com.norbelio.common.proto.client.CloisterMopUpRequest.CreateBuilder ();
				b.Ranking = NGlobal.MGame.SelectCloisterRank;
				
				// Builds one "0,0;" entry per enemy card of the cloister item at index
				// SelectCloisterRank - 1. For example, three enemy cards give "0,0;0,0;0,0;", and
				// with no cards the string stays empty.
				string ehp = string.Empty;
				com.norbelio.common.proto.client.CloisterItemMessage targetItem = NGlobal.MGame.CloisterPackage.GetItem (NGlobal.MGame.SelectCloisterRank - 1);
				for (int i = 0; i < targetItem.OwnedCardInfosCount; i++) {
					ehp += string.Format ("0,0;");
				}

				b.Enemyhpmp = ehp;
				
				NManagerNet.Instance.SendMessage ("CloisterMopUp", (results2) => {
					NViewContainerBase.Instance.CloseWait ();
					com.norbelio.common.proto.client.CloisterMopUpResponse response = com.norbelio.common.proto.client.CloisterMopUpResponse.ParseFrom (results2 [0]);

					// Splits the team string on ';' and keeps only ids that parse to a nonzero
					// int. For example, "12;0;x;7" yields [12, 7], because a failed parse leaves
					// 0. The freeze list is extended only when something is kept.
					string[] ids = playerids.Split(';');
					List<int> freezeid = new List<int>();
					for (int i = 0; i < ids.Length; i++) {
						int id = 0;
						Int32.TryParse (ids [i], out id);
						if (id != 0) {
							freezeid.Add (id);
						}
					}
					if (freezeid.Count > 0) {
						NGlobal.MGame.CloisterPackage.AddFreezeIdList (freezeid);
					}

					NGlobal.MGame.CloisterPackage.ReplaceCloisterItem (NGlobal.MGame.SelectCloisterRank, response.RuneItem);
					
					// Gold gained is the response gold minus the cached gold. The cache still
					// holds the old value because playerInfo is replaced only in the reward
					// panel's handler. For example, going from 500 to 650 gives 150, while zero or
					// a loss adds no entry.
					int gold = response.PlayerInfo.Gold - NGlobal.MGame.playerInfo.Gold;
					ArrayList rewardList = new ArrayList();
					if (gold > 0) {
						NRewardItemData rewardItemData = new NRewardItemData ();
						rewardItemData.AwardType = CommonAwardType.COMMON_AWARD_GOLD;
						rewardItemData.AwardCount = gold;
						rewardList.Add (rewardItemData);
					}

					// For each item stack, the reward is the new count minus the cached count, or
					// the whole new count when the item was not cached. For example, cached 5 and
					// returned 8 give 3.
					for (int i = 0; i < response.StuffInfosCount; i++) {
						int itemId = response.StuffInfosList [i].ItemId;
						
						com.norbelio.common.proto.client.StuffInfo oldStuff = NGlobal.MGame.StuffInfoPackage.GetStuffInfoByItemId (itemId);
						
						com.norbelio.common.proto.client.StuffInfo stuff = response.StuffInfosList [i];
						NRewardItemData rewardItemData = new NRewardItemData ();
						rewardItemData.AwardType = CommonAwardType.COMMON_AWARD_STUFFINFO;
						rewardItemData.AwardId = itemId;
						if (oldStuff != null) {
							rewardItemData.AwardCount = stuff.Count - oldStuff.Count;
						} else {
							rewardItemData.AwardCount = stuff.Count;
						}
						rewardList.Add (rewardItemData);
					}

					// Pops two views, then opens the reward panel. Player info and item caches are
					// written only when that panel's handler runs, while CloisterOver is called
					// right after the panel is opened.
					NContainerLobby.Instance.BackTwoView ();
					NContainerLobby.Instance.OpenRewardInfo (rewardList, ERewardTip.Box, () => {
						NGlobal.MGame.playerInfo = response.PlayerInfo;
						for (int i = 0; i < response.StuffInfosCount; i++) {
							NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfo (response.StuffInfosList [i]);
						}
					});
                    NGlobal.MBehavior.CloisterOver();
				}, b.Build ());
			}
		},builder.Build());

	}


	/// <summary>
	/// Loads god road data. The Data is cached and the callback invoked only when Result is true.
	/// </summary>
	public static void GetGodRoadInfo(Callback callback)
	{
		NViewContainerBase.Instance.RunWait();
		com.norbelio.common.proto.client.GodRoadRequest.Builder builder = com.norbelio.common.proto.client.GodRoadRequest.CreateBuilder ();
		NManagerNet.Instance.SendMessage ("GodRoad", (error, results) => {
			NViewContainerBase.Instance.CloseWait ();
			com.norbelio.common.proto.client.GodRoadResponse response = com.norbelio.common.proto.client.GodRoadResponse.ParseFrom (results [0]);
			if (response.Result) {
				NGlobal.MGame.godRoadCacheData = response.Data;
				callback.Invoke ();
			}
		}, builder.Build ());
	}

	/// <summary>
	/// Changes the god road layer. It uses the same GodRoadResponse type and the same success-only
	/// handling as GetGodRoadInfo.
	/// </summary>
	public static void GetGodRoadChangeLayer(Callback callback)
	{
		NViewContainerBase.Instance.RunWait();
		com.norbelio.common.proto.client.GodRoadChangeLayerRequest.Builder builder = com.norbelio.common.proto.client.GodRoadChangeLayerRequest.CreateBuilder ();
		NManagerNet.Instance.SendMessage ("GodRoadChangeLayer", (error, results) => {
			NViewContainerBase.Instance.CloseWait ();
			com.norbelio.common.proto.client.GodRoadResponse response = com.norbelio.common.proto.client.GodRoadResponse.ParseFrom (results [0]);
			if (response.Result) {
				NGlobal.MGame.godRoadCacheData = response.Data;
				callback.Invoke ();
			}
		}, builder.Build ());
	}

	/// <summary>
	/// Reports the end of a god road battle with the win flag, type and round. Only when Result is
	/// true are cards updated, the cache replaced and the callback invoked.
	/// </summary>
	public static void WinGodRoad(EBattleRes eBR, int type, int round, Callback callback)
	{
		NViewContainerBase.Instance.RunWait();
		com.norbelio.common.proto.client.GodRoadEndRequest.Builder builder = com.norbelio.common.proto.client.GodRoadEndRequest.CreateBuilder ();
		builder.Win = (int)eBR == (int)EBattleRes.EBR_Win;
		builder.Type = type;
		builder.Round = round;
		NManagerNet.Instance.SendMessage ("GodRoadEnd", (error, results) => {
			NViewContainerBase.Instance.CloseWait ();
			com.norbelio.common.proto.client.GodRoadEndResponse response = com.norbelio.common.proto.client.GodRoadEndResponse.ParseFrom (results[0]);
			if(response.Result)
			{
				// Uses the same mercenary rule as WinGuildGame, but against godRoadMercenaryInfos.
				// A card is merged into the mercenary only when exactly one is cached and its Id
				// matches; otherwise ReplaceOwnedCardInfo takes it.
				for(int e = 0; e < response.OwnedCardInfoCount; e++)
				{
					if (NGlobal.MGame.godRoadMercenaryInfos.Count == 1 && NGlobal.MGame.godRoadMercenaryInfos [0].OwnedCardInfo.Id == response.OwnedCardInfoList [e].Id) {
						MercenaryInfo.Builder b = NGlobal.MGame.godRoadMercenaryInfos [0].ToBuilder ();
						b.OwnedCardInfo = response.OwnedCardInfoList [e];
						NGlobal.MGame.godRoadMercenaryInfos [0] = b.Build ();
					}
					else 
					{
						NGlobal.MActor.ReplaceOwnedCardInfo(response.OwnedCardInfoList[e]);
					}
				}
				
				// The cached god road data is replaced wholesale after the cards, so the callback
				// sees both.
				NGlobal.MGame.godRoadCacheData = response.Data;

				callback.Invoke();			
			}			
		}, builder.Build ());
	}

	/// <summary>
	/// Claims a god road box and shows its rewards. index selects the box art below and the rating
	/// trigger.
	/// </summary>
	public static void GetGodRoadBoxReward(int index, Callback callback)
	{
		NViewContainerBase.Instance.RunWait();
		com.norbelio.common.proto.client.GodRoadBoxRewardRequest.Builder builder = com.norbelio.common.proto.client.GodRoadBoxRewardRequest.CreateBuilder ();
		NManagerNet.Instance.SendMessage ("GodRoadBoxReward", (error, results) => {
			NViewContainerBase.StopWait ();
			com.norbelio.common.proto.client.GodRoadBoxRewardResponse response = com.norbelio.common.proto.client.GodRoadBoxRewardResponse.ParseFrom (results [0]);
			// Sets GetReward on a copy of the cached god road data. BuildPartial builds the
			// message without the required-field check that Build performs.
			com.norbelio.common.proto.client.GodRoadResponse.Builder b = NGlobal.MGame.godRoadCacheData.ToBuilder ();
			b.GetReward = true;
			NGlobal.MGame.godRoadCacheData = b.BuildPartial();
			callback.Invoke ();
			// Gold and god gold gains are computed against the cached playerInfo, which is
			// replaced only in the reward panel's handler. Only positive differences become
			// entries.
			int gold = response.Rewards.PlayerInfo.Gold - NGlobal.MGame.playerInfo.Gold;
			int godGold = response.Rewards.PlayerInfo.GodGold - NGlobal.MGame.playerInfo.GodGold;
			ArrayList rewardList = new ArrayList();
			if (gold > 0) {
				NRewardItemData rewardItemData = new NRewardItemData ();
				rewardItemData.AwardType = CommonAwardType.COMMON_AWARD_GOLD;
				rewardItemData.AwardCount = gold;
				rewardList.Add (rewardItemData);
			}
			if (godGold > 0) {
				NRewardItemData rewardItemData = new NRewardItemData ();
				rewardItemData.AwardType = CommonAwardType.COMMON_AWARD_GOD;
				rewardItemData.AwardCount = godGold;
				rewardList.Add (rewardItemData);
			}
			// Item gains are derived as in the mop-up: the new count minus the cached count, or
			// the full count for an item not yet owned.
			for (int i = 0; i < response.Rewards.OwnedStuffInfoCount; i++) {
				int itemId = response.Rewards.OwnedStuffInfoList [i].ItemId;

				com.norbelio.common.proto.client.StuffInfo oldStuff = NGlobal.MGame.StuffInfoPackage.GetStuffInfoByItemId (itemId);

				com.norbelio.common.proto.client.StuffInfo stuff = response.Rewards.OwnedStuffInfoList [i];
				NRewardItemData rewardItemData = new NRewardItemData ();
				rewardItemData.AwardType = CommonAwardType.COMMON_AWARD_STUFFINFO;
				rewardItemData.AwardId = itemId;
				if (oldStuff != null) {
					rewardItemData.AwardCount = stuff.Count - oldStuff.Count;
				} else {
					rewardItemData.AwardCount = stuff.Count;
				}
				rewardList.Add (rewardItemData);
			}
			
			// boxType comes from the 1-based position boxIndex = index + 1: multiples of 3 give 2,
			// except 12, which gives 3, and all other positions give 1. For example, index 2 gives
			// 3 and type 2, index 11 gives 12 and type 3, and index 4 gives 5 and type 1.
			int boxType = 0;
			int boxIndex = index + 1;
			if (boxIndex % 3 == 0) {
				if(boxIndex == 12)
				{
					boxType = 3;
				}
				else
				{
					boxType = 2;
				}
			} else {
				boxType = 1;
			}
			// The panel's handler writes player info and items and then calls the callback, so the
			// caller's callback is invoked both before the panel opens and again from this
			// handler.
			NContainerLobby.Instance.OpenRewardInfo (rewardList, ERewardTip.Box, () => {
				NGlobal.MGame.playerInfo = response.Rewards.PlayerInfo;
				NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfos(response.Rewards.OwnedStuffInfoList);
				callback();
			}, boxType);
			
			// Only index 11, the position mapped to box type 3 above, triggers RatedGame with the
			// ELT_GodLoad name and 1.
			if(index == 11)
			{
				NManagerPlatform.Instance.RatedGame(LevelType.ELT_GodLoad.ToString(), 1);
			}
		}, builder.Build ());
	}


	//查询支付结果
	public static void QueryProductResult(IList<BuyProductResult> buyProductResultList, Callback<IList<BuyProductResult>> callback)
	{
		// Sends the pending purchase results as one repeated field and applies whatever state the
		// server returns. No wait overlay is shown here.
		com.norbelio.common.proto.client.QueryProductResultRequest.Builder builder = new QueryProductResultRequest.Builder();
		builder.AddRangeBuyProductResult(buyProductResultList);
		NManagerNet.Instance.SendMessage("QueryProductResult",(error,result)=>{
			
			QueryProductResultResponse response = com.norbelio.common.proto.client.QueryProductResultResponse.ParseFrom(result[0]);
			
			// Rmb is set from Diamond first. If PlayerInfo is present, the full replacement below
			// overrides it, so the Diamond value stands only when PlayerInfo is absent.
			PlayerInfo.Builder builder1 = NGlobal.MGame.playerInfo.ToBuilder();
			builder1.Rmb = response.Diamond;
			NGlobal.MGame.playerInfo = builder1.Build();

			if(response.HasPlayerInfo)
			{
				NGlobal.MGame.playerInfo = response.PlayerInfo;
			}

			if(response.HasSyncHeart)
			{
				NGlobal.MGame.syncHeart = response.SyncHeart;
			}
			
			// "_playerInfoUpdate" is broadcast only in the VIP branch, after Vip has been
			// replaced.
			if(response.HasVipInfo)
			{
				NGlobal.MGame.Vip = response.VipInfo;
                NForestRoot.Broadcast("_playerInfoUpdate");
			}

			if(response.HasSyncSkillPoint)
			{
				NGlobal.MGame.syncSkill = response.SyncSkillPoint;
			}

			if(response.HasCommonRes)
			{
				NGlobal.MGame.UpdataAllCommonReward(response.CommonRes);
			}

			// The callback receives the server's list of purchase results, not the list that was
			// sent.
			callback(response.BuyProductResultList);
			
		},builder.Build());
	}


	/// <summary>
	/// Redeems an activation code. On success the callback runs before the success tip; on failure
	/// only the failure tip is shown and the callback is skipped.
	/// </summary>
	public static void ActivationCode(string code, Callback callback)
	{
		NViewContainerBase.Instance.RunWait();
		com.norbelio.common.proto.client.ActivationCodeRequest.Builder builder = com.norbelio.common.proto.client.ActivationCodeRequest.CreateBuilder ();
		builder.Code = code;
		NManagerNet.Instance.SendMessage ("ActivationCode", (error, results) => {
			NViewContainerBase.StopWait ();
			com.norbelio.common.proto.client.ActivationCodeResponse response = com.norbelio.common.proto.client.ActivationCodeResponse.ParseFrom (results [0]);
			if(response.Result)
			{
				callback.Invoke();
				NContainerLobby.Instance.OpenTips(567);
			}
			else
			{
				NContainerLobby.Instance.OpenTips(568);
			}
		}, builder.Build ());
	}

	/// <summary>
	/// Requests a multiplayer kick-out for tokick and order. The parsed response goes to the
	/// callback with nothing cached.
	/// </summary>
	public static void MPVEKickOut(int tokick, int order, Callback<com.norbelio.common.proto.client.MPVEKickOutResponse> callback)
	{
		NViewContainerBase.Instance.RunWait();
		com.norbelio.common.proto.client.MPVEKickOutRequest.Builder builder = com.norbelio.common.proto.client.MPVEKickOutRequest.CreateBuilder ();
		builder.ToKick = tokick;
		builder.Order = order;


		NManagerNet.Instance.SendMessage ("MPVEKickOut", (error, results) => {
			NViewContainerBase.StopWait ();
			com.norbelio.common.proto.client.MPVEKickOutResponse response = com.norbelio.common.proto.client.MPVEKickOutResponse.ParseFrom (results [0]);
			callback.Invoke(response);
		}, builder.Build ());
		
	}

	/// <summary>
	/// Creates a guild with the given name. The response's PlayerInfo goes to the callback, and
	/// JoinGuild runs afterward; no result field is checked.
	/// </summary>
	public static void CreateGuild(string guildName, Callback<com.norbelio.common.proto.client.PlayerInfo> callback)
	{
		NViewContainerBase.StartWait ();
		com.norbelio.common.proto.client.CreateGuildRequest.Builder builder = com.norbelio.common.proto.client.CreateGuildRequest.CreateBuilder ();
		builder.GuildName = guildName;
		NManagerNet.Instance.SendMessage ("CreateGuild", (error, results) => {
			NViewContainerBase.StopWait ();
			com.norbelio.common.proto.client.CreateGuildResponse response = com.norbelio.common.proto.client.CreateGuildResponse.ParseFrom (results [0]);
			callback.Invoke (response.PlayerInfo);
            NGlobal.MBehavior.JoinGuild();
		}, builder.Build ());
	}

	/// <summary>
	/// Fetches guild info by id. When the guild has votings, the callback fires only if something
	/// differs from the cached copy; without votings, it always fires.
	/// </summary>
	public static void ModifyGuild(int guildId, Callback<com.norbelio.common.proto.client.GuildInfo> callback)
	{
		NViewContainerBase.StartWait ();
		com.norbelio.common.proto.client.ModifyGuildRequest.Builder builder = com.norbelio.common.proto.client.ModifyGuildRequest.CreateBuilder ();
		builder.GuildId = guildId;
		NManagerNet.Instance.SendMessage ("ModifyGuild", (error, results) => {
			NViewContainerBase.StopWait ();
			com.norbelio.common.proto.client.ModifyGuildResponse response = com.norbelio.common.proto.client.ModifyGuildResponse.ParseFrom (results [0]);
			// ChantCount equal to 1 sets IsChant on the editable copy given to the callback. The
			// cache stores response.GuildInfo without that flag.
			GuildInfo.Builder info = response.GuildInfo.ToBuilder ();
			if (info.ChantCount == 1) {
				info.IsChant = true;
			}
			
			bool showUpdate = false;
			// With votings, a missing cache entry or a first sync with SyncHp false forces an
			// update. Otherwise the fields are compared one by one until the first difference is
			// found.
			if (info.Votings.Count > 0) {
				GuildInfoMessage guildInfoMessage = NGlobal.MGame.guildInfoPackage.GetGuildMessage (guildId);
				if (guildInfoMessage != null) {
					if (guildInfoMessage.SyncHp == false) {
						guildInfoMessage.SyncHp = true;
						showUpdate = true;
					} else {
						if (!guildInfoMessage.guildInfo.GuildName.Equals (response.GuildInfo.GuildName)) {
							showUpdate = true;
						} else if (guildInfoMessage.guildInfo.Level != response.GuildInfo.Level) {
							showUpdate = true;
						} else if (guildInfoMessage.guildInfo.GuildType != response.GuildInfo.GuildType) {
							showUpdate = true;
						} else if (guildInfoMessage.guildInfo.PlayerCount != response.GuildInfo.PlayerCount) {
							showUpdate = true;
						} else if (guildInfoMessage.guildInfo.Description != response.GuildInfo.Description) {
							showUpdate = true;
						} else if (guildInfoMessage.guildInfo.BossID != response.GuildInfo.BossID) {
							showUpdate = true;
						} else if (guildInfoMessage.guildInfo.Exp != response.GuildInfo.Exp) {
							showUpdate = true;
						} else if(guildInfoMessage.guildInfo.ChantCount != response.GuildInfo.ChantCount)
						{
							showUpdate = true;
						}

						// The voting-count check runs separately from the field chain. When the
						// counts match, a pending isUpgrade flag forces an update, and the flag is
						// cleared either way.
						if(guildInfoMessage.guildInfo.Votings.Count != response.GuildInfo.Votings.Count)
						{
							showUpdate = true;
						}
						else
						{
							if(guildInfoMessage.isUpgrade == true)
							{
								showUpdate = true;
							}
							guildInfoMessage.isUpgrade = false;
						}
					}
				} else {
					guildInfoMessage = new GuildInfoMessage ();
					guildInfoMessage.SyncHp = true;
					NGlobal.MGame.guildInfoPackage.AddInfo(response.GuildInfo.GuildId, guildInfoMessage);
					showUpdate = true;
				}
				// The cached guild info is always overwritten with the latest response, but
				// SetInfo and the callback run only when showUpdate is set.
				guildInfoMessage.guildInfo =response.GuildInfo;
				if (showUpdate) {
					NGlobal.MGame.guildInfoPackage.SetInfo (response.GuildInfo.GuildId);
					callback.Invoke (info.Build ());
				}
			} else {
				// With no votings, SetInfo and the callback always run, without comparing against
				// the cache.
				NGlobal.MGame.guildInfoPackage.SetInfo (response.GuildInfo.GuildId);
				callback.Invoke (info.Build ());
			}
		}, builder.Build ());
	}
}
