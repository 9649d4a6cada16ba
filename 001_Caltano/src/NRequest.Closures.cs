/*
 * Each nested sealed class carries the state one RPC reply needs, such as a rank type, an award
 * id, a competitor or a callback, and exposes one handler method that takes NRpcParams. Each
 * handler first dismisses the wait indicator, through either the static StopWait or
 * Instance.CloseWait. Most then parse results[0] into a protobuf response, write the parsed data
 * into shared game state under NGlobal.MGame or NGlobal.MActor, and finally invoke their callback.
 * The fields must be assigned before the handler runs, and several callbacks are invoked without a
 * null check. The arena handlers share NRequest._competitionSign: jv stores it when a battle
 * starts and jw resets it to an empty string when the battle ends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.norbelio.common.proto.client;
using Google.ProtocolBuffers;
using UnityEngine;

public partial class NRequest
{
    private sealed partial class jh
    {
        /// <summary>
        /// Selects which award-id collection gets rebuilt. Values 1 to 4 each have a branch; any
        /// other value changes no collection, but callBack still runs.
        /// </summary>
        internal int rankType;
        internal Callback callBack;
        /// <summary>
        /// Handles a ranking-award sync reply by replacing the selected package's award ids with
        /// the list the server sent, then calls callBack.
        /// </summary>
        internal void cai(NRpcParams results)
        {
            NViewContainerBase.StopWait();

            // The first entry of results is the reply payload; every branch below reads from this
            // one parsed response.
            SyncRankingAwardResponse rsp = SyncRankingAwardResponse.ParseFrom(results[0]);
            if (rankType.Equals(1))
            {
                // Clearing first makes the collection mirror the reply exactly, so ids the server
                // no longer reports are dropped rather than kept from an earlier sync.
                NGlobal.MGame.CompetionPackage.SyncAwardsId.Clear();
                if(rsp.RankingAwardIdCount > 0)
                {
                    for (int i = 0; i < rsp.RankingAwardIdCount; i++)
                    {
                        // The value 1 acts only as a marker. ji checks and removes these entries
                        // by key, so only the keys matter.
                        NGlobal.MGame.CompetionPackage.SyncAwardsId.Add(rsp.GetRankingAwardId(i), 1);
                    }
                }
                
            } else if (rankType.Equals(2))  {
                NGlobal.MGame.PataPackage.SyncPataAwardsId.Clear();
                if (rsp.RankingAwardIdCount > 0)
                {
                    // For the tower ranking, the red-dot flag follows whether any ids arrived:
                    // three ids set it to true, and an empty list takes the else branch and sets
                    // it to false.
                    NGlobal.MGame.PataPackage.DemonTowerDot = true;
                    for (int i = 0; i < rsp.RankingAwardIdCount; i++)
                    {
                        NGlobal.MGame.PataPackage.SyncPataAwardsId.Add(rsp.GetRankingAwardId(i), 1);
                    }
                }
                else
                {
                    NGlobal.MGame.PataPackage.DemonTowerDot = false;
                }
            } else if (rankType.Equals(3)) {
                // Sign-in reward ids are stored as single values, unlike the other branches, which
                // add a key with a marker value.
                NGlobal.MGame.SignInPackage.SignInRewardIDs.Clear();
                if (rsp.RankingAwardIdCount > 0)
                {
                    for (int i = 0; i < rsp.RankingAwardIdCount; i++)
                    {
                        // Ids of zero or below are skipped, so a reply of [5, 0, 7] stores only 5
                        // and 7.
                        if(rsp.RankingAwardIdList[i] > 0)
                            NGlobal.MGame.SignInPackage.SignInRewardIDs.Add(rsp.RankingAwardIdList[i]);
                    }
                }
                
            } else if (rankType.Equals(4))  {
                // The arena branch refills its set in the same way but, like the sign-in branch,
                // filters out non-positive ids.
                NGlobal.MGame.APvpPackage.SyncAPvpAwardsId.Clear();
                if (rsp.RankingAwardIdCount > 0)
                {
                    for (int i = 0; i < rsp.RankingAwardIdCount; i++)
                    {
                        if (rsp.RankingAwardIdList[i] > 0)
                            NGlobal.MGame.APvpPackage.SyncAPvpAwardsId.Add(rsp.RankingAwardIdList[i], 1);
                    }
                }
                
            }
            // callBack is invoked without a null check, so the caller must always assign it.
            callBack();
        }
    }
    /// <summary>
    /// Handles the reply to claiming one ranking award. It removes the claimed id from the
    /// collection that jh filled for the same rank type, then hands the parsed reply to the
    /// optional callback.
    /// </summary>
    private sealed class ji
    {
        /// <summary>
        /// Only 1, 2 and 4 have branches here. Type 3 sign-in ids are not removed by this handler.
        /// </summary>
        internal int rankType;
        internal int awardId;
        internal Callback<RewardRankingAwardResponse> callBack;
        internal void caj(NRpcParams results)
        {
            NViewContainerBase.StopWait();

            RewardRankingAwardResponse rsp = RewardRankingAwardResponse.ParseFrom(results[0]);
            if (rankType.Equals(1))
            {
                // The ContainsKey guard makes a claim for an id that was never synced, or was
                // already removed, a no-op instead of a lookup failure.
                if (NGlobal.MGame.CompetionPackage.SyncAwardsId.ContainsKey(awardId))
                    NGlobal.MGame.CompetionPackage.SyncAwardsId.Remove(awardId);
            }
            else if (rankType.Equals(2))
            {
                if (NGlobal.MGame.PataPackage.SyncPataAwardsId.ContainsKey(awardId))
                    NGlobal.MGame.PataPackage.SyncPataAwardsId.Remove(awardId);
                // Unlike jh, which sets the flag from the reply count, this recomputes the red dot
                // through GetAwardBtnDot after removing the claimed id.
                NGlobal.MGame.PataPackage.DemonTowerDot = NGlobal.MGame.PataPackage.GetAwardBtnDot();
            }
            else if (rankType.Equals(4))
            {
                if (NGlobal.MGame.APvpPackage.SyncAPvpAwardsId.ContainsKey(awardId))
                    NGlobal.MGame.APvpPackage.SyncAPvpAwardsId.Remove(awardId);
            }
            // The callback is optional here, so callers may leave it unset when they only need the
            // local state updated.
            if (callBack != null)
            {
                callBack(rsp);
            }
        }
    }
    /// <summary>
    /// Handles a talent add-point reply. This class and jk through jo follow one pattern: they hand
    /// the player info, stuff list, talent info and owned cards to NRequest.ResponseTalent, then
    /// call callBack.
    /// </summary>
    private sealed class jj
    {
        internal Callback callBack;
        internal void cak(NRpcParams results)
        {
            NViewContainerBase.StopWait();
            TalentAddPointResponse rsp = TalentAddPointResponse.ParseFrom(results[0]);
            // The repeated protobuf fields are copied into new List instances, because
            // ResponseTalent takes List parameters rather than the response's own list types.
            NRequest.ResponseTalent(rsp.PlayerInfo, new List<StuffInfo>(rsp.StuffInfoList), rsp.TalentInfo, new List<OwnedCardInfo>(rsp.OwnedCardInfosList));
            callBack();
        }
    }
    /// <summary>
    /// Same flow as jj, for the add-all-points reply type.
    /// </summary>
    private sealed class jk
    {
        internal Callback callBack;
        internal void cal(NRpcParams results)
        {
            NViewContainerBase.StopWait();
            TalentAddAllPointResponse rsp = TalentAddAllPointResponse.ParseFrom(results[0]);

            NRequest.ResponseTalent(rsp.PlayerInfo, new List<StuffInfo>(rsp.StuffInfoList), rsp.TalentInfo,new List<OwnedCardInfo>(rsp.OwnedCardInfosList));
            callBack();
        }
    }
    /// <summary>
    /// Same flow as jj, for the talent advance reply.
    /// </summary>
    private sealed class jl
    {
        internal Callback callBack;
        internal void can(NRpcParams results)
        {
            NViewContainerBase.StopWait();
            TalentAdvancedResponse rsp = TalentAdvancedResponse.ParseFrom(results[0]);
            NRequest.ResponseTalent(rsp.PlayerInfo, new List<StuffInfo>(rsp.StuffInfoList),rsp.TalentInfo, new List<OwnedCardInfo>(rsp.OwnedCardInfosList));
            callBack();
        }
    }
    /// <summary>
    /// Same flow as jj, for the quick add-point reply.
    /// </summary>
    private sealed class jm
    {
        internal Callback callBack;
        internal void cao(NRpcParams results)
        {
            NViewContainerBase.StopWait();
            TalentQuickAddPointResponse rsp = TalentQuickAddPointResponse.ParseFrom(results[0]);
            NRequest.ResponseTalent(rsp.PlayerInfo, new List<StuffInfo>(rsp.StuffInfoList), rsp.TalentInfo, new List<OwnedCardInfo>(rsp.OwnedCardInfosList));
            callBack();
        }
    }
    /// <summary>
    /// Same flow as jj, for the quick add-all-points reply.
    /// </summary>
    private sealed class jn
    {
        internal Callback callBack;
        internal void cap(NRpcParams results)
        {
            NViewContainerBase.StopWait();
            TalentQuickAddAllPointResponse rsp = TalentQuickAddAllPointResponse.ParseFrom(results[0]);
            NRequest.ResponseTalent(rsp.PlayerInfo, new List<StuffInfo>(rsp.StuffInfoList), rsp.TalentInfo, new List<OwnedCardInfo>(rsp.OwnedCardInfosList));
            callBack();
        }
    }
    /// <summary>
    /// Same flow as jj, for the quick advance reply.
    /// </summary>
    private sealed class jo
    {
        internal Callback callBack;
        internal void caq(NRpcParams results)
        {
            NViewContainerBase.StopWait();
            TalentQuickAdvancedResponse rsp = TalentQuickAdvancedResponse.ParseFrom(results[0]);
            NRequest.ResponseTalent(rsp.PlayerInfo, new List<StuffInfo>(rsp.StuffInfoList), rsp.TalentInfo, new List<OwnedCardInfo>(rsp.OwnedCardInfosList));
            callBack();
        }
    }
    /// <summary>
    /// Handles a ceremony reward reply. It refreshes the ceremony state when the server includes
    /// one, then forwards the reply.
    /// </summary>
    private sealed class jp
    {
        internal Callback<CeremonyGetRewardResponse> callback;
        internal void car(NRpcParams results)
        {
            NViewContainerBase.StopWait();
            CeremonyGetRewardResponse rsp = CeremonyGetRewardResponse.ParseFrom(results[0]);
            // HasCeremonyState guards against re-initialising the package from an absent optional
            // field. When the field is missing, the previous ceremony state stays.
            if (rsp.HasCeremonyState)
                NGlobal.MGame.CeremonyPackage.InitCeremony(rsp.CeremonyState);
            callback(rsp);
        }
    }
    /// <summary>
    /// Handles an operation-activity reward reply. It marks the item as rewarded locally and merges
    /// the granted rewards.
    /// </summary>
    private sealed class jq
    {
        internal Callback<GetOperActivityRewardsResponse> callback;
        internal int activityItemId;
        internal void cas(NRpcParams results)
        {
            NViewContainerBase.Instance.CloseWait();
            GetOperActivityRewardsResponse rsp = GetOperActivityRewardsResponse.ParseFrom(results[0]);
            // The looked-up item info is dereferenced directly, so activityItemId must match an
            // item already known to BehaviorPackage.
            NGlobal.MGame.BehaviorPackage.GetActivityItemInfoByItemId(activityItemId).IsGotReward = true;
            // This merge uses the overload that takes the whole data message, whereas js and kb
            // pass the individual common-result fields.
            NGlobal.MGame.UpdataAllCommonReward(rsp.Data);
            callback(rsp);
        }
    }
    /// <summary>
    /// Parses a limited-time lotto reply and forwards it unchanged, without touching shared state.
    /// </summary>
    private sealed class jr
    {
        internal Callback<LimitTimeActivityLottoResponse> callback;
        internal void cat(NRpcParams results)
        {
            NViewContainerBase.Instance.CloseWait();
            LimitTimeActivityLottoResponse rsp = LimitTimeActivityLottoResponse.ParseFrom(results[0]);
            callback(rsp);
        }
    }
    /// <summary>
    /// Handles a step-reward reply by merging the player info, stuff, cards and new-card list from
    /// CommonRes into game state.
    /// </summary>
    private sealed class js
    {
        internal Callback callback;
        internal void cau(NRpcParams results)
        {
            NViewContainerBase.Instance.CloseWait();
            GetStepRewardResponse rsp = GetStepRewardResponse.ParseFrom(results[0]);
            NGlobal.MGame.UpdataAllCommonReward(rsp.CommonRes.PlayerInfo, rsp.CommonRes.OwnedStuffInfoList, rsp.CommonRes.OwnedCardInfoList, rsp.CommonRes.ShowNewCardList);
            callback();
        }
    }
    /// <summary>
    /// Handles a wishing-well reply. It updates the player and inventory, counts the use, and
    /// converts the reward list into NRewardItemData items for the callback.
    /// </summary>
    private sealed class jt
    {
        /// <summary>
        /// The wishing-well type whose daily exchange count is increased once per successful reply.
        /// </summary>
        internal int type;
        internal Callback<ArrayList> callBack;
        internal void cav(NRpcParams results)
        {
            NViewContainerBase.Instance.CloseWait();
            UseWishingWellResponse rsp = UseWishingWellResponse.ParseFrom(results[0]);
            // The player info is replaced as a whole rather than merged field by field.
            NGlobal.MGame.playerInfo = rsp.PlayerInfo;
            NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfos(rsp.StuffInfoList);
            // The daily count is bumped locally after the server accepts the use, so the client's
            // limit display stays in step without another request.
            NGlobal.MGame.WishingWellPackage.AddTodayExchangeCount(type);

            // Each reward becomes one NRewardItemData in server order; an empty RewardList gives
            // the callback an empty ArrayList.
            ArrayList list = new ArrayList();
            for (int i = 0; i < rsp.RewardList.Count; ++i)
            {
                CommonItem item = rsp.RewardList[i];
                NRewardItemData data = new NRewardItemData();
                // The award type is cast across to the client enum, and the id and count are cast
                // to int for the display data.
                data.AwardType = (com.norbelio.common.proto.client.CommonAwardType)item.AwardType;
                data.AwardId = (int)item.StuffItemId;
                data.AwardCount = (int)item.StuffItemCount;
                list.Add(data);
            }
            callBack(list);
        }
    }
    /// <summary>
    /// Handles an arena page-open reply by initialising APvpPackage from the whole response; the
    /// callback is optional.
    /// </summary>
    private sealed class ju
    {
        internal Callback callback;
        internal void caw(NRpcParams results)
        {
            NViewContainerBase.Instance.CloseWait();
            OpenAPVPPageResponse rsp = OpenAPVPPageResponse.ParseFrom(results[0]);
            NGlobal.MGame.APvpPackage.InitData(rsp);
            if(callback != null)
                callback();
        }
    }
    /// <summary>
    /// Handles the arena battle-start reply. It stores the competition sign, collects both sides'
    /// cards from three teams each, builds a LevelSceneData, and launches the battle scene.
    /// </summary>
    private sealed class jv
    {
        /// <summary>
        /// The chosen opponent, assigned by the caller. Its name, level, icon and frame fill the
        /// defence entries of the level dictionary.
        /// </summary>
        internal APVPCompetitor competitor;
        internal void cax(NRpcParams results)
        {
            NViewContainerBase.Instance.CloseWait();
            StartAPVPResponse rsp = StartAPVPResponse.ParseFrom(results[0]);
            // Stored in a static field so the later end-of-battle request can refer to this match.
            // jw resets it once the result arrives.
            NRequest._competitionSign = rsp.CompetitionSign;
            List<OwnedCardInfo> ownCards = new List<OwnedCardInfo>();
            // The player's cards from teams 1, 2 and 3 are appended in order into one flat list,
            // and each card also refreshes the actor's owned-card record. Counts of 3, 2 and 1
            // give six cards, with AttackTeamCount set to {3, 2, 1}.
            int ownTeamMember1Num = rsp.OwnerTeam1CardInfosCount;
            for (int i = 0; i < ownTeamMember1Num; i++)
            {
                NGlobal.MActor.ReplaceOwnedCardInfo(rsp.OwnerTeam1CardInfosList[i]);
                ownCards.Add(rsp.OwnerTeam1CardInfosList[i]);
            }

            int ownTeamMember2Num = rsp.OwnerTeam2CardInfosCount;
            for (int i = 0; i < ownTeamMember2Num; i++)
            {
                NGlobal.MActor.ReplaceOwnedCardInfo(rsp.OwnerTeam2CardInfosList[i]);
                ownCards.Add(rsp.OwnerTeam2CardInfosList[i]);
            }

            int ownTeamMember3Num = rsp.OwnerTeam3CardInfosCount;
            for (int i = 0; i < ownTeamMember3Num; i++)
            {
                NGlobal.MActor.ReplaceOwnedCardInfo(rsp.OwnerTeam3CardInfosList[i]);
                ownCards.Add(rsp.OwnerTeam3CardInfosList[i]);
            }

            List<OwnedCardInfo> competitorCards = new List<OwnedCardInfo>();

            // The opponent's cards are only collected for the battle; unlike the player's cards,
            // they are not written to any owned-card store.
            int competitorTeamMember1Num = rsp.CompetitorTeam1CardInfosCount;
            for (int i = 0; i < competitorTeamMember1Num; i++)
            {
                competitorCards.Add(rsp.CompetitorTeam1CardInfosList[i]);
            }
            int competitorTeamMember2Num = rsp.CompetitorTeam2CardInfosCount;
            for (int i = 0; i < competitorTeamMember2Num; i++)
            {
                competitorCards.Add(rsp.CompetitorTeam2CardInfosList[i]);
            }
            int competitorTeamMember3Num = rsp.CompetitorTeam3CardInfosCount;
            for (int i = 0; i < competitorTeamMember3Num; i++)
            {
                competitorCards.Add(rsp.CompetitorTeam3CardInfosList[i]);
            }

            // 开始战斗
            NGlobal.MGame.SelectLevelID = NConstValue.PVPLevelID;
            // A local copy of the field. The dictionary entries below read the opponent's display
            // data from it.
            APVPCompetitor competitor = this.competitor;
            Dictionary<string, object> dict = new Dictionary<string, object>();
            // This reuses the sign stored a few lines above, so the battle carries the same sign
            // as the static field.
            dict.Add("CompetitionSign", NRequest._competitionSign);
            dict.Add("AttackName", NGlobal.MGame.playerInfo.NickName);
            dict.Add("AttackLevel", NGlobal.MGame.playerInfo.Level);
            dict.Add("AttackAvatar", NGlobal.MGame.playerInfo.Icon);
            dict.Add("AttackQuality", NGlobal.MGame.playerInfo.Iconkuang);
            dict.Add("DefenceName", competitor.UserName);
            dict.Add("DefenceLevel", competitor.UserLevel);
            dict.Add("DefenceAvatar", competitor.Icon);
            dict.Add("DefenceQuality", competitor.IconKuang);
            // The per-team counts let the flat card lists be split back into their three teams,
            // because ownCards and competitorCards hold no team boundaries.
            dict.Add("AttackTeamCount", new int[] { ownTeamMember1Num, ownTeamMember2Num, ownTeamMember3Num });
            dict.Add("DefenceTeamCount", new int[] { competitorTeamMember1Num, competitorTeamMember2Num, competitorTeamMember3Num });
            NGlobal.MGame.SelectLevelType = LevelType.LevelTypeAPVP;
            NGlobal.MGame.nowPlayerTeam = PlayerTeamIndex.teamApvpPlayer;
            LevelSceneData levelData = new LevelSceneData();
            levelData.playerCardInfo = ownCards;
            levelData.enemyPlayerCardInfo = competitorCards;
            levelData.gameType = EGameType.EGT_APVP;
            levelData.dict = dict;
            // Stance parsing takes the three position infos for each side, matching the three team
            // counts recorded in the dictionary.
            levelData.ParsePlayerCardStance(rsp.OwnerTeamPositionInfo1, rsp.OwnerTeamPositionInfo2, rsp.OwnerTeamPositionInfo3);
            levelData.ParseEnemyPlayerCardStance(rsp.CompetitorPositionInfo1, rsp.CompetitorPositionInfo2, rsp.CompetitorPositionInfo3);
            // StartGame is called only after every LevelSceneData field is filled, and the
            // behaviour hook runs after it.
            NRequest.StartGame(levelData);
            NGlobal.MBehavior.APVPLevel();
        }
    }
    /// <summary>
    /// Handles the arena battle-end reply. It builds the LevelEndData, updates the arena rank
    /// counters, and clears the competition sign.
    /// </summary>
    private sealed class jw
    {
        /// <summary>
        /// The win or loss the caller passes in. endData.result is taken from it, not from the
        /// reply.
        /// </summary>
        internal bool bWin;
        internal Callback<LevelEndData> pCallback;
        internal void cay(NRpcParams pResults)
        {
            NViewContainerBase.Instance.CloseWait();

            EndAPVPResponse endRss = EndAPVPResponse.ParseFrom(pResults[0]);
            LevelEndData endData = new LevelEndData();
            endData.result = bWin;
            NGlobal.MGame.playerInfo = endRss.PlayerInfo;
            // The rank is read before CurRank is overwritten two lines later, so endData reports
            // the rank held before the battle. With CurRank 120 and a reply Ranking of 95,
            // endData.ranking is 120 and CurRank becomes 95.
            endData.ranking = NGlobal.MGame.APvpPackage.CurRank;
            NGlobal.MGame.APvpPackage.TodayCompetitionedNum = endRss.APVPNum;
            // The maximum rank comes from the reply's PlayerInfo, not from a top-level field.
            NGlobal.MGame.APvpPackage.APVPMaxRank = endRss.PlayerInfo.APVPMaxRank;
            NGlobal.MGame.APvpPackage.CurRank = endRss.Ranking;
            // Resetting the sign ends the match that jv started, so a stale sign is not carried
            // into the next battle.
            NRequest._competitionSign = string.Empty;
            pCallback(endData);
        }
    }
    /// <summary>
    /// Parses the arena timing sync reply and passes only its LastSec value to the callback.
    /// </summary>
    private sealed class jx
    {
        internal Callback<int> callback;
        internal void caz(NRpcParams results)
        {
            NViewContainerBase.Instance.CloseWait();
            SyncAPVPSecResponse response = SyncAPVPSecResponse.ParseFrom(results[0]);
            
            callback(response.LastSec);
        }
    }
    private sealed class jy
    {
        internal Callback callback;
        /// <summary>
        /// This handler does not read results; it only stops the wait indicator and runs the
        /// callback.
        /// </summary>
        internal void cba(NRpcParams results)
        {
            NViewContainerBase.StopWait();

            callback();
        }
    }
    /// <summary>
    /// Handles an arena opponent refresh. It stores the player info, today's refresh count and the
    /// new competitor list, then notifies listeners.
    /// </summary>
    private sealed class jz
    {
        internal Callback callback;
        internal void cbb(NRpcParams results)
        {
            NViewContainerBase.Instance.CloseWait();
            ChangeAPvpCompetitiorsResponse rsp = ChangeAPvpCompetitiorsResponse.ParseFrom(results[0]);
            NGlobal.MGame.playerInfo = rsp.PlayerInfo;
            NGlobal.MGame.APvpPackage.FreshCount = rsp.TodayFreshCount;
            NGlobal.MGame.APvpPackage.IntiAPvpCompetitor(rsp.ApvpCompetitorsList);
            // The broadcast comes after the competitor list is rebuilt, so listeners that redraw
            // on "_content1" read the new opponents.
            NForestRoot.Broadcast("_content1");
            callback();
        }
    }
    /// <summary>
    /// Stores the arena history list from the reply, then calls the callback.
    /// </summary>
    private sealed class ka
    {
        internal Callback callback;
        internal void cbc(NRpcParams results)
        {
            NViewContainerBase.Instance.CloseWait();
            APvpHistoryListResponse rsp = APvpHistoryListResponse.ParseFrom(results[0]);
            NGlobal.MGame.APvpPackage.SetAPvpHistoryList(rsp.APvpHistorysList);
            callback();
        }
    }
    /// <summary>
    /// Handles a cumulative-reward reply by merging the player info, stuff, cards and new-card list
    /// from its Rewards message.
    /// </summary>
    private sealed class kb
    {
        internal Callback callBack;
        internal void cbd(NRpcParams results)
        {
            NViewContainerBase.StopWait();
            GetCumulativeRewardsResponse rsp = GetCumulativeRewardsResponse.ParseFrom(results[0]);
            NGlobal.MGame.UpdataAllCommonReward(rsp.Rewards.PlayerInfo, rsp.Rewards.OwnedStuffInfoList, rsp.Rewards.OwnedCardInfoList, rsp.Rewards.ShowNewCardList);
            callBack();
        }
    }
    /// <summary>
    /// Collects each ranking entry, in server order, into an ArrayList for the callback; a reply
    /// with no entries yields an empty list.
    /// </summary>
    private sealed class kc
    {
        internal Callback<ArrayList> callBack;
        internal void cbe(NRpcParams results)
        {
            NViewContainerBase.StopWait();
            GetRealTimeRankingListResponse response = GetRealTimeRankingListResponse.ParseFrom(results[0]);
            ArrayList list = new ArrayList();
            for (int i = 0; i < response.InfoCount;++i)
            {
                list.Add(response.GetInfo(i));
            }
            callBack(list);
        }
    }
    /// <summary>
    /// Forwards the player's real-time limited-activity score reply as parsed, without changing
    /// state.
    /// </summary>
    private sealed class kd
    {
        internal Callback<GetLimitTimeActivityMyRealTimeScoreResponse> callBack;
        internal void cbf(NRpcParams results)
        {
            NViewContainerBase.StopWait();
            GetLimitTimeActivityMyRealTimeScoreResponse response = GetLimitTimeActivityMyRealTimeScoreResponse.ParseFrom(results[0]);
            callBack(response);
        }
    }
    /// <summary>
    /// Parses a guild level reply and forwards it; this class through kg change no local state.
    /// </summary>
    private sealed class ke
    {
        internal Callback<GuildLevelResponse> callback;
        internal void cbg(NRpcParams results)
        {
            NViewContainerBase.StopWait();
            GuildLevelResponse response = GuildLevelResponse.ParseFrom(results[0]);
            callback(response);
        }
    }
    /// <summary>
    /// Forwards the reply to publishing a guild level.
    /// </summary>
    private sealed class kf
    {
        internal Callback<PublishGuildLevelResponse> callback;
        internal void cbh(NRpcParams results)
        {
            NViewContainerBase.StopWait();
            PublishGuildLevelResponse response = PublishGuildLevelResponse.ParseFrom(results[0]);
            callback(response);
        }
    }
    /// <summary>
    /// Forwards the reply to buying a guild level.
    /// </summary>
    private sealed class kg
    {
        internal Callback<BuyGuildLevelResponse> callback;
        internal void cbi(NRpcParams results)
        {
            NViewContainerBase.StopWait();
            BuyGuildLevelResponse response = BuyGuildLevelResponse.ParseFrom(results[0]);
            callback(response);
        }
    }
    /// <summary>
    /// Handles a guild output-ranking reply. It rebuilds the member output list and a map from
    /// ranking to parsed reward list, then applies the optional bonus fields.
    /// </summary>
    private sealed class kh
    {
        internal Callback callBack;
        internal void cbj(NRpcParams results)
        {
            NViewContainerBase.Instance.CloseWait();
            ShowOutputRankingResponse rsp = ShowOutputRankingResponse.ParseFrom(results[0]);
            // Both collections are cleared together so that list entries and map keys always come
            // from the same reply.
            NGlobal.MGame.GuildPackage.OutputInfoList.Clear();
            NGlobal.MGame.GuildPackage.RankingAwardsMap.Clear();
            for (int i = 0; i < rsp.MemberOutputInfoCount; ++i)
            {
                MemberOutputInfo info = rsp.GetMemberOutputInfo(i);
                NGlobal.MGame.GuildPackage.OutputInfoList.Add(info);
                // Each member's reward string is split into awards and keyed by that member's
                // ranking.
                NGlobal.MGame.GuildPackage.RankingAwardsMap.Add(info.Ranking, NGlobal.MGame.GuildPackage.SplitAwardsString(info.RewardsString, false));
            }
            // Each optional field is written only when present, so missing fields keep their
            // earlier values instead of being reset.
            if (rsp.HasClearancePlus)
                NGlobal.MGame.GuildPackage.ClearancePlus = rsp.ClearancePlus;
            if (rsp.HasClearanceTime)
                NGlobal.MGame.GuildPackage.ClearanceTime = rsp.ClearanceTime;
            if (rsp.HasPerformancePlus)
                NGlobal.MGame.GuildPackage.PerformancePlus = rsp.PerformancePlus;
            callBack();
        }
    }
    /// <summary>
    /// Handles a guild experience donation reply. After merging common rewards, it stores the
    /// player's activity, the guild info, today's donation count and the donation log.
    /// </summary>
    private sealed class ki
    {
        internal Callback callBack;
        internal void cbk(NRpcParams results)
        {
            NViewContainerBase.Instance.CloseWait();
            GuildDonateExpResponse rsp = GuildDonateExpResponse.ParseFrom(results[0]);
            NGlobal.MGame.UpdataAllCommonReward(rsp.CommonRes.PlayerInfo, rsp.CommonRes.OwnedStuffInfoList, rsp.CommonRes.OwnedCardInfoList, rsp.CommonRes.ShowNewCardList);
            NGlobal.MGame.GuildPackage.MyActiveData = rsp.MyActive;
            NGlobal.MGame.GuildPackage.MyGuildInfo = rsp.GuildInfo;
            NGlobal.MGame.GuildPackage.TodayHasDonateExpCount = rsp.TodayHasDonateExpTime;
            NGlobal.MGame.GuildPackage.InitDonateExpLog(rsp.Log);
            callBack();
        }
    }
    /// <summary>
    /// Forwards the guild welfare reply unchanged.
    /// </summary>
    private sealed class kj
    {
        internal Callback<GetGuildWelfareResponse> callback;
        internal void cbl(NRpcParams results)
        {
            NViewContainerBase.StopWait();
            GetGuildWelfareResponse response = GetGuildWelfareResponse.ParseFrom(results[0]);
            callback(response);
        }
    }
    /// <summary>
    /// Forwards the reply to sending a guild red packet.
    /// </summary>
    private sealed class kk
    {
        internal Callback<SendGuildRedPacketResponse> callback;
        internal void cbm(NRpcParams results)
        {
            NViewContainerBase.StopWait();
            SendGuildRedPacketResponse response = SendGuildRedPacketResponse.ParseFrom(results[0]);
            callback(response);
        }
    }
    /// <summary>
    /// Forwards the list of one guild's red packets.
    /// </summary>
    private sealed class kl
    {
        internal Callback<GetOneGuildAllRedPacketResponse> callback;
        internal void cbn(NRpcParams results)
        {
            NViewContainerBase.StopWait();
            GetOneGuildAllRedPacketResponse response = GetOneGuildAllRedPacketResponse.ParseFrom(results[0]);
            callback(response);
        }
    }
    /// <summary>
    /// Forwards the reply to claiming a guild red packet.
    /// </summary>
    private sealed class km
    {
        internal Callback<GainGuildRedPacketResponse> callback;
        internal void cbo(NRpcParams results)
        {
            NViewContainerBase.StopWait();
            GainGuildRedPacketResponse response = GainGuildRedPacketResponse.ParseFrom(results[0]);
            callback(response);
        }
    }
    /// <summary>
    /// Forwards the guild red-packet ranking reply.
    /// </summary>
    private sealed class kn
    {
        internal Callback<ShowGuildRedPackageRankingResponse> callback;
        internal void cbp(NRpcParams results)
        {
            NViewContainerBase.StopWait();
            ShowGuildRedPackageRankingResponse response = ShowGuildRedPackageRankingResponse.ParseFrom(results[0]);
            callback(response);
        }
    }
    /// <summary>
    /// Forwards the weapon quick rank-up reply. This class through kr leave any state updates to
    /// their callbacks.
    /// </summary>
    private sealed class ko
    {
        internal Callback<WeaponQuickRankUpResponse> callback;
        internal void cbq(NRpcParams results)
        {
            NViewContainerBase.StopWait();
            WeaponQuickRankUpResponse response = WeaponQuickRankUpResponse.ParseFrom(results[0]);
            callback(response);
        }
    }
    /// <summary>
    /// Forwards the weapon rank-up reply.
    /// </summary>
    private sealed class kp
    {
        internal Callback<WeaponRankUpResponse> callback;
        internal void cbr(NRpcParams results)
        {
            NViewContainerBase.StopWait();
            WeaponRankUpResponse response = WeaponRankUpResponse.ParseFrom(results[0]);
            callback(response);
        }
    }
    /// <summary>
    /// Forwards the weapon quality-up reply.
    /// </summary>
    private sealed class kq
    {
        internal Callback<WeaponQualityUpResponse> callback;
        internal void cbs(NRpcParams results)
        {
            NViewContainerBase.StopWait();
            WeaponQualityUpResponse response = WeaponQualityUpResponse.ParseFrom(results[0]);
            callback(response);
        }
    }
    /// <summary>
    /// Forwards the weapon star-up reply.
    /// </summary>
    private sealed class kr
    {
        internal Callback<WeaponStarUpResponse> callback;
        internal void cbt(NRpcParams results)
        {
            NViewContainerBase.StopWait();
            WeaponStarUpResponse response = WeaponStarUpResponse.ParseFrom(results[0]);
            callback(response);
        }
    }
    /// <summary>
    /// Forwards the item exchange reply unchanged.
    /// </summary>
    private sealed class ks
    {
        internal Callback<ItemExchangeResponse> callback;
        internal void cbu(NRpcParams results)
        {
            NViewContainerBase.StopWait();
            ItemExchangeResponse response = ItemExchangeResponse.ParseFrom(results[0]);
            callback(response);
        }
    }
    private sealed partial class ku
    {
        /// <summary>
        /// Receives a parsed GetGrowthPlanResponse when invoked; no handler method is declared
        /// alongside it here.
        /// </summary>
        internal Callback<GetGrowthPlanResponse> callback;
    }
}
