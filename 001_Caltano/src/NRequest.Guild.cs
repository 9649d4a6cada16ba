/*
 * Builds protobuf requests for purchase checks, activation codes, multiplayer room entry and
 * kick-out, the VIP shop and guild management, and sends each one by name through NGlobal.MNet or
 * NManagerNet.Instance. Every method returns at once, and the response delegate parses results[0]
 * into the matching response type, updates shared client state in NGlobal.MGame where needed, and
 * then calls the caller's callback. Most methods call NViewContainerBase.StartWait before sending
 * and StopWait first thing in the response delegate, so the wait indicator stays up until that
 * reply arrives. QueryProductResult and RequestMPVEEnter do not touch the wait indicator.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Text;

using Google.ProtocolBuffers;

using com.norbelio.common.proto.client;

public partial class NRequest
{
	/// <summary>
	/// Queries the results of the pending purchase orders held in ProductPackage. UserData is an
	/// MD5 digest of every order id joined in list order with no separator, followed by the private
	/// key's string form. For example, ids "A" and "B" with key 7 hash the string "AB7". The
	/// server's diamond count and any synced player, heart, VIP, skill and reward data are applied
	/// before the callback receives the per-order result list.
	/// </summary>
	public static void QueryProductResult(Callback<IList<BuyProductResult>> callback)
	{
		List<string> orderIdList = NGlobal.MGame.ProductPackage.OrderIdList;

		QueryProductResultRequest.Builder builder = QueryProductResultRequest.CreateBuilder();
		builder.AddRangeOrderId(orderIdList);

		// The id list is read again here after being added to the request, so the digest and the
		// request carry the same ids in the same order.
		StringBuilder stringBuilder = new StringBuilder(string.Empty);
		for (int i = 0; i < orderIdList.Count; i++)
		{
			stringBuilder.Append(orderIdList[i]);
		}
		stringBuilder.Append(NGlobal.MGame.PrivateKey.ToString());

		builder.UserData = NUtils.MD5(stringBuilder.ToString());
		builder.Ext = "v1.0";
		builder.ProductId = NGlobal.MGame.ProductPackage.ProcessProductId;
		NGlobal.MNet.SendMessage("QueryProductResult", delegate(NRpcParams results)
		{
			QueryProductResultResponse queryProductResultResponse = QueryProductResultResponse.ParseFrom(results[0]);

			// Diamond is copied into Rmb on a rebuilt PlayerInfo first. If the response also
			// carries a full PlayerInfo, the next block replaces the whole object, so the Diamond
			// copy only lasts when no PlayerInfo is sent.
			PlayerInfo.Builder builder2 = NGlobal.MGame.playerInfo.ToBuilder();
			builder2.Rmb = queryProductResultResponse.Diamond;
			NGlobal.MGame.playerInfo = builder2.Build();

			if (queryProductResultResponse.HasPlayerInfo)
			{
				NGlobal.MGame.playerInfo = queryProductResultResponse.PlayerInfo;
			}
			if (queryProductResultResponse.HasSyncHeart)
			{
				NGlobal.MGame.syncHeart = queryProductResultResponse.SyncHeart;
			}
			if (queryProductResultResponse.HasVipInfo)
			{
				NGlobal.MGame.Vip = queryProductResultResponse.VipInfo;
				// Listeners hear about the player info change only when VIP data arrived, not when
				// only PlayerInfo was replaced.
				NForestRoot.Broadcast("_playerInfoUpdate");
			}
			if (queryProductResultResponse.HasSyncSkillPoint)
			{
				NGlobal.MGame.syncSkill = queryProductResultResponse.SyncSkillPoint;
			}
			if (queryProductResultResponse.HasCommonRes)
			{
				NGlobal.MGame.UpdataAllCommonReward(queryProductResultResponse.CommonRes);
			}
			// Runs last, so the callback already sees the updated player, heart, VIP, skill and
			// reward state.
			callback(queryProductResultResponse.BuyProductResultList);
		}, new IMessageLite[] { builder.Build() });
	}

	/// <summary>
	/// Redeems an activation code for the current zone, with channel id fixed at 0. The callback
	/// runs only when the server's Result is true, and it runs before tip 567 opens. A false result
	/// shows tip 568 and skips the callback.
	/// </summary>
	public static void RequestActivationCode(string codeStr, Callback callback)
	{
		ActivationCodeRequest.Builder builder = ActivationCodeRequest.CreateBuilder();
		builder.ActivationCode = codeStr;
		builder.ChannelId = 0;
		builder.ZoneId = NGlobal.MGame.ZoneID;
		
		NViewContainerBase.StartWait();
		NManagerNet.Instance.SendMessage("ActivationCode",delegate (NRpcParams results)
		{
			NViewContainerBase.StopWait();
			
			ActivationCodeResponse response = ActivationCodeResponse.ParseFrom(results[0]);
			if (response.Result == true)
			{
				callback();
				NContainerLobby.Instance.OpenTips(567);
			}
			else
			{
				NContainerLobby.Instance.OpenTips(568);
			}
		}
		, builder.Build());
	}

	/// <summary>
	/// Enters a multiplayer room through the game connection. The caller's DelegateRPC receives the
	/// raw reply unparsed, and no wait indicator is shown.
	/// </summary>
	public static void RequestMPVEEnter(long userId, string roomId, DelegateRPC callback)
	{
		MPVEEnterRequest.Builder builder = MPVEEnterRequest.CreateBuilder();
		builder.UserId = userId;
		builder.RoomId = roomId;

		NManagerNet.Instance.SendGameMessage("MPVEEnter", callback, builder.Build());
	}

	/// <summary>
	/// The zone id is sent in the ServerId field. The parsed response is handed to the caller
	/// unchanged, after the wait indicator is cleared.
	/// </summary>
	public static void RequestKickOut(long userId, int zoneId, Callback<MPVEKickOutResponse> callback)
	{
		NViewContainerBase.StartWait();
		MPVEKickOutRequest.Builder builder = MPVEKickOutRequest.CreateBuilder();
		builder.UserId = userId;
		builder.ServerId = zoneId;
		NManagerNet.Instance.SendGameMessage("MPVEKickOut", delegate (NRpcParams results)
		{
			NViewContainerBase.StopWait();
			
			MPVEKickOutResponse response = MPVEKickOutResponse.ParseFrom(results[0]);
			
			callback(response);
		}
		, builder.Build());
	}

	/// <summary>
	/// Takes no callback and only changes VipShopPackage. A positive EndSecs stores the end time,
	/// sets isSyncShow and shows text 808 in a one-button dialog. Zero or a negative value only
	/// sets isTodaySend, which is set on both paths.
	/// </summary>
	public static void RequestIsShowVipShop()
	{
		VipShopShowRequest.Builder builder = VipShopShowRequest.CreateBuilder();
		NViewContainerBase.StartWait();
		NManagerNet.Instance.SendMessage("VipShopShow",delegate (NRpcParams results)
		{
			NViewContainerBase.StopWait();
			
			VipShopShowResponse response = VipShopShowResponse.ParseFrom(results[0]);
			if (response.EndSecs > 0)
			{
				NGlobal.MGame.VipShopPackage.endSecs = response.EndSecs;
				NGlobal.MGame.VipShopPackage.isSyncShow = true;
				NGlobal.MGame.VipShopPackage.isTodaySend = true;
				string msg = NManagerLanguage.TextByKeyAndValue(808);
				NContainerLobby.Instance.CreateInfo(msg, EMessageType.EMT_ONEBTN);
			}
			else
			{
				NGlobal.MGame.VipShopPackage.isTodaySend = true;
			}
		}
		, builder.Build());
	}
	
	/// <summary>
	/// The callback receives the PlayerInfo from the response, and this method does not store it in
	/// NGlobal.MGame. NGlobal.MBehavior.JoinGuild runs after the callback returns.
	/// </summary>
	public static void RequestCreateGuild(string name, string icon, string iconKuan, string note, GuildApplyType applyType, int rankLimit, Callback<PlayerInfo> callback)
	{
		NViewContainerBase.StartWait();//等待rpc服务器发出响应
		
		CreateGuildRequest.Builder builder = CreateGuildRequest.CreateBuilder();
		builder.Name = name;
		builder.Icon = icon;
		builder.IconKuang = iconKuan;
		builder.Note = note;
		builder.GuildApplyType = applyType;
		builder.RankLimit = rankLimit;
		
		NGlobal.MNet.SendMessage("CreateGuild",delegate (NRpcParams results)
		{
			NViewContainerBase.StopWait();
			CreateGuildResponse response = CreateGuildResponse.ParseFrom(results[0]);
			callback(response.PlayerInfo);
			NGlobal.MBehavior.JoinGuild();
		}
		, builder.Build());
	}
	
	/// <summary>
	/// The server's reply is used only to replace playerInfo when it carries one. The callback
	/// receives a GuildInfo built again from the local builder, so it holds the values that were
	/// sent, not values read back from the server.
	/// </summary>
	public static void RequestUpdateGuild(string name, string icon, string iconKuan, string note, GuildApplyType applyType, int rankLimit, Callback<GuildInfo> callback)
	{
		NViewContainerBase.StartWait();
		
		GuildInfo.Builder info = GuildInfo.CreateBuilder();
		info.Name = name;
		info.Icon = icon;
		info.IconKuang = iconKuan;
		info.Note = note;
		info.GuildApplyType = applyType;
		info.RankLimit = rankLimit;
		
		UpdateGuildInfoRequest.Builder builder = UpdateGuildInfoRequest.CreateBuilder();
		builder.GuildInfo = info.Build();
		
		NGlobal.MNet.SendMessage("UpdateGuildInfo",delegate (NRpcParams results)
		{
			NViewContainerBase.StopWait();
			UpdateGuildInfoResponse response = UpdateGuildInfoResponse.ParseFrom(results[0]);
			if (response.HasPlayerInfo)
			{
				NGlobal.MGame.playerInfo = response.PlayerInfo;
			}
			
			
			callback(info.Build());
		}
		, builder.Build());
	}
	
	/// <summary>
	/// The reply is not parsed, so the callback gets back the note text that was sent once any
	/// reply arrives.
	/// </summary>
	public static void RequestEditNote(string newNote, Callback<string> callback)
	{
		NViewContainerBase.StartWait();
		
		GuildUpdateNoteRequest.Builder builder = GuildUpdateNoteRequest.CreateBuilder();
		builder.Note = newNote;
		
		NGlobal.MNet.SendMessage("GuildUpdateNote",delegate (NRpcParams results)
		{
			NViewContainerBase.StopWait();
			callback(newNote);
		}
		, builder.Build());
	}
	
	/// <summary>
	/// The parsed response goes to the caller first, and NGlobal.MBehavior.JoinGuild runs after the
	/// callback returns.
	/// </summary>
	public static void RequestUserGuildApply(int guildId,Callback<UserGuildApplyResponse> callback)
	{
		NViewContainerBase.StartWait();
		
		UserGuildApplyRequest.Builder builder = UserGuildApplyRequest.CreateBuilder();
		builder.GuildId = guildId;
		
		NGlobal.MNet.SendMessage("UserGuildApply",delegate (NRpcParams results)
		{
			NViewContainerBase.StopWait();
			UserGuildApplyResponse response = UserGuildApplyResponse.ParseFrom(results[0]);
			callback(response);
			NGlobal.MBehavior.JoinGuild();
		}
		, builder.Build());
	}
	
	//任意退出工会
	public static void RequestQuitGuild(Callback<PlayerInfo> callback)
	{
		// On reply, all cards are marked unable to join the guild boss before the callback
		// receives the new PlayerInfo. The guild chat room is left only after the callback
		// returns.
		NViewContainerBase.StartWait();
		
		QuitGuildRequest.Builder builder = QuitGuildRequest.CreateBuilder();
		
		NGlobal.MNet.SendMessage("QuitGuild",delegate (NRpcParams results)
		{
			NViewContainerBase.StopWait();
			QuitGuildResponse response = QuitGuildResponse.ParseFrom(results[0]);
			NGlobal.MGame.CardInfoPackage.AllCanNotJoinGuildBoss();
			callback(response.PlayerInfo);
			
			NManagerLeanCloud.LeaveGuildRoom();
		}
		, builder.Build());
	}
	
	/// <summary>
	/// The bool passed to the callback says whether the response carried a PlayerInfo, and in that
	/// case playerInfo is replaced before the callback runs. The guild entries are copied from the
	/// response into a new ArrayList.
	/// </summary>
	public static void RequestShowGuildList(Callback<ArrayList,bool> callback)
	{
		NViewContainerBase.StartWait();
		
		ShowGuildListRequest.Builder builder = ShowGuildListRequest.CreateBuilder();

		NGlobal.MNet.SendMessage("ShowGuildList",delegate (NRpcParams results)
		{
			NViewContainerBase.StopWait();
			ShowGuildListResponse response = ShowGuildListResponse.ParseFrom(results[0]);
			
			bool hasAddr = response.HasPlayerInfo;
			if (hasAddr) { NGlobal.MGame.playerInfo = response.PlayerInfo; }

			ArrayList guildInfoList = new ArrayList().CopyFromEnumerator(response.GuildInfoList.GetEnumerator());
			callback(guildInfoList, hasAddr);
		}
		, builder.Build());
	}
	
	/// <summary>
	/// Searches guilds by numeric id and passes the matching GuildInfo entries to the callback as
	/// an ArrayList.
	/// </summary>
	public static void RequestSearchGuid(int id,Callback<ArrayList> callback)
	{
		NViewContainerBase.StartWait();
		
		SearchGuildRequest.Builder builder = SearchGuildRequest.CreateBuilder();
		builder.Id = id;

		NGlobal.MNet.SendMessage("SearchGuild",delegate (NRpcParams results)
		{
			NViewContainerBase.StopWait();
			
			SearchGuildResponse response = SearchGuildResponse.ParseFrom(results[0]);
			
			ArrayList guildInfoList = new ArrayList();
			guildInfoList.CopyFromEnumerator(response.GuildInfoList.GetEnumerator());
			callback(guildInfoList);
		}
		, builder.Build());
	}
	
	/// <summary>
	/// Sends the same ShowGuildPage request as CallGuildPage but hands the whole parsed response to
	/// the caller and changes no shared state.
	/// </summary>
	public static void RequestGuildPage(Callback<ShowGuildPageResponse> callback)
	{
		NViewContainerBase.StartWait();
		
		ShowGuildPageRequest.Builder builder = ShowGuildPageRequest.CreateBuilder();

		NGlobal.MNet.SendMessage("ShowGuildPage",delegate (NRpcParams results)
		{
			NViewContainerBase.StopWait();
			ShowGuildPageResponse response = ShowGuildPageResponse.ParseFrom(results[0]);
			callback(response);
		}
		, builder.Build());
	}

	/// <summary>
	/// Sends ShowGuildPage and stores the returned GuildInfo in GuildPackage.MyGuildInfo before the
	/// parameterless callback runs, so the callback can read the cached guild.
	/// </summary>
	public static void CallGuildPage(Callback callback)
	{	
		NViewContainerBase.StartWait();
		
		ShowGuildPageRequest.Builder builder = ShowGuildPageRequest.CreateBuilder();
		
		NGlobal.MNet.SendMessage("ShowGuildPage", delegate(NRpcParams results)
		{
			NViewContainerBase.StopWait();
			ShowGuildPageResponse response = ShowGuildPageResponse.ParseFrom(results[0]);
			NGlobal.MGame.GuildPackage.MyGuildInfo = response.GuildInfo;
			callback();
		}
		, builder.Build());
	}

	/// <summary>
	/// The guild log entries are copied into an ArrayList in the order the response lists them.
	/// </summary>
	public static void RequestGuildLog(Callback<ArrayList> callback)
	{
		NViewContainerBase.StartWait();
		
		GuildLogRequest.Builder builder = GuildLogRequest.CreateBuilder();
		
		NGlobal.MNet.SendMessage("GuildLog",delegate (NRpcParams results)
		{
			NViewContainerBase.StopWait();
			
			GuildLogResponse response = GuildLogResponse.ParseFrom(results[0]);
			
			ArrayList guildLog = new ArrayList();
			guildLog.CopyFromEnumerator(response.GuildLogList.GetEnumerator());
			
			callback(guildLog);
		}
		, builder.Build());
	}

	/// <summary>
	/// The ArrayList passed to the callback is filled from ApplyInfosList.
	/// </summary>
	public static void RequestGuildApplyList(Callback<ArrayList> callBack)
	{
		NViewContainerBase.StartWait();
		
		GuildApplyListRequest.Builder builder = GuildApplyListRequest.CreateBuilder();
		
		NGlobal.MNet.SendMessage("GuildApplyList",delegate (NRpcParams results)
		{
			NViewContainerBase.StopWait();
			
			GuildApplyListResponse response = GuildApplyListResponse.ParseFrom(results[0]);
			
			ArrayList GuildApplyList = new ArrayList();
			GuildApplyList.CopyFromEnumerator(response.ApplyInfosList.GetEnumerator());
			callBack(GuildApplyList);
		}
		, builder.Build());
	}
	
	/// <summary>
	/// The response is parsed only when the application was approved. In that case the returned
	/// GuildMember is appended to GuildPackage.GuildMemberList, and a rejection leaves the list
	/// unchanged. The callback runs in both cases.
	/// </summary>
	public static void RequestApproveApply(int userId, bool isResult, Callback callBack)
	{
		NViewContainerBase.StartWait();
		
		ApproveApplyRequest.Builder builder = ApproveApplyRequest.CreateBuilder();
		builder.Result = isResult;
		builder.UserId = userId;
		
		NGlobal.MNet.SendMessage("ApproveApply",delegate (NRpcParams results)
		{
			NViewContainerBase.StopWait();
			
			if (isResult)
			{
				ApproveApplyResponse response = ApproveApplyResponse.ParseFrom(results[0]);
				NGlobal.MGame.GuildPackage.GuildMemberList.Add(response.GuildMember);
			}
			
			callBack();
		}
		, builder.Build());
	}


	/// <summary>
	/// The callback runs whether or not the server reports success. A false Result is only logged
	/// as a warning.
	/// </summary>
	public static void RequestUpdateGuildRole(int userId, GuildRole guildRole, Callback callBack)
	{
		NViewContainerBase.StartWait();
		
		UpdateGuildRoleRequest.Builder builder = UpdateGuildRoleRequest.CreateBuilder();
		builder.SetGuildRole(guildRole);
		builder.MemberUserId = userId;
		
		NGlobal.MNet.SendMessage("UpdateGuildRole",delegate (NRpcParams results)
		{
			NViewContainerBase.StopWait();
			
			UpdateGuildRoleResponse response = UpdateGuildRoleResponse.ParseFrom(results[0]);
			if (response.Result == false)
			{
				NDebug.LogWarning("UpdateGuildRole failed!!@!");
			}

			callBack(   );
		}
		, builder.Build());
	}
	
	/// <summary>
	/// As with role changes, a failed removal is only logged and the callback still runs.
	/// GuildPackage.GuildMemberList is not changed here.
	/// </summary>
	public static void RequestRemoveGuildMember(int userId, Callback callBack)
	{
		NViewContainerBase.StartWait();
		
		RemoveGuildMemberRequest.Builder builder = RemoveGuildMemberRequest.CreateBuilder();
		builder.MemberUserId = userId;
		
		NGlobal.MNet.SendMessage("RemoveGuildMember",delegate (NRpcParams results)
		{
			NViewContainerBase.StopWait();
			
			RemoveGuildMemberResponse response = RemoveGuildMemberResponse.ParseFrom(results[0]);
			if (!response.Result)
			{
				NDebug.LogWarning("RemoveGuildMember error!");
			}

			callBack(   );
		}
		, builder.Build());
	}
	
	/// <summary>
	/// The callback receives ToNextSendSecs from the response, the value the server returns for the
	/// next guild mail send.
	/// </summary>
	public static void RequestSendMemberMail(string title, string content, string senderName, Callback<int> callBack)
	{
		NViewContainerBase.StartWait();
		
		SendGuildMailRequest.Builder builder = SendGuildMailRequest.CreateBuilder();
		builder.Title = title;
		builder.Content = content;
		builder.SenderName = senderName;
		
		NGlobal.MNet.SendMessage("SendGuildMail",delegate (NRpcParams results)
		{
			NViewContainerBase.StopWait();
			
			SendGuildMailResponse response = SendGuildMailResponse.ParseFrom(results[0]);
			callBack(response.ToNextSendSecs);
		}
		, builder.Build());
	}
	
	/// <summary>
	/// The callback receives the BeDonateGold value from the parsed response.
	/// </summary>
	public static void RequestGetBeDonate(Callback<int> callback)
	{
		NViewContainerBase.StartWait();
		
		GetBeDonateRequest.Builder builder = GetBeDonateRequest.CreateBuilder();

		NGlobal.MNet.SendMessage("GetBeDonate",delegate (NRpcParams results)
		{
			NViewContainerBase.StopWait();
			
			GetBeDonateResponse response = GetBeDonateResponse.ParseFrom(results[0]);
			callback(response.BeDonateGold);
		}
		, builder.Build());
	}
	
	/// <summary>
	/// The PlayerInfo from the response always replaces playerInfo, while syncHeart changes only
	/// when the response carries heart data. The callback runs after both updates.
	/// </summary>
	public static void RequestDonate(int userId, DonateType donateType, Callback callBack)
	{
		NViewContainerBase.StartWait();
		
		DonateRequest.Builder builder = DonateRequest.CreateBuilder();
		builder.UserId = userId;
		builder.SetType(donateType);
		
		NGlobal.MNet.SendMessage("Donate",delegate (NRpcParams results)
		{
			NViewContainerBase.StopWait();
			
			DonateResponse response = DonateResponse.ParseFrom(results[0]);
			NGlobal.MGame.playerInfo = response.PlayerInfo;
			if(response.HasSyncHeart)
			{
				NGlobal.MGame.syncHeart = response.SyncHeart;
			}
			callBack();
		}
		, builder.Build());
	}

	public static void RequestGuildMemberList(Callback<GuildMemberListResponse> callBack)
	{
		NViewContainerBase.StartWait();
		
		GuildMemberListRequest.Builder builder = GuildMemberListRequest.CreateBuilder();
		
		NGlobal.MNet.SendMessage("GuildMemberList",delegate (NRpcParams results)
		{
			NViewContainerBase.StopWait();
			
			GuildMemberListResponse response = GuildMemberListResponse.ParseFrom(results[0]);
			
			callBack(response);
		}
		, builder.Build());
	}  

	/// <summary>
	/// The team index picks which local mercenary list is reset to hold only the returned Info.
	/// DemonTower updates demonTowerMercenaryInfo and GodTower updates godRoadMercenaryInfos. Any
	/// other index updates neither list, but playerInfo is replaced in every case before the
	/// callback.
	/// </summary>
	public static void RequestEmployMercenary(int ownedcardid,int owneduserid, GuildMercenaryIndex teamid, Callback callback)
	{
		NViewContainerBase.StartWait();
		
		EmployMercenaryRequest.Builder builder = EmployMercenaryRequest.CreateBuilder();
		builder.OwnedCardId = ownedcardid;
		builder.OwnedCardUserId = owneduserid;
		builder.FunctionId = teamid;
		
		NGlobal.MNet.SendMessage("EmployMercenary",delegate (NRpcParams results)
		{
			NViewContainerBase.StopWait();
			
			EmployMercenaryResponse response = EmployMercenaryResponse.ParseFrom(results[0]);
			
			if(teamid == GuildMercenaryIndex.DemonTower)
			{
				NGlobal.MGame.demonTowerMercenaryInfo.Clear();
				NGlobal.MGame.demonTowerMercenaryInfo.Add(response.Info);
			}
			else if(teamid == GuildMercenaryIndex.GodTower)
			{
				NGlobal.MGame.godRoadMercenaryInfos.Clear();
				NGlobal.MGame.godRoadMercenaryInfos.Add(response.Info);
			}
			NGlobal.MGame.playerInfo = response.PlayerInfo;
			callback(   );
		}
		, builder.Build());
	}

	/// <summary>
	/// The callback receives the player's own mercenary entries from MyMercenaryInfoList as an
	/// ArrayList.
	/// </summary>
	public static void RequestShowMyMercenary(Callback<ArrayList> callback)
	{
		NViewContainerBase.StartWait();
		
		ShowMyMercenaryRequest.Builder builder = ShowMyMercenaryRequest.CreateBuilder();
		
		NGlobal.MNet.SendMessage("ShowMyMercenary",delegate (NRpcParams results)
		{
			NViewContainerBase.StopWait();
			
			ShowMyMercenaryResponse response = ShowMyMercenaryResponse.ParseFrom(results[0]);
			
			ArrayList mercenarys = new ArrayList();
			mercenarys.CopyFromEnumerator(response.MyMercenaryInfoList.GetEnumerator());
			callback(mercenarys);
		}
		, builder.Build());
	}

	public static void RequestShowGuildMercenary(GuildMercenaryIndex mercenaryIndex, Callback<ShowGuildMercenaryResponse> callBack)
	{
		NViewContainerBase.StartWait();
		
		ShowGuildMercenaryRequest.Builder builder = ShowGuildMercenaryRequest.CreateBuilder();
		// The guild id comes from the cached playerInfo when the request is built, so it reflects
		// the last PlayerInfo stored there.
		builder.GuildId = NGlobal.MGame.playerInfo.GuildId;
		builder.Index = mercenaryIndex;
		
		NGlobal.MNet.SendMessage("ShowGuildMercenary",delegate (NRpcParams results)
		{
			NViewContainerBase.StopWait();
			
			ShowGuildMercenaryResponse response = ShowGuildMercenaryResponse.ParseFrom(results[0]);
			
			callBack(response);
		}
		, builder.Build());
	}

	/// <summary>
	/// The parsed dismiss response goes to the caller first, and the guild chat room is left only
	/// after the callback returns.
	/// </summary>
	public static void RequestGuildDismiss(Callback<GuildDismissResponse> callBack)
	{
		NViewContainerBase.StartWait();
		
		GuildDismissRequest.Builder builder = GuildDismissRequest.CreateBuilder();
		
		NGlobal.MNet.SendMessage("GuildDismiss",delegate (NRpcParams results)
		{
			NViewContainerBase.StopWait();
			
			GuildDismissResponse response = GuildDismissResponse.ParseFrom(results[0]);
			
			callBack(response);
			
			NManagerLeanCloud.LeaveGuildRoom();
		}
		, builder.Build());
	}
}
