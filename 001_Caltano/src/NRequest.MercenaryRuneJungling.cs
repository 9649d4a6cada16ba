/*
 * Sends client requests to the game server for mercenary dispatch and recall, guild boss and guild
 * buff actions, rune placement and upgrades, cloister resets and unfreezing, idle jungling runs
 * and VIP gift state, and applies each reply to shared game state. Most methods follow the same
 * path: build a protobuf request, call NViewContainerBase.StartWait, send it through
 * NGlobal.MNet.SendMessage with a named RPC and an anonymous reply handler, then call StopWait in
 * that handler. The handler parses results[0], writes the data into NGlobal.MGame packages or
 * playerInfo, broadcasts events through NForestRoot, and then calls the caller's callback. Because
 * the packages are global, the order of the update, broadcast and callback steps decides what
 * listeners and callers see when they run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.norbelio.common.proto;
using com.norbelio.common.proto.client;


public partial class NRequest
{
    /// <summary>
    /// 将指定的角色派遣为佣兵
    /// </summary>
    public static void RequestSendMercenary(int cardId, Callback<ArrayList> callback)
    {
        // StartWait here is paired with StopWait inside the reply handler, so the wait state lasts
        // for the whole round trip.
        NViewContainerBase.StartWait();
        SendMercenaryRequest.Builder builder = SendMercenaryRequest.CreateBuilder();
        builder.OwnedCardId = cardId;
        NGlobal.MNet.SendMessage(
        "SendMercenary",
            new NetCallbackMessage(delegate(NRpcParams results)
            {
                NViewContainerBase.StopWait();
                // results[0] holds the serialized reply and is parsed with the response type
                // matching the "SendMercenary" RPC.
                SendMercenaryResponse response = SendMercenaryResponse.ParseFrom(results[0]);

                // 传递数据
                ArrayList mercenaryInfoList = new ArrayList();
                // Copies each entry of the reply's MyMercenaryInfoList into a new non-generic
                // ArrayList, in order, and hands that list to the caller; an empty reply list
                // gives an empty ArrayList.
                mercenaryInfoList.CopyFromEnumerator(response.MyMercenaryInfoList.GetEnumerator());
                callback(mercenaryInfoList);
            }),
            builder.Build());
    }

    /// <summary>
    /// 召会指定的角色
    /// </summary>
    public static void RequestBackMercenary(int cardId, Callback<BackMercenaryResponse> callback)
    {
        NViewContainerBase.StartWait();
        BackMercenaryRequest.Builder builder = BackMercenaryRequest.CreateBuilder();
        builder.OwnedCardId = cardId;
        NGlobal.MNet.SendMessage(
        "BackMercenary",
        new NetCallbackMessage(delegate(NRpcParams results)
        {
            NViewContainerBase.StopWait();
            // The parsed reply goes to the caller unchanged; no NGlobal.MGame state is touched
            // here, so applying the recall result is left to the callback.
            var response = BackMercenaryResponse.ParseFrom(results[0]);
            // 传递数据
            callback(response);
        }),
        builder.Build());
    }

    /// <summary>
    /// 同步公会副本的Boss血量
    /// </summary>
    /// <param name="damage">玩家造成的伤害累计 </param>
    public static void RequestSyncGuildPveBlood(int damage, Callback<SyncGuildPveBloodResponse> callback)
    {
        NViewContainerBase.StartWait();
        SyncGuildPveBloodRequest.Builder builder = SyncGuildPveBloodRequest.CreateBuilder();
        // The value is sent as given, with no clamping or sign check on the client side.
        builder.Bossdamage = (damage);

        NGlobal.MNet.SendMessage(
            "SyncGuildPveBlood",
            new NetCallbackMessage(
                delegate(NRpcParams results)
                {
                    NViewContainerBase.StopWait();
                    // With an empty results array, this handler logs an error and skips the
                    // callback. StopWait has already run, so the wait state still ends but the
                    // caller is never notified.
                    if (results.Count != 0)
                    {
                        SyncGuildPveBloodResponse response = SyncGuildPveBloodResponse.ParseFrom(results[0]);
                        callback(response);
                    }
                    else
                    {
                        NDebug.LogError("results.Count == 0");
                    }
                }
            ),
            builder.Build()
        );
    }

    /// <summary>
    /// 请求公会副本的血量清零
    /// </summary>
    public static void RequestGuildPveLevelClear(Callback callback)
    {
        NViewContainerBase.StartWait();
        // The request carries no fields; only the RPC name "GuildPveLevelClear" distinguishes it.
        GuildPveLevelClearRequest.Builder builder = GuildPveLevelClearRequest.CreateBuilder();
        NGlobal.MNet.SendMessage(
        "GuildPveLevelClear",
        new NetCallbackMessage(delegate(NRpcParams results)
        {
            NViewContainerBase.StopWait();
            // The reply is read with the same message type as the blood sync, and its LevelData
            // replaces the local guild level data.
            SyncGuildPveBloodResponse response =
            SyncGuildPveBloodResponse.ParseFrom(results[0]);
            NGlobal.MGame.GuildPackage.GuildLevelPackage.UpdateLevelData(response.LevelData);
            // Runs after UpdateLevelData so the zero percent is the last value written to the boss
            // blood, whatever the level data set.
            NGlobal.MGame.GuildPackage.GuildLevelPackage.SetBossBloodPercent(0);
            callback();
        }),
        builder.Build());
    }


    /// <summary>
    /// 同步公会BUffInfo 信息
    /// </summary>
    public static void RequestGuildBuffInfo(Callback<MyGuildBuffInfoResponse> callback)
    {
        NViewContainerBase.StartWait();
        // No fields are set on this request before it is built.
        MyGuildBuffInfoRequest.Builder request = MyGuildBuffInfoRequest.CreateBuilder();
        NGlobal.MNet.SendMessage("MyGuildBuffInfo",
            new NetCallbackMessage(delegate(NRpcParams results)
            {
                NViewContainerBase.StopWait();
                MyGuildBuffInfoResponse response = MyGuildBuffInfoResponse.ParseFrom(results[0]);
                // The response is passed through as is; guild buff data is not cached here.
                callback(response);
            }),
            request.Build());
    }


    /// <summary>
    /// 公会的物资捐献建造buff 
    /// </summary>
    public static void RequestGuildDonateBuff(List<CommonItem> items, Callback<GuildDonateBuffResponse> callback)
    {
        NViewContainerBase.StartWait();
        GuildDonateBuffRequest.Builder reqeust = GuildDonateBuffRequest.CreateBuilder();
        // Appends each item in list order, so an empty list sends a request with no items. The
        // items list must not be null because Count is read after StartWait has already run.
        for (int i = 0; i < items.Count; ++i)
        {
            reqeust.AddItemInfos(items[i]);
        }
        NGlobal.MNet.SendMessage("GuildDonateBuff",
            new NetCallbackMessage(delegate(NRpcParams results)
            {
                NViewContainerBase.StopWait();
                GuildDonateBuffResponse response = GuildDonateBuffResponse.ParseFrom(results[0]);
                callback(response);

            }),
            reqeust.Build());
    }


    /// <summary>
    /// 自动扣除捐献buff 
    /// </summary>
    public static void RequestGuildQuickDonateBuff(Callback<GuildQuickDonateBuffResponse> callback)
    {
        NViewContainerBase.StartWait();
        // Unlike RequestGuildDonateBuff, no item list is attached; the request is sent empty.
        GuildQuickDonateBuffRequest.Builder reqeust = GuildQuickDonateBuffRequest.CreateBuilder();
        NGlobal.MNet.SendMessage("GuildQuickDonateBuff",
                new NetCallbackMessage(delegate(NRpcParams results)
                {
                    NViewContainerBase.StopWait();
                    GuildQuickDonateBuffResponse response = GuildQuickDonateBuffResponse.ParseFrom(results[0]);
                    callback(response);

                }),
                reqeust.Build());
    }


    /// <summary>
    /// 符文：升级（充能） 
    /// </summary>
    /// <param name="runeID">符文id</param>
    /// <param name="times">传入高级的话 传入1; 传入超级的话 传入10 .. 按顺序</param>
    public static void RequestCheckUpResults(int runeID, int times, Callback<ArrayList> callBack)
    {
        NViewContainerBase.StartWait();
        RuneCheckUpResultRequest.Builder builder = RuneCheckUpResultRequest.CreateBuilder();
        // The rune is identified by its item id, and times is sent in Num without any client-side
        // check.
        builder.SetItemId(runeID);
        builder.Num = (times);
        NGlobal.MNet.SendMessage(
            "RuneCheckUpResult",
            new NetCallbackMessage(
                delegate(NRpcParams results)
                {
                    NViewContainerBase.StopWait();
                    RuneCheckUpResultResponse response =
                        RuneCheckUpResultResponse.ParseFrom(results[0]);
                    // The whole playerInfo object is replaced by the server's copy, not merged
                    // field by field.
                    NGlobal.MGame.playerInfo = response.PlayerInfo;
                    // The inventory is replaced before the _stuffUpdate broadcast so listeners
                    // read the new stuff infos.
                    NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfos(response.StuffInfosList);
                    NForestRoot.Broadcast("_stuffUpdate");
                    ArrayList rewardId = new ArrayList();
                    // The reply's ItemIdsList is copied into an ArrayList of reward item ids for
                    // the caller.
                    rewardId.CopyFromEnumerator(response.ItemIdsList.GetEnumerator());
                    callBack(rewardId);
                    // _runeCheckup is broadcast after callBack, so UI changes made in the callback
                    // are already in place when these listeners run.
                    NForestRoot.Broadcast("_runeCheckup", string.Empty);
                }
            ),
            builder.Build()
        );
    }

    /// <summary>
    /// 同步角色的符文信息
    /// </summary>
    public static void RequestSyncPlayerRuneInfo()
    {
        // No StartWait is called, so this sync runs without the wait state and its handler has no
        // StopWait. There is no caller callback either, so the results only reach RunePackage.
        SyncPlayerRuneMsgRequest.Builder builder = SyncPlayerRuneMsgRequest.CreateBuilder();
        NGlobal.MNet.SendMessage(
        "SyncPlayerRuneMsg",
            new NetCallbackMessage(delegate(NRpcParams results)
            {
                var response = SyncPlayerRuneMsgResponse.ParseFrom(results[0]);
                // All rune slot updates go through HandlePlayerRuneInfo, which shares the
                // conversion to RuneInfo used elsewhere in this class.
                HandlePlayerRuneInfo(response);
            }),
            builder.Build()
        );
    }

    /// <summary>
    /// For each synced entry, builds a RuneInfo from the entry's RuneStuffInfo (Exp becomes
    /// TotalExp) and stores it under the owner card, slot quality and slot sequence. For example,
    /// an entry with card 5, quality 2 and sequence 1 calls UpdateRuneInfo(5, 2, 1, info). Slots
    /// absent from the reply keep their old values, and zero entries change nothing.
    /// </summary>
    static void HandlePlayerRuneInfo(SyncPlayerRuneMsgResponse response)
    {
        for (int i = 0; i < response.SyncPlayerRuneMsgCount; ++i)
        {
            // 符文信息
            SyncPlayerRuneMsg info = response.SyncPlayerRuneMsgList[i];

            RuneStuffInfo rune = info.RuneStuffInfo;
            RuneInfo runeInfo = new RuneInfo();
            runeInfo.ItemId = rune.ItemId;
            runeInfo.Rank = rune.Rank;
            runeInfo.TotalExp = rune.Exp;

            NGlobal.MGame.RunePackage.UpdateRuneInfo(info.OwnerCardId, info.SlotQuality, info.SlotSeq, runeInfo);
        }
    }

    static void HandleSyncTalent(SyncPlayerTalentInfoResponse response)
    {
        // Copies the reply's talent entries into a new List<PlayerTalentInfo0>, which is then
        // handed to TalentPackage.SetData.
        List<PlayerTalentInfo0> talentInfos = new List<PlayerTalentInfo0>(response.TalentInfo.InfoList);
        NGlobal.MGame.TalentPackage.SetData(talentInfos);
    }

    /// <summary>
    /// 上阵符文
    /// </summary>
    public static void RequestPutRune(int actorId, int slotQuality, int slotSequence, int itemId, Callback callBack)
    {
        NViewContainerBase.StartWait();
        // The target slot is addressed by three values (owner card, slot quality, slot sequence),
        // plus the item id to place there.
        RunePutActorRequest.Builder builder = RunePutActorRequest.CreateBuilder();
        builder.OwnerCardId = actorId;
        builder.SlotQuality = slotQuality;
        builder.SlotSeq = slotSequence;
        builder.ItemId = itemId;
        NGlobal.MNet.SendMessage(
            "RunePutActor",
            new NetCallbackMessage(
                delegate(NRpcParams results)
                {
                    NViewContainerBase.StopWait();
                    RunePutActorResponse response =
                        RunePutActorResponse.ParseFrom(results[0]);
                    // The inventory and the owned card info are replaced from the reply before the
                    // rune record is written.
                    NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfos(response.StuffInfoList);
                    NGlobal.MGame.CardInfoPackage.ReplaceOwnedCardInfo(response.CardInfo, true);
                    // The local rune record is built from the requested itemId with Rank 1 and
                    // TotalExp 0 rather than from the reply, so a placed rune always starts at
                    // these values locally.
                    RuneInfo runeInfo = new RuneInfo();
                    runeInfo.ItemId = itemId;
                    runeInfo.Rank = 1;
                    runeInfo.TotalExp = 0;
                    NGlobal.MGame.RunePackage.UpdateRuneInfo(actorId, slotQuality, slotSequence, runeInfo);
                    // Listeners of _runePutSuccess read these four values by the keys "actorId",
                    // "itemId", "quality" and "sequence".
                    NIntent intent = new NIntent();
                    intent.Push("actorId", actorId);
                    intent.Push("itemId", itemId);
                    intent.Push("quality", slotQuality);
                    intent.Push("sequence", slotSequence);
                    NForestRoot.Broadcast("_runePutSuccess", intent);
                    callBack();
                    // The SystemRune event fires after the broadcast and the caller's callback,
                    // with actorId as its argument.
                    NGlobal.MEventSystem.TriggerEvents("SystemRune", "EventRunePut", actorId);
                }
            ),
            builder.Build()
            );
    }

    /// <summary>
    /// 覆盖符文
    /// </summary>
    /// <param name="actorId">角色ID</param>
    /// <param name="slotQuality">符文槽位品质</param>
    /// <param name="slotSequence">符文槽位排列顺序</param>
    /// <param name="itemId">物品ID</param>
    public static void RequestCoverRune(int actorId, int slotQuality, int slotSequence, int itemId, Callback callBack)
    {
        NViewContainerBase.StartWait();
        // Uses the same "RunePutActor" RPC and request type as RequestPutRune; only the
        // client-side handling of the reply differs.
        RunePutActorRequest.Builder builder = RunePutActorRequest.CreateBuilder();
        builder.OwnerCardId = actorId;
        builder.SlotQuality = slotQuality;
        builder.SlotSeq = slotSequence;
        builder.ItemId = itemId;
        // The old item id is read before sending because the reply handler overwrites this slot.
        // Capturing it here lets the broadcast report the rune that was replaced. The slot must
        // already have rune info in RunePackage.
        int oldItemId = NGlobal.MGame.RunePackage.GetRuneInfo(actorId, slotQuality, slotSequence).ItemId;
        NGlobal.MNet.SendMessage(
            "RunePutActor",
            new NetCallbackMessage(delegate(NRpcParams results)
                {
                    NViewContainerBase.StopWait();
                    RunePutActorResponse response =
                        RunePutActorResponse.ParseFrom(results[0]);
                    // Only the inventory is replaced from the reply here, followed by a fresh Rank
                    // 1, zero-exp record for the new item.
                    NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfos(response.StuffInfoList);
                    RuneInfo runeInfo = new RuneInfo();
                    runeInfo.ItemId = itemId;
                    runeInfo.Rank = 1;
                    runeInfo.TotalExp = 0;
                    NGlobal.MGame.RunePackage.UpdateRuneInfo(actorId, slotQuality, slotSequence, runeInfo);
                    // callBack runs before the returned-item list and the _runeCoverSuccess
                    // broadcast are built, so the caller refreshes first.
                    callBack();

                    ArrayList returnStuffList = new ArrayList();
                    // Each returned CommonItem becomes an NRewardItemData with its award type,
                    // item id and count. For example, two returned items give a two-element list,
                    // and none gives an empty list that is still pushed.
                    for (int i = 0; i < response.ReturnItemsCount; ++i)
                    {
                        CommonItem returnItem = response.ReturnItemsList[i];
                        NRewardItemData data = new NRewardItemData();
                        data.AwardType = returnItem.AwardType;
                        data.AwardId = returnItem.StuffItemId;
                        data.AwardCount = returnItem.StuffItemCount;
                        returnStuffList.Add(data);
                    }

                    // The intent carries both oldItemId and newItemId so listeners can show what
                    // was swapped, along with the returned stuff.
                    NIntent intent = new NIntent();
                    intent.Push("actorId", actorId);
                    intent.Push("quality", slotQuality);
                    intent.Push("sequence", slotSequence);
                    intent.Push("oldItemId", oldItemId);
                    intent.Push("newItemId", itemId);
                    intent.Push("returnStuffList", returnStuffList);

                    NForestRoot.Broadcast("_runeCoverSuccess", intent);
                    NGlobal.MEventSystem.TriggerEvents("SystemRune", "EventRuneCover", actorId);
                }
            ),
            builder.Build()
            );
    }


    /// <summary>
    /// 符文：升级
    /// </summary>
    /// <param name="cardId">角色id</param>
    /// <param name="slotQuality">位置颜色</param>
    /// <param name="slotSeq">位置顺序</param> 
    /// <param name="callBack">返回刷新后的符文阶数及级数</param>
    public static void RequestRuneLevelUp(int cardId, int slotQuality, int slotSeq, Callback<RuneStuffInfo> callBack)
    {
        NViewContainerBase.StartWait();
        RuneLevelUpRequest.Builder builder = RuneLevelUpRequest.CreateBuilder();
        builder.SetOwnerCardId(cardId);
        builder.SetSlotQuality(slotQuality);
        builder.SetSlotSeq(slotSeq);
        // Every CommonItem returned by StuffInfoPackage.GetComonItem is appended, so the request
        // reflects whatever that package holds at call time.
        List<CommonItem> comonItem = NGlobal.MGame.StuffInfoPackage.GetComonItem();
        for (int i = 0; i < comonItem.Count; i++)
        {
            builder.AddItemInfos(comonItem[i]);
        }
        NGlobal.MNet.SendMessage(
            "RuneLevelUp",
            new NetCallbackMessage(
                delegate(NRpcParams results)
                {
                    NViewContainerBase.StopWait();
                    RuneLevelUpResponse response =
                        RuneLevelUpResponse.ParseFrom(results[0]);
                    // Player info and inventory are replaced, and _stuffUpdate is broadcast,
                    // before the card info and rune record are updated.
                    NGlobal.MGame.playerInfo = response.PlayerInfo;
                    NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfos(response.StuffInfoList);
                    NForestRoot.Broadcast("_stuffUpdate");
                    NGlobal.MGame.CardInfoPackage.ReplaceOwnedCardInfo(response.CardInfo, true);
                    // The rune record comes from the reply: ItemId, Rank, and Exp stored as
                    // TotalExp under the requested slot.
                    RuneInfo runeInfo = new RuneInfo();
                    runeInfo.ItemId = response.RuneStuffInfo.ItemId;
                    runeInfo.Rank = response.RuneStuffInfo.Rank;
                    runeInfo.TotalExp = response.RuneStuffInfo.Exp;
                    NGlobal.MGame.RunePackage.UpdateRuneInfo(cardId, slotQuality, slotSeq, runeInfo);
                    // _runeLevelUp is broadcast after RunePackage is updated, then the raw
                    // RuneStuffInfo goes to the caller.
                    NForestRoot.Broadcast("_runeLevelUp");
                    callBack(response.RuneStuffInfo);
                }
            ),
            builder.Build()
        );
    }

    /// <summary>
    /// 符文：快速升级
    /// </summary>
    /// <param name="cardId">角色id</param>
    /// <param name="slotQuality">位置颜色</param>
    /// <param name="slotSeq">位置顺序</param> 
    /// <param name="callBack">返回刷新后的符文阶数及级数</param>
    public static void RequestQuickRuneLevelUp(int cardId, int slotQuality, int slotSeq, Callback<RuneStuffInfo> callBack)
    {
        NViewContainerBase.StartWait();
        // Only the slot location is sent; no item list is attached, unlike RequestRuneLevelUp.
        QuickRuneLevelUpRequest.Builder builder = QuickRuneLevelUpRequest.CreateBuilder();
        builder.SetOwnerCardId(cardId);
        builder.SetSlotQuality(slotQuality);
        builder.SetSlotSeq(slotSeq);
        NGlobal.MNet.SendMessage(
            "QuickRuneLevelUp",
            new NetCallbackMessage(
                delegate(NRpcParams results)
                {
                    NViewContainerBase.StopWait();
                    QuickRuneLevelUpResponse response =
                        QuickRuneLevelUpResponse.ParseFrom(results[0]);

                    // Only player info and card info are replaced here, and no _stuffUpdate is
                    // broadcast before the rune record is written.
                    NGlobal.MGame.playerInfo = response.PlayerInfo;
                    NGlobal.MGame.CardInfoPackage.ReplaceOwnedCardInfo(response.CardInfo, true);
                    RuneInfo runeInfo = new RuneInfo();
                    runeInfo.ItemId = response.RuneStuffInfo.ItemId;
                    runeInfo.Rank = response.RuneStuffInfo.Rank;
                    runeInfo.TotalExp = response.RuneStuffInfo.Exp;
                    NGlobal.MGame.RunePackage.UpdateRuneInfo(cardId, slotQuality, slotSeq, runeInfo);
                    NForestRoot.Broadcast("_runeLevelUp");
                    callBack(response.RuneStuffInfo);
                }
            ),
            builder.Build()
        );
    }

    /// <summary>
    /// 秘境点击时同步秘境信息
    /// </summary>
    public static void RequestSyncRuneMessage()
    {
        NViewContainerBase.StartWait();
        // The request is empty, and the whole reply goes to CloisterPackage.SetData. With no
        // caller callback, consumers read the package afterwards.
        SyncCloisterRequest.Builder builder = SyncCloisterRequest.CreateBuilder();
        NGlobal.MNet.SendMessage(
            "SyncCloister",
            new NetCallbackMessage(
                delegate(NRpcParams results)
                {
                    NViewContainerBase.StopWait();
                    SyncCloisterResponse response =
                        SyncCloisterResponse.ParseFrom(results[0]);
                    NGlobal.MGame.CloisterPackage.SetData(response);
                }
            ),
            builder.Build()
        );
    }

    /// <summary>
    ///  重置秘境信息
    /// </summary>
    public static void RequestResetCloisterMessage(Callback callback,int cost)
    {
        NViewContainerBase.StartWait();
        ResetCloisterMessageRequest.Builder builder = ResetCloisterMessageRequest.CreateBuilder();
        // The layer comes from SelectCloisterRank at call time. The handler reads
        // SelectCloisterRank again to choose the entry to replace, so it must stay unchanged until
        // the reply arrives.
        builder.Layer=NGlobal.MGame.SelectCloisterRank;
        NGlobal.MNet.SendMessage(
            "ResetCloisterMessage",
            new NetCallbackMessage(
                delegate(NRpcParams results)
                {
                    NViewContainerBase.StopWait();
                    ResetCloisterMessageResponse response =
                        ResetCloisterMessageResponse.ParseFrom(results[0]);
                    // The reply's item replaces the cloister entry for the selected rank, then
                    // player info is replaced before the callback.
                    NGlobal.MGame.CloisterPackage.ReplaceCloisterItem(NGlobal.MGame.SelectCloisterRank,response.Item);
                    NGlobal.MGame.playerInfo = response.PlayerInfo;
                    callback();
                }
            ),
            builder.Build()
        );
    }

    /// <summary>
    /// 秘境界面解冻指定的角色
    /// </summary>
    public static void RequestCloisterFreezeActor(int cardid, Callback callback)
    {
        NViewContainerBase.StartWait();
        CloisterFreezeActorRequest.Builder builder = CloisterFreezeActorRequest.CreateBuilder();
        // Exactly one card id is appended to the request's card id list.
        builder.PlayerCardIdList.Add(cardid);
        NGlobal.MNet.SendMessage(
            "CloisterFreezeActor",
            new NetCallbackMessage(
                delegate(NRpcParams results)
                {
                    NViewContainerBase.StopWait();
                    CloisterFreezeActorResponse response =
                        CloisterFreezeActorResponse.ParseFrom(results[0]);
                    // Only E_CLOISTER_SUCCESS updates state and calls the callback; any other
                    // result shows a tip and leaves the callback uncalled.
                    if (response.Result == CloisterErrorEnum.E_CLOISTER_SUCCESS)
                    {
                        //更新时间
                        NGlobal.MGame.CloisterPackage.SetActorResetTime(response.ResetTime, -999);
                        //更新冻结
                        NGlobal.MGame.CloisterPackage.RemoveFreezeId(cardid);
                        //界面刷新
                        callback();
                    }
                    else
                    {
                        // The tip text is looked up by language key and shown through the lobby
                        // container.
                        string text = NManagerLanguage.TextByKeyAndValue("cloister_no_call_actor");
                        NContainerLobby.Instance.OpenTips(text);
                    }
                }
            ),
            builder.Build()
        );
    }

    /// <summary>
    /// 秘境界面角色购买刷新时间
    /// </summary>
    public static void RequestCloisterFreezeActorBuyTime(Callback callback)
    {
        NViewContainerBase.StartWait();
        CloisterFreezeActorBuyTimeRequest.Builder builder = CloisterFreezeActorBuyTimeRequest.CreateBuilder();
        NGlobal.MNet.SendMessage(
            "CloisterFreezeActorBuyTime",
            new NetCallbackMessage(
                delegate(NRpcParams results)
                {
                    NViewContainerBase.StopWait();
                    CloisterFreezeActorBuyTimeResponse response =
                        CloisterFreezeActorBuyTimeResponse.ParseFrom(results[0]);
                    // Three results are handled: success, E_CLOISTER_RMB_LESS and
                    // E_CLOISTER_NO_RESET_CARD. Any other result only ends the wait state, and the
                    // callback runs only on success.
                    if (response.Result == CloisterErrorEnum.E_CLOISTER_SUCCESS)
                    {
                        NGlobal.MGame.playerInfo = response.PlayerInfo;
                        // On success the reply's BuyTime is stored as the second argument of
                        // SetActorResetTime, with 0 as the first.
                        NGlobal.MGame.CloisterPackage.SetActorResetTime(0, response.BuyTime);
                        callback();
                    }
                    else if (response.Result == CloisterErrorEnum.E_CLOISTER_RMB_LESS)
                    {
                        string text = NManagerLanguage.TextByKeyAndValue("cloister_rmb_less");
                        NContainerLobby.Instance.OpenTips(text);
                    }
                    else if (response.Result == CloisterErrorEnum.E_CLOISTER_NO_RESET_CARD)
                    {
                        string text = NManagerLanguage.TextByKeyAndValue("cloister_no_reset_call");
                        NContainerLobby.Instance.OpenTips(text);
                    }
                }
                ),
                builder.Build()
        );
    }

    /// <summary>
    /// 放置大厅---刷新对应位置的竞技场的玩家信息
    /// </summary>
    public static void RequestSyncJunglingPlayerTeam(Callback<SyncJunglingPlayerTeamResponse> callback)
    {
        NViewContainerBase.StartWait();
        SyncJunglingPlayerTeamRequest.Builder builder = SyncJunglingPlayerTeamRequest.CreateBuilder();
        NGlobal.MNet.SendMessage(
            "SyncJunglingPlayerTeam",
            new NetCallbackMessage(
            delegate(NRpcParams results)
                {
                    NViewContainerBase.StopWait();
                    SyncJunglingPlayerTeamResponse response =
                        SyncJunglingPlayerTeamResponse.ParseFrom(results[0]);
                    // The callback runs before SetData, so code inside it still sees the previous
                    // JunglingPackage contents and must read the passed response instead.
                    callback(response);
                    NGlobal.MGame.JunglingPackage.SetData(response);
                }
            ),
            builder.Build()
        );
    }

    /// <summary>
    /// Chains two RPCs: it first uploads the jungling teams with UpdatePlayerTeamList, and only
    /// inside that reply sends StartJungling. The first reply is not parsed. The wait state spans
    /// both calls because StopWait runs only in the second handler.
    /// </summary>
    public static void RequestStartJungling(int junglingid, Callback callback)
    {
        NViewContainerBase.StartWait();

        // Each UpdatePlayerTeamRequest held by JunglingPackage is copied into the list request; an
        // empty list still sends the request and still starts the run.
        List<UpdatePlayerTeamRequest> lst = NGlobal.MGame.JunglingPackage.GetJunglingPackageDataList();
        UpdatePlayerTeamListRequest.Builder builder2 = UpdatePlayerTeamListRequest.CreateBuilder();
        for (int i = 0; i < lst.Count; i++)
        {
            builder2.PlayerTeamListList.Add(lst[i]);
        }
        NGlobal.MNet.SendMessage(
      "UpdatePlayerTeamList",
       new NetCallbackMessage(
            delegate(NRpcParams results)
            {
                // The start request is built inside the first reply handler so it is sent only
                // after the team update has been answered.
                StartJunglingRequest.Builder builder1 = StartJunglingRequest.CreateBuilder();
                builder1.JunglingId = junglingid;
                NGlobal.MNet.SendMessage(
                    "StartJungling",
                         new NetCallbackMessage(
                             delegate(NRpcParams resultsstart)
                             {
                                 NViewContainerBase.StopWait();
                                 StartJunglingResponse response =
                                     StartJunglingResponse.ParseFrom(resultsstart[0]);
                                 // Stores the reply's start and end times for this jungling id
                                 // together with the value 3 as the last argument.
                                 NGlobal.MGame.JunglingPackage.SetJunglingPackageDataByID(junglingid, response.JunglingStartTime, response.JunglingEndTime, 3);
                                 callback();
                                 // MBehavior.StarJungling is called after the caller's callback
                                 // has run.
                                 NGlobal.MBehavior.StarJungling();
                             }
                          ),
                      builder1.Build()
                      );
            }
            ),
        builder2.Build()
      );
    }

    /// <summary>
    /// Reward the jungling award.
    /// </summary>
    /// <param name="junglingid">Junglingid.</param>
    /// <param name="callback">Callback.</param>
    public static void RequestRewardJunglingAward(int junglingid, int power, Callback callback)
    {
        NViewContainerBase.StartWait();
        RewardJunglingAwardRequest.Builder builder = RewardJunglingAwardRequest.CreateBuilder();
        // Only the jungling id is sent; power is used locally to look up the award config.
        builder.JunglingId = junglingid;
        NGlobal.MNet.SendMessage(
            "RewardJunglingAward",
            new NetCallbackMessage(
            delegate(NRpcParams results)
                {
                    NViewContainerBase.StopWait();
                    RewardJunglingAwardResponse response =
                        RewardJunglingAwardResponse.ParseFrom(results[0]);
                    // For this id, the times are reset to 0 and the last argument is 2, before the
                    // player and inventory data are applied.
                    NGlobal.MGame.JunglingPackage.SetJunglingPackageDataByID(junglingid, 0, 0, 2);
                    NGlobal.MGame.playerInfo = response.Res.PlayerInfo;

                    // Each owned stuff info from the reply is replaced one at a time with
                    // ReplaceStuffInfo, rather than as a whole list.
                    for (int i = 0; i < response.Res.OwnedStuffInfoCount; i++)
                    {
                        NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfo(response.Res.OwnedStuffInfoList[i]);
                    }
                    // The award config is looked up by id and power. If none matches, no dialog
                    // opens and the callback never runs.
                    NSysAutoJungling data = NGlobal.SysAutoJunglingList.GetAutoJungling(junglingid, power);
                    if (data != null)
                    {
                        // The callback is deferred until the reward dialog invokes its completion
                        // action, so the caller continues only after the dialog.
                        NContainerLobby.Instance.OpenRewardInfo(data.Award, ERewardTip.JungjingReward, () =>
                            {
                                callback();
                            });
                    }
                }
            ),
            builder.Build()
        );
    }

    /// <summary>
    /// Requests the vip panel.
    /// </summary>
    /// <param name="callBack">Callback.</param>
    public static void RequestVipPanel(Callback callBack)
    {
        NViewContainerBase.StartWait();
        SyncVipGiftPacksRequest.Builder builder = SyncVipGiftPacksRequest.CreateBuilder();
        NGlobal.MNet.SendMessage(
            "SyncVipGiftPacks",
            new NetCallbackMessage(
            delegate(NRpcParams results)
                {
                    NViewContainerBase.StopWait();
                    SyncVipGiftPacksResponse response =
                        SyncVipGiftPacksResponse.ParseFrom(results[0]);
                    List<int> viplevelList = new List<int>();
                    // VipGiftPacks is read as a string of digits, and each character becomes one
                    // int entry in order. For example, "102" gives [1, 0, 2] and an empty string
                    // gives an empty list. A non-digit character makes Convert.ToInt32 throw a
                    // FormatException.
                    string viplevel = response.VipGiftPacks;
                    for (int i = 0; i < viplevel.Length; ++i)
                    {
                        string mlistring = viplevel.Substring(i, 1);
                        viplevelList.Add(Convert.ToInt32(mlistring));
                    }
                    // The new list replaces VipGiftPacksState as a whole before callBack runs, so
                    // the caller reads the fresh state.
                    NGlobal.MGame.VipGiftPacksState = viplevelList;
                    callBack();
                }
            ),
            builder.Build()
        );
    }
}
