/*
 * Wraps each guild, mercenary, guild PvE, rune, cloister, jungling and VIP gift-pack server call
 * in a static helper on NRequest. Most helpers fill a protobuf request builder, open the wait
 * screen and send a named message through NGlobal.MNet. The reply handler closes the wait screen
 * and parses results[0] into the matching response type. Most handlers then write parts of the
 * reply into shared state on NGlobal.MGame and its packages, and invoke the caller's callback. In
 * several handlers a UI broadcast or event trigger is ordered before or after that callback.
 */
using com.norbelio.common.proto.client;
using Google.ProtocolBuffers;
using System;

public partial class NRequest
{
  /// <summary>
  /// Sends the built guild info, and keeps the server's player info only when the reply carries
  /// one.
  /// </summary>
  public static void RequestUpdateGuildInfo(Callback<GuildInfo> callback, GuildInfo.Builder info)
  {
    UpdateGuildInfoRequest.Builder builder = UpdateGuildInfoRequest.CreateBuilder();
    builder.GuildInfo = info.Build();
    NViewContainerBase.StartWait();
    NGlobal.MNet.SendMessage("UpdateGuildInfo", results =>
    {
      NViewContainerBase.StopWait();
      UpdateGuildInfoResponse response = UpdateGuildInfoResponse.ParseFrom(results[0]);
      if (response.HasPlayerInfo)
        NGlobal.MGame.playerInfo = response.PlayerInfo;
      // The callback gets the guild info rebuilt from the caller's builder, not guild data from
      // the reply, so it echoes what was sent.
      callback.Invoke(info.Build());
    }, builder.Build());
  }

  /// <summary>
  /// The reply is never parsed; the callback gets back the notice text that was sent.
  /// </summary>
  public static void RequestUpdateGuildNotice(Callback<string> callback, string newNote)
  {
    UpdateGuildNoticeRequest.Builder builder = UpdateGuildNoticeRequest.CreateBuilder();
    builder.Notice = newNote;
    NViewContainerBase.StartWait();
    NGlobal.MNet.SendMessage("UpdateGuildNotice", results =>
    {
      NViewContainerBase.StopWait();
      callback.Invoke(newNote);
    }, builder.Build());
  }

  /// <summary>
  /// Order matters for listeners: the callback sees the parsed response first, and
  /// MBehavior.JoinGuild runs only after it returns.
  /// </summary>
  public static void RequestUserGuildApply(Callback<UserGuildApplyResponse> callback, int applyTypeId)
  {
    UserGuildApplyRequest.Builder builder = UserGuildApplyRequest.CreateBuilder();
    builder.ApplyType = applyTypeId;
    NViewContainerBase.StartWait();
    NGlobal.MNet.SendMessage("UserGuildApply", results =>
    {
      NViewContainerBase.StopWait();
      UserGuildApplyResponse response = UserGuildApplyResponse.ParseFrom(results[0]);
      callback.Invoke(response);
      NGlobal.MBehavior.JoinGuild();
    }, builder.Build());
  }

  /// <summary>
  /// Sends no request body; the second callback argument reports whether the reply carried player
  /// info, which has already been stored by then.
  /// </summary>
  public static void RequestListGuildInfos(Callback<System.Collections.ArrayList, bool> callback)
  {
    NViewContainerBase.StartWait();
    NGlobal.MNet.SendMessage("ShowGuildList", results =>
    {
      NViewContainerBase.StopWait();
      ShowGuildListResponse response = ShowGuildListResponse.ParseFrom(results[0]);
      bool hasPlayerInfo = response.HasPlayerInfo;
      if (hasPlayerInfo)
        NGlobal.MGame.playerInfo = response.PlayerInfo;
      // The guild entries of the reply are copied into a new untyped ArrayList, so receivers must
      // cast each item to GuildInfo.
      callback.Invoke(new System.Collections.ArrayList().CopyFromEnumerator(response.GuildInfoList.GetEnumerator()), hasPlayerInfo);
    });
  }

  /// <summary>
  /// The keyword goes to the server unchanged; the reply's GuildInfo entries come back as an
  /// ArrayList.
  /// </summary>
  public static void RequestSearchGuilds(Callback<System.Collections.ArrayList> callback, string keyWord)
  {
    SearchGuildRequest.Builder builder = SearchGuildRequest.CreateBuilder();
    builder.KeyWord = keyWord;
    NViewContainerBase.StartWait();
    NGlobal.MNet.SendMessage("SearchGuild", results =>
    {
      NViewContainerBase.StopWait();
      System.Collections.ArrayList result = new System.Collections.ArrayList();
      result.CopyFromEnumerator<GuildInfo>(SearchGuildResponse.ParseFrom(results[0]).GuildInfoList.GetEnumerator());
      callback.Invoke(result);
    }, builder.Build());
  }

  /// <summary>
  /// Sends no body and opens no wait screen here, but the handler still calls StopWait before
  /// passing the whole page response on.
  /// </summary>
  public static void RequestShowGuildPage(Callback<ShowGuildPageResponse> callback)
  {
    NGlobal.MNet.SendMessage("ShowGuildPage", results =>
    {
      NViewContainerBase.StopWait();
      ShowGuildPageResponse response = ShowGuildPageResponse.ParseFrom(results[0]);
      callback.Invoke(response);
    });
  }

  /// <summary>
  /// Uses the same ShowGuildPage message as RequestShowGuildPage, but stores only the reply's
  /// GuildInfo into GuildPackage.MyGuildInfo, and does so before the callback.
  /// </summary>
  public static void RequestQuitGuildAfterGuildPage(Callback callback)
  {
    NGlobal.MNet.SendMessage("ShowGuildPage", results =>
    {
      NViewContainerBase.StopWait();
      NGlobal.MGame.GuildPackage.MyGuildInfo = ShowGuildPageResponse.ParseFrom(results[0]).GuildInfo;
      callback.Invoke();
    });
  }

  /// <summary>
  /// Returns the reply's GuildLog entries as an untyped ArrayList.
  /// </summary>
  public static void RequestGetAllGuildLog(Callback<System.Collections.ArrayList> callback)
  {
    NViewContainerBase.StartWait();
    NGlobal.MNet.SendMessage("GuildLog", results =>
    {
      NViewContainerBase.StopWait();
      System.Collections.ArrayList result = new System.Collections.ArrayList();
      result.CopyFromEnumerator<GuildLog>(GuildLogResponse.ParseFrom(results[0]).GuildLogList.GetEnumerator());
      callback.Invoke(result);
    });
  }

  /// <summary>
  /// Returns the reply's ApplyInfo entries as an untyped ArrayList.
  /// </summary>
  public static void RequestListGuildApply(Callback<System.Collections.ArrayList> callBack)
  {
    NViewContainerBase.StartWait();
    NGlobal.MNet.SendMessage("GuildApplyList", results =>
    {
      NViewContainerBase.StopWait();
      System.Collections.ArrayList result = new System.Collections.ArrayList();
      result.CopyFromEnumerator<ApplyInfo>(GuildApplyListResponse.ParseFrom(results[0]).ApplyInfosList.GetEnumerator());
      callBack.Invoke(result);
    });
  }

  /// <summary>
  /// isResult is sent as the approval decision and is also captured by the handler to decide how to
  /// read the reply.
  /// </summary>
  public static void RequestApproveApply(Callback callBack, int targetPlayerId, bool isResult)
  {
    ApproveApplyRequest.Builder builder = ApproveApplyRequest.CreateBuilder();
    builder.TargetPlayerId = targetPlayerId;
    builder.ApplyResult = isResult;
    NViewContainerBase.StartWait();
    NGlobal.MNet.SendMessage("ApproveGuildApply", results =>
    {
      NViewContainerBase.StopWait();
      // Only an approval parses the reply; its GuildMember is appended to the local member list. A
      // rejection leaves the list unchanged and does not read results[0].
      if (isResult)
      {
        ApproveApplyResponse response = ApproveApplyResponse.ParseFrom(results[0]);
        NGlobal.MGame.GuildPackage.GuildMemberList.Add((object) response.GuildMember);
      }
      callBack.Invoke();
    }, builder.Build());
  }

  /// <summary>
  /// The target player and the new title go in one request.
  /// </summary>
  public static void RequestUpdateGuildRole(Callback callBack, int targetPlayerId, GuildMemberTitle targetRole)
  {
    UpdateGuildRoleRequest.Builder builder = UpdateGuildRoleRequest.CreateBuilder();
    builder.TargetPlayerId = targetPlayerId;
    builder.TargetRole = targetRole;
    NViewContainerBase.StartWait();
    NGlobal.MNet.SendMessage("UpdateGuildRole", results =>
    {
      NViewContainerBase.StopWait();
      // A false Result is only logged; the callback runs either way and gets no success flag, so
      // callers cannot tell success from failure.
      if (!UpdateGuildRoleResponse.ParseFrom(results[0]).Result)
        NDebug.LogWarning("UpdateGuildRole failed!!@!");
      callBack.Invoke();
    }, builder.Build());
  }

  /// <summary>
  /// Same pattern as the role update: a failed removal logs a warning, the callback still runs, and
  /// the local member list is not touched here.
  /// </summary>
  public static void RequestRemoveGuildMember(Callback callBack, int targetPlayerId)
  {
    RemoveGuildMemberRequest.Builder builder = RemoveGuildMemberRequest.CreateBuilder();
    builder.TargetPlayerId = targetPlayerId;
    NViewContainerBase.StartWait();
    NGlobal.MNet.SendMessage("RemoveGuildMember", results =>
    {
      NViewContainerBase.StopWait();
      if (!RemoveGuildMemberResponse.ParseFrom(results[0]).Result)
        NDebug.LogWarning("RemoveGuildMember error!");
      callBack.Invoke();
    }, builder.Build());
  }

  /// <summary>
  /// The callback receives ToNextSendSecs from the reply, not a success flag.
  /// </summary>
  public static void RequestSendGuildMail(Callback<int> callBack, string mailContent)
  {
    SendGuildMailRequest.Builder builder = SendGuildMailRequest.CreateBuilder();
    builder.MailContent = mailContent;
    NViewContainerBase.StartWait();
    NGlobal.MNet.SendMessage("SendGuildMail", results =>
    {
      NViewContainerBase.StopWait();
      callBack.Invoke(SendGuildMailResponse.ParseFrom(results[0]).ToNextSendSecs);
    }, builder.Build());
  }

  /// <summary>
  /// Player info is always replaced from the reply; syncHeart changes only when the reply has that
  /// field.
  /// </summary>
  public static void RequestGuildDonate(Callback callBack, int donateCount)
  {
    DonateRequest.Builder builder = DonateRequest.CreateBuilder();
    builder.DonateCount = donateCount;
    NViewContainerBase.StartWait();
    NGlobal.MNet.SendMessage("Donate", results =>
    {
      NViewContainerBase.StopWait();
      DonateResponse response = DonateResponse.ParseFrom(results[0]);
      NGlobal.MGame.playerInfo = response.PlayerInfo;
      if (response.HasSyncHeart)
        NGlobal.MGame.syncHeart = response.SyncHeart;
      callBack.Invoke();
    }, builder.Build());
  }

  public static void RequestShowGuildMemberList(Callback<GuildMemberListResponse> callBack)
  {
    NViewContainerBase.StartWait();
    NGlobal.MNet.SendMessage("GuildMemberList", results =>
    {
      NViewContainerBase.StopWait();
      callBack.Invoke(GuildMemberListResponse.ParseFrom(results[0]));
    });
  }

  /// <summary>
  /// The position info and minimum forward count are sent for either team; teamid only chooses the
  /// message name and the local list to refresh.
  /// </summary>
  public static void RequestSendMercenaryToGuild(Callback callback, GuildMercenaryIndex teamid, MyMercenaryPosInfo pos, int mintimes)
  {
    SendMercenaryRequest.Builder builder = SendMercenaryRequest.CreateBuilder();
    builder.MyMercenaryPosInfo = pos;
    builder.MinForwardTimes = mintimes;
    NViewContainerBase.StartWait();
    // Only GUILD_MERCENARY_EMON routes to the demon tower message; every other index, including GOD,
    // goes to the god road message. The local lists below follow the same mapping:
    // EMON resets the demon tower list.
    NGlobal.MNet.SendMessage(teamid == GuildMercenaryIndex.GUILD_MERCENARY_EMON ? "SendMercenaryToGuildDemonTower" : "SendMercenaryToGuildGodRoad", results =>
    {
      NViewContainerBase.StopWait();
      EmployMercenaryResponse response = EmployMercenaryResponse.ParseFrom(results[0]);
      if (teamid == GuildMercenaryIndex.GUILD_MERCENARY_EMON)
      {
        NGlobal.MGame.demonTowerMercenaryInfo.Clear();
        NGlobal.MGame.demonTowerMercenaryInfo.Add(response.Info);
      }
      else if (teamid == GuildMercenaryIndex.GUILD_MERCENARY_GOD)
      {
        NGlobal.MGame.godRoadMercenaryInfos.Clear();
        NGlobal.MGame.godRoadMercenaryInfos.Add(response.Info);
      }
      NGlobal.MGame.playerInfo = response.PlayerInfo;
      callback.Invoke();
    }, builder.Build());
  }

  /// <summary>
  /// Sends no body and opens no wait screen here; the reply's MyMercenaryInfo entries come back as
  /// an untyped ArrayList.
  /// </summary>
  public static void RequestListMyMercenary(Callback<System.Collections.ArrayList> callback)
  {
    NGlobal.MNet.SendMessage("ShowMyMercenary", results =>
    {
      NViewContainerBase.StopWait();
      System.Collections.ArrayList result = new System.Collections.ArrayList();
      result.CopyFromEnumerator<MyMercenaryInfo>(ShowMyMercenaryResponse.ParseFrom(results[0]).MyMercenaryInfoList.GetEnumerator());
      callback.Invoke(result);
    });
  }

  public static void RequestShowGuildMercenaryInfo(Callback<ShowGuildMercenaryResponse> callBack)
  {
    NGlobal.MNet.SendMessage("ShowGuildMercenary", results =>
    {
      NViewContainerBase.StopWait();
      callBack.Invoke(ShowGuildMercenaryResponse.ParseFrom(results[0]));
    });
  }

  /// <summary>
  /// The callback gets the parsed reply first; leaving the guild chat room through
  /// NManagerLeanCloud happens afterwards, whatever the reply contains.
  /// </summary>
  public static void RequestDismissGuild(Callback<GuildDismissResponse> callBack)
  {
    NGlobal.MNet.SendMessage("DismissGuild", results =>
    {
      NViewContainerBase.StopWait();
      GuildDismissResponse response = GuildDismissResponse.ParseFrom(results[0]);
      callBack.Invoke(response);
      NManagerLeanCloud.LeaveGuildRoom();
    });
  }

  /// <summary>
  /// Sends no request body despite its name; the reply's MyMercenaryInfo entries are returned as an
  /// ArrayList.
  /// </summary>
  public static void RequestSendMercenaryRequest(Callback<System.Collections.ArrayList> callback)
  {
    NViewContainerBase.StartWait();
    NGlobal.MNet.SendMessage("SendMercenaryRequest", results =>
    {
      NViewContainerBase.StopWait();
      System.Collections.ArrayList result = new System.Collections.ArrayList();
      result.CopyFromEnumerator<MyMercenaryInfo>(SendMercenaryResponse.ParseFrom(results[0]).MyMercenaryInfoList.GetEnumerator());
      callback.Invoke(result);
    });
  }

  /// <summary>
  /// The parsed BackMercenaryResponse is handed to the callback without touching local state.
  /// </summary>
  public static void RequestBackMercenary(Callback<BackMercenaryResponse> callback)
  {
    NViewContainerBase.StartWait();
    NGlobal.MNet.SendMessage("BackMercenary", results =>
    {
      NViewContainerBase.StopWait();
      callback.Invoke(BackMercenaryResponse.ParseFrom(results[0]));
    });
  }

  /// <summary>
  /// This handler checks for an empty results list. When it is empty, it logs an error and never
  /// invokes the callback, so callers must not rely on being called back.
  /// </summary>
  public static void RequestSyncGuildPveBlood(Callback<SyncGuildPveBloodResponse> callback)
  {
    NGlobal.MNet.SendMessage("SyncGuildPveBlood", results =>
    {
      NViewContainerBase.StopWait();
      if (results.Count != 0)
      {
        callback.Invoke(SyncGuildPveBloodResponse.ParseFrom(results[0]));
      }
      else
      {
        NDebug.LogError("results.Count == 0");
      }
    });
  }

  /// <summary>
  /// The reply is read as a SyncGuildPveBloodResponse. Its level data is applied first, then the
  /// boss blood percent is forced to 0 locally, so a later write to level data could override that
  /// reset.
  /// </summary>
  public static void RequestGuildPveRefreshBoss(Callback callback)
  {
    NGlobal.MNet.SendMessage("GuildPveRefreshBoss", results =>
    {
      NViewContainerBase.StopWait();
      SyncGuildPveBloodResponse response = SyncGuildPveBloodResponse.ParseFrom(results[0]);
      NGlobal.MGame.GuildPackage.GuildLevelPackage.UpdateLevelData(response.LevelData);
      NGlobal.MGame.GuildPackage.GuildLevelPackage.SetBossBloodPercent(0);
      callback.Invoke();
    });
  }

  public static void RequestMyGuildBuffInfo(Callback<MyGuildBuffInfoResponse> callback)
  {
    NViewContainerBase.StartWait();
    NGlobal.MNet.SendMessage("MyGuildBuffInfo", results =>
    {
      NViewContainerBase.StopWait();
      callback.Invoke(MyGuildBuffInfoResponse.ParseFrom(results[0]));
    });
  }

  public static void RequestGuildDonateBuff(Callback<GuildDonateBuffResponse> callback, int donateId)
  {
    GuildDonateBuffRequest.Builder builder = GuildDonateBuffRequest.CreateBuilder();
    builder.OptionId = donateId;
    NViewContainerBase.StartWait();
    NGlobal.MNet.SendMessage("GuildDonateBuff", results =>
    {
      NViewContainerBase.StopWait();
      callback.Invoke(GuildDonateBuffResponse.ParseFrom(results[0]));
    }, builder.Build());
  }

  /// <summary>
  /// Each list entry is turned into text and passed through NUtility.S2IDefault, then cast to int,
  /// so the list may hold strings or boxed numbers.
  /// </summary>
  public static void RequestRuneCheckUp(Callback<System.Collections.ArrayList> callBack, System.Collections.ArrayList runeStuffIdList)
  {
    RuneCheckUpResultRequest.Builder builder = RuneCheckUpResultRequest.CreateBuilder();
    for (int index = 0; index < runeStuffIdList.Count; ++index)
      builder.AddStuffIds((int) NUtility.S2IDefault(runeStuffIdList[index].ToString()));
    NViewContainerBase.StartWait();
    NGlobal.MNet.SendMessage("RuneCheckup", results =>
    {
      NViewContainerBase.StopWait();
      RuneCheckUpResultResponse response = RuneCheckUpResultResponse.ParseFrom(results[0]);
      NGlobal.MGame.playerInfo = response.PlayerInfo;
      NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfos(response.StuffInfosList);
      // _stuffUpdate is broadcast after the stuff package is refreshed and before the callback, so
      // stuff listeners already see the new counts.
      NForestRoot.Broadcast("_stuffUpdate");
      System.Collections.ArrayList result = new System.Collections.ArrayList();
      // The callback receives the reply's item ids as boxed ints in an ArrayList.
      result.CopyFromEnumerator<int>(response.ItemIdsList.GetEnumerator());
      callBack.Invoke(result);
      // _runeCheckup is broadcast only after the callback has returned, with an empty string as
      // its payload.
      NForestRoot.Broadcast("_runeCheckup", (object) string.Empty);
    }, builder.Build());
  }

  /// <summary>
  /// slotQuality is sent as Slot and slotSequence as Sequence; together with actorId they address
  /// one rune slot.
  /// </summary>
  public static void RequestRunePutActor(Callback callBack, int actorId, int slotQuality, int slotSequence, int itemId)
  {
    RunePutActorRequest.Builder builder = RunePutActorRequest.CreateBuilder();
    builder.ActorId = actorId;
    builder.Slot = slotQuality;
    builder.Sequence = slotSequence;
    builder.ItemId = itemId;
    NViewContainerBase.StartWait();
    NGlobal.MNet.SendMessage("RunePutActor", results =>
    {
      NViewContainerBase.StopWait();
      RunePutActorResponse response = RunePutActorResponse.ParseFrom(results[0]);
      NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfos(response.StuffInfoList);
      // The owned card from the reply replaces the local copy, because placing a rune changes the
      // card.
      NGlobal.MGame.CardInfoPackage.ReplaceOwnedCardInfo(response.CardInfo, true);
      // The local slot is filled with the requested item at rank 1 and 0 exp instead of reading
      // rune data from the reply.
      NGlobal.MGame.RunePackage.UpdateRuneInfo(actorId, slotQuality, slotSequence, new RuneInfo()
      {
        ItemId = itemId,
        Rank = 1,
        TotalExp = 0
      });
      // Listeners of _runePutSuccess read these four keys from the intent. The broadcast comes
      // before the callback, and the SystemRune event fires last.
      NIntent nintent = new NIntent();
      nintent.Push("actorId", (object) actorId);
      nintent.Push("itemId", (object) itemId);
      nintent.Push("quality", (object) slotQuality);
      nintent.Push("sequence", (object) slotSequence);
      NForestRoot.Broadcast("_runePutSuccess", (object) nintent);
      callBack.Invoke();
      NGlobal.MEventSystem.TriggerEvents("SystemRune", "EventRunePut", (object) actorId);
    }, builder.Build());
  }

  /// <summary>
  /// Uses the same request type as placing a rune but sends RuneCoverActor, and it does not refresh
  /// card info from the reply.
  /// </summary>
  public static void RequestRuneCoverActor(Callback callBack, int actorId, int slotQuality, int slotSequence, int itemId)
  {
    RunePutActorRequest.Builder builder = RunePutActorRequest.CreateBuilder();
    builder.ActorId = actorId;
    builder.Slot = slotQuality;
    builder.Sequence = slotSequence;
    builder.ItemId = itemId;
    // The current item id must be read before sending, because the handler overwrites this slot
    // and _runeCoverSuccess reports both old and new ids.
    int oldItemId = NGlobal.MGame.RunePackage.GetRuneInfo(actorId, slotQuality, slotSequence).ItemId;
    NViewContainerBase.StartWait();
    NGlobal.MNet.SendMessage("RuneCoverActor", results =>
    {
      NViewContainerBase.StopWait();
      RunePutActorResponse response = RunePutActorResponse.ParseFrom(results[0]);
      NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfos(response.StuffInfoList);
      // As with placing, the new rune starts locally at rank 1 with 0 exp.
      NGlobal.MGame.RunePackage.UpdateRuneInfo(actorId, slotQuality, slotSequence, new RuneInfo()
      {
        ItemId = itemId,
        Rank = 1,
        TotalExp = 0
      });
      // The callback runs before the returned items are collected and before the broadcast, so it
      // cannot see the return list.
      callBack.Invoke();
      System.Collections.ArrayList arrayList = new System.Collections.ArrayList();
      // Each returned CommonItem becomes an NRewardItemData. Its StuffItemId maps to AwardId and
      // its StuffItemCount to AwardCount, and reply order is kept.
      for (int index = 0; index < response.ReturnItemsCount; ++index)
      {
        CommonItem returnItems = response.ReturnItemsList[index];
        NRewardItemData nrewardItemData = new NRewardItemData();
        nrewardItemData.AwardType = returnItems.AwardType;
        nrewardItemData.AwardId = returnItems.StuffItemId;
        nrewardItemData.AwardCount = returnItems.StuffItemCount;
        arrayList.Add((object) nrewardItemData);
      }
      NIntent nintent = new NIntent();
      nintent.Push("actorId", (object) actorId);
      nintent.Push("quality", (object) slotQuality);
      nintent.Push("sequence", (object) slotSequence);
      nintent.Push("oldItemId", (object) oldItemId);
      nintent.Push("newItemId", (object) itemId);
      nintent.Push("returnStuffList", (object) arrayList);
      NForestRoot.Broadcast("_runeCoverSuccess", (object) nintent);
      NGlobal.MEventSystem.TriggerEvents("SystemRune", "EventRuneCover", (object) actorId);
    }, builder.Build());
  }

  /// <summary>
  /// cardId is sent as ActorId. Each material entry goes through int.Parse on its text, so a
  /// non-numeric entry throws a FormatException before the wait screen opens or anything is sent.
  /// </summary>
  public static void RequestRuneLevelUp(Callback<RuneStuffInfo> callBack, int cardId, int slotQuality, int slotSeq, System.Collections.ArrayList matList)
  {
    RuneLevelUpRequest.Builder builder = RuneLevelUpRequest.CreateBuilder();
    builder.ActorId = cardId;
    builder.Slot = slotQuality;
    builder.Sequence = slotSeq;
    for (int index = 0; index < matList.Count; ++index)
      builder.AddMatRuneStuffIds(int.Parse(matList[index].ToString()));
    NViewContainerBase.StartWait();
    NGlobal.MNet.SendMessage("RuneLevelUp", results =>
    {
      NViewContainerBase.StopWait();
      RuneLevelUpResponse response = RuneLevelUpResponse.ParseFrom(results[0]);
      NGlobal.MGame.playerInfo = response.PlayerInfo;
      NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfos(response.StuffInfoList);
      NForestRoot.Broadcast("_stuffUpdate");
      NGlobal.MGame.CardInfoPackage.ReplaceOwnedCardInfo(response.CardInfo, true);
      // Unlike placing, the slot takes item, rank and exp from the reply's RuneStuffInfo; its Exp
      // is stored as TotalExp.
      NGlobal.MGame.RunePackage.UpdateRuneInfo(cardId, slotQuality, slotSeq, new RuneInfo()
      {
        ItemId = response.RuneStuffInfo.ItemId,
        Rank = response.RuneStuffInfo.Rank,
        TotalExp = response.RuneStuffInfo.Exp
      });
      // _runeLevelUp is broadcast before the callback receives the same RuneStuffInfo.
      NForestRoot.Broadcast("_runeLevelUp");
      callBack.Invoke(response.RuneStuffInfo);
    }, builder.Build());
  }

  /// <summary>
  /// Sends no material list. The handler does not replace stuff infos or broadcast _stuffUpdate,
  /// and otherwise follows RequestRuneLevelUp.
  /// </summary>
  public static void RequestRuneQuickLevelUp(Callback<RuneStuffInfo> callBack, int cardId, int slotQuality, int slotSeq)
  {
    QuickRuneLevelUpRequest.Builder builder = QuickRuneLevelUpRequest.CreateBuilder();
    builder.ActorId = cardId;
    builder.Slot = slotQuality;
    builder.Sequence = slotSeq;
    NViewContainerBase.StartWait();
    NGlobal.MNet.SendMessage("QuickRuneLevelUp", results =>
    {
      NViewContainerBase.StopWait();
      QuickRuneLevelUpResponse response = QuickRuneLevelUpResponse.ParseFrom(results[0]);
      NGlobal.MGame.playerInfo = response.PlayerInfo;
      NGlobal.MGame.CardInfoPackage.ReplaceOwnedCardInfo(response.CardInfo, true);
      NGlobal.MGame.RunePackage.UpdateRuneInfo(cardId, slotQuality, slotSeq, new RuneInfo()
      {
        ItemId = response.RuneStuffInfo.ItemId,
        Rank = response.RuneStuffInfo.Rank,
        TotalExp = response.RuneStuffInfo.Exp
      });
      NForestRoot.Broadcast("_runeLevelUp");
      callBack.Invoke(response.RuneStuffInfo);
    }, builder.Build());
  }

  /// <summary>
  /// Sends no body and opens no wait screen here.
  /// </summary>
  public static void RequestCloisterResetMessage(Callback callback)
  {
    NGlobal.MNet.SendMessage("ResetCloisterMessage", results =>
    {
      NViewContainerBase.StopWait();
      ResetCloisterMessageResponse response = ResetCloisterMessageResponse.ParseFrom(results[0]);
      // The cloister rank comes from NGlobal.MGame.SelectCloisterRank when the reply arrives, not
      // when the request is sent, so changing that selection in between changes which item is
      // replaced.
      NGlobal.MGame.CloisterPackage.ReplaceCloisterItem(NGlobal.MGame.SelectCloisterRank, response.Item);
      NGlobal.MGame.playerInfo = response.PlayerInfo;
      callback.Invoke();
    });
  }

  /// <summary>
  /// Unlike most helpers, the wait screen opens before the builder is filled; the order makes no
  /// difference before sending.
  /// </summary>
  public static void RequestCloiserCallActor(Callback callback, int cardid)
  {
    NViewContainerBase.StartWait();
    CloisterFreezeActorRequest.Builder builder = CloisterFreezeActorRequest.CreateBuilder();
    builder.CardId = cardid;
    NGlobal.MNet.SendMessage("CloisterFreezeActor", results =>
    {
      NViewContainerBase.StopWait();
      CloisterFreezeActorResponse response = CloisterFreezeActorResponse.ParseFrom(results[0]);
      // Only CLOISTER_SUCCESS updates the reset time, passing -999 as the second argument, removes
      // cardid from the freeze ids and runs the callback. Any other result shows a tip, and the
      // callback never runs.
      if (response.Result == CloisterErrorEnum.CLOISTER_SUCCESS)
      {
        NGlobal.MGame.CloisterPackage.SetActorResetTime(response.ResetTime, -999);
        NGlobal.MGame.CloisterPackage.RemoveFreezeId(cardid);
        callback.Invoke();
      }
      else
      {
        string text = NManagerLanguage.TextByKeyAndValue("cloister_no_call_actor");
        NContainerLobby.Instance.OpenTips(text);
      }
    }, builder.Build());
  }

  /// <summary>
  /// The request has no fields; the builder is built empty.
  /// </summary>
  public static void RequestCloterBuyFreezeActorTime(Callback callback)
  {
    NViewContainerBase.StartWait();
    CloisterFreezeActorBuyTimeRequest.Builder builder = CloisterFreezeActorBuyTimeRequest.CreateBuilder();
    NGlobal.MNet.SendMessage("CloisterFreezeActorBuyTime", results =>
    {
      NViewContainerBase.StopWait();
      CloisterFreezeActorBuyTimeResponse response = CloisterFreezeActorBuyTimeResponse.ParseFrom(results[0]);
      // Success stores player info and passes 0 with the reply's BuyTime to SetActorResetTime
      // before the callback. RMB_LESS and NO_RESET_CALL each show their own tip. Any other result
      // does nothing and skips the callback.
      if (response.Result == CloisterErrorEnum.CLOISTER_SUCCESS)
      {
        NGlobal.MGame.playerInfo = response.PlayerInfo;
        NGlobal.MGame.CloisterPackage.SetActorResetTime(0, response.BuyTime);
        callback.Invoke();
      }
      else if (response.Result == CloisterErrorEnum.RMB_LESS)
      {
        string text = NManagerLanguage.TextByKeyAndValue("cloister_rmb_less");
        NContainerLobby.Instance.OpenTips(text);
      }
      else if (response.Result == CloisterErrorEnum.NO_RESET_CALL)
      {
        string text = NManagerLanguage.TextByKeyAndValue("cloister_no_reset_call");
        NContainerLobby.Instance.OpenTips(text);
      }
    }, builder.Build());
  }

  public static void RequestJunglingTeamSync(Callback<SyncJunglingPlayerTeamResponse> callback)
  {
    NViewContainerBase.StartWait();
    NGlobal.MNet.SendMessage("SyncJunglingPlayerTeam", results =>
    {
      NViewContainerBase.StopWait();
      SyncJunglingPlayerTeamResponse response = SyncJunglingPlayerTeamResponse.ParseFrom(results[0]);
      callback.Invoke(response);
      // JunglingPackage is filled only after the callback returns, so code run inside the callback
      // still sees the previous package data.
      NGlobal.MGame.JunglingPackage.SetData(response);
    });
  }

  public static void RequestStartJungling(Callback callback, int junglingid)
  {
    StartJunglingRequest.Builder builder = StartJunglingRequest.CreateBuilder();
    builder.JunglingId = junglingid;
    NGlobal.MNet.SendMessage("StartJungling", results =>
    {
      // The wait screen is never opened here, yet StopWait runs after the reply.
      NViewContainerBase.StopWait();
      StartJunglingResponse response = StartJunglingResponse.ParseFrom(results[0]);
      // Stores the reply's start and end times for this jungling id, with 3 as the last argument;
      // the reward path passes 2 there instead.
      NGlobal.MGame.JunglingPackage.SetJunglingPackageDataByID(junglingid, response.JunglingStartTime, response.JunglingEndTime, 3);
      callback.Invoke();
      // MBehavior.StarJungling runs after the callback.
      NGlobal.MBehavior.StarJungling();
    }, builder.Build());
  }

  /// <summary>
  /// No request body is sent; junglingid and power are used only locally once the reply arrives.
  /// </summary>
  public static void RequestRewardJungling(Callback callback, int junglingid, int power)
  {
    NViewContainerBase.StartWait();
    NGlobal.MNet.SendMessage("RewardJunglingAward", results =>
    {
      NViewContainerBase.StopWait();
      RewardJunglingAwardResponse response = RewardJunglingAwardResponse.ParseFrom(results[0]);
      // Clears the stored times for this id, with 2 as the last argument, before player info and
      // each owned stuff entry are replaced from the reply's Res.
      NGlobal.MGame.JunglingPackage.SetJunglingPackageDataByID(junglingid, 0, 0, 2);
      NGlobal.MGame.playerInfo = response.Res.PlayerInfo;
      for (int index = 0; index < response.Res.OwnedStuffInfoCount; ++index)
        NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfo(response.Res.OwnedStuffInfoList[index]);
      // The reward shown comes from the local auto-jungling table for this id and power. If no
      // entry matches, no reward window opens and the callback is never invoked.
      NSysAutoJungling autoJungling = NGlobal.SysAutoJunglingList.GetAutoJungling(junglingid, power);
      if (autoJungling != null)
        NContainerLobby.Instance.OpenRewardInfo(autoJungling.Award, ERewardTip.JungjingReward, () =>
        {
          callback.Invoke();
        });
    });
  }

  /// <summary>
  /// Parses the reply's VipGiftPacks string one character at a time, one integer per character.
  /// </summary>
  public static void RequestSyncVipGiftPacks(Callback callBack)
  {
    NViewContainerBase.StartWait();
    NGlobal.MNet.SendMessage("SyncVipGiftPacks", results =>
    {
      NViewContainerBase.StopWait();
      string vipGiftPacks = SyncVipGiftPacksResponse.ParseFrom(results[0]).VipGiftPacks;
      System.Collections.Generic.List<int> intList = new System.Collections.Generic.List<int>();
      // Each character is converted separately, so "102" becomes [1, 0, 2]. An empty string gives
      // an empty list, and a non-digit character makes Convert.ToInt32 throw a FormatException.
      for (int startIndex = 0; startIndex < vipGiftPacks.Length; ++startIndex)
      {
        string s = vipGiftPacks.Substring(startIndex, 1);
        intList.Add(Convert.ToInt32(s));
      }
      // The whole state list is replaced rather than merged, and the callback runs after it.
      NGlobal.MGame.VipGiftPacksState = intList;
      callBack.Invoke();
    });
  }

  /// <summary>
  /// Decodes VipGiftPacks with the same per-character loop as RequestSyncVipGiftPacks and replaces
  /// VipGiftPacksState before the callback gets the full response.
  /// </summary>
  public static void RequestBuyVipGiftPacks(Callback<BuyVipGiftPacksResponse> callBack)
  {
    NViewContainerBase.StartWait();
    NGlobal.MNet.SendMessage("BuyVipGiftPacks", results =>
    {
      NViewContainerBase.StopWait();
      BuyVipGiftPacksResponse response = BuyVipGiftPacksResponse.ParseFrom(results[0]);
      string vipGiftPacks = response.VipGiftPacks;
      System.Collections.Generic.List<int> intList = new System.Collections.Generic.List<int>();
      for (int startIndex = 0; startIndex < vipGiftPacks.Length; ++startIndex)
      {
        string s = vipGiftPacks.Substring(startIndex, 1);
        intList.Add(Convert.ToInt32(s));
      }
      NGlobal.MGame.VipGiftPacksState = intList;
      callBack.Invoke(response);
    });
  }
}
