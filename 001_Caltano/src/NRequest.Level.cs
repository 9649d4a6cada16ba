/*
 * Static request helpers that start, end and quit game levels and room games by talking to the
 * server. Each one fills a request from its arguments and from shared state in NGlobal.MGame
 * (SelectLevelID, SelectLevelType, SelectBecomeID, RoomID), sends it through NManagerNet and
 * handles the reply in a callback. The callback parses results[0], writes server values (hearts,
 * courage, player info, cards, stuff) back into the shared managers, and then either starts the
 * level scene or passes a LevelEndData to the caller. The selected level and become ids must be
 * set before a call and must not change before the reply arrives, because the reply handlers read
 * them again.
 */
using UnityEngine;
using System.Collections.Generic;
using com.norbelio.common.proto.client;
using System.Linq;


public partial class NRequest {
    /// <summary>
    /// Starts the current room's game for the current user. Both ids come from NGlobal.MGame, not
    /// from arguments.
    /// </summary>
    public static void StartRoomGame() {
        NContainerLobby.Instance.RunWait();
        StartRoomGameRequest.Builder spRequest = StartRoomGameRequest.CreateBuilder();
        spRequest.SetUserId(NGlobal.MGame.UserID);
        spRequest.SetRoomId(NGlobal.MGame.RoomID);
        // Room-game calls go through SendGameMessage, while the level calls below use SendMessage.
        NManagerNet.Instance.SendGameMessage("StartRoomGame", delegate(int error, NRpcParams results) {
            if (error == 0) {
                // The multiplayer status is set to MPS_START before the body is parsed, once the
                // error code is 0.
                NGlobal.MGame.MPVEPackage.multiStatus = MultiPlayStatus.MPS_START;
                StartRoomGameResponse pResponse = StartRoomGameResponse.ParseFrom(results[0]);
                // The pushed room user list is copied into a List so it can be indexed.
                NGlobal.MGame.MPVEPackage.listRoomUser = pResponse.StartRoomGamePush.RoomUserInfoList.ToList();
                // Only the first room user's cards are added, so the push must contain at least
                // one room user. An empty list makes the [0] index throw.
                NGlobal.MGame.MPVEPackage.AddListOwnedCardInfo(NGlobal.MGame.MPVEPackage.listRoomUser[0]);
            }
        }, spRequest.Build());
    }
    /// <summary>
    /// Ends a room game for the given user and room, then reports the server's clear flag to
    /// pCallback.
    /// </summary>
    public static void EndRoomGame(long lUserID, string sRoomID, EBattleRes eBR, Callback<bool> pCallback) {
        NViewContainerBase.Instance.RunWait();
        EndRoomGameRequest.Builder spRequest = EndRoomGameRequest.CreateBuilder();
        spRequest.SetUserId(lUserID);
        spRequest.SetRoomId(sRoomID);
        // Only EBR_Win maps to true. Any other result, such as a loss, is sent as not cleared.
        spRequest.SetLevelClear(eBR == EBattleRes.EBR_Win);
        NManagerNet.Instance.SendGameMessage("EndRoomGame", delegate(int error, NRpcParams results) {
            NViewContainerBase.Instance.CloseWait();
            if (error == 0) {
                EndRoomGameResponse pResponse = EndRoomGameResponse.ParseFrom(results[0]);
                Debug.Log(pResponse);
                // The caller gets the LevelClear value echoed by the server, not the local eBR.
                // The callback is not invoked when error is nonzero.
                pCallback(pResponse.LevelClear);
            }
        }, spRequest.Build());
    }
    /// <summary>
    /// Leaves a room game of the given type. callback runs only after a reply with error 0.
    /// </summary>
    public static void QuitRoomGame(long lUserID, string sRoomID, Callback callback, RoomGameType eRoomGameType) {
        NViewContainerBase.Instance.RunWait();
        QuitRoomGameRequest.Builder spRequest = QuitRoomGameRequest.CreateBuilder();
        spRequest.SetUserId(lUserID);
        spRequest.SetRoomId(sRoomID);
        // The room game type is sent so the server can tell which kind of room is being left.
        spRequest.SetRoomGameType(eRoomGameType);
        NManagerNet.Instance.SendGameMessage("QuitRoomGame", delegate(int error, NRpcParams results) {
            NViewContainerBase.Instance.CloseWait();
            if (error == 0) {
                QuitRoomGameResponse pResponse = QuitRoomGameResponse.ParseFrom(results[0]);
                Debug.Log(pResponse);
                callback();
            }
        }, spRequest.Build());
    }
    /// <summary>
    /// 创建关卡。
    /// </summary>
    public static void RequestMPVELevelStart(List<OwnedCardInfo> listcard, List<long> ids, List<string> names, List<int> zoneids) {
        // Starts a multiplayer PVE level. The level, type, room and become ids sent come from
        // NGlobal.MGame. The four list arguments are not sent; they go unchanged into the scene
        // data once the reply arrives.
        NContainerLobby.Instance.RunWait();
        MPVELevelStartRequest.Builder spRequest = MPVELevelStartRequest.CreateBuilder();
        spRequest.LevelId = NGlobal.MGame.SelectLevelID;
        // SelectLevelType is cast to int because the request field is an integer.
        spRequest.LevelType = (int)NGlobal.MGame.SelectLevelType;
        spRequest.RoomId = NGlobal.MGame.RoomID;
        spRequest.SysBecomeID = NGlobal.MGame.SelectBecomeID;
        NManagerNet.Instance.SendMessage("MPVELevelStart", delegate(int error, NRpcParams results) {
            if (error == 0) {
                NContainerLobby.Instance.CloseWait();
                // The reply wraps an ordinary LevelStartResponse, which carries the drop lists
                // used below.
                MPVELevelStartResponse pResponse = MPVELevelStartResponse.ParseFrom(results[0]);
                LevelStartResponse levelStartResponse = pResponse.LevelStartResponse;
                // The server's heart value replaces the local one before the scene starts.
                NGlobal.MGame.syncHeart = pResponse.SyncHeart;
                // The drop lists fall back to empty lists when null, so LevelSceneData gets a list
                // either way. The card list, user ids, names and zone ids are the caller's own
                // lists.
                StartGame(new LevelSceneData {
                    playerCardInfo = listcard,
                    gameType = EGameType.EGT_MPVE,
                    monsterDropList = levelStartResponse.MonsterDropList != null ? levelStartResponse.MonsterDropList.ToList() : new List<string>(),
                    bossDropList = levelStartResponse.BossDropList != null ? levelStartResponse.BossDropList.ToList() : new List<string>(),
                    userids = ids,
                    usernames = names,
                    zoneIds = zoneids
                });
            }
        }, spRequest.Build());
    }
    /// <summary>
    /// 结束关卡
    /// </summary>
    /// <param name="sMD5">S md5.</param>
    /// <param name="callback">Callback.</param>
    public static void RequestMPVELevelEnd(bool bLevelClear, string sMD5, Callback<LevelEndData> callback, List<OwnedCardInfo> listinfos) {
        // Ends a multiplayer PVE level and builds LevelEndData from the server reply. listinfos
        // becomes ownedCardInfo in the result; the card infos from the reply are only written into
        // NGlobal.MActor.
        NViewContainerBase.Instance.RunWait();
        MPVELevelEndRequest.Builder spRequest = MPVELevelEndRequest.CreateBuilder();
        spRequest.SetLevelId(NGlobal.MGame.SelectLevelID);
        spRequest.SetLevelClear(bLevelClear);
        // ClearCount is the game container's current round and TotalCount is the battlefield's
        // summed turn count, both read when the request is built.
        spRequest.SetClearCount(NContainerGame.Instance.CurrentRound);
        spRequest.SetTotalCount(NGlobal.MBattleField.SumTurnCount);
        spRequest.SetRoomId(NGlobal.MGame.RoomID);
        // sMD5 travels in the UserData field.
        spRequest.SetUserData(sMD5);
        spRequest.SetSysBecomeID(NGlobal.MGame.SelectBecomeID);
        NManagerNet.Instance.SendMessage("MPVELevelEnd", delegate(int error, NRpcParams results) {
            if (error == 0) {
                NViewContainerBase.Instance.CloseWait();
                MPVELevelEndResponse pResponse = MPVELevelEndResponse.ParseFrom(results[0]);
                LevelEndData levelEndData = new LevelEndData();
                // The reward values are taken from the nested LevelEndResponse, not from the outer
                // reply.
                levelEndData.result = pResponse.LevelEndResponse.Result;
                levelEndData.accountExpAdd = pResponse.LevelEndResponse.AccountExpAdd;
                levelEndData.actorExpAdd = pResponse.LevelEndResponse.ActorExpAdd;
                levelEndData.goldAdd = pResponse.LevelEndResponse.GoldAdd;
                levelEndData.resultStar = pResponse.LevelEndResponse.ResultStar;
                // Among the end handlers here, only this one marks the result as online.
                levelEndData.online = true;
                NGlobal.MGame.playerInfo = pResponse.LevelEndResponse.PlayerInfo;
                NGlobal.MGame.syncHeart = pResponse.LevelEndResponse.SyncHeart;
                NGlobal.MGame.syncCourage = pResponse.LevelEndResponse.SyncCouragePoint;

                // The map info is looked up by SelectLevelID at reply time to copy its boss type
                // into the result.
                NMapInfo nMapInfo = NGlobal.MapInfoList[NGlobal.MGame.SelectLevelID];
                levelEndData.bossType = nMapInfo.BossType;

                // Each returned card info replaces the stored one in NGlobal.MActor, so later
                // reads see the post-level state.
                for (int i = 0; i < pResponse.LevelEndResponse.OwnedCardInfoCount; i++) {
                    NGlobal.MActor.ReplaceOwnedCardInfo(pResponse.LevelEndResponse.OwnedCardInfoList[i]);
                }
                levelEndData.ownedCardInfo = listinfos;
                List<LevelDropItem> listDrops = new List<LevelDropItem>();
                // The drop items are copied in reply order into levelDropItem.
                for (int i = 0; i < pResponse.LevelEndResponse.DropItemCount; i++) {
                    listDrops.Add(pResponse.LevelEndResponse.GetDropItem(i));

                }
                levelEndData.levelDropItem = listDrops;
                List<StuffInfo> liststuffs = new List<StuffInfo>();
                for (int i = 0; i < pResponse.LevelEndResponse.DropItemCount; i++) {
                    // Each owned stuff entry is written into StuffInfoPackage and also collected
                    // for the result screen.
                    NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfo(pResponse.LevelEndResponse.GetOwnedStuffInfo(i));
                    liststuffs.Add(pResponse.LevelEndResponse.GetOwnedStuffInfo(i));
                }
                levelEndData.ownedStuffInfo = liststuffs;
                // The room owner, full member and fast clear rewards are optional. When the reply
                // lacks one, its LevelEndData field keeps its default value.
                if (pResponse.HasRoomGameOwnerReward) {
                    levelEndData.roomerStuff = pResponse.RoomGameOwnerReward;
                }
                if (pResponse.HasRoomGameFullMemberReward) {
                    levelEndData.onlineStuff = pResponse.RoomGameFullMemberReward;
                }
                if (pResponse.HasBecomeFastClearReward) {
                    levelEndData.fastStuff = pResponse.BecomeFastClearReward;
                }
                // The daily count for become levels is updated only when the reply includes it.
                if (pResponse.HasBecomeDailyCount) {
                    NGlobal.MGame.BecomePackage.UpdateBecomeDailyCount(pResponse.BecomeDailyCount);
                }
                // callback runs only on error 0, after all shared state has been updated.
                callback(levelEndData);
            }
        }, spRequest.Build());
    }
    /// <summary>
    /// 创造关卡（PVE）
    /// </summary>
    /// <param name="playerids">Playerids.</param>
    /// <param name="teamid">Teamid.</param>
    public static void LevelStart(string playerids, int teamid) {
        // Starts a PVE level with the selected team slot. The wait started here is closed in
        // LevelStartMessage's callback.
        NViewContainerBase.Instance.RunWait();

        // 如果卡牌组信息未发生改变，则直接请求创造关卡
        PlayerTeamResponse playerTeam = NGlobal.MGame.GetPlayerTeam(PlayerTeamIndex.PTI_SELECTED);
        if (playerTeam.PlayerCardIds == playerids && playerTeam.TeamId == teamid) {
            LevelStartMessage();
        }
        // 如果卡牌组信息发生改变，则先请求更新卡牌组信息，成功后再请求创造关卡
        else {
            // The fourth argument is passed as an empty string. The level start is sent only from
            // UpdatePlayerTeam's completion delegate, so the server sees the updated team first.
            UpdatePlayerTeam(PlayerTeamIndex.PTI_SELECTED, teamid, playerids, "", delegate() {
                LevelStartMessage();
            });
        }
    }
    /// <summary>
    /// 创造关卡。
    /// </summary>
    private static void LevelStartMessage() {
        // Sends the level start for SelectLevelID. Callers must have called RunWait, because this
        // callback closes it.
        LevelStartRequest.Builder spRequest = LevelStartRequest.CreateBuilder();
        spRequest.LevelId = NGlobal.MGame.SelectLevelID;
        NManagerNet.Instance.SendMessage("LevelStart", delegate(int error, NRpcParams results) {
            // The wait is closed before the error check, so it ends on failure as well.
            NViewContainerBase.Instance.CloseWait();
            if (error == 0) {
                LevelStartResponse pResponse = LevelStartResponse.ParseFrom(results[0]);
                List<OwnedCardInfo> listinfos = new List<OwnedCardInfo>();
                // Each card in the reply replaces the stored entry and is also gathered as the
                // scene's player cards.
                for (int i = 0; i < pResponse.OwnedCardInfoCount; i++) {
                    NGlobal.MActor.ReplaceOwnedCardInfo(pResponse.OwnedCardInfoList[i]);
                    listinfos.Add(pResponse.OwnedCardInfoList[i]);
                }
                NGlobal.MGame.syncHeart = pResponse.SyncHeart;
                // A plain PVE scene is started. Null drop lists become empty lists, as in the
                // multiplayer start.
                StartGame(new LevelSceneData {
                    playerCardInfo = listinfos,
                    gameType = EGameType.EGT_PVE,
                    monsterDropList = pResponse.MonsterDropList != null ? pResponse.MonsterDropList.ToList() : new List<string>(),
                    bossDropList = pResponse.BossDropList != null ? pResponse.BossDropList.ToList() : new List<string>()
                });
            }
        }, spRequest.Build());
    }
    /// <summary>
    /// 结束关卡（PVE）。
    /// </summary>
    /// <param name="eBR">关卡结果enum.</param>
    /// <param name="sMD5">客户端做的MD5.</param>
    public static void LevelEnd(EBattleRes eBR, string sMD5, string sVideoData, string sStatisticData, Callback<LevelEndData> callback) {
        // Ends a PVE level. The result, rounds, turns, replay data, statistics and checksum go to
        // the server, and the reply is turned into LevelEndData.
        NViewContainerBase.Instance.RunWait();
        LevelEndRequest.Builder spRequest = LevelEndRequest.CreateBuilder();
        spRequest.SetLevelId(NGlobal.MGame.SelectLevelID);
        spRequest.SetLevelClear(eBR == EBattleRes.EBR_Win);
        spRequest.SetClearCount(NContainerGame.Instance.CurrentRound);
        spRequest.SetTotalCount(NGlobal.MBattleField.SumTurnCount);
        spRequest.SetVideoData(sVideoData);
        spRequest.SetStatisticData(sStatisticData);
        spRequest.SetUserData(sMD5);
        // Logs the level id and round being reported, both read right before sending.
        NDebug.Log("NGlobal.MGame.SelectLevelID = " + NGlobal.MGame.SelectLevelID + "   NContainerGame.Instance.CurrentRound = " + NContainerGame.Instance.CurrentRound);
        NManagerNet.Instance.SendMessage("LevelEnd", delegate(int error, NRpcParams results) {
            if (error == 0) {
                NViewContainerBase.Instance.CloseWait();
                LevelEndResponse pResponse = LevelEndResponse.ParseFrom(results[0]);
                LevelEndData levelEndData = new LevelEndData();
                levelEndData.result = pResponse.Result;
                levelEndData.accountExpAdd = pResponse.AccountExpAdd;
                levelEndData.actorExpAdd = pResponse.ActorExpAdd;
                levelEndData.goldAdd = pResponse.GoldAdd;
                levelEndData.resultStar = pResponse.ResultStar;
                NGlobal.MGame.playerInfo = pResponse.PlayerInfo;
                NGlobal.MGame.syncHeart = pResponse.SyncHeart;
                NGlobal.MGame.syncCourage = pResponse.SyncCouragePoint;
                // Only this end handler updates the nightmare daily count.
                NGlobal.MGame.LevelNightmarePackage.NightmareDailyCount = pResponse.NightmareDailyCount;

                NMapInfo nMapInfo = NGlobal.MapInfoList[NGlobal.MGame.SelectLevelID];
                levelEndData.bossType = nMapInfo.BossType;

                // The map data for the selected level type is replaced with the server's copy.
                NGlobal.MGame.ReplaceLevelData(NGlobal.MGame.SelectLevelType, pResponse.MapData);

                List<OwnedCardInfo> listinfos = new List<OwnedCardInfo>();
                List<OwnedCardInfo> oldlistinfos = new List<OwnedCardInfo>();
                for (int i = 0; i < pResponse.OwnedCardInfoCount; i++) {
                    // The stored card info is read before ReplaceOwnedCardInfo so that
                    // oldOwnedCardInfo holds the entry from before this reply was applied.
                    // Swapping these two lines would lose the before state.
                    OwnedCardInfo o = NGlobal.MActor.GetOwnedCardInfo(pResponse.OwnedCardInfoList[i].ActorId);
                    oldlistinfos.Add(o);
                    NGlobal.MActor.ReplaceOwnedCardInfo(pResponse.OwnedCardInfoList[i]);
                    // The new list pairs with the old list by index: entry i in both refers to the
                    // same actor.
                    listinfos.Add(pResponse.GetOwnedCardInfo(i));
                }
                levelEndData.ownedCardInfo = listinfos;
                levelEndData.oldOwnedCardInfo = oldlistinfos;
                List<LevelDropItem> listDrops = new List<LevelDropItem>();
                for (int i = 0; i < pResponse.DropItemCount; i++) {
                    listDrops.Add(pResponse.GetDropItem(i));
                }
                levelEndData.levelDropItem = listDrops;
                List<StuffInfo> liststuffs = new List<StuffInfo>();
                for (int i = 0; i < pResponse.DropItemCount; i++) {
                    // Stuff from the reply is written to StuffInfoPackage and also collected for
                    // the result.
                    NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfo(pResponse.GetOwnedStuffInfo(i));
                    liststuffs.Add(pResponse.GetOwnedStuffInfo(i));
                }
                levelEndData.ownedStuffInfo = liststuffs;
                callback(levelEndData);
            }
        }, spRequest.Build());
    }
    /// <summary>
    /// 创造关卡（练习赛）
    /// </summary>
    /// <param name="playerids">Playerids.</param>
    /// <param name="teamid">Teamid.</param>
    public static void PracticeLevelStart(string playerids, int teamid, PlayerTeamIndex index) {
        // Starts a practice level. The caller chooses the team slot, unlike LevelStart and
        // BecomeStart.
        NViewContainerBase.Instance.RunWait();

        // 如果卡牌组信息未发生改变，则直接请求创造关卡
        if (NGlobal.MGame.ChangePlayerTeam(playerids, teamid)) {
            PracticeLevelStartMessage();
        }
            // 如果卡牌组信息发生改变，则先请求更新卡牌组信息，成功后再请求创造关卡
        else {
            // The index argument picks which team slot UpdatePlayerTeam writes before the practice
            // start is sent.
            UpdatePlayerTeam(index, teamid, playerids, "", delegate() {
                PracticeLevelStartMessage();
            });
        }
    }
    /// <summary>
    /// 创造关卡（练习赛）。
    /// </summary>
    private static void PracticeLevelStartMessage() {
        PracticeLevelStartRequest.Builder spRequest = PracticeLevelStartRequest.CreateBuilder();
        // Practice requests name the level field SysLevelId.
        spRequest.SysLevelId = NGlobal.MGame.SelectLevelID;
        NManagerNet.Instance.SendMessage("PracticeLevelStart", delegate(int error, NRpcParams results) {
            NViewContainerBase.Instance.CloseWait();
            if (error == 0) {
                PracticeLevelStartResponse pResponse = PracticeLevelStartResponse.ParseFrom(results[0]);
                LevelStartResponse levelStartResponse = pResponse.LevelStartResponse;
                List<OwnedCardInfo> listinfos = new List<OwnedCardInfo>();
                for (int i = 0; i < levelStartResponse.OwnedCardInfoCount; i++) {
                    NGlobal.MActor.ReplaceOwnedCardInfo(levelStartResponse.OwnedCardInfoList[i]);
                    listinfos.Add(levelStartResponse.OwnedCardInfoList[i]);
                }
                NGlobal.MGame.syncHeart = levelStartResponse.SyncHeart;
                StartGame(new LevelSceneData {
                    playerCardInfo = listinfos,
                    gameType = EGameType.EGT_Practice,
                    monsterDropList = levelStartResponse.MonsterDropList != null ? levelStartResponse.MonsterDropList.ToList() : new List<string>(),
                    bossDropList = levelStartResponse.BossDropList != null ? levelStartResponse.BossDropList.ToList() : new List<string>()
                });
                // After the scene starts, a practice play of SelectLevelID with count 1 is
                // recorded on NGlobal.MBehavior.
                NGlobal.MBehavior.PracticeLevel(NGlobal.MGame.SelectLevelID, 1);
            }
        }, spRequest.Build());
    }
    /// <summary>
    /// 结束关卡（练习赛）。
    /// </summary>
    /// <param name="eBR">关卡结果enum.</param>
    /// <param name="sMD5">客户端做的MD5.</param>
    public static void PracticeLevelEnd(EBattleRes eBR, string sMD5, int iBossHPRatio, int iBossHPCount, Callback<LevelEndData> callback) {
        // Ends a practice level. The boss HP ratio and count are sent with the result and also
        // decide the local 3-star mark below.
        NViewContainerBase.Instance.RunWait();
        PracticeLevelEndRequest.Builder spRequest = PracticeLevelEndRequest.CreateBuilder();
        spRequest.SetSysLevelId(NGlobal.MGame.SelectLevelID);
        spRequest.SetLevelClear(eBR == EBattleRes.EBR_Win);
        spRequest.SetClearCount(NContainerGame.Instance.CurrentRound);
        spRequest.SetTotalCount(NGlobal.MBattleField.SumTurnCount);
        spRequest.SetUserData(sMD5);
        spRequest.SetBossHPRatio(iBossHPRatio);
        spRequest.SetBossHPCount(iBossHPCount);
        // This SendMessage overload hands over only results, with no error code, so the body
        // parses results[0] without a check.
        NManagerNet.Instance.SendMessage("PracticeLevelEnd", delegate(NRpcParams results) {
            NViewContainerBase.Instance.CloseWait();
            PracticeLevelEndResponse pResponse = PracticeLevelEndResponse.ParseFrom(results[0]);
            LevelEndResponse levelEndResponse = pResponse.LevelEndResponse;
            LevelEndData levelEndData = new LevelEndData();
            levelEndData.result = levelEndResponse.Result;
            levelEndData.accountExpAdd = levelEndResponse.AccountExpAdd;
            levelEndData.actorExpAdd = levelEndResponse.ActorExpAdd;
            levelEndData.goldAdd = levelEndResponse.GoldAdd;
            levelEndData.resultStar = levelEndResponse.ResultStar;
            NGlobal.MGame.playerInfo = levelEndResponse.PlayerInfo;
            NGlobal.MGame.syncHeart = levelEndResponse.SyncHeart;
            NGlobal.MGame.syncCourage = levelEndResponse.SyncCouragePoint;

            // The map info is needed here both for the boss type and for the fastClean threshold
            // used below.
            NMapInfo nMapInfo = NGlobal.MapInfoList[NGlobal.MGame.SelectLevelID];
            levelEndData.bossType = nMapInfo.BossType;

            NGlobal.MGame.ReplaceLevelData(NGlobal.MGame.SelectLevelType, levelEndResponse.MapData);

            List<OwnedCardInfo> listinfos = new List<OwnedCardInfo>();
            List<OwnedCardInfo> oldlistinfos = new List<OwnedCardInfo>();
            // Old card infos are read before replacement, the same ordering rule as in LevelEnd.
            for (int i = 0; i < levelEndResponse.OwnedCardInfoCount; i++) {
                OwnedCardInfo o = NGlobal.MActor.GetOwnedCardInfo(levelEndResponse.OwnedCardInfoList[i].ActorId);
                oldlistinfos.Add(o);
                NGlobal.MActor.ReplaceOwnedCardInfo(levelEndResponse.OwnedCardInfoList[i]);
                listinfos.Add(levelEndResponse.GetOwnedCardInfo(i));
            }
            levelEndData.ownedCardInfo = listinfos;
            levelEndData.oldOwnedCardInfo = oldlistinfos;
            List<LevelDropItem> listDrops = new List<LevelDropItem>();
            for (int i = 0; i < levelEndResponse.DropItemCount; i++) {
                listDrops.Add(levelEndResponse.GetDropItem(i));
            }
            levelEndData.levelDropItem = listDrops;
            List<StuffInfo> liststuffs = new List<StuffInfo>();
            for (int i = 0; i < levelEndResponse.DropItemCount; i++) {
                NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfo(levelEndResponse.GetOwnedStuffInfo(i));
                liststuffs.Add(levelEndResponse.GetOwnedStuffInfo(i));
            }
            levelEndData.ownedStuffInfo = liststuffs;

            // A local 3-star mark is added when the round count is within fastClean and the boss
            // HP ratio is 0. For example, with fastClean 5, round 4 and ratio 0 the mark is added;
            // round 6 or ratio 10 skips it.
            if (NContainerGame.Instance.CurrentRound <= nMapInfo.fastClean && iBossHPRatio == 0) {
                NGlobal.MGame.LevelInfoPackage.AddLevel3Star(NGlobal.MGame.SelectLevelID);
            }
            callback(levelEndData);
        }, spRequest.Build());
    }
    /// <summary>
    /// 创造每日困难模式关卡（PVE）
    /// </summary>
    /// <param name="playerids">Playerids.</param>
    /// <param name="teamid">Teamid.</param>
    public static void BecomeStart(string playerids, int teamid) {
        // Starts a daily hard-mode level. Its team check and update both use the PTI_CONTEST slot,
        // not PTI_SELECTED.
        NViewContainerBase.Instance.RunWait();

        // 如果卡牌组信息未发生改变，则直接请求创造关卡
        PlayerTeamResponse playerTeam = NGlobal.MGame.GetPlayerTeam(PlayerTeamIndex.PTI_CONTEST);
        if (playerTeam.PlayerCardIds == playerids && playerTeam.TeamId == teamid) {
            BecomeStartMessage();
        }
        // 如果卡牌组信息发生改变，则先请求更新卡牌组信息，成功后再请求创造关卡
        else {
            UpdatePlayerTeam(PlayerTeamIndex.PTI_CONTEST, teamid, playerids, "", delegate() {
                BecomeStartMessage();
            });
        }
    }
    /// <summary>
    /// 创造N次系列关卡。
    /// </summary>
    private static void BecomeStartMessage() {
        // Sends both the level id and the become id, so SelectBecomeID must be set along with
        // SelectLevelID.
        BecomeStartRequest.Builder spRequest = BecomeStartRequest.CreateBuilder();
        spRequest.SysLevelId = NGlobal.MGame.SelectLevelID;
        spRequest.SysBecomeID = NGlobal.MGame.SelectBecomeID;
        NManagerNet.Instance.SendMessage("BecomeStart", delegate(int error, NRpcParams results) {
            NViewContainerBase.Instance.CloseWait();
            if (error == 0) {
                BecomeStartResponse pResponse = BecomeStartResponse.ParseFrom(results[0]);
                List<OwnedCardInfo> listinfos = new List<OwnedCardInfo>();
                for (int i = 0; i < pResponse.OwnedCardInfoCount; i++) {
                    NGlobal.MActor.ReplaceOwnedCardInfo(pResponse.OwnedCardInfoList[i]);
                    listinfos.Add(pResponse.OwnedCardInfoList[i]);
                }
                NGlobal.MGame.syncHeart = pResponse.SyncHeart;
                // The scene is started as EGT_BeCome, and null drop lists become empty lists.
                StartGame(new LevelSceneData {
                    playerCardInfo = listinfos,
                    gameType = EGameType.EGT_BeCome,
                    monsterDropList = pResponse.MonsterDropList != null ? pResponse.MonsterDropList.ToList() : new List<string>(),
                    bossDropList = pResponse.BossDropList != null ? pResponse.BossDropList.ToList() : new List<string>()
                });
            }
        }, spRequest.Build());
    }
    /// <summary>
    /// 结束困难模式关卡（PVE）。
    /// </summary>
    /// <param name="eBR">关卡结果enum.</param>
    /// <param name="sMD5">客户端做的MD5.</param>
    public static void BecomeEnd(EBattleRes eBR, string sMD5, Callback<LevelEndData> callback) {
        // Ends a hard-mode level. The level and become ids come from shared state, and the reply
        // fills LevelEndData.
        NViewContainerBase.Instance.RunWait();
        BecomeEndRequest.Builder spRequest = BecomeEndRequest.CreateBuilder();
        spRequest.SysLevelId = NGlobal.MGame.SelectLevelID;
        spRequest.SysBecomeID = NGlobal.MGame.SelectBecomeID;
        spRequest.SetLevelClear(eBR == EBattleRes.EBR_Win);
        // ClearCount is sent as a fixed 1 here rather than the current round.
        spRequest.SetClearCount(1);
        spRequest.SetTotalCount(NGlobal.MBattleField.SumTurnCount);
        spRequest.SetUserData(sMD5);
        // This overload also gives no error code, so the reply is parsed unconditionally.
        NManagerNet.Instance.SendMessage("BecomeEnd", delegate(NRpcParams results) {
            NViewContainerBase.Instance.CloseWait();
            BecomeEndResponse pResponse = BecomeEndResponse.ParseFrom(results[0]);
            LevelEndResponse levelEndResponse = pResponse.LevelEndResponse;
            LevelEndData levelEndData = new LevelEndData();
            levelEndData.result = levelEndResponse.Result;
            levelEndData.accountExpAdd = levelEndResponse.AccountExpAdd;
            levelEndData.actorExpAdd = levelEndResponse.ActorExpAdd;
            levelEndData.goldAdd = levelEndResponse.GoldAdd;
            levelEndData.resultStar = levelEndResponse.ResultStar;
            // A server star result of exactly 3 adds the local 3-star mark; 1 or 2 stars leave it
            // alone.
            if (levelEndData.resultStar == 3) {
                NGlobal.MGame.LevelInfoPackage.AddLevel3Star(NGlobal.MGame.SelectLevelID);
            }
            NGlobal.MGame.playerInfo = levelEndResponse.PlayerInfo;
            NGlobal.MGame.syncHeart = levelEndResponse.SyncHeart;
            NGlobal.MGame.syncCourage = levelEndResponse.SyncCouragePoint;

            NMapInfo nMapInfo = NGlobal.MapInfoList[NGlobal.MGame.SelectLevelID];
            levelEndData.bossType = nMapInfo.BossType;

            List<OwnedCardInfo> listinfos = new List<OwnedCardInfo>();
            List<OwnedCardInfo> oldlistinfos = new List<OwnedCardInfo>();
            for (int i = 0; i < levelEndResponse.OwnedCardInfoCount; i++) {
                // The stored card info is read before replacement so the result can show both
                // before and after.
                OwnedCardInfo o = NGlobal.MActor.GetOwnedCardInfo(levelEndResponse.OwnedCardInfoList[i].ActorId);
                oldlistinfos.Add(o);
                NGlobal.MActor.ReplaceOwnedCardInfo(levelEndResponse.OwnedCardInfoList[i]);
                listinfos.Add(levelEndResponse.GetOwnedCardInfo(i));
            }
            levelEndData.ownedCardInfo = listinfos;
            levelEndData.oldOwnedCardInfo = oldlistinfos;
            // The fast clear reward is set only when present, otherwise fastStuff keeps its
            // default.
            if (pResponse.HasBecomeFastClearReward) {
                levelEndData.fastStuff = pResponse.BecomeFastClearReward;
            }
            List<LevelDropItem> listDrops = new List<LevelDropItem>();
            for (int i = 0; i < levelEndResponse.DropItemCount; i++) {
                listDrops.Add(levelEndResponse.GetDropItem(i));
            }
            levelEndData.levelDropItem = listDrops;
            List<StuffInfo> liststuffs = new List<StuffInfo>();
            for (int i = 0; i < levelEndResponse.DropItemCount; i++) {
                NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfo(levelEndResponse.GetOwnedStuffInfo(i));
                liststuffs.Add(levelEndResponse.GetOwnedStuffInfo(i));
            }
            levelEndData.ownedStuffInfo = liststuffs;
            // The become daily count is refreshed only when the reply includes it, as in the
            // multiplayer end.
            if (pResponse.HasBecomeDailyCount) {
                NGlobal.MGame.BecomePackage.UpdateBecomeDailyCount(pResponse.BecomeDailyCount);
            }
            callback(levelEndData);
        }, spRequest.Build());

    }

    /// <summary>
    /// 设置体力值
    /// </summary>
    public static void SyncHeart() {
        // Asks the server for the current heart value. The request carries no fields.
        NViewContainerBase.Instance.RunWait();
        SyncHeartRequest.Builder spRequest = SyncHeartRequest.CreateBuilder();
        NManagerNet.Instance.SendMessage("SyncHeart", delegate(int error, NRpcParams results) {
            NViewContainerBase.Instance.CloseWait();
            if (error == 0) {
                SyncHeartResponse pResponse = SyncHeartResponse.ParseFrom(results[0]);
                // On success the local heart value is overwritten with the server's.
                NGlobal.MGame.syncHeart = pResponse.SyncHeart;
            }
        }, spRequest.Build());
    }
}
