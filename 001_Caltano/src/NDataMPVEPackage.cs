/*
 * Holds the client-side state of a multiplayer PvE room: its members, which user owns it, the
 * current status and each member's owned cards. RegisterPush routes server pushes to the handlers
 * here, which update the member list and react to dismissal, kick-outs, timeouts and disconnects.
 * When the room game starts, each client sends its own cards as a base64 SyncOwnedCards game push.
 * The owner collects these in dictOwnedCards, and CanEnterGame reports whether every listed
 * member's cards have arrived. Level-start data becomes a level-start request with nicknames
 * looked up from the member list, and UnRegisterPush with ResetData clears the state when the room
 * is left outside a game.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using com.norbelio.common.proto.client;

public class NDataMPVEPackage : NDataMultiPlayerPackage
{
    /// <summary>
    /// -1 means no owner is known; ResetData restores it, and CheckUserInfoList compares departing
    /// users against this id.
    /// </summary>
    private long _roomerid = -1;
    private bool _isroomer;
    /// <summary>
    /// Push handlers replace this list wholesale with a new ToList copy rather than editing it, so
    /// a reference taken earlier through listRoomUser stops reflecting later pushes.
    /// </summary>
    private List<RoomUserInfo> listroomuser = new List<RoomUserInfo>();

    /// <summary>
    /// Gates the handlers: MPS_NONE makes start, game-data and kick-out pushes return early, and
    /// MPS_START enables card collection. MPS_GAME keeps the pushes registered and routes
    /// departures to AddClosePlayer instead of the member list.
    /// </summary>
    public MultiPlayStatus multiStatus;
    /// <summary>
    /// Keyed by user id; both AddListOwnedCardInfo overloads skip an id already present, so the
    /// first list stored for a user is kept.
    /// </summary>
    public Dictionary<long, List<OwnedCardInfo>> dictOwnedCards = new Dictionary<long, List<OwnedCardInfo>>();

    public bool IsRoomer
    {
        get { return _isroomer; }
        set { _isroomer = value; }
    }

    public long RoomerId
    {
        get { return _roomerid; }
        set { _roomerid = value; }
    }

    public List<RoomUserInfo> listRoomUser
    {
        get { return this.listroomuser; }
        set { this.listroomuser = value; }
    }

    public long RealChatRoomId { get; set; }

    /// <summary>
    /// Returns the package to its initial state, including the close cache and a status of
    /// MPS_NONE, which makes the gated push handlers ignore later messages.
    /// </summary>
    public override void ResetData()
    {
        _roomerid = -1;
        _isroomer = false;
        listroomuser.Clear();
        dictOwnedCards.Clear();
        m_closeCacheInfos.Clear();
        multiStatus = MultiPlayStatus.MPS_NONE;
    }

    // register room user info push
    public void RegisterPush()
    {
        // roomuserinfo
        NGlobal.MNet.RegisterPush("#RoomUserInfoPush", new DelegatePushRPC(NGlobal.MGame.MPVEPackage.PushRoomUserInfo), NManagerNet.ENetType.Game);
        // dismisspushdata
        NGlobal.MNet.RegisterPush("#DismissPushData", new DelegatePushRPC(NGlobal.MGame.MPVEPackage.PushDismiss), NManagerNet.ENetType.Game);
        // startroomgame 
        NGlobal.MNet.RegisterPush("#StartRoomGamePush", new DelegatePushRPC(NGlobal.MGame.MPVEPackage.PushStartRoomGame), NManagerNet.ENetType.Game);
        // gamedata
        NGlobal.MNet.RegisterPush("#GameData", new DelegatePushRPC(NGlobal.MGame.MPVEPackage.PullData), NManagerNet.ENetType.Game);
        // push player time out
        NGlobal.MNet.RegisterPush("#TimeOutPushData", new DelegatePushRPC(NGlobal.MGame.MPVEPackage.PushPlayerTimeOut), NManagerNet.ENetType.Game);
        // push player connect close
        NGlobal.MNet.RegisterPush("#ClientCloseConnectData", new DelegatePushRPC(NGlobal.MGame.MPVEPackage.PushClientCloseConnect), NManagerNet.ENetType.Game);
        // push socket close local
        NGlobal.MNet.RegisterPush("#SocketCloseLocalPush", new DelegatePushRPC(GameSocketCloseLocalPush), NManagerNet.ENetType.Game);
        // pushkickout
        NGlobal.MNet.RegisterPush("#MPVEKickOutResponse", new DelegatePushRPC(PushKickOut), NManagerNet.ENetType.Game);
    }

    // unregister room user info push
    public void UnRegisterPush()
    {
        // Does nothing while a game is running, so timeout and disconnect pushes keep being
        // recorded as closed players. Otherwise it resets the room data before removing every
        // handler that RegisterPush added.
        if (multiStatus != MultiPlayStatus.MPS_GAME)
        {
            NGlobal.MGame.MPVEPackage.ResetData();
            NGlobal.MNet.RemovePush("#RoomUserInfoPush", NManagerNet.ENetType.Game);
            NGlobal.MNet.RemovePush("#DismissPushData", NManagerNet.ENetType.Game);
            NGlobal.MNet.RemovePush("#StartRoomGamePush", NManagerNet.ENetType.Game);
            NGlobal.MNet.RemovePush("#GameData", NManagerNet.ENetType.Game);
            NGlobal.MNet.RemovePush("#TimeOutPushData", NManagerNet.ENetType.Game);
            NGlobal.MNet.RemovePush("#ClientCloseConnectData", NManagerNet.ENetType.Game);
            NGlobal.MNet.RemovePush("#SocketCloseLocalPush", NManagerNet.ENetType.Game);
            NGlobal.MNet.RemovePush("#MPVEKickOutResponse", NManagerNet.ENetType.Game);
        }
    }

    /// <summary>
    /// Records the local player as closed and drops the game connection. In the lobby it shows a
    /// one-button error whose button returns to the home page. In a game it marks the client
    /// offline, unregisters pushes, closes the lobby connection too, and the button opens the lobby
    /// scene.
    /// </summary>
    private void GameSocketCloseLocalPush(string name, NRpcParams results)
    {
        AddClosePlayer(NGlobal.MGame.playerInfo.UserId, NGlobal.MGame.GamePackage.ZoneID);
        NManagerNet.Instance.CloseConnect(NManagerNet.ENetType.Game);
        NViewContainerBase.Instance.CloseWait();
        if (NContainerLobby.Instance != null)
        {
            NContainerLobby.Instance.CreateInfo(NExtension.CNFormat("online_error_neterror"), EMessageType.EMT_ONEBTN, 
            () =>
            {
                NContainerLobby.Instance.ReturnHomePage();
            }, null);
        }
        else if (NContainerGame.Instance != null)
        {
            NGlobal.MGame.IsOnline = false;
            UnRegisterPush();
            NManagerNet.Instance.CloseConnect(NManagerNet.ENetType.Lobby);
            NContainerGame.Instance.CreateInfo(NExtension.CNFormat("online_error_neterror"), EMessageType.EMT_ONEBTN,
            () =>
            {
                NGlobal.MScene.OpenLobbyScene();
            }, null);
        }
    }

    // cancel room
    public void CancelRoom(Callback<bool> callback)
    {
        // The owner dismisses the room and anyone else exits it; the callback gets true for a
        // dismissal and false for an exit. If the response names a different room id, only an
        // error is logged and the callback is never invoked.
        if (IsRoomer)
        {
            NRequest.DismissRoom(NGlobal.MGame.RoomID,
                new Callback<DismissRoomResponse>((DismissRoomResponse response) =>
                {
                    if (response.DismissPushData.RoomId == NGlobal.MGame.RoomID)
                    {
                        callback(true);
                    }
                    else
                    {
                        NDebug.LogError("DismissRoomResponse roomid error : " + response.DismissPushData.RoomId);
                    }
                })
            );
        }
        else
        {
            NRequest.ExitRoom(NGlobal.MGame.RoomID,
                new Callback<ExitRoomResponse>((ExitRoomResponse response) =>
                {
                    if (response.RoomId == NGlobal.MGame.RoomID)
                    {
                        callback(false);
                    }
                    else
                    {
                        NDebug.LogError("exitRoom error : {0}", response);
                    }
                })
            );
        }
    }

    // can enter game
    public bool CanEnterGame()
    {
        // Returns true when every current member has a card entry, so an empty member list gives
        // true; entries for users no longer listed do not affect the result.
        for (int i = 0; i < listroomuser.Count; i++)
        {
            if (!dictOwnedCards.ContainsKey(listroomuser[i].UserId))
            {
                return false;
            }
        }
        return true;
    }

    public void AddListOwnedCardInfo(RoomUserInfo userinfo)
    {
        // This overload only runs on the owner's client; elsewhere it returns without storing
        // anything.
        if (!IsRoomer)
        {
            return;
        }

        if (dictOwnedCards.ContainsKey(userinfo.UserId))
        {
            return;
        }

        List<OwnedCardInfo> listinfo = new List<OwnedCardInfo>();
        for (int i = 0; i < userinfo.RoomGamePlayerCardInfoCount; i++)
        {
            // Card ids are resolved through the local NGlobal.MActor data, so the stored infos are
            // this client's own card records for those ids.
            int cardid = userinfo.RoomGamePlayerCardInfoList[i].ActorId;
            OwnedCardInfo info = NGlobal.MActor.GetOwnedCardInfo(cardid);
            listinfo.Add(info);
        }
        dictOwnedCards.Add(userinfo.UserId, listinfo);
    }

    public void AddListOwnedCardInfo(long userid, List<OwnedCardInfo> list)
    {
        // Unlike the other overload, this one has no owner check; PullData applies that check
        // before calling it.
        if (dictOwnedCards.ContainsKey(userid))
        {
            return;
        }

        dictOwnedCards.Add(userid, list);
    }

    public void PushRoomUserInfo(string name, NRpcParams results)
    {
        // get data
        RoomUserInfoPush push = RoomUserInfoPush.ParseFrom(results[0]);
        // Replaces the member list with the pushed one and takes the room's level from the same
        // push.
        listroomuser = push.RoomUserInfoList.ToList();
        NGlobal.MGame.SelectLevelID = push.LevelId;
    }

    public void PushStartRoomGame(string name, NRpcParams results)
    {
        // Ignored when no room flow is active, that is, after ResetData or before a status has
        // been set.
        if (multiStatus == MultiPlayStatus.MPS_NONE)
        {
            return;
        }
        NContainerLobby.Instance.RunWait();
        StartRoomGamePush push = StartRoomGamePush.ParseFrom(results[0]);
        listroomuser = push.RoomUserInfoList.ToList();
        // MPS_START is the state in which PullData accepts card syncs and level-start data.
        NGlobal.MGame.MPVEPackage.multiStatus = MultiPlayStatus.MPS_START;
        // Non-positive chat room ids are normalised to -1.
        if (push.RealChatRoomId > 0)
        {
            NGlobal.MGame.MPVEPackage.RealChatRoomId = push.RealChatRoomId;
        }
        else
        {
            NGlobal.MGame.MPVEPackage.RealChatRoomId = -1;
        }

        // send my cardid
        for (int i = 0; i < listroomuser.Count; i++)
        {
            RoomUserInfo userinfo = listroomuser[i];
            // Only this client's own entry is sent, and the loop stops after the first match, so
            // at most one push goes out.
            if (userinfo.UserId == NGlobal.MGame.UserID)
            {
                SyncOwnedCards.Builder ownedbuilder = SyncOwnedCards.CreateBuilder();
                for (int j = 0; j < userinfo.RoomGamePlayerCardInfoCount; j++)
                {
                    int cardid = userinfo.RoomGamePlayerCardInfoList[j].ActorId;
                    OwnedCardInfo info = NGlobal.MActor.GetOwnedCardInfo(cardid);
                    ownedbuilder.ListCardList.Add(info);
                }
                // The sender's id goes in UserIdList so the owner can key the received cards by
                // UserIdList[0].
                ownedbuilder.UserIdList.Add(NGlobal.MGame.UserID);
                // The serialized message is base64-encoded because RequestGamePush carries the
                // payload as a string; PullData reverses this with FromBase64String.
                byte[] bytes = ownedbuilder.BuildPartial().ToByteArray();
                string pushdata = Convert.ToBase64String(bytes);
                NRequest.RequestGamePush(NGlobal.MGame.UserID, EGameDataType.EGDT_MultiMPVEClientRoomInfo, pushdata,null,com.norbelio.common.proto.client.RoomGameType.ROOM_GAMETYPE_MULTIMPVE);
                break;
            }
        }
    }

    public void PullData(string name, NRpcParams results)
    {
        if (multiStatus == MultiPlayStatus.MPS_NONE)
        {
            return;
        }
        GameData data = GameData.ParseFrom(results[0]);
        switch (data.DataType)
        {
            // recv card
            case EGameDataType.EGDT_MultiMPVEClientRoomInfo:
                {
                    // Only the owner collects card syncs, and only in MPS_START; other clients and
                    // other states drop the message.
                    if (IsRoomer)
                    {
                        if (multiStatus == MultiPlayStatus.MPS_START)
                        {
                            // decode data
                            string pushdata = data.Data;
                            byte[] bytedata = Convert.FromBase64String(pushdata);
                            SyncOwnedCards tmpSyncOwnedCards = SyncOwnedCards.ParseFrom(bytedata);
                            List<OwnedCardInfo> listowned = new List<OwnedCardInfo>();
                            for (int i = 0; i < tmpSyncOwnedCards.ListCardCount; i++)
                            {
                                listowned.Add(tmpSyncOwnedCards.ListCardList[i]);
                            }
                            // A payload without any user id cannot be keyed and is discarded.
                            if (tmpSyncOwnedCards.UserIdCount > 0)
                            {
                                AddListOwnedCardInfo(tmpSyncOwnedCards.UserIdList[0], listowned);
                            }
                        }
                    }
                    break;
                }
            // level start
            case EGameDataType.EGDT_MutiMPVELevelStart:
                // Accepted in MPS_START on any client, whether owner or not.
                if (multiStatus == MultiPlayStatus.MPS_START)
                {
                    string pushdata = data.Data;
                    byte[] bytedata = Convert.FromBase64String(pushdata);
                    SyncOwnedCards tmpSyncOwnedCards = SyncOwnedCards.ParseFrom(bytedata);
                    List<long> listuserId = new List<long>();
                    List<OwnedCardInfo> listowned = new List<OwnedCardInfo>();
                    List<int> listZoneId = new List<int>();
                    for (int i = 0; i < tmpSyncOwnedCards.ListCardCount; i++)
                    {
                        listowned.Add(tmpSyncOwnedCards.ListCardList[i]);
                    }
                    for (int i = 0; i < tmpSyncOwnedCards.UserIdCount; i++)
                    {
                        listuserId.Add(tmpSyncOwnedCards.UserIdList[i]);
                    }
                    for (int i = 0; i < tmpSyncOwnedCards.ZoneIdCount; i++)
                    {
                        listZoneId.Add(tmpSyncOwnedCards.ZoneIdList[i]);
                    }
                    List<string> listnickname = new List<string>();
                    // Runs over the shorter of the card and user-id lists, and a user id not found
                    // among the members adds no nickname. For ids [A, B, C] with B missing from
                    // the member list, the nicknames are [nameA, nameC], so positions no longer
                    // line up with listuserId.
                    for (int i = 0; i < listowned.Count && i < listuserId.Count; i++)
                    {
                        for (int j = 0; j < listroomuser.Count; j++)
                        {
                            if (listuserId[i].Equals(listroomuser[j].UserId))
                            {
                                listnickname.Add(listroomuser[j].NickName);
                                break;
                            }
                        }
                    }

                    NRequest.RequestMPVELevelStart(listowned, listuserId, listnickname, listZoneId);
                }
                break;
        }
    }

    public void PushDismiss(string name, NRpcParams results)
    {
        DismissPushData data = DismissPushData.ParseFrom(results[0]);
        // A dismissal for another room leaves the list untouched, and even a matching one clears
        // only the member list, not the cards or status.
        if (data.RoomId.Equals(NGlobal.MGame.RoomID))
        {
            listroomuser.Clear();
        }
    }

    // player time out
    public void PushPlayerTimeOut(string name, NRpcParams results)
    {
        TimeOutPushData data = TimeOutPushData.ParseFrom(results[0]);
        // Before the game the user is simply removed from the room list; during the game the user
        // is recorded as a closed player under this client's own zone id.
        if (multiStatus != MultiPlayStatus.MPS_GAME)
        {
            CheckUserInfoList(data.UserId);
        }
        else
        {
            AddClosePlayer(data.UserId, NGlobal.MGame.GamePackage.ZoneID);
        }
    }

    // player offline
    public void PushClientCloseConnect(string name, NRpcParams results)
    {
        // Handled the same way as a timeout: removal from the member list before the game, a
        // closed-player record during it.
        ClientCloseConnectData data = ClientCloseConnectData.ParseFrom(results[0]);
        if (multiStatus != MultiPlayStatus.MPS_GAME)
        {
            CheckUserInfoList(data.UserId);
        }
        else
        {
            AddClosePlayer(data.UserId, NGlobal.MGame.GamePackage.ZoneID);
        }
    }

    /// <summary>
    /// A member matches only when both the user id and the zone id agree.
    /// </summary>
    public bool HaveUser(long userid, int zoneid)
    {
        for (int i = 0; i < listRoomUser.Count; i++)
        {
            if (listRoomUser[i].UserId == userid && listroomuser[i].ZoneId == zoneid)
            {
                return true;
            }
        }

        return false;
    }

    // kickout
    public void KickOut(long userid, int zoneid)
    {
        // The request is sent only for a user present in the local list, and the local removal
        // waits for the server's response.
        if (HaveUser(userid, zoneid))
        {
            NRequest.RequestKickOut(userid, zoneid, (MPVEKickOutResponse reponse) =>
            {
                CheckUserInfoList(reponse.UserId);
            });
        }
    }

    public void PushKickOut(string name, NRpcParams results)
    {
        if (multiStatus == MultiPlayStatus.MPS_NONE)
        {
            return;
        }

        MPVEKickOutResponse data = MPVEKickOutResponse.ParseFrom(results[0]);
        // Another user's kick only removes that user locally. When this client is the one kicked,
        // it clears the room id, resets all room state, goes back two views and shows a notice.
        if (data.UserId != NGlobal.MGame.UserID)
        {
            CheckUserInfoList(data.UserId);
        }
        else
        {
            NGlobal.MGame.RoomID = string.Empty;
            NGlobal.MGame.MPVEPackage.ResetData();
            NViewContainerBase.Instance.BackTwoView();

            NContainerLobby.Instance.CreateInfo(NManagerLanguage.TextByKeyAndValue("online_roomer_be_kickout"),
                                               EMessageType.EMT_ONEBTN, null, null);
        }
    }

    /// <summary>
    /// The first entry with the given id is handled: if it is the owner the whole list is cleared,
    /// otherwise only that entry is removed. Unknown ids change nothing.
    /// </summary>
    void CheckUserInfoList(long delectuserid)
    {
        for (int i = 0; i < listroomuser.Count; i++)
        {
            if (delectuserid == listroomuser[i].UserId)
            {
                if (NGlobal.MGame.MPVEPackage.RoomerId == delectuserid)
                {
                    listroomuser.Clear();
                    NDebug.Log("CheckUserInfoList! roomer exit");
                }
                else
                {
                    listroomuser.RemoveAt(i);
                    NDebug.Log("CheckUserInfoList! player exit");
                }
                break;
            }
        }
    }

    public void GetMyIp(Callback callback)
    {
        // get my ip
        NManagerPlatform.Instance.LoadWWWByTime(NGameConfig.MyIpUrl, (bool error, string ip) =>
        {
            if (!error)
            {
                string isip =
                    @"^(\d{1,2}|1\d\d|2[0-4]\d|25[0-5]).(\d{1,2}|1\d\d|2[0-4]\d|25[0-5]).(\d{1,2}|1\d\d|2[0-4]\d|25[0-5]).(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])$";
                if (System.Text.RegularExpressions.Regex.IsMatch(ip, @isip))
                {
                    NGlobal.MGame.GamePackage.MyIp = ip;
                }
                else
                {
                    NGlobal.MGame.GamePackage.MyIp = "0.0.0.0";
                }
                NGlobal.MNet.UpdateCommonData();
            }

            // The callback runs whether or not the load failed; on failure MyIp keeps its previous
            // value and the common data is not refreshed.
            callback();
        }, 3.0f);
    }

    /// <summary>
    /// Stores the response as-is without the address check, and passes the error flag on to the
    /// caller.
    /// </summary>
    public void GetMyIpEx(Callback<bool> callback)
    {
        // get my ip
        NManagerPlatform.Instance.LoadWWWByTime(NGameConfig.MyIpUrl, (bool error, string ip) =>
        {
            if (!error)
            {
                NGlobal.MGame.GamePackage.MyIp = ip;
                NGlobal.MNet.UpdateCommonData();
            }
            callback(error);

        }, 3.0f);
    }
}
