using UnityEngine; 
using System.Collections;
using System.Collections.Generic;

using com.norbelio.common.proto.client; 

/// <summary>
/// Co-op room lobby. A one-second poll redraws teammates' cards and the start button, and leaves
/// the lobby when the room empties or a started match can begin.
/// </summary>
public class UIOnLineTeam : NViewBase
{
    public NUIWidgetTeamCardInfo[] cardInfo; 
    public UISprite[] cardPos;
    public UIButton startGame; 

    public override void  OpenPanel(NIntent panelData)
    {
        base.OpenPanel(panelData);

        // Reset to ready on every open so a status left over from an earlier room cannot trigger
        // the start branch at once.
        NGlobal.MGame.MPVEPackage.multiStatus = MultiPlayStatus.MPS_READY;

        StartCoroutine(UpdateCoroutine());
    }

    public override void  ClosePanel()
    {
        base.ClosePanel();

        // Stops the polling loop; without this it would keep reading room state and opening
        // dialogs after the panel is gone.
        StopAllCoroutines();
    }

    /// <summary>
    /// Each pass checks, in order: room dismissed, host started with nobody else, host started and
    /// can enter. Any of these ends the loop; otherwise the view is redrawn and the loop waits one
    /// second.
    /// </summary>
    public IEnumerator UpdateCoroutine()
    {
        while (true)
        {
            // An empty member list means the room was dismissed. Room state is cleared before the
            // notice so nothing reads a dead room.
            if (NGlobal.MGame.MPVEPackage.listRoomUser.Count == 0)
            {
                NContainerLobby.Instance.CloseWait();
                NGlobal.MGame.RoomID = string.Empty;
                NGlobal.MGame.MPVEPackage.ResetData();

                NContainerLobby.Instance.CreateInfo(NManagerLanguage.TextByKeyAndValue("online_push_dismiss"),
                                   EMessageType.EMT_ONEBTN, delegate { 
                                        NContainerLobby.Instance.BackTwoView();
                                   }, null);
                yield break;
            }

            // Only the host builds and sends the match data. Other members keep polling until
            // their own room state changes.
            if (NGlobal.MGame.MPVEPackage.IsRoomer && NGlobal.MGame.MPVEPackage.multiStatus == MultiPlayStatus.MPS_START)
            {
                // A host alone cannot start. Room state is cleared only when the notice is
                // confirmed, so the loop has to stop here or it would show the notice again each
                // second.
                if (NGlobal.MGame.MPVEPackage.listRoomUser.Count == 1)
                {
                    NContainerLobby.Instance.CloseWait();
                    string value = NManagerLanguage.TextByKeyAndValue("online_roomer_oneplayer");
                    NContainerLobby.Instance.CreateInfo(value , 
                        EMessageType.EMT_ONEBTN, delegate
                        {
                            NGlobal.MGame.RoomID = string.Empty;
                            NGlobal.MGame.MPVEPackage.ResetData(); 
                            NContainerLobby.Instance.BackView();  
                        }, null);
                    yield break;
                }

                // When this returns false the loop redraws and checks again next second, so the
                // host keeps retrying until every member's cards have arrived.
                bool canEnterGame = EnterGameCheckData();
                if (canEnterGame)
                {
                    yield break;
                }
            }

            UpdateTeamCardInfo();
            UpdateStartButton();

            yield return new WaitForSeconds(1f);
        }
    }

    /// <summary>
    /// Fills four card slots from one to four members. Each member's first card goes in slots from
    /// 0, and leftover slots take a second card from earlier members at half alpha. With 2 members:
    /// A1, B1, A2, B2. With 3: A1, B1, C1, A2. Assumes every member has at least one card, and two
    /// cards where a second is shown.
    /// </summary>
    public void UpdateTeamCardInfo()
    {
        List<RoomUserInfo> members = NGlobal.MGame.MPVEPackage.listRoomUser;

        List<List<RoomGamePlayerCardInfo>> men = new List<List<RoomGamePlayerCardInfo>>();
        int memberCount = 0;
        for (int index = 0; index < members.Count; index++)
        {
            memberCount++;
            RoomUserInfo member = members[index];
            List<RoomGamePlayerCardInfo> cardinfo = new List<RoomGamePlayerCardInfo>();
            for (int subIndex = 0; subIndex < member.RoomGamePlayerCardInfoCount; subIndex++)
            {
                cardinfo.Add(member.RoomGamePlayerCardInfoList[subIndex]);
            }
            men.Add(cardinfo);
        }

        // A lone member shows only slot 0. The other slots are cleared and hidden.
        if (memberCount.Equals(1))
        {
            cardPos[0].spriteName = "c3bg45";
            cardPos[1].spriteName = "c3bg46";
            cardPos[2].spriteName = "c3bg47";
            cardPos[3].spriteName = "c3bg48";

            RoomUserInfo man = members[0];
            cardInfo[0].SetData(men[0][0], man.NickName);
            cardPos[0].gameObject.SetActive(true);
            cardPos[0].alpha = 1f;

            for (int index = 1; index < cardInfo.Length; index++)
            {
                cardInfo[index].ResetActorIcon();
                cardInfo[index].Reset();
            }

            for (int index = 1; index < cardInfo.Length; index++)
            {
                cardPos[index].gameObject.SetActive(false);
                cardPos[index].alpha = 1f;
            }
        }
        else if (memberCount.Equals(2))
        {
            // The sprite pattern tracks the owner of each slot, so slots 2 and 3 reuse the
            // backgrounds of members 0 and 1.
            cardPos[0].spriteName = "c3bg45";
            cardPos[1].spriteName = "c3bg46";
            cardPos[2].spriteName = "c3bg45";
            cardPos[3].spriteName = "c3bg46";

            for (int index = 0; index < cardInfo.Length; index++)
            {
                cardPos[index].gameObject.SetActive(true);
            }

            cardPos[0].alpha = 1f;
            cardPos[1].alpha = 1f;
            cardPos[2].alpha = .5f;
            cardPos[3].alpha = .5f;

            RoomUserInfo man1 = members[0];
            RoomUserInfo man2 = members[1];
            cardInfo[0].SetData(men[0][0], man1.NickName);
            cardInfo[1].SetData(men[1][0], man2.NickName);
            cardInfo[2].Reset();
            // Reset before SetData so the slot drops the nickname and state of a previous owner.
            // Second cards carry no name.
            cardInfo[2].SetData(men[0][1], string.Empty);
            cardInfo[3].Reset();
            cardInfo[3].SetData(men[1][1], string.Empty);
        }
        else if (memberCount.Equals(3))
        {
            cardPos[0].spriteName = "c3bg45";
            cardPos[1].spriteName = "c3bg46";
            cardPos[2].spriteName = "c3bg47";
            cardPos[3].spriteName = "c3bg45";

            for (int index = 0; index < cardInfo.Length; index++)
            {
                cardPos[index].gameObject.SetActive(true);
            }

            cardPos[0].alpha = 1f;
            cardPos[1].alpha = 1f;
            cardPos[2].alpha = 1f;
            cardPos[3].alpha = .5f;

            RoomUserInfo man1 = members[0];
            RoomUserInfo man2 = members[1]; 
            RoomUserInfo man3 = members[2];
            cardInfo[0].SetData(men[0][0], man1.NickName);
            cardInfo[1].SetData(men[1][0], man2.NickName);
            cardInfo[2].SetData(men[2][0], man3.NickName);
            cardInfo[3].Reset();
            cardInfo[3].SetData(men[0][1], string.Empty);
        }
        else
        {
            // Any other count is treated as four. This indexes members 0 to 3, so it needs at
            // least four members and uses no more than four.
            RoomUserInfo man = null;
            for (int index = 0; index < 4; index++)
            {
                man = members[index];
                cardInfo[index].SetData(men[index][0], man.NickName);
            }
            cardPos[0].spriteName = "c3bg45";
            cardPos[1].spriteName = "c3bg46";
            cardPos[2].spriteName = "c3bg47";
            cardPos[3].spriteName = "c3bg48";

            for (int index = 0; index < cardInfo.Length; index++)
            {
                cardPos[index].gameObject.SetActive(true);
                cardPos[index].alpha = 1f;
            }
        }
    }

    public void UpdateStartButton()
    {
        // Only the host sees the button, and it stays disabled until a second member has joined.
        startGame.gameObject.SetActive(NGlobal.MGame.MPVEPackage.IsRoomer);
        startGame.isEnabled = NGlobal.MGame.MPVEPackage.IsRoomer && NGlobal.MGame.MPVEPackage.listRoomUser.Count > 1;
    }

    public void EnterTeamGame()
    {
        // Owned cards are cleared before the request so the start check only uses card data that
        // arrives for this start.
        NGlobal.MGame.MPVEPackage.dictOwnedCards.Clear();
        NRequest.StartRoomGame();
    }

    public void CancelTeamGame()
    {
        // The callback gets whether the caller owned the room. The host goes back one view and a
        // member goes back two, each after local room state is cleared.
        NGlobal.MGame.MPVEPackage.CancelRoom(roomOwner => {
            NGlobal.MGame.RoomID = string.Empty;
            NGlobal.MGame.MPVEPackage.ResetData();

            if (roomOwner)
            {
                NContainerLobby.Instance.BackView();
                NContainerLobby.Instance.CreateInfo(NManagerLanguage.TextByKeyAndValue("online_roomer_dismiss"),
                                   EMessageType.EMT_ONEBTN, null, null);
            }
            else
            {
                NViewContainerBase.Instance.BackTwoView(); 
                NContainerLobby.Instance.CreateInfo(NManagerLanguage.TextByKeyAndValue("online_roomer_exit"),
                                   EMessageType.EMT_ONEBTN, null, null);
            }
        });   
    }

    /// <summary>
    /// Once every member's owned cards are known, builds the slot order used in the lobby, pushes
    /// it to the room as base64, marks the game started and asks for the level start. The three
    /// parallel lists must stay aligned by slot. Slot k holds the user id, card and zone of the
    /// same member, and nickNames follows the same order.
    /// </summary>
    public bool EnterGameCheckData()
    {
        bool canEnterGame = NGlobal.MGame.MPVEPackage.CanEnterGame();
        if (canEnterGame)
        {
            List<RoomUserInfo> roomUserInfos = NGlobal.MGame.MPVEPackage.listRoomUser;
            Dictionary<long, List<OwnedCardInfo>> ownedCards = NGlobal.MGame.MPVEPackage.dictOwnedCards;

            List<string> nickNames = new List<string>();

            SyncOwnedCards.Builder builderSyncOwnedCards = SyncOwnedCards.CreateBuilder();
            // Two members: slots are A, B, A, B, using each member's first and second owned cards.
            if (roomUserInfos.Count.Equals(2))
            {
                // Throws if a member's cards have not been stored under their user id, so
                // CanEnterGame must confirm every entry first.
                List<OwnedCardInfo> ownedCard1 = ownedCards[roomUserInfos[0].UserId];
                List<OwnedCardInfo> ownedCard2 = ownedCards[roomUserInfos[1].UserId];

                builderSyncOwnedCards.UserIdList.Add(roomUserInfos[0].UserId);
                builderSyncOwnedCards.UserIdList.Add(roomUserInfos[1].UserId);
                builderSyncOwnedCards.UserIdList.Add(roomUserInfos[0].UserId);
                builderSyncOwnedCards.UserIdList.Add(roomUserInfos[1].UserId);

                builderSyncOwnedCards.ListCardList.Add(ownedCard1[0]);
                builderSyncOwnedCards.ListCardList.Add(ownedCard2[0]);
                builderSyncOwnedCards.ListCardList.Add(ownedCard1[1]);
                builderSyncOwnedCards.ListCardList.Add(ownedCard2[1]);

                builderSyncOwnedCards.ZoneIdList.Add(roomUserInfos[0].ZoneId);
                builderSyncOwnedCards.ZoneIdList.Add(roomUserInfos[1].ZoneId);
                builderSyncOwnedCards.ZoneIdList.Add(roomUserInfos[0].ZoneId);
                builderSyncOwnedCards.ZoneIdList.Add(roomUserInfos[1].ZoneId);

                nickNames.Add(roomUserInfos[0].NickName);
                nickNames.Add(roomUserInfos[1].NickName);
                nickNames.Add(roomUserInfos[0].NickName);
                nickNames.Add(roomUserInfos[1].NickName);
            }
            else if (roomUserInfos.Count.Equals(3))
            {
                List<OwnedCardInfo> ownedCard1 = ownedCards[roomUserInfos[0].UserId];
                List<OwnedCardInfo> ownedCard2 = ownedCards[roomUserInfos[1].UserId];
                List<OwnedCardInfo> ownedCard3 = ownedCards[roomUserInfos[2].UserId];

                builderSyncOwnedCards.UserIdList.Add(roomUserInfos[0].UserId);
                builderSyncOwnedCards.UserIdList.Add(roomUserInfos[1].UserId);
                builderSyncOwnedCards.UserIdList.Add(roomUserInfos[0].UserId);
                builderSyncOwnedCards.UserIdList.Add(roomUserInfos[2].UserId);

                builderSyncOwnedCards.ListCardList.Add(ownedCard1[0]);
                builderSyncOwnedCards.ListCardList.Add(ownedCard2[0]);
                builderSyncOwnedCards.ListCardList.Add(ownedCard1[1]);
                builderSyncOwnedCards.ListCardList.Add(ownedCard3[0]);

                builderSyncOwnedCards.ZoneIdList.Add(roomUserInfos[0].ZoneId);
                builderSyncOwnedCards.ZoneIdList.Add(roomUserInfos[1].ZoneId);
                builderSyncOwnedCards.ZoneIdList.Add(roomUserInfos[0].ZoneId);
                builderSyncOwnedCards.ZoneIdList.Add(roomUserInfos[2].ZoneId);

                nickNames.Add(roomUserInfos[0].NickName);
                nickNames.Add(roomUserInfos[1].NickName);
                nickNames.Add(roomUserInfos[0].NickName);
                nickNames.Add(roomUserInfos[2].NickName);
            }
            else
            {
                List<OwnedCardInfo> ownedCard1 = ownedCards[roomUserInfos[0].UserId];
                List<OwnedCardInfo> ownedCard2 = ownedCards[roomUserInfos[1].UserId];
                List<OwnedCardInfo> ownedCard3 = ownedCards[roomUserInfos[2].UserId];
                List<OwnedCardInfo> ownedCard4 = ownedCards[roomUserInfos[3].UserId];

                builderSyncOwnedCards.UserIdList.Add(roomUserInfos[0].UserId);
                builderSyncOwnedCards.UserIdList.Add(roomUserInfos[1].UserId);
                builderSyncOwnedCards.UserIdList.Add(roomUserInfos[2].UserId);
                builderSyncOwnedCards.UserIdList.Add(roomUserInfos[3].UserId);

                builderSyncOwnedCards.ListCardList.Add(ownedCard1[0]);
                builderSyncOwnedCards.ListCardList.Add(ownedCard2[0]);
                builderSyncOwnedCards.ListCardList.Add(ownedCard3[0]);
                builderSyncOwnedCards.ListCardList.Add(ownedCard4[0]);

                builderSyncOwnedCards.ZoneIdList.Add(roomUserInfos[0].ZoneId);
                builderSyncOwnedCards.ZoneIdList.Add(roomUserInfos[1].ZoneId);
                builderSyncOwnedCards.ZoneIdList.Add(roomUserInfos[2].ZoneId);
                builderSyncOwnedCards.ZoneIdList.Add(roomUserInfos[3].ZoneId);

                nickNames.Add(roomUserInfos[0].NickName);
                nickNames.Add(roomUserInfos[1].NickName);
                nickNames.Add(roomUserInfos[2].NickName);
                nickNames.Add(roomUserInfos[3].NickName);
            }

            //存储所有人的卡牌数据，进行关卡播报
            // Sent as the level start the members' NDataMPVEPackage.PullData reads.
            byte[] byteArray = builderSyncOwnedCards.BuildPartial().ToByteArray();
            string strBytes = System.Convert.ToBase64String(byteArray);
            NRequest.RequestGamePush(NGlobal.MGame.UserID, EGameDataType.EGDT_MutiMPVELevelStart, strBytes, null, RoomGameType.RGT_OS);

            // The status is set before the level start so later polls do not take the start branch
            // again.
            NGlobal.MGame.MPVEPackage.multiStatus = MultiPlayStatus.MPS_GAME;
           
            List<long> userIds = new List<long>();
            List<OwnedCardInfo> builderCardinfos = new List<OwnedCardInfo>();
            List<int> userZoneIds = new List<int>();

            // The builder's lists are copied into plain lists for the request, keeping the same
            // slot order.
            for (int index = 0; index < builderSyncOwnedCards.ListCardCount; index++)
            {
                builderCardinfos.Add(builderSyncOwnedCards.ListCardList[index]);
            }

            for (int index = 0; index < builderSyncOwnedCards.UserIdCount; index++)
            {
                userIds.Add(builderSyncOwnedCards.UserIdList[index]);
            }
            for (int index = 0; index < builderSyncOwnedCards.ZoneIdCount; index++)
            {
                userZoneIds.Add(builderSyncOwnedCards.ZoneIdList[index]);
            }
 
            NRequest.RequestMPVELevelStart(builderCardinfos, userIds, nickNames, userZoneIds);
        }

        return canEnterGame;
    }

    /// <summary>
    /// Host only. The index of the clicked card widget maps to a member index, so only slots 0 to
    /// memberCount-1 can kick. Second-card slots for a 2- or 3-member room map past the end and are
    /// ignored.
    /// </summary>
    public void OnKickOutPlayer(GameObject obj)
    {
        if (!NGlobal.MGame.MPVEPackage.IsRoomer)
        {
            return;
        }

        long userid = 0;
        int zoneid = 0;
        int objectIndex = -1;
        for (int index = 0; index < cardInfo.Length; index++)
        {
            if (cardInfo[index].gameObject == obj)
            {
                objectIndex = index;
                break;
            }
        }

        List<RoomUserInfo> members = NGlobal.MGame.MPVEPackage.listRoomUser;

        // A clicked widget not in cardInfo leaves -1. This passes the check and is caught below.
        if (objectIndex >= members.Count)
        {
            return;
        }

        if (objectIndex != -1) 
        {
            userid = members[objectIndex].UserId;
            zoneid = members[objectIndex].ZoneId;
            string value = NManagerLanguage.TextByKeyAndValue("online_roomer_kickout", members[objectIndex].NickName);
            NContainerLobby.Instance.CreateInfo(value, EMessageType.EMT_TWOBTN, delegate 
                {
                    NGlobal.MGame.MPVEPackage.KickOut(userid, zoneid);
                }, null);
       }
    }
}
