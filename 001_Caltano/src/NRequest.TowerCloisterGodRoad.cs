/*
 * Sends the server requests for the demon tower, cloister, guild PvE and god road modes, and
 * applies their replies to the global game state. Most calls show a wait screen, build a request
 * message, send it under a command name, and in the reply handler close the wait screen, parse
 * results[0], and write the returned cards, rewards or mode data into NGlobal.MGame and
 * NGlobal.MActor. Battle starts save the team first, then send the mode's start request, pad the
 * player side to four cards and launch a LevelSceneData through StartGame. End requests report the
 * battle result, sync cards (with a special case for a single mercenary) and hand back a callback
 * or LevelEndData. God road start reads the enemy team cached by the previous god road end, and
 * demon tower end reports the level id that demon tower start stored.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using com.norbelio.common.proto.client;
using UnityEngine;

public partial class NRequest
{
	#region Demon
	/// <summary>
	/// Asks for the box reward of the given demon tower layer. The reply's Res is written into
	/// PataPackage before the caller's callback runs, so the callback already sees the synced tower
	/// state.
	/// </summary>
	public static void RequestDemonTowerBoxReward(int layer, Callback<DemonTowerBoxRewardResponse> callback) {
		// This RunWait is balanced by the CloseWait at the top of the reply handler.
		NViewContainerBase.Instance.RunWait();

		DemonTowerBoxRewardRequest.Builder dtbr = DemonTowerBoxRewardRequest.CreateBuilder();

		dtbr.Layer = layer;

		NManagerNet.Instance.SendMessage("DemonTowerBoxReward", new NetCallbackMessage(
			(NRpcParams results) => 
			{
		 		NViewContainerBase.Instance.CloseWait();

		 		var response = DemonTowerBoxRewardResponse.ParseFrom(results[0]);

				NGlobal.MGame.PataPackage.SetSyncDemonTower(response.Res);

		 		callback(response);
			}), 
			dtbr.Build());
	}

    
	/// <summary>
	/// Skips the current demon tower layer. The request carries no fields, and the callback
	/// receives nothing, so callers read the result from the global state this handler updates.
	/// </summary>
	public static void RequestDemonTowerSkipLayer(Callback callback) {
		NViewContainerBase.Instance.RunWait();

		DemonTowerSkipLayerRequest.Builder dtsl = DemonTowerSkipLayerRequest.CreateBuilder();

		NManagerNet.Instance.SendMessage("DemonTowerSkipLayer", new NetCallbackMessage(
			(NRpcParams results) => 
			{
		 		NViewContainerBase.Instance.CloseWait();

		 		var response = DemonTowerSkipLayerResponse.ParseFrom(results[0]);

		 		// Each returned card replaces the cached owned card with the same data before the
		 		// common rewards are applied.
		 		for (int i = 0; i < response.OwnedCardInfoCount; ++i) {
					NGlobal.MActor.ReplaceOwnedCardInfo(response.OwnedCardInfoList[i]);
		 		}

				NGlobal.MGame.UpdataAllCommonReward(response.Rewards.PlayerInfo, response.Rewards.OwnedStuffInfoList, response.Rewards.OwnedCardInfoList, response.Rewards.ShowNewCardList);
				NGlobal.MGame.PataPackage.SetSyncDemonTower(response.Res);
				// Runs after SetSyncDemonTower, so when the callback runs, SLayer holds
				// response.Res.Layer.
				NGlobal.MGame.PataPackage.SLayer = response.Res.Layer;
		 		callback();
			}), 
			dtsl.Build());
	}

	#endregion

	#region cloister
	/// <summary>
	/// Two chained calls. The team goes to UpdatePlayerTeam first, and only when that returns
	/// RPC_E_NONE is it recorded locally and CloisterStart sent for the selected cloister rank. A
	/// non-zero error at either step ends the flow without starting a battle.
	/// </summary>
	public static void CloisterStart (string playerids, int teamid, PlayerTeamIndex index)
	{
		NViewContainerBase.Instance.RunWait ();

		UpdatePlayerTeamRequest.Builder updateReq = UpdatePlayerTeamRequest.CreateBuilder ();
		updateReq.PlayerCardIds = playerids;
		updateReq.TeamId = teamid;

		NManagerNet.Instance.SendMessage ("UpdatePlayerTeam",
            new DelegateRPC ((int error, NRpcParams results) => {
                if (error == NRpcError.RPC_E_NONE) {
					// The local team is set only after the server accepts it, so the locally
					// stored team matches what the server saved.
					NGlobal.MGame.SetPlayerTeam (index, playerids, teamid);

					CloisterStartRequest.Builder cloister = CloisterStartRequest.CreateBuilder ();

					cloister.Ranking = NGlobal.MGame.SelectCloisterRank;

					NManagerNet.Instance.SendMessage ("CloisterStart",
						new DelegateRPC ((int error2, NRpcParams results2) => {
							if (error2 == NRpcError.RPC_E_NONE) {
								NViewContainerBase.Instance.CloseWait ();

								var cloisterResponse = CloisterStartResponse.ParseFrom (results2 [0]);
								//进入回溯
								var levelResponse = cloisterResponse.LevelStart;

								List<OwnedCardInfo> playerCardInfo = new List<OwnedCardInfo> ();

								// Each card in the level start reply refreshes the owned-card
								// cache and is also kept, in reply order, for the battle's player
								// side.
								for (int i = 0; i < levelResponse.OwnedCardInfoCount; ++i) {
									NGlobal.MActor.ReplaceOwnedCardInfo (levelResponse.OwnedCardInfoList [i]);
									playerCardInfo.Add (levelResponse.OwnedCardInfoList [i]);
								}

								// Pads the player side up to four entries with cards whose Id and
								// ActorId are EmptyActorID. For example, two returned cards get
								// two placeholders, and four or more returned cards get none.
								for(int i = playerCardInfo.Count; i < 4; ++i) {
									OwnedCardInfo.Builder built = OwnedCardInfo.CreateBuilder ();
									built.Id = NConstValue.EmptyActorID;
									built.ActorId = NConstValue.EmptyActorID;
									playerCardInfo.Add (built.Build ());
								}

								// The enemy side comes from the locally cached cloister item for
								// the selected rank, not from the CloisterStart reply.
								var allCloisterItemResponse = NGlobal.MGame.CloisterPackage.GetItemByRank(NGlobal.MGame.SelectCloisterRank);

								List<OwnedCardInfo> enemyPlayerCardInfo = new List<OwnedCardInfo>();

								for(int i = 0; i < allCloisterItemResponse.OwnedCardInfosCount; ++i) {
									enemyPlayerCardInfo.Add(allCloisterItemResponse.OwnedCardInfosList[i]);
								}

								StartGame (new LevelSceneData () {
									playerCardInfo = playerCardInfo,
									enemyPlayerCardInfo = enemyPlayerCardInfo,
									gameType = EGameType.EGT_Cloister
								});
							}
						}), cloister.Build());
				}
			}), updateReq.Build ()
	   	);
	}
	#endregion

	#region guild_pve
	/// <summary>
	/// Follows the same team-then-start chain as CloisterStart. The second request is
	/// GuildPveStart, with a level id looked up from the current GuildPveID.
	/// </summary>
	public static void GuildPveStart (string playerids, int teamid, PlayerTeamIndex index)
	{
		NViewContainerBase.Instance.RunWait ();

		UpdatePlayerTeamRequest.Builder updateReq = UpdatePlayerTeamRequest.CreateBuilder ();
		updateReq.PlayerCardIds = playerids;
		updateReq.TeamId = teamid;

		NManagerNet.Instance.SendMessage ("UpdatePlayerTeam",
			new DelegateRPC ((int error, NRpcParams results) => {
				if (error == NRpcError.RPC_E_NONE) {
					NGlobal.MGame.SetPlayerTeam (index, playerids, teamid);

					// request guild pve start
					GuildPveStartRequest.Builder guildStart = GuildPveStartRequest.CreateBuilder ();

					guildStart.SetLevelId(NGlobal.SysGuildPveList.GetNextLevelIDByGuildPveBuffLeve(NGlobal.MGame.GuildPveID));

					NManagerNet.Instance.SendMessage ("GuildPveStart",
						new DelegateRPC ((int error2, NRpcParams results2) => {
							if (error2 == NRpcError.RPC_E_NONE) {
								NViewContainerBase.Instance.CloseWait ();

								var guildStartResponse = GuildPveStartResponse.ParseFrom (results2 [0]);
								var levelResponse = guildStartResponse.LevelStartResponse;

								List<OwnedCardInfo> playerCardInfo = new List<OwnedCardInfo> ();

								for (int i = 0; i < levelResponse.OwnedCardInfoCount; ++i) {
									NGlobal.MActor.ReplaceOwnedCardInfo (levelResponse.OwnedCardInfoList [i]);
									playerCardInfo.Add (levelResponse.OwnedCardInfoList [i]);
								}

								for(int i = playerCardInfo.Count; i < 4; ++i) {
									OwnedCardInfo.Builder built = OwnedCardInfo.CreateBuilder ();
									built.Id = NConstValue.EmptyActorID;
									built.ActorId = NConstValue.EmptyActorID;
									playerCardInfo.Add (built.Build ());
								}

								// The boss HP is passed as a string, and the per-player damage
								// list travels in the generic dict under "playerDamageList" as a
								// List copied by ToList.
								StartGame (new LevelSceneData () {
									playerCardInfo = playerCardInfo,
									gameType = EGameType.EGT_GuildPVE,
									allBossHp = guildStartResponse.BossHp.ToString (),
									dict = new Dictionary<string, object> () {
										{"playerDamageList", guildStartResponse.PlayerDamgeList.ToList ()}
									}
								});
							}
						}), guildStart.Build());
				}
			}), updateReq.Build ()
		);
	}
	#endregion

	#region GodRoad
	/// <summary>
	/// When ChangePlayerTeam returns true, no team request is sent and the start request goes out
	/// at once. Otherwise the team is saved through UpdatePlayerTeam, and the start request is sent
	/// from its completion callback. index is used only on that update path.
	/// </summary>
	public static void GodRoadStart (string playerids, int teamid, PlayerTeamIndex index)
	{
		NViewContainerBase.Instance.RunWait ();

		if (NGlobal.MGame.ChangePlayerTeam (playerids, teamid)) {
			RequestGodRoadStart (playerids);
		} else {
			UpdatePlayerTeam (index, teamid, playerids, string.Empty, () => {
				RequestGodRoadStart (playerids);
			});
		}
	}

	/// <summary>
	/// Sends GodRoadStart. The wait screen closes before Result is checked, and the battle starts
	/// only when Result is true.
	/// </summary>
	private static void RequestGodRoadStart(string playerids) {
		GodRoadStartRequest.Builder grStart = GodRoadStartRequest.CreateBuilder ();

		NManagerNet.Instance.SendMessage ("GodRoadStart", new NetCallbackMessage (
			(NRpcParams results) => {
				NViewContainerBase.Instance.CloseWait ();
				var response = GodRoadStartResponse.ParseFrom (results [0]);
				if (response.Result) {
					List<OwnedCardInfo> playerCardInfo = new List<OwnedCardInfo> ();

					if(response!=null&&response.OwnedCardInfoCount>0){
						for (int i = 0; i < response.OwnedCardInfoCount; ++i) {
							// When exactly one god road mercenary is held and its card id matches
							// the returned card, the new card data goes into that mercenary entry
							// instead of the owned-card cache. With no mercenary or with several,
							// every card goes through ReplaceOwnedCardInfo.
							if(NGlobal.MGame.godRoadMercenaryInfos.Count == 1 && NGlobal.MGame.godRoadMercenaryInfos[0].OwnedCardInfo.Id == response.OwnedCardInfoList[i].Id) {
								MercenaryInfo.Builder built = NGlobal.MGame.godRoadMercenaryInfos[0].ToBuilder();
								built.OwnedCardInfo = response.OwnedCardInfoList[i];
								// MercenaryInfo is a protobuf message, so it is rebuilt through
								// ToBuilder and Build and stored back at index 0.
								NGlobal.MGame.godRoadMercenaryInfos[0] = built.Build();
							} else {
								NGlobal.MActor.ReplaceOwnedCardInfo (response.OwnedCardInfoList [i]);
							}
							playerCardInfo.Add (response.OwnedCardInfoList [i]);
						}
					}

					for(int i = playerCardInfo.Count; i < 4; ++i) {
						OwnedCardInfo.Builder built = OwnedCardInfo.CreateBuilder ();
						built.Id = NConstValue.EmptyActorID;
						built.ActorId = NConstValue.EmptyActorID;
						playerCardInfo.Add (built.Build ());
					}

					List<OwnedCardInfo> enemyPlayerCardInfo = new List<OwnedCardInfo> ();

					// The enemy side is copied from godRoadCacheData, which RequestGodRoadEnd
					// replaces with each successful end reply.
					for(int i = 0; i < NGlobal.MGame.godRoadCacheData.PlayerCardsCount; ++i) {
						enemyPlayerCardInfo.Add (NGlobal.MGame.godRoadCacheData.PlayerCardsList[i]);
					}

					NGlobal.MGame.SelectLevelID = NConstValue.GodRoadID;

					StartGame (new LevelSceneData () {
						playerCardInfo = playerCardInfo,
						enemyPlayerCardInfo = enemyPlayerCardInfo,
						gameType = EGameType.EGT_GodRoad
					});
				}
			}), grStart.Build());
	}
	#endregion

	#region DemonTower
	/// <summary>
	/// Looks up the level id from the current layer and stores it in SelectLevelID before any
	/// request is sent. RequestDemonTowerEnd later reports that same id.
	/// </summary>
	public static void DemonTowerStart (string playerids, int teamid)
	{
		NViewContainerBase.Instance.RunWait ();

		var nowTeam = NGlobal.MGame.GetPlayerTeam (PlayerTeamIndex.PTI_DemonTower);

		int levelID = NGlobal.SysDemonTowerList.GetLevelIdByLayer(NGlobal.MGame.PataPackage.curLayer);

		NGlobal.MGame.SelectLevelID = levelID;


		// Compares the card id string as a whole, so the same ids in a different order count as a
		// changed team and trigger UpdatePlayerTeam.
		if (nowTeam.PlayerCardIds == playerids && nowTeam.TeamId == teamid) {
			RequestDemonTowerStart (levelID);
		} else {
			UpdatePlayerTeam (PlayerTeamIndex.PTI_DemonTower, teamid, playerids, string.Empty, () => {
				RequestDemonTowerStart (levelID);
			});
		}
	}

	private static void RequestDemonTowerStart(int sysLevelId) {
		DemonTowerStartRequest.Builder grStart = DemonTowerStartRequest.CreateBuilder ();

		grStart.LevelId = sysLevelId;

		NViewContainerBase.Instance.RunWait ();

		NManagerNet.Instance.SendMessage ("DemonTowerStart", new NetCallbackMessage (
			(NRpcParams results) => {
				NViewContainerBase.Instance.CloseWait ();

				var response = DemonTowerStartResponse.ParseFrom (results [0]);

				LevelStartResponse levelResult = response.LevelStart;

				List<OwnedCardInfo> playerCardInfo = new List<OwnedCardInfo> ();

				if(levelResult!=null&&levelResult.OwnedCardInfoCount>0){
					for (int i = 0; i < levelResult.OwnedCardInfoCount; ++i) {
						// Uses the same single-mercenary rule as god road start, but with
						// demonTowerMercenaryInfo.
						if(NGlobal.MGame.demonTowerMercenaryInfo.Count == 1 && NGlobal.MGame.demonTowerMercenaryInfo[0].OwnedCardInfo.Id == levelResult.OwnedCardInfoList[i].Id) {
							MercenaryInfo.Builder built = NGlobal.MGame.demonTowerMercenaryInfo[0].ToBuilder();
							built.OwnedCardInfo = levelResult.OwnedCardInfoList[i];
							NGlobal.MGame.demonTowerMercenaryInfo[0] = built.Build();
						} else {
							NGlobal.MActor.ReplaceOwnedCardInfo (levelResult.OwnedCardInfoList [i]);
						}
						playerCardInfo.Add (levelResult.OwnedCardInfoList [i]);
					}
				}

				for(int i = playerCardInfo.Count; i < 4; ++i) {
					OwnedCardInfo.Builder built = OwnedCardInfo.CreateBuilder ();
					built.Id = NConstValue.EmptyActorID;
					built.ActorId = NConstValue.EmptyActorID;
					playerCardInfo.Add (built.Build ());
				}

				// syncHeart is overwritten only when the reply carries it, so otherwise the
				// previous value stays.
				if(levelResult.HasSyncHeart)
					NGlobal.MGame.syncHeart = levelResult.SyncHeart;

				StartGame (new LevelSceneData () {
					playerCardInfo = playerCardInfo,
					gameType = EGameType.EGT_DemonTower,
					monsterDropList = levelResult.MonsterDropList != null ? levelResult.MonsterDropList.ToList () : new List<string>(),
					bossDropList = levelResult.BossDropList != null ? levelResult.BossDropList.ToList () : new List<string>(),
					allBossHp = response.BossHpMp
				});
			}), grStart.Build());
	}

	/// <summary>
	/// Reports a demon tower battle. The level id comes from SelectLevelID as set by
	/// DemonTowerStart, LevelClear is true only for EBR_Win, and sMD5 is sent as user data. The
	/// reply is turned into LevelEndData for the callback.
	/// </summary>
	public static void RequestDemonTowerEnd(EBattleRes eBR, string sMD5, string userActorHpMp, string bossHpMp, Callback<LevelEndData> callback)
	{
		DemonTowerEndRequest.Builder dte = DemonTowerEndRequest.CreateBuilder ();

		dte.SetLevelId (NGlobal.MGame.SelectLevelID);
		dte.SetLevelClear (eBR == EBattleRes.EBR_Win);
		dte.SetBossHpMp (bossHpMp);
		dte.UserActorHpMp = userActorHpMp;
		dte.SetUserData (sMD5);

		NViewContainerBase.Instance.RunWait ();

		NManagerNet.Instance.SendMessage ("DemonTowerEnd", new NetCallbackMessage (
			(NRpcParams results) => {
				NViewContainerBase.Instance.CloseWait ();

				var response = DemonTowerEndResponse.ParseFrom (results [0]);

				LevelEndData data = new LevelEndData ();
				data.result = eBR == EBattleRes.EBR_Win;
				List<OwnedCardInfo> ownedCardInfos = new List<OwnedCardInfo> ();
				for (int i = 0; i < response.OwnedCardInfoCount; ++i) {
					// Uses the same single-mercenary rule as the start request, so the mercenary
					// entry and the owned-card cache each get their own cards' post-battle data.
					if(NGlobal.MGame.demonTowerMercenaryInfo.Count == 1 && NGlobal.MGame.demonTowerMercenaryInfo[0].OwnedCardInfo.Id == response.OwnedCardInfoList[i].Id) {
						MercenaryInfo.Builder built = NGlobal.MGame.demonTowerMercenaryInfo[0].ToBuilder();
						built.OwnedCardInfo = response.OwnedCardInfoList[i];
						NGlobal.MGame.demonTowerMercenaryInfo[0] = built.Build();
					} else {
						NGlobal.MActor.ReplaceOwnedCardInfo (response.OwnedCardInfoList [i]);
					}
					ownedCardInfos.Add (response.OwnedCardInfoList [i]);
				}

				data.ownedCardInfo = ownedCardInfos;

				// Both fields are set to the same List instance, which holds the cards as returned
				// by this reply.
				data.oldOwnedCardInfo = ownedCardInfos;

				// playerInfo is replaced, and PataMaxLayer called, only when the reply includes
				// player info.
				if (response.HasPlayerInfo) {
					NGlobal.MGame.playerInfo = response.PlayerInfo;
					NGlobal.MBehavior.PataMaxLayer ();
				}

				NGlobal.MGame.PataPackage.SetSyncDemonTower(response.Res);

				callback(data);
			}), dte.Build());
	}

	#endregion

	#region CloisterFight
	/// <summary>
	/// Reports a cloister battle with the win flag, the enemy HP/MP string and sMD5. Only when the
	/// reply's Result is true are the state updates, the callback and CloisterOver run, in that
	/// order.
	/// </summary>
	public static void RequestCloisterClear (EBattleRes eBR, string sMD5, string defenceHpMp, Callback<LevelEndData> callback)
	{
		NViewContainerBase.Instance.RunWait ();

		CloisterClearRequest.Builder ccRequest = CloisterClearRequest.CreateBuilder ();

		ccRequest.Result = eBR == EBattleRes.EBR_Win;
		ccRequest.Enemyhpmp = defenceHpMp;
		ccRequest.SetUserData (sMD5);

		NManagerNet.Instance.SendMessage ("CloisterClear", new NetCallbackMessage (
			(NRpcParams results) => {
				NViewContainerBase.Instance.CloseWait ();

				var rResponse = CloisterClearResponse.ParseFrom (results [0]);

				if (rResponse.Result) {
					LevelEndData data = new LevelEndData ();

					List<StuffInfo> list = new List<StuffInfo> ();

					for (int i = 0; i < rResponse.StuffInfosCount; i++) {
						// Each returned stuff info replaces the local entry for that item before
						// the callback runs.
						NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfo (rResponse.StuffInfosList [i]);

						list.Add (rResponse.StuffInfosList [i]);
					}
						
					NGlobal.MGame.CloisterPackage.ReplaceCloisterItem (NGlobal.MGame.SelectCloisterRank, rResponse.RuneItem);

					// playerinfo is filled only on a win, so callbacks must accept null after a
					// loss.
					if (eBR == EBattleRes.EBR_Win) {
						data.playerinfo = rResponse.PlayerInfo;
					} else {
						data.playerinfo = null;
					}

					callback (data);

					NGlobal.MBehavior.CloisterOver ();
				}
			}), ccRequest.Build ());
	}

	/// <summary>
	/// Reports a god road battle. When Result is true, cards are synced with the single-mercenary
	/// rule and response.Data is cached for the next god road start's enemy side. The callback runs
	/// only in that case.
	/// </summary>
	public static void RequestGodRoadEnd (EBattleRes eBR, string sMD5, string userActorHpMp, string bossHpMp, Callback callback)
	{
		NViewContainerBase.Instance.RunWait ();

		GodRoadEndRequest.Builder endPataRequest = GodRoadEndRequest.CreateBuilder ();

		endPataRequest.SetLevelClear (eBR == EBattleRes.EBR_Win);
		endPataRequest.UserActorHpMp = userActorHpMp;
		endPataRequest.EnemyHpMp = bossHpMp;
		endPataRequest.SetUserData (sMD5);

		NManagerNet.Instance.SendMessage ("GodRoadEnd", new NetCallbackMessage (
			(NRpcParams results) => {
				NViewContainerBase.Instance.CloseWait ();

				var response = GodRoadEndResponse.ParseFrom (results [0]);

				if (response.Result) {
					for (int i = 0; i < response.OwnedCardInfoCount; ++i) {
						if(NGlobal.MGame.godRoadMercenaryInfos.Count == 1 && NGlobal.MGame.godRoadMercenaryInfos[0].OwnedCardInfo.Id == response.OwnedCardInfoList[i].Id) {
							MercenaryInfo.Builder built = NGlobal.MGame.godRoadMercenaryInfos[0].ToBuilder();
							built.OwnedCardInfo = response.OwnedCardInfoList[i];
							NGlobal.MGame.godRoadMercenaryInfos[0] = built.Build();
						} else {
							NGlobal.MActor.ReplaceOwnedCardInfo (response.OwnedCardInfoList [i]);
						}
					}

					NGlobal.MGame.godRoadCacheData = response.Data;

					callback ();
				}

			}), endPataRequest.Build ());
	}

	/// <summary>
	/// Clears a cloister rank without a battle. It chains UpdatePlayerTeam and CloisterMopUp, then
	/// freezes the used cards, stores the new rune item and shows the reward popup.
	/// </summary>
	public static void RequestCloisterMopUp(string playerids, int teamid)
	{
		NViewContainerBase.Instance.RunWait ();

		UpdatePlayerTeamRequest.Builder updateReq = UpdatePlayerTeamRequest.CreateBuilder ();
		updateReq.PlayerCardIds = playerids;
		updateReq.TeamId = teamid;

		NManagerNet.Instance.SendMessage ("UpdatePlayerTeam",
			new DelegateRPC ((int error, NRpcParams results) => {
				if (error == NRpcError.RPC_E_NONE) {
					NGlobal.MGame.SetPlayerTeam (PlayerTeamIndex.PTI_Cloister, playerids, teamid);

					CloisterMopUpRequest.Builder cloisterMopUp = CloisterMopUpRequest.CreateBuilder ();

					cloisterMopUp.Ranking = NGlobal.MGame.SelectCloisterRank;

					string hpMpJson = string.Empty;

					// The enemy card count is read from GetItem with the selected rank minus one.
					CloisterItemMessage cim = NGlobal.MGame.CloisterPackage.GetItem(NGlobal.MGame.SelectCloisterRank - 1);

					for(int i = 0; i < cim.OwnedCardInfosCount; ++i)
					{
						// Writes one "0,0;" segment per enemy card. For example, three cards give
						// "0,0;0,0;0,0;".
						hpMpJson += string.Format("{0},{1};", 0, 0);
					}

					cloisterMopUp.Enemyhpmp = hpMpJson;

					NManagerNet.Instance.SendMessage ("CloisterMopUp",
						new NetCallbackMessage ((NRpcParams results2) => {
							NViewContainerBase.Instance.CloseWait ();

							var response = CloisterMopUpResponse.ParseFrom (results2 [0]);

							// Splits the team's card ids on ';' and drops entries that fail to
							// parse or parse to 0. For example, "12;0;;35" gives [12, 35]. The
							// freeze list is extended only if at least one id remains.
							string[] fids = playerids.Split(new char[]{';'});

							List<int> fids2 = new List<int>();

							for(int i = 0; i < fids.Length; ++i)
							{
								int tempid = 0;
								int.TryParse(fids[i], out tempid);
								if(tempid != 0)
								{
									fids2.Add(tempid);
								}
							}

							if(fids2.Count > 0)
								NGlobal.MGame.CloisterPackage.AddFreezeIdList(fids2);

							NGlobal.MGame.CloisterPackage.ReplaceCloisterItem(NGlobal.MGame.SelectCloisterRank, response.RuneItem);

							// The gained gold is the reply's gold minus the local gold, which is
							// still the old value because playerInfo is replaced only in the popup
							// callback. For example, 500 held and 800 returned shows 300. A
							// difference of zero or less adds no gold entry.
							int gold = response.PlayerInfo.Gold - NGlobal.MGame.playerInfo.Gold;
							ArrayList list0 = new ArrayList ();

							if (gold > 0) {
								NRewardItemData item0 = new NRewardItemData ();
								item0.AwardType = NBasicInfo.CommonAwardType_Gold;
								item0.AwardCount = gold;
								list0.Add (item0);
							}

							// Stuff counts are also differences against the still-unchanged local
							// package. An item not held locally is shown with its full new count.
							for (int i = 0; i < response.StuffInfosCount; ++i) {
								int itemid = response.StuffInfosList [i].ItemId;
								StuffInfo info = NGlobal.MGame.StuffInfoPackage.GetStuffInfoByItemId (itemid);
								StuffInfo newInfo = response.StuffInfosList [i];
								NRewardItemData item = new NRewardItemData ();
								item.AwardType = NBasicInfo.CommonAwardType_StuffInfo;
								item.AwardId = itemid;
								if (info != null) {
									item.AwardCount = newInfo.Count - info.Count;
								} else {
									item.AwardCount = newInfo.Count;
								}
								list0.Add (item);
							}

							NContainerLobby.Instance.BackTwoView ();

							// The popup callback commits the new player info and stuff infos, so
							// the local state changes only when that callback runs.
							NContainerLobby.Instance.OpenRewardInfo (list0, ERewardTip.Box, new Callback (() => {
								NGlobal.MGame.playerInfo = response.PlayerInfo;//加完玩家奖励才放
								for (int i = 0; i < response.StuffInfosCount; ++i) {
									NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfo (response.StuffInfosList [i]);
								}
							}), 0);

							// Called after OpenRewardInfo, outside the popup's callback.
							NGlobal.MBehavior.CloisterOver ();
						}), cloisterMopUp.Build ());
				}
			}), updateReq.Build ()
		);
	}
	#endregion

	#region GodRoad
	/// <summary>
	/// Claims a god road box. The request carries no fields, and index is used only locally, to
	/// pick the popup's last argument and to trigger the rating call.
	/// </summary>
	public static void RequestGodRoadBoxReward(int index, Callback callback) {
		GodRoadBoxRewardRequest.Builder grn = GodRoadBoxRewardRequest.CreateBuilder ();

		NViewContainerBase.StartWait ();

		NManagerNet.Instance.SendMessage ("GodRoadBoxReward", new NetCallbackMessage (
			(NRpcParams results) => {
				NViewContainerBase.StopWait ();

				var response = GodRoadBoxRewardResponse.ParseFrom (results [0]);

				GodRoadResponse.Builder grBuild = NGlobal.MGame.godRoadCacheData.ToBuilder();
				grBuild.GetReward = true;
				// Marks the cached god road data as rewarded. BuildPartial builds the message
				// without the required-field check that Build performs.
				NGlobal.MGame.godRoadCacheData = grBuild.BuildPartial();

				// The callback runs here, right after the cache is marked, and again in the popup
				// callback after player info and stuff infos are committed.
				callback();

				// Gold and GodGold gains are differences against the local player info, which
				// stays unchanged until the popup callback. Only positive gains become entries.
				int gold = response.Rewards.PlayerInfo.Gold - NGlobal.MGame.playerInfo.Gold;
				int godGold = response.Rewards.PlayerInfo.GodGold - NGlobal.MGame.playerInfo.GodGold;

				ArrayList list0 = new ArrayList ();
				if (gold > 0) {
					NRewardItemData item0 = new NRewardItemData ();
					item0.AwardType = NBasicInfo.CommonAwardType_Gold;
					item0.AwardCount = gold;
					list0.Add (item0);
				}
				if (godGold > 0) {
					NRewardItemData item0 = new NRewardItemData ();
					item0.AwardType = NBasicInfo.CommonAwardType_GodGold;
					item0.AwardCount = godGold;
					list0.Add (item0);
				}
				for (int i = 0; i < response.Rewards.OwnedStuffInfoCount; ++i) {
					int itemid = response.Rewards.OwnedStuffInfoList [i].ItemId;
					StuffInfo info = NGlobal.MGame.StuffInfoPackage.GetStuffInfoByItemId (itemid);
					StuffInfo newInfo = response.Rewards.OwnedStuffInfoList [i];
					NRewardItemData item = new NRewardItemData ();
					item.AwardType = NBasicInfo.CommonAwardType_StuffInfo;
					item.AwardId = itemid;
					if (info != null) {
						item.AwardCount = newInfo.Count - info.Count;
					} else {
						item.AwardCount = newInfo.Count;
					}
					list0.Add (item);
				}
				int rewardTest = 0;
				// Maps the box position to the popup's last argument. For example, index 2 gives
				// tempIndex 3 and the value 2, index 11 gives tempIndex 12 and the value 3, and
				// index 4 gives tempIndex 5 and the value 1.
				int tempIndex = index + 1;
				if (tempIndex % 3 == 0) {
					if (tempIndex == 12)
						rewardTest = 3;
					else
						rewardTest = 2;
				} else {
					rewardTest = 1;
				}
				NContainerLobby.Instance.OpenRewardInfo (list0, ERewardTip.Box, new Callback (() => {
					NGlobal.MGame.playerInfo = response.Rewards.PlayerInfo;
					NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfos(response.Rewards.OwnedStuffInfoList);
					callback();
				}),rewardTest);

				// Only index 11, the same box that maps to the value 3, triggers RatedGame with
				// the Soul level type name and 1.
				if(index == 11)
				{
					NManagerPlatform.Instance.RatedGame(LevelType.Soul.ToString(), 1);
				}
			}), grn.Build ());
	}
	#endregion
}
