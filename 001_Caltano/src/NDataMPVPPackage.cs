// The game's versus-room package (MPVP): the room, its two players, each side's chosen cards and
// the room pushes, with Lua callbacks per room event.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using com.norbelio.common.proto.client;
using LuaInterface;

/// <summary>
/// Runs a two-seat room from creation to match start. CreateRoom or EnterRoom takes a seat and
/// registers the pushes, and StartSelect and the select push reach OnSelectStart, which loads the
/// choice list. ConfirmCardInfo and the EMPVPConfirmCard push fill each side, then StartWait and
/// the EMPVPWait push let the owner call Ready. OnReady takes the server's final sides, and
/// StartGame enters the battle, with each step reported to Lua through Fire.
/// </summary>
public class NDataMPVPPackage : NDataMultiPlayerPackage
{
    // Cards each side takes into the match.
    public const int CardCount = 4;

    /// <summary>
    /// The push names UnRegisterPush removes; they must stay the same set RegisterPush adds, or a
    /// handler would outlive the room.
    /// </summary>
    private static readonly string[] s_pPushNames = new string[]
    {
        "#EnterMPVPRoomResponse", "#ExitMPVPRoomResponse", "#DismissMPVPRoomResponse",
        "#StartMPVPSelectActorResponse", "#ReadyMPVPResponse", "#GameData",
        "#ClientCloseConnectData", "#SocketCloseLocalPush",
    };

    private string m_sRoomId = string.Empty;
    private MPVPTitle m_eRoomTitle = MPVPTitle.None;
    /// <summary>
    /// Maps each seat to its player; a seat with no entry is empty, which CanStart and PushExitRoom
    /// rely on.
    /// </summary>
    private Dictionary<MPVPTitle, SimplePlayerInfo> m_pPlayers = new Dictionary<MPVPTitle, SimplePlayerInfo>();
    /// <summary>
    /// Maps each seat to its chosen cards. Entries are made on first use by RoomCards, so sides are
    /// read through it.
    /// </summary>
    private Dictionary<MPVPTitle, List<OwnedCardInfo>> m_pRoomCards = new Dictionary<MPVPTitle, List<OwnedCardInfo>>();
    // The cards the server lets this player choose from.
    private List<OwnedCardInfo> m_pCardInfos = new List<OwnedCardInfo>();
    /// <summary>
    /// One Lua handler per event; RegisterEvent replaces any earlier one, and UnRegisterPush clears
    /// them all.
    /// </summary>
    private Dictionary<MPVPEventStatus, LuaFunction> m_pEvents = new Dictionary<MPVPEventStatus, LuaFunction>();
    /// <summary>
    /// Set by the first OnSelectStart, so the request reply and the select push, which both call
    /// it, load the choice list only once.
    /// </summary>
    private bool m_bSelecting = false;
    /// <summary>
    /// m_bWait is set by this player's StartWait and m_bOtherWait by the other player's EMPVPWait
    /// push; ReadyIfBothWait needs both.
    /// </summary>
    private bool m_bWait = false;
    private bool m_bOtherWait = false;

    public string RoomId
    {
        get { return m_sRoomId; }
        set { m_sRoomId = value; }
    }

    public MPVPTitle RoomTitle
    {
        get { return m_eRoomTitle; }
        set { m_eRoomTitle = value; }
    }

    public MPVPTitle RoomOtherTitle
    {
        // Outside a room the title is None, so this is None too.
        get
        {
            if (m_eRoomTitle == MPVPTitle.Owner)
            {
                return MPVPTitle.Guester;
            }
            if (m_eRoomTitle == MPVPTitle.Guester)
            {
                return MPVPTitle.Owner;
            }
            return MPVPTitle.None;
        }
    }

    public bool IsRoomOwner
    {
        get { return m_eRoomTitle == MPVPTitle.Owner; }
    }

    /// <summary>
    /// Clears the room state and the base's closed-player cache, but keeps the Lua handlers and the
    /// registered pushes; UnRegisterPush drops those.
    /// </summary>
    public override void ResetData()
    {
        base.ResetData();
        m_sRoomId = string.Empty;
        m_eRoomTitle = MPVPTitle.None;
        m_pPlayers.Clear();
        m_pRoomCards.Clear();
        m_pCardInfos.Clear();
        m_bSelecting = false;
        m_bWait = false;
        m_bOtherWait = false;
    }

    public void InitStatus()
    {
        ResetData();
    }

    // A player needs a full side of cards to play.
    public bool CanMPVP()
    {
        return NGlobal.MGame.CardInfoPackage.GetOwnedCards().Count >= CardCount;
    }

    // Both seats are taken.
    public bool CanStart()
    {
        return m_pPlayers.ContainsKey(MPVPTitle.Owner) && m_pPlayers.ContainsKey(MPVPTitle.Guester);
    }

    public bool IsSelectOver()
    {
        // For example, an owner with 4 cards and a guest with 3 gives false.
        return RoomCards(MPVPTitle.Owner).Count >= CardCount && RoomCards(MPVPTitle.Guester).Count >= CardCount;
    }

    public ArrayList GetCardInfos()
    {
        // Returns a new ArrayList for Lua, so changes to it leave m_pCardInfos alone.
        return new ArrayList(m_pCardInfos);
    }

    public SimplePlayerInfo GetPlayerInfo(MPVPTitle title)
    {
        SimplePlayerInfo info = null;
        m_pPlayers.TryGetValue(title, out info);
        return info;
    }

    public OwnedCardInfo GetLastRoomCard(MPVPTitle title)
    {
        List<OwnedCardInfo> cards = RoomCards(title);
        return cards.Count > 0 ? cards[cards.Count - 1] : null;
    }

    public OwnedCardInfo GetRoomCard(MPVPTitle title, int index)
    {
        List<OwnedCardInfo> cards = RoomCards(title);
        // An index outside 0..Count-1 gives null instead of throwing.
        return (index >= 0 && index < cards.Count) ? cards[index] : null;
    }

    public bool CanAddRoomCard()
    {
        return RoomCards(m_eRoomTitle).Count < CardCount;
    }

    public bool IsConfirmCardId(MPVPTitle title, int cardId)
    {
        // Matches by ActorId, so two cards of the same actor count as one choice.
        return RoomCards(title).Exists(card => card.ActorId == cardId);
    }

    // Takes a card into this player's side and tells the other player.
    public void ConfirmCardInfo(OwnedCardInfo card)
    {
        // A full side or an actor already chosen adds nothing and sends nothing.
        if (!CanAddRoomCard() || IsConfirmCardId(m_eRoomTitle, card.ActorId))
        {
            return;
        }
        RoomCards(m_eRoomTitle).Add(card);
        // The card travels as Base64 of its protobuf bytes, and PushGameData on the other client
        // decodes it.
        NRequest.RequestGamePush(NGlobal.MGame.UserID, EGameDataType.EMPVPConfirmCard,
            Convert.ToBase64String(card.ToByteArray()), null, RoomGameType.RGT_MPVP);
    }

    public int GetCardsFightNumber(MPVPTitle title)
    {
        return RoomCards(title).Sum(card => card.FightNum);
    }

    public int GetCardsHP(MPVPTitle title)
    {
        return (int)RoomCards(title).Sum(card => card.Blood);
    }

    // A card not chosen yet, picked at random (for a player whose time ran out); null if none.
    public OwnedCardInfo GetRandomFightNumber()
    {
        List<OwnedCardInfo> cards = FreeCards();
        if (cards.Count == 0)
        {
            return null;
        }
        // Unity's integer Range excludes its upper bound, so any index from 0 to Count-1 can come
        // out.
        return cards[UnityEngine.Random.Range(0, cards.Count)];
    }

    // The strongest card not chosen yet; null if none.
    public OwnedCardInfo GetMaxFightNumber()
    {
        List<OwnedCardInfo> cards = FreeCards();
        OwnedCardInfo best = null;
        for (int i = 0; i < cards.Count; i++)
        {
            // Strict greater-than keeps the first of equal cards: 900, 1200, 1200 gives the first
            // 1200.
            if (best == null || cards[i].FightNum > best.FightNum)
            {
                best = cards[i];
            }
        }
        return best;
    }

    public void RegisterEvent(MPVPEventStatus status, LuaFunction func)
    {
        m_pEvents[status] = func;
    }

    public void UnRegisterPush()
    {
        for (int i = 0; i < s_pPushNames.Length; i++)
        {
            NGlobal.MNet.RemovePush(s_pPushNames[i], NManagerNet.ENetType.Game);
        }
        m_pEvents.Clear();
    }

    public void CreateRoom(LuaFunction callback)
    {
        // In the reply, the reset first clears any earlier room. This player then takes the owner
        // seat from its own game data, since no player list comes back, and pushes are registered
        // before Lua hears of the room.
        NRequest.CreateMPVPRoom((string roomId) =>
        {
            ResetData();
            m_sRoomId = roomId;
            m_eRoomTitle = MPVPTitle.Owner;
            m_pPlayers[MPVPTitle.Owner] = MyPlayerInfo();
            NGlobal.MGame.RoomID = roomId;
            RegisterPush();
            if (callback != null)
            {
                callback.Call(roomId);
            }
        });
    }

    public void EnterRoom(string roomId, LuaFunction callback)
    {
        NRequest.EnterMPVPRoom(roomId, (EnterMPVPRoomResponse response) =>
        {
            ResetData();
            m_sRoomId = roomId;
            m_eRoomTitle = MPVPTitle.Guester;
            // The guest learns both seats from the server's reply.
            SetPlayers(response);
            NGlobal.MGame.RoomID = roomId;
            RegisterPush();
            if (callback != null)
            {
                callback.Call();
            }
        });
    }

    // The owner opens card selection for both players.
    public void StartSelect()
    {
        NRequest.StartMPVPSelectActor(OnSelectStart);
    }

    // This player has chosen; once both have, the owner readies the match.
    public void StartWait()
    {
        m_bWait = true;
        NRequest.RequestGamePush(NGlobal.MGame.UserID, EGameDataType.EMPVPWait, string.Empty, null, RoomGameType.RGT_MPVP);
        ReadyIfBothWait();
    }

    public void Ready()
    {
        // Only ActorIds are sent. The cards of both sides come back in the reply that OnReady
        // reads, the same handler the #ReadyMPVPResponse push calls.
        List<int> ownerIds = RoomCards(MPVPTitle.Owner).Select(card => card.ActorId).ToList();
        List<int> guestIds = RoomCards(MPVPTitle.Guester).Select(card => card.ActorId).ToList();
        NRequest.ReadyMPVP(ownerIds, guestIds, OnReady);
    }

    // Enters the match: the owner plays the attack side.
    public void StartGame()
    {
        SimplePlayerInfo owner = GetPlayerInfo(MPVPTitle.Owner);
        SimplePlayerInfo guest = GetPlayerInfo(MPVPTitle.Guester);
        LevelSceneData data = new LevelSceneData();
        data.gameType = EGameType.EGT_MPVP;
        data.playerCardInfo = RoomCards(MPVPTitle.Owner);
        data.enemyPlayerCardInfo = RoomCards(MPVPTitle.Guester);
        // The three lists share one order: index 0 is the owner and index 1 the guest.
        data.userids = new List<long> { owner.UserId, guest.UserId };
        data.usernames = new List<string> { owner.NickName, guest.NickName };
        data.zoneIds = new List<int> { owner.ZoneId, guest.ZoneId };
        NGlobal.MGame.RoomID = m_sRoomId;
        NRequest.RequestMPVPEnter(NGlobal.MGame.UserID, m_sRoomId, (int error, NRpcParams results) =>
        {
            // A nonzero error leaves the player in the room, and nothing further happens here.
            if (error == 0)
            {
                NRequest.StartGame(data);
            }
        });
    }

    // The owner dismisses the room (callback true), a guest leaves it (callback false).
    public void CancelRoom(Callback<bool> callback)
    {
        // Read before leaving, because the ResetData inside leave sets the title to None and
        // IsRoomOwner would then be false.
        bool bOwner = IsRoomOwner;
        Callback leave = () =>
        {
            UnRegisterPush();
            ResetData();
            NGlobal.MGame.RoomID = string.Empty;
            if (callback != null)
            {
                callback(bOwner);
            }
        };
        if (bOwner)
        {
            NRequest.DismissMPVPRoom(leave);
        }
        else
        {
            NRequest.ExitMPVPRoom(leave);
        }
    }

    private void RegisterPush()
    {
        NGlobal.MNet.RegisterPush("#EnterMPVPRoomResponse", PushEnterRoom, NManagerNet.ENetType.Game);
        NGlobal.MNet.RegisterPush("#ExitMPVPRoomResponse", PushExitRoom, NManagerNet.ENetType.Game);
        NGlobal.MNet.RegisterPush("#DismissMPVPRoomResponse", PushDismissRoom, NManagerNet.ENetType.Game);
        NGlobal.MNet.RegisterPush("#StartMPVPSelectActorResponse", (name, results) => OnSelectStart(), NManagerNet.ENetType.Game);
        NGlobal.MNet.RegisterPush("#ReadyMPVPResponse", (name, results) => OnReady(ReadyMPVPResponse.ParseFrom(results[0])), NManagerNet.ENetType.Game);
        NGlobal.MNet.RegisterPush("#GameData", PushGameData, NManagerNet.ENetType.Game);
        // A server close and a local socket close both report SocketClose.
        NGlobal.MNet.RegisterPush("#ClientCloseConnectData", (name, results) => Fire(MPVPEventStatus.SocketClose), NManagerNet.ENetType.Game);
        NGlobal.MNet.RegisterPush("#SocketCloseLocalPush", (name, results) => Fire(MPVPEventStatus.SocketClose), NManagerNet.ENetType.Game);
    }

    private void PushEnterRoom(string name, NRpcParams results)
    {
        // The pushed room state refills the seats, which is how the owner learns its guest.
        SetPlayers(EnterMPVPRoomResponse.ParseFrom(results[0]));
        Fire(MPVPEventStatus.EnterRoom);
    }

    private void PushExitRoom(string name, NRpcParams results)
    {
        // The guest left: its seat and side are removed while the owner's stay, so the room waits
        // for a new guest.
        m_pPlayers.Remove(MPVPTitle.Guester);
        m_pRoomCards.Remove(MPVPTitle.Guester);
        Fire(MPVPEventStatus.ExitRoom);
    }

    private void PushDismissRoom(string name, NRpcParams results)
    {
        // Fired before UnRegisterPush, which clears m_pEvents; in the other order the Lua handler
        // would never run.
        Fire(MPVPEventStatus.DimissRoom);
        UnRegisterPush();
        ResetData();
    }

    private void PushGameData(string name, NRpcParams results)
    {
        GameData data = GameData.ParseFrom(results[0]);
        // Other data types are ignored here.
        if (data.DataType == EGameDataType.EMPVPConfirmCard)
        {
            OwnedCardInfo card = OwnedCardInfo.ParseFrom(Convert.FromBase64String(data.Data));
            // A repeated card is not added again, but OtherConfirm still fires with it.
            if (!IsConfirmCardId(RoomOtherTitle, card.ActorId))
            {
                RoomCards(RoomOtherTitle).Add(card);
            }
            Fire(MPVPEventStatus.OtherConfirm, card);
        }
        else if (data.DataType == EGameDataType.EMPVPWait)
        {
            m_bOtherWait = true;
            ReadyIfBothWait();
        }
    }

    private void OnSelectStart()
    {
        // Stays a no-op until ResetData clears the flag.
        if (m_bSelecting)
        {
            return;
        }
        m_bSelecting = true;
        Fire(MPVPEventStatus.ReadySelectActor);
        NRequest.SyncMPVPCards((SyncMPVPCardsResponse response) =>
        {
            // The server's list replaces the whole choice list before SyncCards fires.
            m_pCardInfos = response.PvpCardInfoList.ToList();
            Fire(MPVPEventStatus.SyncCards);
        });
    }

    // The server's lists of both sides are the ones the match uses.
    private void OnReady(ReadyMPVPResponse response)
    {
        m_pRoomCards[MPVPTitle.Owner] = response.RoomOwnerCardsList.ToList();
        m_pRoomCards[MPVPTitle.Guester] = response.RoomGuestCardsList.ToList();
        Fire(MPVPEventStatus.Ready);
    }

    private void ReadyIfBothWait()
    {
        // Only the owner sends Ready. For example, if the guest waits first, the owner's EMPVPWait
        // push sets m_bOtherWait, and the owner's own StartWait later finds both flags and calls
        // Ready; in the other order, the push makes the call.
        if (m_bWait && m_bOtherWait && IsRoomOwner)
        {
            Ready();
        }
    }

    private void SetPlayers(EnterMPVPRoomResponse response)
    {
        m_pPlayers[MPVPTitle.Owner] = response.RoomOwner;
        // The guest seat is set only for a guest with a nonzero UserId; otherwise an existing
        // guest entry stays.
        if (response.RoomGuest != null && response.RoomGuest.UserId != 0)
        {
            m_pPlayers[MPVPTitle.Guester] = response.RoomGuest;
        }
    }

    private SimplePlayerInfo MyPlayerInfo()
    {
        // Built from this player's game data for the owner seat, where no server reply supplies
        // it.
        SimplePlayerInfo.Builder builder = SimplePlayerInfo.CreateBuilder();
        builder.UserId = NGlobal.MGame.UserID;
        builder.NickName = NGlobal.MGame.NickName;
        builder.Icon = NGlobal.MGame.IconName;
        builder.Iconkuang = NGlobal.MGame.IconKuang;
        builder.ZoneId = NGlobal.MGame.GamePackage.ZoneID;
        return builder.Build();
    }

    private List<OwnedCardInfo> RoomCards(MPVPTitle title)
    {
        List<OwnedCardInfo> cards = null;
        // A missing side is created empty and stored, so callers can add to the returned list;
        // reading any title, even None, creates an entry.
        if (!m_pRoomCards.TryGetValue(title, out cards))
        {
            cards = new List<OwnedCardInfo>();
            m_pRoomCards[title] = cards;
        }
        return cards;
    }

    private List<OwnedCardInfo> FreeCards()
    {
        // The choice list without the actors this player has already taken.
        return m_pCardInfos.Where(card => !IsConfirmCardId(m_eRoomTitle, card.ActorId)).ToList();
    }

    private void Fire(MPVPEventStatus status, params object[] args)
    {
        LuaFunction func = null;
        // A status with no handler does nothing, and args become the Lua function's arguments.
        if (m_pEvents.TryGetValue(status, out func) && func != null)
        {
            func.Call(args);
        }
    }
}
