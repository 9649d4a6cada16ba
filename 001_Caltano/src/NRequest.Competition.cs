/*
 * Wraps the client's arena, lotto, sign-in, config-sync, god-road and ranking server calls. Most
 * methods follow one pattern: fill a protobuf request builder, show a wait indicator, send it by
 * message name through NManagerNet, and in the reply handler parse results[0], copy fields into
 * shared state under NGlobal, then notify views by callback, NForestRoot broadcast or view change.
 * Arena battles share the static _competitionSign: CompetitionStartRequest stores it, and
 * SyncCompetitionSecendRequest and CompetitionEndRequest send it back, so a start must come before
 * those two. Some handlers take (error, results) and act only when error is 0.
 */
using System;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using UnityEngine;

public partial class NRequest
{
    /// <summary>
    /// Claims the monthly sign-in reward for a given id. The callback runs only when the server
    /// reports Success. RepeatTimeout, NoStuff_Cfg and NoRegister each show a localized tip. Any
    /// other code leaves the wait closed and does nothing more.
    /// </summary>
    public static void SendSignMessage(int id, Callback callback)
    {
        var builder = com.norbelio.common.proto.client.GetMonthRegisterRewardRequest.CreateBuilder();
        builder.SysMonthRegisterId = id;

        // This uses the static StartWait/StopWait pair on NViewContainerBase, not the Instance
        // RunWait/CloseWait pair used further down. Each handler must close the same kind of
        // indicator it opened.
        NViewContainerBase.StartWait();
        NManagerNet.Instance.SendMessage("GetMonthRegisterReward", results =>
            {
                NViewContainerBase.StopWait();
                var res = com.norbelio.common.proto.client.GetMonthRegisterRewardResponse.ParseFrom(results[0]);
                if (res.RegisterErrorCode.Equals(com.norbelio.common.proto.client.RegisterErrorCode.Success))
                {
                    // The player info, stuff list and owned cards are all replaced from the reply
                    // before the callback runs, so the callback sees the updated state.
                    NGlobal.MGame.playerInfo = res.PlayerInfo;
                    NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfos(res.OwnedStuffInfoList);
                    for (int index = 0; index < res.OwnedCardInfoCount; index++)
                    {
                        // Each granted card is stored as owned and then dropped from the wanted
                        // list by its ActorId, so a card cannot sit in both lists.
                        NGlobal.MActor.CardInfoPackage.ReplaceOwnedCardInfo(res.OwnedCardInfoList[index], true);
                        NGlobal.MActor.CardInfoPackage.RemoveWantedCardInfo(res.OwnedCardInfoList[index].ActorId);
                    }

                    // Only the first entry of ShowNewCard is shown, even if the reply holds
                    // several. Its ActorId and StoneValue are copied into a fresh ShowNewCard
                    // message for the lobby popup.
                    if (res.ShowNewCardCount > 0)
                    {
                        var builder2 = com.norbelio.common.proto.client.ShowNewCard.CreateBuilder();
                        builder2.ActorId = res.GetShowNewCard(0).ActorId;
                        builder2.StoneValue = res.GetShowNewCard(0).StoneValue;
                        NContainerLobby.Instance.ShowGetNewActor(builder2.Build(), null);
                    }

                    callback.Invoke();
                }
                else if (res.RegisterErrorCode.Equals(com.norbelio.common.proto.client.RegisterErrorCode.RepeatTimeout))
                {
                    string tips = NManagerLanguage.TextByKeyAndValue("signin_have_get");
                    NContainerLobby.Instance.OpenTips(tips);
                }
                else if (res.RegisterErrorCode.Equals(com.norbelio.common.proto.client.RegisterErrorCode.NoStuff_Cfg))
                {
                    string tips = NManagerLanguage.TextByKeyAndValue("signin_configuration_error");
                    NContainerLobby.Instance.OpenTips(tips);
                }
                else if (res.RegisterErrorCode.Equals(com.norbelio.common.proto.client.RegisterErrorCode.NoRegister))
                {
                    string tips = NManagerLanguage.TextByKeyAndValue("signin_configuration_error2");
                    NContainerLobby.Instance.OpenTips(tips);
                }
            }, builder.Build());
    }

    //1.协议：乐透请求
    public static void LottoGameRequest(com.norbelio.common.proto.client.LottoRPCType rpcType, bool useItem, Callback<com.norbelio.common.proto.client.LottoResponse> callback)
    {
        // Unlike most methods here, the raw LottoResponse goes straight to the callback, which has
        // to read the result and update any state itself.
        com.norbelio.common.proto.client.LottoRequest.Builder builder = com.norbelio.common.proto.client.LottoRequest.CreateBuilder();
        builder.LottoRPCType = rpcType;
        builder.UseItem = useItem;
        
        // StartWait is called without a class name, so it resolves to a member of NRequest or one
        // it inherits.
        StartWait();
        NManagerNet.Instance.SendMessage("Lotto", results =>
            {
                StopWait();
                var res = com.norbelio.common.proto.client.LottoResponse.ParseFrom(results[0]);
                callback.Invoke(res);
            }, builder.Build());
    }

    //2.协议：时间请求
    public static void SyncLottoTimeRequest(Callback callback)
    {
        // An empty SyncConfigRequest is sent. The reply carries the whole config snapshot that
        // HandleSyncConfig spreads across the game state.
        com.norbelio.common.proto.client.SyncConfigRequest.Builder builder = com.norbelio.common.proto.client.SyncConfigRequest.CreateBuilder();

        StartWait();
        NManagerNet.Instance.SendMessage("SyncConfig", results =>
            {
                StopWait();
                var response = com.norbelio.common.proto.client.SyncConfigResponse.ParseFrom(results[0]);
                // State is written before the callback runs, so the callback can read the freshly
                // synced values.
                HandleSyncConfig(response);
                callback.Invoke();
            }, builder.Build());
    }

    /// <summary>
    /// Copies one SyncConfigResponse into many NGlobal.MGame packages: practice parameters,
    /// new-mail/competition/APVP flags, gold purchase, event button, sign-in counters, VIP, chapter
    /// stars, lotto time, daily counts, tower, keys and the APVP time window.
    /// </summary>
    private static void HandleSyncConfig(com.norbelio.common.proto.client.SyncConfigResponse response)
    {
        NGlobal.MGame.sync_practiceParameter = response.PracticeParameter;
        NGlobal.MGame.MailPackage.sync_isNewMail = response.SyncPoint.IsNewMail;
        NGlobal.MGame.sync_isNewCompetition = response.SyncPoint.IsNewCompetition;
        NGlobal.MGame.APvpPackage.IsAttackedAPVP = response.SyncPoint.IsNewApvp;
        NGlobal.MGame.rmbChangeGoldPackage.SetData(response.SyncBuyGold);
        NGlobal.MGame.Sync_IsShowEventBtn = response.IsEventPanelShow;
        // DataMonth comes from the package's ServerDate, not from this response. If ServerDate is
        // only updated somewhere else, the month can lag behind the other sign-in fields set here.
        NGlobal.MGame.SignInPackage.DataMonth = NGlobal.MGame.SignInPackage.ServerDate.Month;
        NGlobal.MGame.SignInPackage.SignInDays = response.RegisterDays.RegisterDays;
        NGlobal.MGame.SignInPackage.SignTimes = response.RegisterDays.TodayRegisterNum;
        NGlobal.MGame.SignInPackage.SignInAll = response.RegisterDays.RegisterCount;
        NGlobal.MGame.Vip = response.VipInfo;
        
        NGlobal.MGame.StarAwardPackage.InitData(response.ChapterStarAwardData.DatasList);

        // The repeated VIP lotto actor ids are copied into a new List<int>, so VipAwardActorId
        // gets a fresh list on every sync.
        List<int> _awardIds = new List<int>();
        for (int index = 0; index < response.VipLottoShowActorIdCount; index++)
        {
            _awardIds.Add(response.GetVipLottoShowActorId(index));
        }
        NGlobal.MGame.VipAwardActorId = _awardIds;
        NGlobal.MGame.LottoPackage.InitData(response.SyncLottoTime);
        NGlobal.MGame.BecomePackage.InitData(response.BecomeDailyCountList);
        NGlobal.MGame.PataPackage.SetData(response.SyncDemonTower);
        NGlobal.MGame.PrivateKey = response.PrivateKey;
        NGlobal.MGame.ClientConfig = response.ClientConfig;
        NGlobal.MGame.APvpPackage.StartTimeAPVP = response.ApvpStartTime;
        NGlobal.MGame.APvpPackage.EndTimeAPVP = response.ApvpEndTime;
    }

    /// <summary>
    /// 进竞技场
    /// </summary>
    public static void ShowCompetitionRequest(Callback callback, bool isdirect = false)
    {
        com.norbelio.common.proto.client.OpenCompetitionRequest.Builder builder = com.norbelio.common.proto.client.OpenCompetitionRequest.CreateBuilder();
        builder.RankingType = com.norbelio.common.proto.client.RankingType.COMPETITION_RANKING;
        // The wait indicator is closed first in the handler, before parsing, so it goes away even
        // if the panel code that follows changes the view.
        NViewContainerBase.Instance.RunWait();
        NManagerNet.Instance.SendMessage("OpenCompetition", results =>
            {
                NViewContainerBase.Instance.CloseWait();
                var res = com.norbelio.common.proto.client.OpenCompetitionResponse.ParseFrom(results[0]);

                var data = NGlobal.MGame.CompetionPackage;
                data.CurRank = res.Ranking;
                data.CurCompetionCount = res.CompetitionedNum;
                data.SyncCompetion = res.LastSec;
                data.TodayBuyCount = res.TodayBuyCount;
                data.FreshCount = res.DailyFreshCount;
                // The award ids are cleared before they are refilled, so ids missing from this
                // reply do not stay from an earlier one. An empty list leaves the map empty.
                data.SyncAwardsId.Clear();
                if (res.SyncRankingAwardResponse.RankingAwardIdCount > 0)
                {
                    for (int i = 0; i < res.SyncRankingAwardResponse.RankingAwardIdCount; i++)
                    {
                        // Each rank-award id is stored as a key with the value 1. If the same id
                        // came twice, the second Add would hit a key that is already there.
                        data.SyncAwardsId.Add(res.SyncRankingAwardResponse.GetRankingAwardId(i), 1);
                    }
                }

                NIntent intent = new NIntent();
                intent.Push("competitionData", res);

                // The caller's callback runs before the panel is opened. It is optional here,
                // unlike in most other methods.
                if (callback != null) callback.Invoke();
                // The PDirect entry is only a marker (its value is an empty string). It is added
                // after the callback and before ReplaceView, so the new panel can tell it was
                // opened directly.
                if (isdirect) intent.Push("PDirect", string.Empty);

                NContainerLobby.Instance.ReplaceView("UIPVPPanel", intent);

            }, builder.Build());
    }

    /// <summary>
    /// 刷新竞技场
    /// </summary>
    public static void RefrashCompetitionRequest()
    {
        com.norbelio.common.proto.client.OpenCompetitionRequest.Builder builder = com.norbelio.common.proto.client.OpenCompetitionRequest.CreateBuilder();
        builder.RankingType = com.norbelio.common.proto.client.RankingType.COMPETITION_RANKING;
        NViewContainerBase.Instance.RunWait();
        NManagerNet.Instance.SendMessage("OpenCompetition", results =>
            {
                NViewContainerBase.Instance.CloseWait();
                var res = com.norbelio.common.proto.client.OpenCompetitionResponse.ParseFrom(results[0]);

                var data = NGlobal.MGame.CompetionPackage;
                data.CurRank = res.Ranking;
                data.CurCompetionCount = res.CompetitionedNum;
                data.SyncCompetion = res.LastSec;
                data.TodayBuyCount = res.TodayBuyCount;
                data.FreshCount = res.DailyFreshCount;

                data.SyncAwardsId.Clear();
                if (res.SyncRankingAwardResponse.RankingAwardIdCount > 0)
                {
                    for (int i = 0; i < res.SyncRankingAwardResponse.RankingAwardIdCount; i++)
                    {
                        data.SyncAwardsId.Add(res.SyncRankingAwardResponse.GetRankingAwardId(i), 1);
                    }
                }

                NForestRoot.Broadcast("_competitors", res.CompetitorsList);

                NForestRoot.Broadcast("_pictureNum", res.Ranking);
                NForestRoot.Broadcast("_compititionContent1", res.CompetitionedNum);

                NIntent intent = new NIntent();
                // The rule view gets the rank and the award mail id together in one NIntent,
                // because a broadcast carries only one payload.
                intent.Push("_curRanking", res.Ranking);
                intent.Push("_awardMailId", res.MyArawdmailId);

                NForestRoot.Broadcast("_ruleConent3", intent);
                // The new-competition flag sent here is the cached one from the last config sync;
                // this reply does not update it.
                NForestRoot.Broadcast("_inCompetitionPonit", NGlobal.MGame.sync_isNewCompetition);

            }, builder.Build());
    }

    /// <summary>
    /// 竞技场历史记录
    /// </summary>
    public static void OpenCompetitionHistoryListRequest(Callback callback = null)
    {
        NViewContainerBase.Instance.RunWait();
        var x = NGlobal.MGame.GetPlayerTeam(com.norbelio.common.proto.client.PlayerTeamIndex.COMPETITION_TEAM2_INDEX);
        if (x != null)
        {
            CompetitionHistoryListMessage(callback);
        }
        else
        {
            com.norbelio.common.proto.client.PlayerTeamRequest.Builder builder = com.norbelio.common.proto.client.PlayerTeamRequest.CreateBuilder();
            builder.TeamIndex = com.norbelio.common.proto.client.PlayerTeamIndex.COMPETITION_TEAM2_INDEX;
            NManagerNet.Instance.SendMessage("PlayerTeam", (error, results) =>
            {
                // A non-zero error stops the chain here. The history is not requested and the
                // callback is not called.
                if (error == 0)
                {
                    var res = com.norbelio.common.proto.client.PlayerTeamResponse.ParseFrom(results[0]);
                    NGlobal.MGame.SetPlayerTeam(com.norbelio.common.proto.client.PlayerTeamIndex.COMPETITION_TEAM2_INDEX, res);
                    CompetitionHistoryListMessage(callback);
                }
            }, builder.Build());
        }
    }

    /// <summary>
    /// Fetches the history list and stores the parsed response on CompetionPackage, then broadcasts
    /// a refresh. It closes the wait indicator that its caller opened, so calling it alone closes a
    /// wait it did not open.
    /// </summary>
    private static void CompetitionHistoryListMessage(Callback callback = null)
    {
        com.norbelio.common.proto.client.CompetitionHistoryListRequest.Builder builder = com.norbelio.common.proto.client.CompetitionHistoryListRequest.CreateBuilder();

        NManagerNet.Instance.SendMessage("CompetitionHistoryList", results2 =>
            {
                NViewContainerBase.Instance.CloseWait();
                var res2 = com.norbelio.common.proto.client.CompetitionHistoryListResponse.ParseFrom(results2[0]);
                NGlobal.MGame.CompetionPackage.CompetitionHistoryListRes = res2;
                NForestRoot.Broadcast("_compititionContent2");

                if (callback != null) callback.Invoke();
            }, builder.Build());
    }

    /// <summary>
    /// 查看竞技场历史战报
    /// </summary>
    public static void CheckCompetitionPointRequest()
    {
        // The reply to CheckComptitionHistory is not parsed. The handler only closes the wait
        // indicator.
        com.norbelio.common.proto.client.CheckComptitionHistoryRequest.Builder builder = com.norbelio.common.proto.client.CheckComptitionHistoryRequest.CreateBuilder();
        NViewContainerBase.Instance.RunWait();
        NManagerNet.Instance.SendMessage("CheckComptitionHistory", results =>
        {
            NViewContainerBase.Instance.CloseWait();
        }, builder.Build());
    }

    /// <summary>
    /// 更新队伍
    /// </summary>
    public static void PVPUpdateDefendTeam(string playerids, int teamid)
    {
        NContainerLobby.Instance.RunWait();
        var res = NGlobal.MGame.GetPlayerTeam(com.norbelio.common.proto.client.PlayerTeamIndex.COMPETITION_TEAM2_INDEX);
        // The card ids are compared as one whole string, so the same cards in a different order
        // count as a change.
        if(res.PlayerCardIds == playerids && res.TeamId == teamid)
        {
            PVPUpdateDefendTeamMessage();
        }
        else
        {
            // 队伍更改
            UpdatePlayerTeam(com.norbelio.common.proto.client.PlayerTeamIndex.COMPETITION_TEAM2_INDEX, teamid, playerids
            , string.Empty ,() =>
            {
                PVPUpdateDefendTeamMessage();
            }
            );
        }
    }

    /// <summary>
    /// Finishes both paths of PVPUpdateDefendTeam. It closes the lobby wait indicator opened there,
    /// goes back one view and tells the history content view to refresh.
    /// </summary>
    private static void PVPUpdateDefendTeamMessage()
    {
        NContainerLobby.Instance.CloseWait();
        NContainerLobby.Instance.BackView();
        NForestRoot.Broadcast("_compititionContent2");
    }

    /// <summary>
    /// 更新队伍
    /// </summary>
    public static void PVPUpdateAttackTeam(string playerids, int teamid)
    {
        NContainerLobby.Instance.RunWait();
        var res = NGlobal.MGame.GetPlayerTeam(com.norbelio.common.proto.client.PlayerTeamIndex.COMPETITION_TEAM_INDEX);
        if (res.PlayerCardIds == playerids && res.TeamId == teamid)
        {
            PVPUpdateAttackTeamMessage();
        }
        else
        {
            // 队伍更改
            UpdatePlayerTeam(com.norbelio.common.proto.client.PlayerTeamIndex.COMPETITION_TEAM_INDEX, teamid, playerids
            , string.Empty,() =>
            {
                PVPUpdateAttackTeamMessage();
            }
            );
        }
    }

    private static void PVPUpdateAttackTeamMessage()
    {
        NContainerLobby.Instance.CloseWait();
        NContainerLobby.Instance.BackView();
        NForestRoot.Broadcast("_pvpAttackTeam");
    }


    //竞技场开始匹配
    public static void CompetitionReadyRequest(com.norbelio.common.proto.client.Competitor competitor)
    {
        // Tells the server which opponent was picked. The reply is only logged, and then the
        // attack team is requested again through RequestPlayerTeam.
        com.norbelio.common.proto.client.ReadyCompetitionRequest.Builder builder = com.norbelio.common.proto.client.ReadyCompetitionRequest.CreateBuilder();
        builder.Competitor = competitor;

        // This handler has no CloseWait of its own; the indicator opened here stays up unless the
        // code after it closes it.
        NViewContainerBase.Instance.RunWait();
        NManagerNet.Instance.SendMessage("ReadyCompetition", results =>
            {
                var res = com.norbelio.common.proto.client.ReadyCompetitionResponse.ParseFrom(results[0]);
                NDebug.Log("ReadyCompetitionResponse ~~ {0}", res);

                RequestPlayerTeam(com.norbelio.common.proto.client.PlayerTeamIndex.COMPETITION_TEAM_INDEX, false);
                
            }, builder.Build());
    }

    /// <summary>
    /// 竞技场开始战斗
    /// </summary>
    public static void CompetitionStartRequest(com.norbelio.common.proto.client.Competitor _competitor)
    {
        NViewContainerBase.Instance.RunWait();
        com.norbelio.common.proto.client.StartCompetitionRequest.Builder builder = com.norbelio.common.proto.client.StartCompetitionRequest.CreateBuilder();
        builder.CompetitorUserId = _competitor.UserId;
        builder.CompetitorRanking = _competitor.Ranking;
        NManagerNet.Instance.SendMessage("StartCompetition", (error, results) =>
            {
                NViewContainerBase.Instance.CloseWait();
                if (error == 0)
                {
                    var responses = com.norbelio.common.proto.client.StartCompetitionResponse.ParseFrom(results[0]);
                    // This shared sign must stay unchanged until CompetitionEndRequest has used
                    // it. A second start would overwrite it.
                    _competitionSign = responses.CompetitionSign;

                    // The plural OwnedCardInfos list holds the enemy cards and is only copied into
                    // a list. The singular OwnedCardInfo list holds the player's own cards, which
                    // are also stored back into NGlobal.MActor.
                    List<com.norbelio.common.proto.client.OwnedCardInfo> ownedCardInfos = new List<com.norbelio.common.proto.client.OwnedCardInfo>();
                    for (int i = 0; i < responses.OwnedCardInfosCount; i++)
                    {
                        ownedCardInfos.Add(responses.GetOwnedCardInfos(i));
                    }

                    List<com.norbelio.common.proto.client.OwnedCardInfo> ownedCardInfo = new List<com.norbelio.common.proto.client.OwnedCardInfo>();
                    for (int z = 0; z < responses.OwnedCardInfoCount; z++)
                    {
                        NGlobal.MActor.ReplaceOwnedCardInfo(responses.OwnedCardInfoList[z]);
                        ownedCardInfo.Add(responses.OwnedCardInfoList[z]);
                    }

                    // The selected level is set to the fixed PVP level id before StartGame, so
                    // level code that reads SelectLevelID sees the arena level.
                    NGlobal.MGame.SelectLevelID = NConstValue.PVPLevelID;
                    LevelSceneData data = new LevelSceneData();
                    data.playerCardInfo = ownedCardInfo;
                    data.enemyPlayerCardInfo = ownedCardInfos;
                    data.gameType = EGameType.EGT_PVP;
                    // The battle sign is also put into the scene data dictionary under
                    // CompetitionSign, so it is carried with the scene data.
                    data.dict = new Dictionary<string, object>() { { "CompetitionSign", _competitionSign } };
                    data.ParsePlayerCardStance(responses.OwnerPositionInfo);
                    // Stance data is parsed from the reply's owner and enemy position info, and
                    // both must be set before StartGame runs.
                    data.ParseEnemyPlayerCardStance(responses.EmemyPositionInfo);

                    StartGame(data);
                    NGlobal.MBehavior.CompetitionLevel();
                }
            }, builder.Build());
    }

    //心跳包
    public static void SyncCompetitionSecendRequest(Callback<int> callback)
    {
        com.norbelio.common.proto.client.SyncCompetitionSecRequest.Builder builder = com.norbelio.common.proto.client.SyncCompetitionSecRequest.CreateBuilder();
        builder.CompetitionSign = _competitionSign;

        NViewContainerBase.Instance.RunWait();
        NManagerNet.Instance.SendMessage("SyncCompetitionSec", results =>
        {
            NViewContainerBase.Instance.CloseWait();
            var res = com.norbelio.common.proto.client.SyncCompetitionSecResponse.ParseFrom(results[0]);
            callback.Invoke(res.LastSec);
        }, builder.Build());
    }

    /// <summary>
    /// 竞技场结束
    /// </summary>
    public static void CompetitionEndRequest(bool isWin, string sMD5, com.norbelio.common.proto.client.OwnedCardInfo[] _ownedCardInfo, com.norbelio.common.proto.client.OwnedCardInfo[] _othersCardInfo, com.norbelio.common.proto.client.CompetitionVideo video, Callback<LevelEndData> callback)
    {
        NGlobal.MIntro.GameEndUpdateUserGuide(() =>
        {
            com.norbelio.common.proto.client.EndCompetitionRequest.Builder builder = com.norbelio.common.proto.client.EndCompetitionRequest.CreateBuilder();

            builder.CompetitionSign = _competitionSign;
            builder.CheckSum = sMD5;
            builder.CompetitionSuccess = isWin;
            builder.CompetitionVideo = video;
            
            NViewContainerBase.Instance.RunWait();
            NManagerNet.Instance.SendMessage("EndCompetition", results =>
            {
                NViewContainerBase.Instance.CloseWait();
                var res = com.norbelio.common.proto.client.EndCompetitionResponse.ParseFrom(results[0]);

                LevelEndData levelEndData = new LevelEndData();
                levelEndData.result = isWin;

                // Gold, exp, honor and player info are put in the result only on a win. On a loss
                // these fields stay unset, while the drop items below are added either way.
                if (isWin)
                {
                    levelEndData.goldAdd = res.DropGold;
                    levelEndData.awardExp = res.DropExp;
                    levelEndData.awardHonor = res.DropHonor;
                    levelEndData.playerinfo = res.PlayerInfo;
                }
                // The profit panel shows the attack team (as it was, the fight changes no card).
                levelEndData.ownedCardInfo = new List<com.norbelio.common.proto.client.OwnedCardInfo>(_ownedCardInfo);
                // Both fields point to the same list, so a change made through one field shows in
                // the other.
                levelEndData.oldOwnedCardInfo = levelEndData.ownedCardInfo;
                levelEndData.OpCardInfo = _othersCardInfo;
                SetAwardItem(ref levelEndData, res.DropsItemsList);

                // Global state is replaced from the reply whether the fight was won or lost.
                NGlobal.MGame.playerInfo = res.PlayerInfo;
                NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfos(res.OwnedStuffInfosList);

                for (int index = 0; index < res.OwnedCardInfoCount; index++)
                {
                    var info = res.OwnedCardInfoList[index];
                    NGlobal.MActor.ReplaceOwnedCardInfo(info);
                    NGlobal.MActor.CardInfoPackage.RemoveWantedCardInfo(res.OwnedCardInfoList[index].ActorId);

                    // A broadcast goes out for each changed card id, so views showing that card
                    // can refresh one card at a time.
                    NForestRoot.Broadcast("_competitonCardId", info.Id);
                }

                callback.Invoke(levelEndData);
            }, builder.Build());
        });
    }

    /// <summary>
    /// Appends the server drop items to the result's list and creates the list first if it is null.
    /// Items already in the list are kept, so calling it twice adds the items twice.
    /// </summary>
    static void SetAwardItem(ref LevelEndData data, IList<com.norbelio.common.proto.client.LevelDropItem> items)
    {
        if (data.levelDropItem == null)
        {
            data.levelDropItem = new List<com.norbelio.common.proto.client.LevelDropItem>();
        }
        data.levelDropItem.AddRange(items);
    }

    /// <summary>
    /// 替换对手
    /// </summary>
    public static void CompetitionReplaceRequest(int num)
    {
        com.norbelio.common.proto.client.FreshCompetitionRequest.Builder builder = com.norbelio.common.proto.client.FreshCompetitionRequest.CreateBuilder();
        NViewContainerBase.Instance.RunWait();
        NManagerNet.Instance.SendMessage("FreshCompetition", results =>
            {
                NViewContainerBase.Instance.CloseWait();
                var res = com.norbelio.common.proto.client.FreshCompetitionResponse.ParseFrom(results[0]);
                NGlobal.MGame.playerInfo = res.PlayerInfo;
                NGlobal.MGame.CompetionPackage.FreshCount = res.DailyCount;

                NForestRoot.Broadcast("_competitors", res.CompetitorsList);
                NForestRoot.Broadcast("_compititionContent1", num);
            }, builder.Build());
    }

    /// <summary>
    /// 购买重置时间
    /// </summary>
    public static void BuyTimerRequest(com.norbelio.common.proto.client.LevelType levelType, int num)
    {
        com.norbelio.common.proto.client.BuyTimeCompetitionRequest.Builder builder = com.norbelio.common.proto.client.BuyTimeCompetitionRequest.CreateBuilder();
        builder.LevelType = levelType;
        NViewContainerBase.Instance.RunWait();
        NManagerNet.Instance.SendMessage("BuyTimeCompetition", results =>
            {
                NViewContainerBase.Instance.CloseWait();
                var res = com.norbelio.common.proto.client.BuyTimeCompetitionResponse.ParseFrom(results[0]);
                if (levelType.Equals(com.norbelio.common.proto.client.LevelType.ComptitionMinute))
                {
                    NDataCompetitionPackage data = NGlobal.MGame.CompetionPackage;
                    data.SyncCompetion = res.LastSec;
                    data.CurCompetionCount = num;
                    NForestRoot.Broadcast("_compititionContent1", num);
                }
                else if (levelType.Equals(com.norbelio.common.proto.client.LevelType.APVP))
                {
                    NGlobal.MGame.APvpPackage.SyncTimer = res.LastSec;
                    NForestRoot.Broadcast("_content1");
                }
                // Player info is updated for any levelType, including types that neither branch
                // above handles.
                NGlobal.MGame.playerInfo = res.PlayerInfo;
            }, builder.Build());
    }

    /// <summary>
    /// 购买挑战次数
    /// </summary>
    public static void BuyCountRequest(com.norbelio.common.proto.client.LevelType levelType)
    {
        com.norbelio.common.proto.client.BuyCountCompetitionRequest.Builder builder = com.norbelio.common.proto.client.BuyCountCompetitionRequest.CreateBuilder();
        builder.LevelType = levelType;
        NViewContainerBase.Instance.RunWait();
        NManagerNet.Instance.SendMessage("BuyCountCompetition", results =>
            {
                NViewContainerBase.Instance.CloseWait();
                var res = com.norbelio.common.proto.client.BuyCountCompetitionResponse.ParseFrom(results[0]);
                NGlobal.MGame.playerInfo = res.PlayerInfo;
                if (levelType.Equals(com.norbelio.common.proto.client.LevelType.ComptitionMinute))
                {
                    NDataCompetitionPackage data = NGlobal.MGame.CompetionPackage;
                    data.CurCompetionCount = res.CompetitionedNum;
                    data.SyncCompetion = 0;
                    data.TodayBuyCount = res.TodayBuyCount;
                    NForestRoot.Broadcast("_compititionContent1", res.CompetitionedNum);
                }
                else if (levelType.Equals(com.norbelio.common.proto.client.LevelType.APVP))
                {
                    NGlobal.MGame.APvpPackage.TodayBuyCount = res.TodayBuyCount;
                    NGlobal.MGame.APvpPackage.SyncTimer = 0;
                    NGlobal.MGame.APvpPackage.TodayCompetitionedNum = res.CompetitionedNum;
                    NForestRoot.Broadcast("_content1");
                }
            }, builder.Build());
    }

    /// <summary>
    /// Sweeps god-road stages up to mopupindex. It shows the gained rewards, and only applies the
    /// new player info and stuff list once the reward panel's close callback runs.
    /// </summary>
    public static void RequestGodRoadMopUp(int mopupindex, Callback callback)
    {
        var builder = com.norbelio.common.proto.client.GodRoadMopUpRequest.CreateBuilder();
        builder.MopUpToIndex = mopupindex;

        NViewContainerBase.Instance.RunWait();
        NManagerNet.Instance.SendMessage("GodRoadMopUp", (results) =>
        {
            NViewContainerBase.Instance.CloseWait();

            var res = com.norbelio.common.proto.client.GodRoadMopUpResponse.ParseFrom(results[0]);
            NGlobal.MGame.godRoadCacheData = res.Godroad;
            var rewards = res.Rewards;

            // Gains are found by subtracting the cached values from the new values, which only
            // works because playerInfo is not yet replaced at this point. For example, cached gold
            // 1200 and new gold 1500 give 300. A gain of zero or less adds no reward entry.
            var goldAdd = rewards.PlayerInfo.Gold - NGlobal.MGame.playerInfo.Gold;
            var godGoldAdd = rewards.PlayerInfo.GodGold - NGlobal.MGame.playerInfo.GodGold;

            var awardItems = new System.Collections.ArrayList();
            if (goldAdd > 0)
            {
                var data = new NRewardItemData();
                data.AwardType = com.norbelio.common.proto.client.CommonAwardType.PLAYER_GOLD;
                data.AwardCount = goldAdd;
                awardItems.Add(data);
            }

            if (godGoldAdd > 0)
            {
                var data = new NRewardItemData();
                data.AwardType = com.norbelio.common.proto.client.CommonAwardType.GOD_GOLD;
                data.AwardCount = godGoldAdd;
                awardItems.Add(data);
            }

            for (int index = 0; index < rewards.OwnedStuffInfoCount; index++)
            {
                var stuffId = rewards.OwnedStuffInfoList[index].ItemId;
                var oldStuffInfo = NGlobal.MGame.StuffInfoPackage.GetStuffInfoByItemId(stuffId);
                var newStuffInfo = rewards.OwnedStuffInfoList[index];

                var data = new NRewardItemData();
                data.AwardType = com.norbelio.common.proto.client.CommonAwardType.CARD_STUFF;
                data.AwardId = stuffId;
                // A stuff item the player already owns shows only the difference, for example
                // count 4 growing to 7 shows 3. A new item shows its full count.
                if (oldStuffInfo != null)
                {
                    data.AwardCount = newStuffInfo.Count - oldStuffInfo.Count;
                }else{
                    data.AwardCount = newStuffInfo.Count;
                }

                awardItems.Add(data);
            }

            // The state update is put off until the panel closes. Until then, the rest of the game
            // still sees the old gold and stuff totals, but godRoadCacheData was already replaced
            // above.
            NContainerLobby.Instance.OpenRewardInfo(awardItems, ERewardTip.Box, () => { 
                NGlobal.MGame.playerInfo = rewards.PlayerInfo;
                NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfos(rewards.OwnedStuffInfoList);
                if (callback != null)
                {
                    callback.Invoke();
                }
            }
                
            , 0);
        }, builder.Build());
    }

    /// <summary>
    /// Loads or resets the god-road state and caches the whole reply. On a reset, the local team's
    /// card ids and the mercenary list are cleared first, and the team id is kept.
    /// </summary>
    public static void RequestGodRoad(bool reset, Callback callback)
    {
        var builder = com.norbelio.common.proto.client.GodRoadRequest.CreateBuilder();
        builder.Isreset = reset;
        NViewContainerBase.Instance.RunWait();
        NManagerNet.Instance.SendMessage("GodRoad", (results) =>
        {
            NViewContainerBase.Instance.CloseWait();

            if (reset)
            {
                var teamRes = NGlobal.MGame.GetPlayerTeam(com.norbelio.common.proto.client.PlayerTeamIndex.GOD_ROAD_TEAM_INDEX);
                if (teamRes != null)
                {
                    // The card ids are set to an empty string but the team id is kept, so the team
                    // slot stays and only its members are removed.
                    NGlobal.MGame.SetPlayerTeam(com.norbelio.common.proto.client.PlayerTeamIndex.GOD_ROAD_TEAM_INDEX, string.Empty, teamRes.TeamId, null);
                }

                NGlobal.MGame.godRoadMercenaryInfos.Clear();

            }

            var res = com.norbelio.common.proto.client.GodRoadResponse.ParseFrom(results[0]);
            NGlobal.MGame.godRoadCacheData = res;
            callback.Invoke();
        }, builder.Build());
        
    }

    /// <summary>
    /// Fetches one ranking list and stores it in RankPackage under the same rankingType it was
    /// requested with, so callers read it back by that type.
    /// </summary>
    public static void AllRankingRequest(int rankingType, Callback callback)
    {
        var builder = com.norbelio.common.proto.client.RankingRequest.CreateBuilder();
        builder.Type = rankingType;
        NViewContainerBase.Instance.RunWait();
        NManagerNet.Instance.SendMessage("Ranking", (results) =>
        {
            NViewContainerBase.Instance.CloseWait();

            var res = com.norbelio.common.proto.client.RankingResponse.ParseFrom(results[0]);
            NGlobal.MGame.RankPackage.SetRankDataByType(rankingType, res);
            callback.Invoke();
        }, builder.Build());
    }
}
