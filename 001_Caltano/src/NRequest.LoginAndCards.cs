/*
 * Sends the game's client requests for login, account binding, profile edits, card equipment and
 * upgrades, level sweeps, purchases and mail, and applies what the server returns. Each request
 * method fills a protobuf builder, shows a wait indicator and sends the built message by name
 * through NGlobal.MNet or NManagerNet.Instance. Everything after that happens inside the response
 * delegate, which closes the wait, parses results[0] into the matching response type and copies
 * the returned data into shared state under NGlobal (playerInfo, stuff, card, level and mail
 * packages). The delegate then broadcasts named events through NForestRoot and finally invokes the
 * caller's callback. Both login requests build their payload with CreateLoginItem and apply the
 * reply through HandleLogin, which also starts the game connection.
 */
using com.norbelio.common.proto.client;
using Google.ProtocolBuffers;
using System;
using UnityEngine;

public partial class NRequest
{
	/// <summary>
	/// Collects the device OS type, the persisted client version, the serialized settings and the
	/// platform device id into one LoginItem; the XD and user login requests both attach it.
	/// </summary>
	private static LoginItem CreateLoginItem()
	{
		LoginItem.Builder builder = LoginItem.CreateBuilder();
		builder.DeviceOSType = NGlobal.MGame.DeviceType;
		builder.Version = NPersistence.Version;
		builder.Settting = NGlobal.MGame.AllSetValue();
		builder.Mac = NManagerPlatform.Instance.GetDeviceId();
		return builder.Build();
	}

	/// <summary>
	/// Copies the login reply into shared game state and then opens the game connection. The zone
	/// address and port are written into GamePackage first because InitNetGame reads them back from
	/// there, so moving the connection call above those assignments would pass stale values.
	/// </summary>
	private static void HandleLogin(LoginResponse response)
	{
		NDebug.Log("HandleLogin : {0}", new object[]
		{
			response
		});
		NGlobal.MGame.playerInfo = response.PlayerInfo;
		NGlobal.MGame.syncHeart = response.SyncHeart;
		NGlobal.MGame.syncCourage = response.SyncCouragePoint;
		NGlobal.MGame.syncSkill = response.SyncSkillPoint;
		NGlobal.MGame.UserToken = response.Token;
		NGlobal.MGame.GamePackage.GameAddress = response.ZoneGameAddr;
		NGlobal.MGame.GamePackage.GamePort = response.ZoneGamePort;
		NGlobal.MGame.GamePackage.RoleCreateTimstamp = response.RoleCreateTimestamp;
		NGlobal.MGame.Sign = response.Sign;
		NGlobal.MGame.OverNightTimestamp = response.OvernightSecs;
		NGlobal.MGame.CompetionPackage.CompletionTaskComplete = response.IsCompetitionChampion;
		// The server's time zone offset goes into NSyncTimer, kept apart from the local offset
		// that the login request sent.
		NSyncTimer.ServerTimeZoneSeconds = response.ServerTimeZoneSeconds;
		NManagerNet.Instance.InitNetGame(NGlobal.MGame.GamePackage.GameAddress, NGlobal.MGame.GamePackage.GamePort);
		// Behavior logging and the tutorial data are set up last, after player info, token and
		// connection are in place.
		NGlobal.MBehavior.Login();
		NGlobal.MIntro.InitServerData(response.UserGuide);
	}

	/// <summary>
	/// Links the current guest UUID to the channel user id. The callback receives the server's
	/// result whether it succeeded or failed.
	/// </summary>
	public static void RequestBindingAccount(Callback<bool> callback)
	{
		NViewContainerBase.StartWait();
		BindingAccountRequest.Builder builder = BindingAccountRequest.CreateBuilder();
		builder.GuesterId = NManagerPlatform.Instance.GetUUId();
		builder.XdId = NManagerChannel.Instance.UserId;
		NGlobal.MNet.SendMessage("BindingAccount", delegate(NRpcParams results)
		{
			NViewContainerBase.StopWait();
			BindingAccountResponse bindingAccountResponse = BindingAccountResponse.ParseFrom(results[0]);
			// On success the client stops treating the session as a guest and drops the stored
			// UUID so it is not sent again; on failure the Facebook session is logged out.
			if (bindingAccountResponse.Result)
			{
				NGlobal.GuestLogin = false;
				NManagerPlatform.Instance.ClearUUId();
			}
			else
			{
				NFacebook.FBLogOut();
			}
			callback.Invoke(bindingAccountResponse.Result);
		}, new IMessageLite[]
		{
			builder.Build()
		});
	}

	/// <summary>
	/// Logs in through the channel account, or as a guest when the channel reports IsGuest. The
	/// guest flag is read before the IP lookup, so a change during the lookup does not affect this
	/// request.
	/// </summary>
	public static void RequestXDLogin(string xdId, string ext, Callback callback)
	{
		NViewContainerBase.StartWait();
		bool isGuest = NManagerChannel.Instance.IsGuest;
		// The request is built only inside GetMyIp's callback, so GamePackage.MyIp is read after
		// the lookup has run.
		NGlobal.MGame.MPVEPackage.GetMyIp(delegate
		{
			LoginRequest.Builder builder = LoginRequest.CreateBuilder();
			builder.LoginItem = NRequest.CreateLoginItem();
			builder.LoginType = ((!isGuest) ? LoginType.LoginType_XDNetwork : LoginType.LoginType_Guests);
			builder.XdId = xdId;
			builder.XdExt = ext;
			builder.Ip = NGlobal.MGame.GamePackage.MyIp;
			// BaseUtcOffset is the standard offset without daylight saving, sent as fractional
			// hours; for example a UTC+5:30 zone sends 5.5 all year.
			builder.TimeZone = (float)TimeZoneInfo.Local.BaseUtcOffset.TotalHours;
			NManagerLanguage instance = NManagerLanguage.Instance;
			// Replaces the literal marker in the builder's icon and icon-frame strings with
			// localized texts 151 and 154.
			builder.Icons = builder.Icons.Replace("xieelf", instance.Text("151"));
			builder.IconsKuang = builder.IconsKuang.Replace("xieelf", instance.Text("154"));
			NGlobal.MNet.SendMessage("Login", delegate(NRpcParams results)
			{
				// HandleLogin runs before the wait is stopped and before the caller's callback, so
				// the callback already sees the updated player and connection state.
				NRequest.HandleLogin(LoginResponse.ParseFrom(results[0]));
				NViewContainerBase.StopWait();
				callback.Invoke();
			}, new IMessageLite[]
			{
				builder.Build()
			});
		});
	}

	/// <summary>
	/// Same flow as RequestXDLogin, but always with LoginType_Ali, the given name placed in XdId
	/// and no XdExt.
	/// </summary>
	public static void RequestUserLogin(string name, Callback callback)
	{
		NViewContainerBase.StartWait();
		NGlobal.MGame.MPVEPackage.GetMyIp(delegate
		{
			LoginRequest.Builder builder = LoginRequest.CreateBuilder();
			builder.XdId = name;
			builder.LoginType = LoginType.LoginType_Ali;
			builder.Ip = NGlobal.MGame.GamePackage.MyIp;
			builder.LoginItem = NRequest.CreateLoginItem();
			builder.TimeZone = (float)TimeZoneInfo.Local.BaseUtcOffset.TotalHours;
			NManagerLanguage instance = NManagerLanguage.Instance;
			builder.Icons = builder.Icons.Replace("xieelf", instance.Text("151"));
			builder.IconsKuang = builder.IconsKuang.Replace("xieelf", instance.Text("154"));
			NGlobal.MNet.SendMessage("Login", delegate(NRpcParams results)
			{
				NRequest.HandleLogin(LoginResponse.ParseFrom(results[0]));
				NViewContainerBase.StopWait();
				callback.Invoke();
			}, new IMessageLite[]
			{
				builder.Build()
			});
		});
	}

	/// <summary>
	/// Sets the avatar icon and its frame. Local icon state, the behavior record, the view change
	/// back and tip 561 only happen when the server returns a true Result; otherwise only the wait
	/// is closed and no callback exists to report the failure.
	/// </summary>
	public static void UpdateIconName(string icon, string iconkuang)
	{
		NViewContainerBase.StartWait();
		UpdateUserIconRequest.Builder builder = UpdateUserIconRequest.CreateBuilder();
		builder.Icon = icon;
		builder.IconKuang = iconkuang;
		NManagerNet.Instance.SendMessage("UpdateUserIcon", delegate(NRpcParams results)
		{
			NViewContainerBase.StopWait();
			UpdateUserIconResponse updateUserIconResponse = UpdateUserIconResponse.ParseFrom(results[0]);
			if (updateUserIconResponse.Result)
			{
				NGlobal.MGame.IconName = icon;
				NGlobal.MGame.IconKuang = iconkuang;
				NGlobal.MBehavior.PlayInfo();
				NContainerLobby.Instance.BackView();
				NContainerLobby.Instance.OpenTips(561);
			}
		}, new IMessageLite[]
		{
			builder.Build()
		});
	}

	/// <summary>
	/// Requests a nickname change. The callback receives true only for the SUCCESS code; every
	/// other code shows a tip first and then calls back with false.
	/// </summary>
	public static void UpdateNickName(string nickName, Callback<bool> callback)
	{
		NViewContainerBase.StartWait();
		UpdateNickNameRequest.Builder builder = UpdateNickNameRequest.CreateBuilder();
		builder.NickName = nickName;
		NManagerNet.Instance.SendMessage("UpdateNickName", delegate(NRpcParams results)
		{
			NViewContainerBase.StopWait();
			UpdateNickNameResponse updateNickNameResponse = UpdateNickNameResponse.ParseFrom(results[0]);
			if (updateNickNameResponse.ErrorCode == UpdateNickNameErrorCode.UPDATE_NICK_NAME_ERRORCODE_SUCCESS)
			{
				// The stored nickname is taken from the response rather than from the argument, so
				// any change the server applied to the name is what the client keeps.
				NGlobal.MGame.NickName = updateNickNameResponse.NickName;
				NGlobal.MGame.playerInfo = updateNickNameResponse.PlayerINfo;
				callback.Invoke(true);
			}
			else
			{
				// Three known error codes map to tips 440, 442 and 441. Any other code is shown as
				// the enum's name through the string overload of OpenTips.
				switch (updateNickNameResponse.ErrorCode)
				{
				case UpdateNickNameErrorCode.UPDATE_NICK_NAME_ERRORCODE_MIN:
					NViewContainerBase.Instance.OpenTips(440);
					break;
				case UpdateNickNameErrorCode.UPDATE_NICK_NAME_ERRORCODE_STRING:
					NViewContainerBase.Instance.OpenTips(442);
					break;
				case UpdateNickNameErrorCode.UPDATE_NICK_NAME_ERRORCODE_DOUBLE:
					NViewContainerBase.Instance.OpenTips(441);
					break;
				default:
					NViewContainerBase.Instance.OpenTips(updateNickNameResponse.ErrorCode.ToString());
					break;
				}
				callback.Invoke(false);
			}
		}, new IMessageLite[]
		{
			builder.Build()
		});
	}

	/// <summary>
	/// Equips the item in slot index on the card with the given player actor id. The delegate is
	/// invoked only when Result is 0.
	/// </summary>
	public static void RequestEquipItem(int id, int index, InfoDelegate infodelegate)
	{
		EquipItemRequest.Builder builder = EquipItemRequest.CreateBuilder();
		builder.PlayerActorId = id;
		builder.Seq = index;
		NViewContainerBase.Instance.RunWait();
		NManagerNet.Instance.SendMessage("EquipItem", delegate(NRpcParams results)
		{
			NViewContainerBase.Instance.CloseWait();
			EquipItemResponse equipItemResponse = EquipItemResponse.ParseFrom(results[0]);
			if (equipItemResponse.Result == 0)
			{
				NGlobal.MActor.ReplaceOwnedCardInfo(equipItemResponse.OwnedCardInfo);
				NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfo(equipItemResponse.OwnedStuffInfo);
				// The events follow a fixed order: general equipment refresh, then the slot
				// animation with the requested index, then a property check for the affected actor
				// id.
				NForestRoot.Broadcast("_updateEquip");
				NForestRoot.Broadcast("_equitAni", index);
				NForestRoot.Broadcast("_propertyCheckValue", equipItemResponse.OwnedCardInfo.ActorId);
				infodelegate.Invoke();
			}
			else
			{
				NDebug.LogError("RequestEquipItem result = {0}", new object[]
				{
					equipItemResponse.Result
				});
				// Result codes 1 to 4 map to language keys 2108 to 2111; for example Result 3
				// shows key 2110. Any other nonzero code leaves the text empty, and that empty
				// text is still passed to OpenTips.
				string text = string.Empty;
				if (equipItemResponse.Result.Equals(1))
				{
					text = NManagerLanguage.TextByKeyAndValue(2108, new object[0]);
				}
				else if (equipItemResponse.Result.Equals(2))
				{
					text = NManagerLanguage.TextByKeyAndValue(2109, new object[0]);
				}
				else if (equipItemResponse.Result.Equals(3))
				{
					text = NManagerLanguage.TextByKeyAndValue(2110, new object[0]);
				}
				else if (equipItemResponse.Result.Equals(4))
				{
					text = NManagerLanguage.TextByKeyAndValue(2111, new object[0]);
				}
				NViewContainerBase.Instance.OpenTips(text);
			}
		}, new IMessageLite[]
		{
			builder.Build()
		});
	}

	/// <summary>
	/// Equips every available item on one card in a single call. The response is applied without
	/// checking a result code, and the callback runs every time a reply arrives.
	/// </summary>
	public static void RequestOnePieceEquipItem(int id, Callback callback)
	{
		OnePieceEquipItemRequest.Builder builder = OnePieceEquipItemRequest.CreateBuilder();
		builder.PlayerActorId = id;
		NViewContainerBase.StartWait();
		NManagerNet.Instance.SendMessage("OnePieceEquipItem", delegate(NRpcParams results)
		{
			NViewContainerBase.StopWait();
			OnePieceEquipItemResponse onePieceEquipItemResponse = OnePieceEquipItemResponse.ParseFrom(results[0]);
			NGlobal.MActor.ReplaceOwnedCardInfo(onePieceEquipItemResponse.OwnedCardInfo);
			NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfos(onePieceEquipItemResponse.OwnedStuffInfoList);
			// PlayerInfo is optional in this reply, so the cached playerInfo is replaced only when
			// the field is present.
			if (onePieceEquipItemResponse.HasPlayerInfo)
			{
				NGlobal.MGame.playerInfo = onePieceEquipItemResponse.PlayerInfo;
			}
			NForestRoot.Broadcast("_updateEquip");
			NForestRoot.Broadcast("_propertyCheckValue", onePieceEquipItemResponse.OwnedCardInfo.ActorId);
			// One equip animation is broadcast for each slot sequence the server lists; a reply
			// with three seqs fires three _equitAni events, and one with none fires no animation.
			for (int i = 0; i < onePieceEquipItemResponse.SeqCount; i++)
			{
				NForestRoot.Broadcast("_equitAni", onePieceEquipItemResponse.GetSeq(i));
			}
			callback();
		}, new IMessageLite[]
		{
			builder.Build()
		});
	}

	/// <summary>
	/// Asks the server in advance what one-piece equip would do. Nothing is stored locally; the
	/// parsed response goes straight to the callback.
	/// </summary>
	public static void RequestOnePieceEquipItemPre(int playerActorId, Callback<OnePieceEquipItemPreResponse> callback)
	{
		OnePieceEquipItemPreRequest.Builder builder = OnePieceEquipItemPreRequest.CreateBuilder();
		builder.PlayerActorId = playerActorId;
		NViewContainerBase.StartWait();
		NGlobal.MNet.SendMessage("OnePieceEquipItemPre", delegate(NRpcParams results)
		{
			NViewContainerBase.StopWait();
			OnePieceEquipItemPreResponse onePieceEquipItemPreResponse = OnePieceEquipItemPreResponse.ParseFrom(results[0]);
			callback(onePieceEquipItemPreResponse);
		}, new IMessageLite[]
		{
			builder.Build()
		});
	}

	/// <summary>
	/// Passes the quick-equip reply to the callback unchanged; applying it to local state is left
	/// to the caller.
	/// </summary>
	public static void RequestQuickEquipItem(int playerActorId, Callback<QuickEquipItemResponse> callback)
	{
		NViewContainerBase.StartWait();
		QuickEquipItemRequest.Builder builder = QuickEquipItemRequest.CreateBuilder();
		builder.PlayerActorId = playerActorId;
		NGlobal.MNet.SendMessage("QuickEquipItem", delegate(NRpcParams results)
		{
			NViewContainerBase.StopWait();
			QuickEquipItemResponse quickEquipItemResponse = QuickEquipItemResponse.ParseFrom(results[0]);
			callback.Invoke(quickEquipItemResponse);
		}, new IMessageLite[]
		{
			builder.Build()
		});
	}

	/// <summary>
	/// Buys one item directly. The stuff list is always replaced, and playerInfo only when the
	/// reply includes it.
	/// </summary>
	public static void RequestQuickBuyItem(int itemId, Callback callback)
	{
		NViewContainerBase.StartWait();
		QuickBuyItemRequest.Builder builder = QuickBuyItemRequest.CreateBuilder();
		builder.ItemId = itemId;
		NGlobal.MNet.SendMessage("QuickBuyItem", delegate(NRpcParams results)
		{
			NViewContainerBase.StopWait();
			QuickBuyItemResponse quickBuyItemResponse = QuickBuyItemResponse.ParseFrom(results[0]);
			NDebug.Log("quick buy item response : {0}", new object[]
			{
				quickBuyItemResponse
			});
			if (quickBuyItemResponse.HasPlayerInfo)
			{
				NGlobal.MGame.playerInfo = quickBuyItemResponse.PlayerInfo;
			}
			NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfos(quickBuyItemResponse.OwnedStuffInfoList);
			callback.Invoke();
		}, new IMessageLite[]
		{
			builder.Build()
		});
	}

	/// <summary>
	/// Summons the card with the given id. The new card is stored as owned, taken off the wanted
	/// list, and shown in the new-actor popup with a stone value of 0. The callback is optional.
	/// </summary>
	public static void RequestCallCard(int id, Callback callback = null)
	{
		CallCardRequest.Builder builder = CallCardRequest.CreateBuilder();
		builder.Id = id;
		NViewContainerBase.Instance.RunWait();
		NManagerNet.Instance.SendMessage("CallCard", delegate(NRpcParams results)
		{
			NViewContainerBase.Instance.CloseWait();
			CallCardResponse callCardResponse = CallCardResponse.ParseFrom(results[0]);
			NGlobal.MActor.CardInfoPackage.ReplaceOwnedCardInfo(callCardResponse.OwnedCardInfo, true);
			NGlobal.MActor.CardInfoPackage.RemoveWantedCardInfo(callCardResponse.OwnedCardInfo.ActorId);
			NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfo(callCardResponse.OwnedStuffInfo);
			NGlobal.MGame.playerInfo = callCardResponse.PlayerInfo;
			NForestRoot.Broadcast("_udateCardData");
			ShowNewCard.Builder builder2 = ShowNewCard.CreateBuilder();
			builder2.ActorId = callCardResponse.OwnedCardInfo.ActorId;
			builder2.StoneValue = 0;
			NContainerLobby.Instance.ShowGetNewActor(builder2.Build(), null);
			// The behavior record uses the requested id, not the actor id from the reply.
			NGlobal.MBehavior.CallCard(id);
			if (callback != null)
			{
				callback.Invoke();
			}
		}, new IMessageLite[]
		{
			builder.Build()
		});
	}

	/// <summary>
	/// Raises a card's quality and passes the updated card to the callback.
	/// </summary>
	public static void RequestQualityUp(int playeractorid, Callback<OwnedCardInfo> callback)
	{
		QualityUpRequest.Builder builder = QualityUpRequest.CreateBuilder();
		builder.PlayerActorId = playeractorid;
		NViewContainerBase.Instance.RunWait();
		NManagerNet.Instance.SendMessage("QualityUp", delegate(NRpcParams results)
		{
			NViewContainerBase.Instance.CloseWait();
			QualityUpResponse qualityUpResponse = QualityUpResponse.ParseFrom(results[0]);
			NGlobal.MActor.CardInfoPackage.ReplaceOwnedCardInfo(qualityUpResponse.OwnedCardInfo, true);
			NForestRoot.Broadcast("_propertyCheckValue", qualityUpResponse.OwnedCardInfo.ActorId);
			NGlobal.MBehavior.CardQualityUp(qualityUpResponse.OwnedCardInfo.Quality);
			// getRewardsValue stores how many reward entries came back, not their summed amount; a
			// reply with two reward entries stores 2.
			NGlobal.MGame.CardInfoPackage.getRewardsValue = qualityUpResponse.Reward.Count;
			NGlobal.MGame.CardInfoPackage.nextRewardsValue = qualityUpResponse.NextValue;
			callback.Invoke(qualityUpResponse.OwnedCardInfo);
		}, new IMessageLite[]
		{
			builder.Build()
		});
	}

	/// <summary>
	/// Raises a card's star level. The request body is a QualityUpRequest carrying only the actor
	/// id, sent under the StarUp message name and parsed as a StarUpResponse.
	/// </summary>
	public static void RequestStarUp(int playeractorid, Callback<OwnedCardInfo> callback)
	{
		QualityUpRequest.Builder builder = QualityUpRequest.CreateBuilder();
		builder.PlayerActorId = playeractorid;
		NViewContainerBase.Instance.RunWait();
		NManagerNet.Instance.SendMessage("StarUp", delegate(NRpcParams results)
		{
			NViewContainerBase.Instance.CloseWait();
			StarUpResponse starUpResponse = StarUpResponse.ParseFrom(results[0]);
			NGlobal.MActor.CardInfoPackage.ReplaceOwnedCardInfo(starUpResponse.OwnedCardInfo, true);
			// The reply carries two separate stuff entries, the owned stuff and the master ghost
			// stone, and each is stored in turn.
			NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfo(starUpResponse.OwnedStuffInfo);
			NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfo(starUpResponse.MasterGhostStone);
			NGlobal.MGame.playerInfo = starUpResponse.PlayerInfo;
			NForestRoot.Broadcast("_propertyCheckValue", starUpResponse.OwnedCardInfo.ActorId);
			NGlobal.MBehavior.CardStarUp(starUpResponse.OwnedCardInfo.Star);
			NGlobal.MGame.CardInfoPackage.getRewardsValue = starUpResponse.Reward.Count;
			NGlobal.MGame.CardInfoPackage.nextRewardsValue = starUpResponse.NextValue;
			callback.Invoke(starUpResponse.OwnedCardInfo);
		}, new IMessageLite[]
		{
			builder.Build()
		});
	}

	/// <summary>
	/// Opens the selected level locally without any network call. The user id and level id come
	/// from global state and overwrite whatever the caller put in data.
	/// </summary>
	public static void StartGame(LevelSceneData data)
	{
		data.userid = NGlobal.MGame.UserID;
		data.levelid = NGlobal.MGame.SelectLevelID;
		NGlobal.MScene.OpenGameScene(data);
		NGlobal.MBehavior.StartLevel(NGlobal.MGame.SelectLevelID);
	}

	/// <summary>
	/// Sweeps a level. The time argument is sent as the request Type and is also reused as the
	/// count added to the local daily counters.
	/// </summary>
	public static void LevelMopUp(int LevelId, int time, Callback callback = null)
	{
		LevelMopUpRequest.Builder builder = LevelMopUpRequest.CreateBuilder();
		builder.LevelId = LevelId;
		builder.BecomeId = NGlobal.MGame.SelectBecomeID;
		builder.Type = time;
		NViewContainerBase.Instance.RunWait();
		NManagerNet.Instance.SendMessage("LevelMopUp", delegate(NRpcParams results)
		{
			NViewContainerBase.Instance.CloseWait();
			LevelMopUpResponse levelMopUpResponse = LevelMopUpResponse.ParseFrom(results[0]);
			if (levelMopUpResponse.HasSyncHeart)
			{
				NGlobal.MGame.syncHeart = levelMopUpResponse.SyncHeart;
			}
			// The branch uses the level type selected when the reply arrives. Become levels take
			// the server's daily count when present, practice and nightmare levels add time
			// locally, for example time 10 adds 10 to NightmareDailyCount, and all other types
			// replace their level data with MapData.
			switch (NGlobal.MGame.SelectLevelType)
			{
			case LevelType.LevelType_Become:
				if (levelMopUpResponse.HasBecomeDailyCount)
				{
					NGlobal.MGame.BecomePackage.UpdateBecomeDailyCount(levelMopUpResponse.BecomeDailyCount);
				}
				break;
			case LevelType.LevelType_Practice:
				NGlobal.MGame.PracticeModifyCount(time);
				break;
			case LevelType.LevelType_Nightmare:
				NGlobal.MGame.LevelNightmarePackage.NightmareDailyCount += time;
				break;
			default:
				NGlobal.MGame.ReplaceLevelData(NGlobal.MGame.SelectLevelType, levelMopUpResponse.MapData);
				break;
			}
			NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfos(levelMopUpResponse.OwnedStuffInfoList);
			if (levelMopUpResponse.HasPlayerInfo)
			{
				NGlobal.MGame.playerInfo = levelMopUpResponse.PlayerInfo;
			}
			// Level listeners receive the level id as a string plus the raw MapData; the raids
			// panel receives the whole response.
			NIntent nIntent = new NIntent();
			nIntent.Push("LevelInfoId", levelMopUpResponse.MapData.LevelId.ToString());
			nIntent.Push("NetLevelData", levelMopUpResponse.MapData);
			NForestRoot.Broadcast("_UpdataLevelUp", nIntent);
			NIntent nIntent2 = new NIntent();
			nIntent2.Push("LevelMopUpData", levelMopUpResponse);
			NContainerLobby.Instance.OverLayerView("UIRaidsPanel", nIntent2);
			NGlobal.MBehavior.MopUpLevel(LevelId, time);
			if (callback != null)
			{
				callback.Invoke();
			}
		}, new IMessageLite[]
		{
			builder.Build()
		});
	}

	/// <summary>
	/// Buys extra plays for a level. The returned MapData is stored under the currently selected
	/// level type, listeners are told the level changed, and playerInfo is replaced; there is no
	/// callback.
	/// </summary>
	public static void BuyDailyCountRequest(int levelid)
	{
		BuyLevelPlayNumRequest.Builder builder = BuyLevelPlayNumRequest.CreateBuilder();
		builder.LevelId = levelid;
		NViewContainerBase.Instance.RunWait();
		NManagerNet.Instance.SendMessage("BuyLevelPlayNum", delegate(NRpcParams results)
		{
			NViewContainerBase.Instance.CloseWait();
			BuyLevelPlayNumResponse buyLevelPlayNumResponse = BuyLevelPlayNumResponse.ParseFrom(results[0]);
			NGlobal.MGame.ReplaceLevelData(NGlobal.MGame.SelectLevelType, buyLevelPlayNumResponse.MapData);
			NIntent nIntent = new NIntent();
			nIntent.Push("LevelInfoId", buyLevelPlayNumResponse.MapData.LevelId.ToString());
			nIntent.Push("NetLevelData", buyLevelPlayNumResponse.MapData);
			NForestRoot.Broadcast("_UpdataLevelUp", nIntent);
			NGlobal.MGame.playerInfo = buyLevelPlayNumResponse.PlayerInfo;
		}, new IMessageLite[]
		{
			builder.Build()
		});
	}

	/// <summary>
	/// Buys extra plays for the given become id. The daily count is updated only when the reply
	/// includes it, and the delegate runs after playerInfo has been replaced.
	/// </summary>
	public static void BuyBecomeDailyCountRequest(int becomeid, InfoDelegate enoughCallBack)
	{
		BuyBecomePlayNumRequest.Builder builder = BuyBecomePlayNumRequest.CreateBuilder();
		builder.BecomeId = becomeid;
		NViewContainerBase.Instance.RunWait();
		NManagerNet.Instance.SendMessage("BuyBecomePlayNum", delegate(NRpcParams results)
		{
			NViewContainerBase.Instance.CloseWait();
			BuyBecomePlayNumResponse buyBecomePlayNumResponse = BuyBecomePlayNumResponse.ParseFrom(results[0]);
			if (buyBecomePlayNumResponse.HasBecomeDailyCount)
			{
				NGlobal.MGame.BecomePackage.UpdateBecomeDailyCount(buyBecomePlayNumResponse.BecomeDailyCount);
			}
			NGlobal.MGame.playerInfo = buyBecomePlayNumResponse.PlayerInfo;
			enoughCallBack.Invoke();
		}, new IMessageLite[]
		{
			builder.Build()
		});
	}

	/// <summary>
	/// Combines items into itemId. Each stuff entry in the reply replaces the local one, tip 2103
	/// is shown, and then the callback runs.
	/// </summary>
	public static void ComposeItem(int itemId, Callback callback)
	{
		ComposeItemRequest.Builder builder = ComposeItemRequest.CreateBuilder();
		builder.ItemId = itemId;
		NViewContainerBase.Instance.RunWait();
		NManagerNet.Instance.SendMessage("ComposeItem", delegate(NRpcParams results)
		{
			NViewContainerBase.Instance.CloseWait();
			ComposeItemResponse composeItemResponse = ComposeItemResponse.ParseFrom(results[0]);
			NGlobal.MGame.playerInfo = composeItemResponse.PlayerInfo;
			for (int i = 0; i < composeItemResponse.OwnedStuffInfoCount; i++)
			{
				NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfo(composeItemResponse.GetOwnedStuffInfo(i));
			}
			string warning = NManagerLanguage.TextByKeyAndValue(2103, new object[0]);
			NContainerLobby.Instance.OpenTips(warning);
			callback();
		}, new IMessageLite[]
		{
			builder.Build()
		});
	}

	/// <summary>
	/// Loads the mailbox with an empty request, stores the reply in MailPackage, and only then
	/// switches to the mail view so that the view opens with that data already stored.
	/// </summary>
	public static void ShowMailReq()
	{
		ShowMailRequest.Builder builder = ShowMailRequest.CreateBuilder();
		NViewContainerBase.Instance.RunWait();
		NManagerNet.Instance.SendMessage("ShowMail", delegate(NRpcParams results)
		{
			NViewContainerBase.Instance.CloseWait();
			ShowMailResponse data = ShowMailResponse.ParseFrom(results[0]);
			NGlobal.MGame.MailPackage.SetData(data);
			NContainerLobby.Instance.ReplaceView("UILuaMail", null);
		}, new IMessageLite[]
		{
			builder.Build()
		});
	}

	/// <summary>
	/// Marks one mail as read. The reply is not parsed; the id is wrapped in a one-element array so
	/// it goes through the same RefreshAcceptMail path as accepted mail.
	/// </summary>
	public static void ClickCloseRequst(int id, Callback callback = null)
	{
		LookMailRequest.Builder builder = LookMailRequest.CreateBuilder();
		builder.Id = id;
		NViewContainerBase.Instance.RunWait();
		NManagerNet.Instance.SendMessage("LookMail", delegate(NRpcParams results)
		{
			NViewContainerBase.Instance.CloseWait();
			int[] refreshArry = new int[]
			{
				id
			};
			NGlobal.MGame.MailPackage.RefreshAcceptMail(refreshArry);
			NForestRoot.Broadcast("_mailResponse");
			if (callback != null)
			{
				callback.Invoke();
			}
		}, new IMessageLite[]
		{
			builder.Build()
		});
	}

	/// <summary>
	/// Accepts the attachments of every mail in id; each id is added to the request in order, so an
	/// empty array sends a request with no ids.
	/// </summary>
	public static void ClickAcceptMailRequst(int[] id, int actorId, Callback callback = null)
	{
		AcceptMailRequest.Builder builder = AcceptMailRequest.CreateBuilder();
		for (int i = 0; i < id.Length; i++)
		{
			builder.AddId(id[i]);
		}
		NViewContainerBase.Instance.RunWait();
		NManagerNet.Instance.SendMessage("AcceptMail", delegate(NRpcParams results)
		{
			NViewContainerBase.Instance.CloseWait();
			AcceptMailResponse acceptMailResponse = AcceptMailResponse.ParseFrom(results[0]);
			NGlobal.MGame.playerInfo = acceptMailResponse.PlayerInfo;
			for (int i = 0; i < acceptMailResponse.OwnedStuffInfoCount; i++)
			{
				NGlobal.MGame.StuffInfoPackage.ReplaceStuffInfo(acceptMailResponse.GetOwnedStuffInfo(i));
			}
			// Only the first new-card entry is shown in the popup, even when the reply lists
			// several cards.
			if (acceptMailResponse.ShowNewCardCount > 0)
			{
				ShowNewCard.Builder builder2 = ShowNewCard.CreateBuilder();
				builder2.ActorId = acceptMailResponse.GetShowNewCard(0).ActorId;
				builder2.StoneValue = acceptMailResponse.GetShowNewCard(0).StoneValue;
				NContainerLobby.Instance.ShowGetNewActor(builder2.Build(), null);
			}
			// Every returned card is stored as owned and then removed from the wanted list, the
			// same pair of steps RequestCallCard uses.
			for (int j = 0; j < acceptMailResponse.OwnedCardInfoCount; j++)
			{
				NGlobal.MActor.CardInfoPackage.ReplaceOwnedCardInfo(acceptMailResponse.OwnedCardInfoList[j], true);
				NGlobal.MActor.CardInfoPackage.RemoveWantedCardInfo(acceptMailResponse.OwnedCardInfoList[j].ActorId);
			}
			NContainerLobby.Instance.OpenTips(202);
			// The mails are refreshed from the ids the caller sent, not from any list in the
			// reply.
			NGlobal.MGame.MailPackage.RefreshAcceptMail(id);
			NForestRoot.Broadcast("_mailResponse");
			if (callback != null)
			{
				callback.Invoke();
			}
		}, new IMessageLite[]
		{
			builder.Build()
		});
	}
}
