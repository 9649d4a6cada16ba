/*
 * Sends the game's talent, ranking-award, activity, wishing-well and arena requests over the
 * network and applies each reply to shared client state. Most methods fill a protobuf builder,
 * show a wait indicator, send a named message and, in the reply callback, hide the indicator,
 * parse `results[0]` as the matching response, write into `NGlobal.MGame` or `NGlobal.MActor`, and
 * then call the caller's callback. The six talent requests share `ResponseTalent`, so they all
 * apply replies the same way. Ranking-award sync fills per-type award sets, and award claims later
 * remove entries from them. The arena start request turns its reply into a `LevelSceneData` and
 * launches the battle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Google.ProtocolBuffers.Collections;
using com.norbelio.common.proto.client;

public partial class NRequest {

	//请求购买VIP专属礼包
	public static void RequestVipBuyGiftPacks(int vipRank, Callback<BuyVipGiftPacksResponse> callBack) {
		// The wait indicator is shown before sending and hidden first in the reply handler. A
		// reply handler that throws before `StopWait` leaves it visible.
		NViewContainerBase.StartWait ();
		BuyVipGiftPacksRequest.Builder builder = BuyVipGiftPacksRequest.CreateBuilder ();
		builder.VipRank = vipRank;

		NGlobal.MNet.SendMessage("BuyVipGiftPacks", new NetCallbackMessage (delegate(NRpcParams results) {
			NViewContainerBase.StopWait();
			BuyVipGiftPacksResponse response = BuyVipGiftPacksResponse.ParseFrom (results [0]);

			string vipGiftPacks = response.VipGiftPacks;

			// Turns the gift-pack state string into one int per character, so "102" becomes [1, 0,
			// 2]. `Convert.ToInt32` throws on any character that is not a number. An empty string
			// yields an empty list.
			List<int> msg = new List<int>();
			
			for (int i=0;i<vipGiftPacks.Length;i++){
				
				string str = vipGiftPacks.Substring(i, 1);
				
				msg.Add(Convert.ToInt32(str));
			}
			
			// The global state is replaced before the callback runs, so the callback already sees
			// the new gift-pack states.
			NGlobal.MGame.VipGiftPacksState = msg;

			callBack.Invoke(response);

		}), builder.Build());
	}

	//请求该排行的领奖数据
	public static void RequestSyncRankingAwards(int rankType, Callback callBack) {
		NViewContainerBase.StartWait ();
		SyncRankingAwardRequest.Builder builder = SyncRankingAwardRequest.CreateBuilder ();
		builder.RankingType = (RankingType)rankType;

		NGlobal.MNet.SendMessage ("SyncRankingAward", new NetCallbackMessage (delegate(NRpcParams results) {
			NViewContainerBase.StopWait();
			SyncRankingAwardResponse response = SyncRankingAwardResponse.ParseFrom (results[0]);

			// `rankType` picks which package receives the award ids: 1 the competition set, 2 the
			// tower set, 3 the sign-in list, 4 the arena set. Any other value changes no state and
			// only runs the callback. Each branch clears its collection first, so the reply
			// replaces the old contents rather than adding to them.
			if (rankType.Equals (1)) {
				//果子奖励参数
				NGlobal.MGame.CompetionPackage.SyncAwardsId.Clear();
				if (response.RankingAwardIdCount > 0) {
					for (int i = 0; i < response.RankingAwardIdCount; ++i) {
						// Ids are dictionary keys with a dummy value of 1. `Dictionary.Add` throws
						// if the reply repeats an id.
						NGlobal.MGame.CompetionPackage.SyncAwardsId.Add(response.GetRankingAwardId(i), 1);
					}
				}
			} else if (rankType.Equals (2)) {
				//爬塔奖励参数
				NGlobal.MGame.PataPackage.SyncPataAwardsId.Clear();
				if (response.RankingAwardIdCount > 0) {
					// The tower red dot is on exactly when the reply lists at least one claimable
					// tower award.
					NGlobal.MGame.PataPackage.DemonTowerDot = true;
					for (int i = 0; i < response.RankingAwardIdCount; ++i) {
						NGlobal.MGame.PataPackage.SyncPataAwardsId.Add (response.GetRankingAwardId (i), 1);
					}
				} else {
					NGlobal.MGame.PataPackage.DemonTowerDot = false;
				}
			} else if (rankType.Equals (3)) {
				//签到奖励参数
				NGlobal.MGame.SignInPackage.SignInRewardIDs.Clear();
				if (response.RankingAwardIdCount > 0) {
					for (int i = 0; i < response.RankingAwardIdCount; ++i) {
						// Ids of zero or below are skipped here, unlike the competition and tower
						// branches, which keep every id.
						if(response.RankingAwardIdList[i] > 0) {
							NGlobal.MGame.SignInPackage.SignInRewardIDs.Add(response.RankingAwardIdList[i]);
						}
					}
				}
			} else if (rankType.Equals (4)) {
				//竞技场奖励参数
				NGlobal.MGame.APvpPackage.SyncAPvpAwardsId.Clear();
				if (response.RankingAwardIdCount > 0) {
					for (int i = 0; i < response.RankingAwardIdCount; ++i) {
						if(response.RankingAwardIdList[i] > 0) {
						// As in the sign-in branch, only positive ids are stored.
						NGlobal.MGame.APvpPackage.SyncAPvpAwardsId.Add (response.RankingAwardIdList [i],1);
						}
					}
				}
			}

			callBack.Invoke();
			
		}), builder.Build());

	}

	//领取排行奖励
	public static void RequestRewardRankingAward(int awardId, int rankType, Callback<RewardRankingAwardResponse> callBack) {

		// Sends both the award id and its rank type, and on reply removes that id from the set
		// that `RequestSyncRankingAwards` filled for the same type.
		NViewContainerBase.StartWait ();
		RewardRankingAwardRequest.Builder builder = RewardRankingAwardRequest.CreateBuilder ();
		builder.SetRankingAwardId (awardId);
		builder.RankingType = (RankingType)rankType;
		
		NGlobal.MNet.SendMessage ("RewardRankingAward", new NetCallbackMessage (delegate(NRpcParams results) {
			NViewContainerBase.StopWait();
			RewardRankingAwardResponse response = RewardRankingAwardResponse.ParseFrom (results[0]);

			//果子奖励
			if (rankType.Equals (1)) {
				// The key check lets a claim for an id that was never synced pass without error.
				if(NGlobal.MGame.CompetionPackage.SyncAwardsId.ContainsKey(awardId))
				{
					NGlobal.MGame.CompetionPackage.SyncAwardsId.Remove(awardId);
				}
			} else if(rankType.Equals(2)) { 
				//爬塔奖励
				if (NGlobal.MGame.PataPackage.SyncPataAwardsId.ContainsKey(awardId))
				{
					NGlobal.MGame.PataPackage.SyncPataAwardsId.Remove(awardId);
				}
				// After removal the tower dot is recomputed from the package instead of being set
				// directly. If other tower awards remain, the dot can stay on.
				NGlobal.MGame.PataPackage.DemonTowerDot = NGlobal.MGame.PataPackage.GetAwardBtnDot();
			} else if (rankType.Equals(4)) {
				//竞技场奖励参数
				if(NGlobal.MGame.APvpPackage.SyncAPvpAwardsId.ContainsKey(awardId)) {
					NGlobal.MGame.APvpPackage.SyncAPvpAwardsId.Remove(awardId);
				}
			}
			
			
			// Type 3 (sign-in) has no branch above, so claiming one leaves `SignInRewardIDs`
			// unchanged. Only this reply handler tolerates a null callback.
			if(callBack != null)	callBack.Invoke(response);
			
		}), builder.Build());

	}

	/***
	 * 请求加1个天赋点
	 ***/
	public static void RequestTalentAddPoint(int iTalentID, Callback callBack)
	{
		// Adds one point to the given talent. The reply's player info, stuff list, talent info and
		// owned cards go through `ResponseTalent` before the callback runs.
		NViewContainerBase.StartWait();
		
		TalentAddPointRequest.Builder builder = TalentAddPointRequest.CreateBuilder();
		//开始赋值
		builder.TalentId = iTalentID;
		
		NGlobal.MNet.SendMessage("TalentAddPoint", 
		                         new NetCallbackMessage(delegate(NRpcParams results){
			NViewContainerBase.StopWait();
			//接受数据
			TalentAddPointResponse response = TalentAddPointResponse.ParseFrom(results[0]);
			// The repeated protobuf fields are copied into new `List` instances because
			// `ResponseTalent` takes `List` parameters.
			ResponseTalent(response.PlayerInfo, 
			               new List<StuffInfo>(response.StuffInfoList),
			               response.TalentInfo,
			               new List<OwnedCardInfo>(response.OwnedCardInfosList));
			callBack.Invoke();
			
		}), builder.Build());
	}
	/***
	 * 请求给天赋加满点数
	 ***/
	public static void RequestTalentAddAllPoints(int iTalentID, Callback callBack)
	{
		// Same flow as `RequestTalentAddPoint`, with the "TalentAddAllPoint" message and its own
		// request and response types.
		NViewContainerBase.StartWait();
		
		TalentAddAllPointRequest.Builder builder = TalentAddAllPointRequest.CreateBuilder();
		//开始赋值
		builder.TalentId = iTalentID;
		
		NGlobal.MNet.SendMessage("TalentAddAllPoint", 
		                         new NetCallbackMessage(delegate(NRpcParams results){
			NViewContainerBase.StopWait();
			//接受数据
			TalentAddAllPointResponse response = TalentAddAllPointResponse.ParseFrom(results[0]);
			ResponseTalent(response.PlayerInfo, 
			               new List<StuffInfo>(response.StuffInfoList),
			               response.TalentInfo,
			               new List<OwnedCardInfo>(response.OwnedCardInfosList));
			callBack.Invoke();
			
		}), builder.Build());
	}
	/***
	 * 请求给天赋进阶
	 ***/
	public static void RequestTalentAdvanced(int iTalentID, Callback callBack)
	{
		// Same flow as the other talent requests, using the "TalentAdvanced" message.
		NViewContainerBase.StartWait();
		
		TalentAdvancedRequest.Builder builder = TalentAdvancedRequest.CreateBuilder();
		//开始赋值
		builder.TalentId = iTalentID;
		
		NGlobal.MNet.SendMessage("TalentAdvanced", 
		                         new NetCallbackMessage(delegate(NRpcParams results){
			NViewContainerBase.StopWait();
			//接受数据
			TalentAdvancedResponse response = TalentAdvancedResponse.ParseFrom(results[0]);
			ResponseTalent(response.PlayerInfo, 
			               new List<StuffInfo>(response.StuffInfoList),
			               response.TalentInfo,
			               new List<OwnedCardInfo>(response.OwnedCardInfosList));
			callBack.Invoke();
			
		}), builder.Build());
	}

	/***
	 * 请求快速加1个天赋点
	 ***/
	public static void RequestTalentQuickAddPoint(int iTalentID, Callback callBack)
	{
		// Same flow as `RequestTalentAddPoint`, using the "TalentQuickAddPoint" message.
		NViewContainerBase.StartWait();
		
		TalentQuickAddPointRequest.Builder builder = TalentQuickAddPointRequest.CreateBuilder();
		//开始赋值
		builder.TalentId = iTalentID;
		
		NGlobal.MNet.SendMessage("TalentQuickAddPoint", 
		                         new NetCallbackMessage(delegate(NRpcParams results){
			NViewContainerBase.StopWait();
			//接受数据
			TalentQuickAddPointResponse response = TalentQuickAddPointResponse.ParseFrom(results[0]);
			ResponseTalent(response.PlayerInfo, 
			               new List<StuffInfo>(response.StuffInfoList),
			               response.TalentInfo,
			               new List<OwnedCardInfo>(response.OwnedCardInfosList));
			callBack.Invoke();
			
		}), builder.Build());
	}
	/***
	 * 请求快速给天赋加满点数
	 ***/
	public static void RequestTalentQuickAddAllPoints(int iTalentID, Callback callBack)
	{
		// Same flow as the other talent requests, using the "TalentQuickAddAllPoint" message.
		NViewContainerBase.StartWait();
		
		TalentQuickAddAllPointRequest.Builder builder = TalentQuickAddAllPointRequest.CreateBuilder();
		//开始赋值
		builder.TalentId = iTalentID;
		
		NGlobal.MNet.SendMessage("TalentQuickAddAllPoint", 
		                         new NetCallbackMessage(delegate(NRpcParams results){
			NViewContainerBase.StopWait();
			//接受数据
			TalentQuickAddAllPointResponse response = TalentQuickAddAllPointResponse.ParseFrom(results[0]);
			ResponseTalent(response.PlayerInfo, 
			               new List<StuffInfo>(response.StuffInfoList),
			               response.TalentInfo,
			               new List<OwnedCardInfo>(response.OwnedCardInfosList));
			callBack.Invoke();
			
		}), builder.Build());
	}
	/***
	 * 请求快速给天赋进阶
	 ***/
	public static void RequestTalentQuickAdvanced(int iTalentID, Callback callBack)
	{
		// Same flow as the other talent requests, using the "TalentQuickAdvanced" message.
		NViewContainerBase.StartWait();
		
		TalentQuickAdvancedRequest.Builder builder = TalentQuickAdvancedRequest.CreateBuilder();
		//开始赋值
		builder.TalentId = iTalentID;
		
		NGlobal.MNet.SendMessage("TalentQuickAdvanced", 
		                         new NetCallbackMessage(delegate(NRpcParams results){
			NViewContainerBase.StopWait();
			//接受数据
			TalentQuickAdvancedResponse response = TalentQuickAdvancedResponse.ParseFrom(results[0]);
			ResponseTalent(response.PlayerInfo, 
			               new List<StuffInfo>(response.StuffInfoList),
			               response.TalentInfo,
			               new List<OwnedCardInfo>(response.OwnedCardInfosList));
			callBack.Invoke();
			
		}), builder.Build());
	}
	
	/************************************************
	 * 天赋系统共用部分 响应请求所得数据
	 ************************************************/
	private static void ResponseTalent(PlayerInfo pPlayerInfo, List<StuffInfo> pStuffInfoList, 
	                                   PlayerTalentInfo0 pPlayerTalentInfo, List<OwnedCardInfo> pOwnedCardInfoList)
	{
		// The stored talent info must be read before `ReplacePlayerTalentInfo` further down.
		// Otherwise the comparisons would see the new values and report no change.
		PlayerTalentInfo0 playerTalentInfoPre = NGlobal.MGame.TalentPackage.GetPlayerTalentInfoBySysTalentID(pPlayerTalentInfo.SysTalentId);

		// A quality change counts as one advance whatever the rank difference. Only when quality
		// is unchanged is the rank gain counted.
		if(playerTalentInfoPre.Quality != pPlayerTalentInfo.Quality)
		{
			//品质提升必定进阶
			NGlobal.MBehavior.TalentAdvanceAndAddPoint(1);
		}
		else if(pPlayerTalentInfo.Rank > playerTalentInfoPre.Rank)
		{
			// Reports the number of ranks gained, e.g. rank 3 to rank 5 reports 2. An equal or
			// lower rank reports nothing.
			NGlobal.MBehavior.TalentAdvanceAndAddPoint((int)(pPlayerTalentInfo.Rank - playerTalentInfoPre.Rank));
		}
		
		// The player info is replaced whole, not merged.
		NGlobal.MGame.playerInfo = pPlayerInfo;
		NGlobal.MGame.TalentPackage.ReplacePlayerTalentInfo(pPlayerTalentInfo);
		NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfos(pStuffInfoList);
		// Each owned card in the reply replaces the client's copy one by one. An empty list
		// changes no cards.
		for (int i = 0; i < pOwnedCardInfoList.Count; i++) {
			NGlobal.MActor.CardInfoPackage.ReplaceOwnedCardInfo (pOwnedCardInfoList[i], true);
		}
	}

	/// <summary>
	/// 神兽寻找
	/// </summary>
	public static void RequestCeremonyGetReward(int sysCeremonyId, Callback<CeremonyGetRewardResponse> callback) {
		
		// Sends the ceremony id and, on reply, reinitialises the ceremony package, but only when
		// the response carries a ceremony state.
		NViewContainerBase.StartWait ();
		CeremonyGetRewardRequest.Builder builder = CeremonyGetRewardRequest.CreateBuilder();
		builder.SysCeremonyId = sysCeremonyId;
		
		NGlobal.MNet.SendMessage ("CeremonyGetReward",new NetCallbackMessage (delegate(NRpcParams results) {
			
			NViewContainerBase.StopWait();
			CeremonyGetRewardResponse response = CeremonyGetRewardResponse.ParseFrom (results[0]);
			
			if (response.HasCeremonyState) {
				NGlobal.MGame.CeremonyPackage.InitCeremony (response.CeremonyState);
			}

			// The callback runs even when no state came back, so the caller must check the
			// response itself.
			callback.Invoke(response);			
		}),builder.Build());
	}

	/// <summary>
	/// 同步运营活动信息
	/// </summary>
	public static void RequestSyncOperActivity(){
		// Takes no callback. The reply is handed whole to `OperActivityPackage`, and callers read
		// the result from there.
		SyncOperActivityRequest.Builder builder = SyncOperActivityRequest.CreateBuilder ();
		// This group of methods uses the instance `RunWait`/`CloseWait` pair and
		// `NManagerNet.Instance`, in place of the static `StartWait`/`StopWait` and `NGlobal.MNet`
		// used above.
		NViewContainerBase.Instance.RunWait ();
		NManagerNet.Instance.SendMessage ("SyncOperActivity", new NetCallbackMessage (
			(NRpcParams results) => {
				NViewContainerBase.Instance.CloseWait ();
				
				var resp = SyncOperActivityResponse.ParseFrom (results[0]);
				NGlobal.MGame.OperActivityPackage.SyncOperActivityInfo(resp);
			}),builder.Build ());
	}

	/// <summary>
	/// 领取运营活动对应奖励
	/// </summary>
	public static void RequestGetOperActivityRewards(int activityItemId,Callback<GetOperActivityRewardsResponse> callback){
		// `activityItemId` is sent as the request id and reused in the reply handler to find the
		// local item to mark.
		GetOperActivityRewardsRequest.Builder builder = GetOperActivityRewardsRequest.CreateBuilder ();
		builder.Id = activityItemId;
		NViewContainerBase.Instance.RunWait ();
		NManagerNet.Instance.SendMessage ("GetOperActivityRewards", new NetCallbackMessage (
			(NRpcParams results) => {
				NViewContainerBase.Instance.CloseWait ();
				var resp = GetOperActivityRewardsResponse.ParseFrom (results[0]);
				// Expects the item to exist in `BehaviorPackage`. It is marked as rewarded locally
				// before the common reward data is applied and the callback runs.
				NGlobal.MGame.BehaviorPackage.GetActivityItemInfoByItemId(activityItemId).IsGotReward = true;
				NGlobal.MGame.UpdataAllCommonReward(resp.Data);
				callback(resp);
			}),builder.Build ());
	}

	/// <summary>
	/// Sends the push-state tag without a wait indicator and ignores the reply.
	/// </summary>
	public static void RequestSetPushState(string tag)
	{
		 
		SetPushStateRequest.Builder builder = SetPushStateRequest.CreateBuilder ();
		builder.SetIsFirstPushStr(tag);
		
		NManagerNet.Instance.SendMessage ("SetPushState", new NetCallbackMessage (
			(NRpcParams results) => {
			}),builder.Build ());
	}

	/// <summary>
	/// 请求限时活动抽奖
	/// </summary>
	public static void RequestLimitTimeActivityLotto(int activityId, LimitTimeActivityLottoType lottoType, Callback<LimitTimeActivityLottoResponse> callback){
		
		// Sends the activity id and draw type. The reply goes straight to the callback with no
		// local state change, so the caller must apply any rewards.
		LimitTimeActivityLottoRequest.Builder builder=LimitTimeActivityLottoRequest.CreateBuilder ();
		builder.ActivityId = activityId;
		builder.Type = lottoType;
		NViewContainerBase.Instance.RunWait ();
		NManagerNet.Instance.SendMessage ("LimitTimeActivityLotto", new NetCallbackMessage (
			(NRpcParams results) => {
				NViewContainerBase.Instance.CloseWait ();
				var resp = LimitTimeActivityLottoResponse.ParseFrom (results[0]);
				callback(resp);
			}),builder.Build ());
		
	}

		/// <summary>
		/// Claims the reward for one step of an activity. The reply's common result supplies player
		/// info, owned stuff, owned cards and new-card display data, which are applied together
		/// before the callback runs.
		/// </summary>
		public static void RequestGetStepRewardRequest(int activityId, int step, Callback callback){
		GetStepRewardRequest.Builder build= GetStepRewardRequest.CreateBuilder ();
		 build.ActivityId = activityId; build.Step= step;
		NViewContainerBase.Instance.RunWait ();
		NManagerNet.Instance.SendMessage ("GetStepReward", new NetCallbackMessage (
			(NRpcParams results) => {
				NViewContainerBase.Instance.CloseWait ();

				var resp = GetStepRewardResponse.ParseFrom (results[0]);
				NGlobal.MGame.UpdataAllCommonReward(resp.CommonRes.PlayerInfo, resp.CommonRes.OwnedStuffInfoList, resp.CommonRes.OwnedCardInfoList, resp.CommonRes.ShowNewCardList);
				callback();
			}),build.Build ());
	}

	#region 许愿池
	/// <summary>
	/// 许愿池信息
	/// </summary>
	public static void RequestWishingWellInfo() {
		// A background sync with no wait indicator and no callback. Its only effect is replacing
		// the wishing-well info in `WishingWellPackage`.
		GetWishingWellInfoRequest.Builder builder = GetWishingWellInfoRequest.CreateBuilder ();
		NManagerNet.Instance.SendMessage ("GetWishingWellInfo", new NetCallbackMessage (
			(NRpcParams results) => {
				var resp = GetWishingWellInfoResponse.ParseFrom (results[0]);
				NGlobal.MGame.WishingWellPackage.SyncWishingWellInfo(resp.WishingWellInfoList);
			}),builder.Build ());
	}

	/// <summary>
	/// 许愿池兑换
	/// </summary>
	/// <param name="type">Type.</param>
	/// <param name="callBack">Call back.</param>
	public static void RequestUseWishingWell(int type, Callback<ArrayList> callBack)
	{
		// The int `type` is cast to `CommonAwardType` for the request. The same int is reused
		// afterwards to bump the local exchange count.
		UseWishingWellRequest.Builder builder = UseWishingWellRequest.CreateBuilder ();
		builder.Type = (CommonAwardType)type;

		NViewContainerBase.Instance.RunWait ();
		NManagerNet.Instance.SendMessage ("UseWishingWell", new NetCallbackMessage (
			(NRpcParams results) => {
				NViewContainerBase.Instance.CloseWait ();

				var resp = UseWishingWellResponse.ParseFrom (results[0]);
				NGlobal.MGame.playerInfo = resp.PlayerInfo;
				NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfos(resp.StuffInfoList);
				// The local count is raised by one per successful reply rather than read back from
				// the server, so it stays correct only if every exchange passes through here.
				NGlobal.MGame.WishingWellPackage.AddTodayExchangeCount(type);
				// Each reward entry becomes an `NRewardItemData` in an untyped `ArrayList`, in
				// reply order. An empty reward list gives the callback an empty list.
				ArrayList itemList= new ArrayList();
				for(int i=0; i<resp.RewardList.Count; i++) {
					var item = resp.RewardList[i];
					var rewardData=new NRewardItemData();
					rewardData.AwardType= item.AwardType;
					rewardData.AwardId= item.StuffItemId;
					rewardData.AwardCount= item.StuffItemCount;
					itemList.Add(rewardData);
				}
				callBack(itemList);
			}),builder.Build ());
	}

	#endregion


	#region A-PVP

	/// <summary>
	///目标界面请求
	/// </summary>
	public static void ShowAPvpPanelRequest(Callback callback) {
		// Opens the arena page: the reply seeds `APvpPackage` through `InitData`. The callback is
		// optional.
		OpenAPVPPageRequest.Builder builder = OpenAPVPPageRequest.CreateBuilder ();		
		NViewContainerBase.Instance.RunWait ();
		NManagerNet.Instance.SendMessage ("OpenAPVPPage", new NetCallbackMessage (
			(NRpcParams results) => {
				NViewContainerBase.Instance.CloseWait ();
				OpenAPVPPageResponse response = OpenAPVPPageResponse.ParseFrom (results [0]);
				NGlobal.MGame.APvpPackage.InitData(response);

				if (callback != null) callback.Invoke();
		}),builder.Build ());
	}

	public static void APVPStartRequest() {
		// The wait indicator starts before the competitor lookup, so it is already showing while
		// the request is built.
		NViewContainerBase.Instance.RunWait ();

		// Needs `APvpPackage` to hold a selected user id and a matching competitor, because both
		// are read here before sending.
		APVPCompetitor competitor = NGlobal.MGame.APvpPackage.GetAPvpCompetitiorByUseId(NGlobal.MGame.APvpPackage.SelectUserId);
		
		StartAPVPRequest.Builder builder = StartAPVPRequest.CreateBuilder();

		// The competitor's user id and current rank are sent together, and the same competitor
		// object supplies the defender fields after the reply.
		builder.CompetitorUserId = competitor.UserId;

		builder.CompetitorRank = competitor.CurrentRank;
		
		NManagerNet.Instance.SendMessage ("StartAPVP", new NetCallbackMessage (
			(NRpcParams results) => {
				NViewContainerBase.Instance.CloseWait ();
				var resp = StartAPVPResponse.ParseFrom (results [0]);
				// The competition sign is kept in `_competitionSign` and also passed into the
				// scene data dictionary.
				_competitionSign = resp.CompetitionSign;

				// Own cards are copied into the actor state and collected in team order 1, 2, 3
				// into one flat list. With counts [2, 3, 1], indices 0–1 belong to team 1, 2–4 to
				// team 2 and 5 to team 3.
				List<OwnedCardInfo> playerCardInfoList = new List<OwnedCardInfo>();
				
				int ownerTeam1Count = resp.OwnerTeam1CardInfosCount;
				for(int i=0; i < ownerTeam1Count; ++i)
				{
					NGlobal.MActor.ReplaceOwnedCardInfo(resp.OwnerTeam1CardInfosList[i]);
					playerCardInfoList.Add(resp.OwnerTeam1CardInfosList[i]);
				}
				
				int ownerTeam2Count = resp.OwnerTeam2CardInfosCount;
				for(int i=0; i < ownerTeam2Count; ++i)
				{
					NGlobal.MActor.ReplaceOwnedCardInfo(resp.OwnerTeam2CardInfosList[i]);
					playerCardInfoList.Add(resp.OwnerTeam2CardInfosList[i]);
				}
				
				int ownerTeam3Count = resp.OwnerTeam3CardInfosCount;
				for(int i=0; i < ownerTeam3Count; ++i)
				{
					NGlobal.MActor.ReplaceOwnedCardInfo(resp.OwnerTeam3CardInfosList[i]);
					playerCardInfoList.Add(resp.OwnerTeam3CardInfosList[i]);
				}
				
				
				
				// Enemy cards go only into the scene list, never into the actor state, in the same
				// team 1, 2, 3 order.
				List<OwnedCardInfo> enemyPlayerCardInfoList = new List<OwnedCardInfo>();
				
				int competiorTeam1Count = resp.CompetitorTeam1CardInfosCount;
				for(int i=0; i < competiorTeam1Count; ++i)
				{
					enemyPlayerCardInfoList.Add(resp.CompetitorTeam1CardInfosList[i]);
				}
				
				int competiorTeam2Count = resp.CompetitorTeam2CardInfosCount;
				for(int i=0; i < competiorTeam2Count; ++i)
				{
					enemyPlayerCardInfoList.Add(resp.CompetitorTeam2CardInfosList[i]);
				}
				
				
				int competiorTeam3Count = resp.CompetitorTeam3CardInfosCount;
				for(int i=0; i < competiorTeam3Count; ++i)
				{
					enemyPlayerCardInfoList.Add(resp.CompetitorTeam3CardInfosList[i]);
				}
				
				// The level id, level type and team index are set before the scene starts so the
				// battle loads as an arena duel.
				NGlobal.MGame.SelectLevelID = NConstValue.PVPLevelID;

				var year = competitor;

				
				// The dictionary carries the display data for both sides. The two count arrays let
				// consumers split the flat card lists back into three teams.
				Dictionary<string, object> dict = new Dictionary<string, object>();
				dict.Add("CompetitionSign", _competitionSign);
				dict.Add("AttackName", NGlobal.MGame.playerInfo.NickName);
				dict.Add("AttackLevel", NGlobal.MGame.playerInfo.Level);
				dict.Add("AttackAvatar", NGlobal.MGame.playerInfo.Icon);
				dict.Add("AttackQuality", NGlobal.MGame.playerInfo.Iconkuang);
				dict.Add("DefenceName", year.UserName);
				dict.Add("DefenceLevel", year.UserLevel);
				dict.Add("DefenceAvatar", year.Icon);
				dict.Add("DefenceQuality", year.IconKuang);
				dict.Add("AttackTeamCount", new int[]{ownerTeam1Count, ownerTeam2Count, ownerTeam3Count});
				dict.Add("DefenceTeamCount", new int[]{competiorTeam1Count, competiorTeam2Count, competiorTeam3Count});
				
				NGlobal.MGame.SelectLevelType = LevelType.PVP_DUEL;
				NGlobal.MGame.nowPlayerTeam = PlayerTeamIndex.PVP_DUEL;
				
				LevelSceneData levelSceneData = new LevelSceneData();
				levelSceneData.playerCardInfo = playerCardInfoList;
				levelSceneData.enemyPlayerCardInfo = enemyPlayerCardInfoList;
				levelSceneData.gameType = EGameType.EGT_APVP;
				levelSceneData.dict = dict;
				// Formation data for each team comes from the reply's three position entries per
				// side and is parsed into the scene data before launch.
				levelSceneData.ParsePlayerCardStance(resp.OwnerTeamPositionInfo1, resp.OwnerTeamPositionInfo2, resp.OwnerTeamPositionInfo3);
				levelSceneData.ParseEnemyPlayerCardStance(resp.CompetitorPositionInfo1, resp.CompetitorPositionInfo2, resp.CompetitorPositionInfo3);
				StartGame(levelSceneData);

				// The behaviour record for an arena level is made only after `StartGame` has been
				// called.
				NGlobal.MBehavior.APVPLevel();

		}),builder.Build ());
	}
	#endregion
}
