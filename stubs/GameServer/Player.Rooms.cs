// Stand-in for the game server's players and online rooms: a player per login name (each with its own
// user id; the first name logged in keeps the first player), and the versus rooms (MPVP) they share:
// an owner and a guest, each side's four cards, the relayed game data, and the fight's start and end,
// each pushed to the room's other member.
using System;
using System.Collections.Generic;
using com.norbelio.common.proto.client;

public partial class Player
{
    private class MpvpRoom
    {
        public string Id;
        public Player Owner;
        public Player Guest;
        public bool Started;
        public int StartTime;
        public readonly HashSet<long> Entered = new HashSet<long>();
    }

    // What the players of one server share: the players by name and by id, the rooms, the last card id given.
    private partial class World
    {
        public readonly Dictionary<string, Player> PlayersByName = new Dictionary<string, Player>();
        public readonly Dictionary<long, Player> PlayersById = new Dictionary<long, Player>();
        public readonly Dictionary<string, MpvpRoom> MpvpRooms = new Dictionary<string, MpvpRoom>();
        public int NextRoom = 12345678;
        public int LastCardId = 0;
    }

    private World m_world;
    private MpvpRoom m_mpvpRoom;

    /// <summary>
    /// The player a request is for: a login by its name, anything else by the user id its header
    /// carries; the first player when neither is known.
    /// </summary>
    public static Player ForRequest(Player first, string name, byte[] request, MessageHeaderInfo userInfo)
    {
        string login = null;
        try
        {
            if (name == "Login")
            {
                LoginRequest parsed = LoginRequest.ParseFrom(request);
                login = parsed.HasNickName ? parsed.NickName : parsed.XdId;
            }
            else if (name == "XDLogin")
            {
                login = XDLoginRequest.ParseFrom(request).XdId;
            }
            else if (name == "GuestLogin")
            {
                login = GuestLoginRequest.ParseFrom(request).Uuid;
            }
        }
        catch (Google.ProtocolBuffers.InvalidProtocolBufferException)
        {
        }
        if (first.m_world == null)
        {
            first.m_world = new World();
            first.m_world.PlayersById[first.m_userId] = first;
        }
        World world = first.m_world;
        lock (world)
        {
            if (login != null)
            {
                Player player;
                if (world.PlayersByName.TryGetValue(login, out player))
                {
                    return player;
                }
                if (world.PlayersByName.Count == 0)
                {
                    player = first;
                }
                else
                {
                    player = new Player(first.m_gamePort, first.m_dataDir, world);
                    player.DaySeconds = first.DaySeconds;
                    player.WarSeconds = first.WarSeconds;
                    player.SetUserId(first.m_userId + world.PlayersByName.Count);
                    world.PlayersById[player.m_userId] = player;
                }
                world.PlayersByName[login] = player;
                return player;
            }
            Player known;
            if (userInfo != null && world.PlayersById.TryGetValue(userInfo.UserId, out known))
            {
                return known;
            }
            return first;
        }
    }

    private static readonly HashSet<string> s_gameRpcs = new HashSet<string>
    {
        "CreateMPVPRoom", "EnterMPVPRoom", "StartMPVPSelectActor", "SyncMPVPCards", "ReadyMPVP", "MPVPEnter",
        "SyncMPVPSec", "MPVPLevelEnd", "DismissMPVPRoom", "ExitMPVPRoom", "GamePush", "QuitRoomGame",
        "RoomGameList", "EnterRoom",
        "CreateRoom", "StartRoomGame", "MPVEEnter",
    };

    // A request the client sends on its game socket.
    public static bool IsGameRpc(string name)
    {
        return s_gameRpcs.Contains(name);
    }

    private void SetUserId(long userId)
    {
        m_userId = userId;
        for (int i = 0; i < m_cards.Count; i++)
        {
            m_cards[i] = m_cards[i].ToBuilder().SetUserId(userId).Build();
        }
    }

    private SimplePlayerInfo SimplePlayerInfo()
    {
        lock (m_lock)
        {
            return com.norbelio.common.proto.client.SimplePlayerInfo.CreateBuilder().SetUserId(m_userId).SetNickName(m_nickName)
                .SetIcon(m_icon).SetIconkuang(m_iconKuang).SetLevel(m_level).SetZoneId(0).Build();
        }
    }

    private EnterMPVPRoomResponse MpvpMembers(MpvpRoom room)
    {
        EnterMPVPRoomResponse.Builder builder = EnterMPVPRoomResponse.CreateBuilder().SetRoomOwner(room.Owner.SimplePlayerInfo());
        if (room.Guest != null)
        {
            builder.RoomGuest = room.Guest.SimplePlayerInfo();
        }
        return builder.Build();
    }

    // The room's other member, or 0.
    private long MpvpOther(MpvpRoom room)
    {
        Player other = room.Owner == this ? room.Guest : room.Owner;
        return other != null ? other.m_userId : 0;
    }

    private MpvpRoom MpvpRoomOrRefuse()
    {
        if (m_mpvpRoom == null)
        {
            throw new RpcRefused((int)ErrorCode.ROOM_NOT_EXIST);
        }
        return m_mpvpRoom;
    }

    public CreateMPVPRoomResponse CreateMPVPRoom()
    {
        lock (m_world)
        {
            LeaveMpvpRoom();
            MpvpRoom room = new MpvpRoom { Id = (m_world.NextRoom++).ToString(), Owner = this };
            m_world.MpvpRooms[room.Id] = room;
            m_mpvpRoom = room;
            Console.WriteLine("GameServer: CreateMPVPRoom room=" + room.Id + " owner=" + m_nickName);
            return CreateMPVPRoomResponse.CreateBuilder().SetRoomId(room.Id).Build();
        }
    }

    /// <summary>
    /// The guest takes the room's free seat; the owner is told with the members. A room that does not
    /// exist, or whose seats are taken, is refused.
    /// </summary>
    public EnterMPVPRoomResponse EnterMPVPRoom(string roomId)
    {
        lock (m_world)
        {
            MpvpRoom room;
            if (!m_world.MpvpRooms.TryGetValue(roomId, out room))
            {
                throw new RpcRefused((int)ErrorCode.ROOM_NOT_EXIST);
            }
            if (room.Owner == this)
            {
                throw new RpcRefused((int)ErrorCode.ROOM_EXIST);
            }
            if (room.Guest != null && room.Guest != this)
            {
                throw new RpcRefused((int)ErrorCode.ROOM_SIZE_FULL);
            }
            room.Guest = this;
            m_mpvpRoom = room;
            EnterMPVPRoomResponse members = MpvpMembers(room);
            Console.WriteLine("GameServer: EnterMPVPRoom room=" + room.Id + " owner=" + room.Owner.m_nickName + " guest=" + m_nickName);
            Program.Push("#EnterMPVPRoomResponse", members, room.Owner.m_userId, true);
            return members;
        }
    }

    /// <summary>
    /// The owner opens the card choice for both; it needs the guest.
    /// </summary>
    public StartMPVPSelectActorResponse StartMPVPSelectActor()
    {
        lock (m_world)
        {
            MpvpRoom room = MpvpRoomOrRefuse();
            if (room.Owner != this)
            {
                throw new RpcRefused((int)ErrorCode.ROOM_NOT_OWNER);
            }
            if (room.Guest == null)
            {
                throw new RpcRefused((int)ErrorCode.ROOM_NO_MEMBER);
            }
            Console.WriteLine("GameServer: StartMPVPSelectActor room=" + room.Id);
            StartMPVPSelectActorResponse reply = StartMPVPSelectActorResponse.CreateBuilder().Build();
            Program.Push("#StartMPVPSelectActorResponse", reply, room.Guest.m_userId, true);
            return reply;
        }
    }

    // The cards the player may take into a versus fight: all of its own.
    public SyncMPVPCardsResponse SyncMPVPCards()
    {
        lock (m_lock)
        {
            return SyncMPVPCardsResponse.CreateBuilder().AddRangePvpCardInfo(m_cards).Build();
        }
    }

    private List<OwnedCardInfo> MpvpCards(IList<int> actorIds)
    {
        List<OwnedCardInfo> cards = new List<OwnedCardInfo>();
        lock (m_lock)
        {
            foreach (int actorId in actorIds)
            {
                OwnedCardInfo card = m_cards.Find(c => c.ActorId == actorId);
                if (card == null)
                {
                    throw new RpcRefused((int)ErrorCode.MPVP_NOT_FIND_CARD);
                }
                cards.Add(card);
            }
        }
        if (cards.Count < 4)
        {
            throw new RpcRefused((int)ErrorCode.MPVP_NOT_ENOUGH_CARDS);
        }
        return cards;
    }

    /// <summary>
    /// The owner readies the fight with both sides' heroes; each side's cards are its player's own.
    /// </summary>
    public ReadyMPVPResponse ReadyMPVP(ReadyMPVPRequest request)
    {
        lock (m_world)
        {
            MpvpRoom room = MpvpRoomOrRefuse();
            if (room.Owner != this || room.Guest == null)
            {
                throw new RpcRefused((int)ErrorCode.ROOM_NOT_OWNER);
            }
            ReadyMPVPResponse.Builder builder = ReadyMPVPResponse.CreateBuilder();
            builder.AddRangeRoomOwnerCards(MpvpCards(request.RoomOwnerCardIdsList));
            builder.AddRangeRoomGuestCards(room.Guest.MpvpCards(request.RoomGuestCardIdsList));
            ReadyMPVPResponse reply = builder.Build();
            Console.WriteLine("GameServer: ReadyMPVP room=" + room.Id + " owner=" + string.Join(",", request.RoomOwnerCardIdsList)
                + " guest=" + string.Join(",", request.RoomGuestCardIdsList));
            Program.Push("#ReadyMPVPResponse", reply, room.Guest.m_userId, true);
            return reply;
        }
    }

    /// <summary>
    /// A player has loaded the fight; once both have, both get the members and the fight starts.
    /// </summary>
    public MPVPEnterResponse MPVPEnter(string roomId)
    {
        lock (m_world)
        {
            MpvpRoom room = MpvpRoomOrRefuse();
            room.Entered.Add(m_userId);
            MPVPEnterResponse.Builder builder = MPVPEnterResponse.CreateBuilder().AddSimplePlayerInfos(room.Owner.SimplePlayerInfo());
            if (room.Guest != null)
            {
                builder.AddSimplePlayerInfos(room.Guest.SimplePlayerInfo());
            }
            MPVPEnterResponse reply = builder.Build();
            Console.WriteLine("GameServer: MPVPEnter room=" + room.Id + " user=" + m_userId + " entered=" + room.Entered.Count);
            if (room.Entered.Count == 2 && !room.Started)
            {
                room.Started = true;
                room.StartTime = NowSeconds();
                long other = MpvpOther(room);
                if (other != 0)
                {
                    Program.Push("#MPVPEnterResponse", reply, other, true);
                }
            }
            return reply;
        }
    }

    public SyncMPVPSecResponse SyncMPVPSec()
    {
        lock (m_world)
        {
            MpvpRoom room = MpvpRoomOrRefuse();
            // The seconds since the fight started: the client's fight clock is set to them.
            int elapsed = room.Started ? NowSeconds() - room.StartTime : 0;
            return SyncMPVPSecResponse.CreateBuilder().SetLastSec(elapsed).Build();
        }
    }

    /// <summary>
    /// The host (the owner) sends the fight's end from the attack side's view; the other member gets it
    /// pushed, and the room is over.
    /// </summary>
    public MPVPLevelEndResponse MPVPLevelEnd(MPVPLevelEndRequest request)
    {
        lock (m_world)
        {
            MpvpRoom room = MpvpRoomOrRefuse();
            MPVPLevelEndResponse reply = MPVPLevelEndResponse.CreateBuilder().SetLevelClear(request.LevelClear).Build();
            Console.WriteLine("GameServer: MPVPLevelEnd room=" + room.Id + " clear=" + (request.LevelClear ? "true" : "false"));
            long other = MpvpOther(room);
            if (other != 0)
            {
                Program.Push("#MPVPLevelEndResponse", reply, other, true);
            }
            CloseMpvpRoom(room);
            return reply;
        }
    }

    /// <summary>
    /// A player gives up the room's fight: the other member is told who left (and wins), and the room
    /// is over.
    /// </summary>
    public QuitRoomGameResponse QuitRoomGame(QuitRoomGameRequest request)
    {
        lock (m_world)
        {
            MpvpRoom room = MpvpRoomOrRefuse();
            QuitRoomGameResponse reply = QuitRoomGameResponse.CreateBuilder().SetUserId(m_userId).SetZoneId(0).Build();
            Console.WriteLine("GameServer: QuitRoomGame room=" + room.Id + " user=" + m_userId + " type=" + request.RoomGameType);
            long other = MpvpOther(room);
            if (other != 0)
            {
                Program.Push("#QuitRoomGameResponse", reply, other, true);
            }
            CloseMpvpRoom(room);
            return reply;
        }
    }

    public DismissMPVPRoomResponse DismissMPVPRoom()
    {
        lock (m_world)
        {
            MpvpRoom room = MpvpRoomOrRefuse();
            if (room.Owner != this)
            {
                throw new RpcRefused((int)ErrorCode.ROOM_NOT_OWNER);
            }
            Console.WriteLine("GameServer: DismissMPVPRoom room=" + room.Id);
            DismissMPVPRoomResponse reply = DismissMPVPRoomResponse.CreateBuilder().Build();
            if (room.Guest != null)
            {
                Program.Push("#DismissMPVPRoomResponse", reply, room.Guest.m_userId, true);
            }
            CloseMpvpRoom(room);
            return reply;
        }
    }

    public ExitMPVPRoomResponse ExitMPVPRoom()
    {
        lock (m_world)
        {
            MpvpRoom room = MpvpRoomOrRefuse();
            Console.WriteLine("GameServer: ExitMPVPRoom room=" + room.Id + " user=" + m_userId);
            LeaveMpvpRoom();
            return ExitMPVPRoomResponse.CreateBuilder().Build();
        }
    }

    // Leaves the player's room: an owner closes it, a guest frees its seat and the owner is told.
    private void LeaveMpvpRoom()
    {
        MpvpRoom room = m_mpvpRoom;
        if (room == null)
        {
            return;
        }
        if (room.Owner == this)
        {
            CloseMpvpRoom(room);
            return;
        }
        room.Guest = null;
        m_mpvpRoom = null;
        Program.Push("#ExitMPVPRoomResponse", ExitMPVPRoomResponse.CreateBuilder().Build(), room.Owner.m_userId, true);
    }

    private void CloseMpvpRoom(MpvpRoom room)
    {
        m_world.MpvpRooms.Remove(room.Id);
        room.Owner.m_mpvpRoom = null;
        if (room.Guest != null)
        {
            room.Guest.m_mpvpRoom = null;
        }
    }

    /// <summary>
    /// A room member's game data, relayed to the room's other member as #GameData.
    /// </summary>
    public GamePushResponse GamePush(GamePushRequest request)
    {
        lock (m_world)
        {
            GameData data = request.Data ?? GameData.CreateBuilder().Build();
            Console.WriteLine("GameServer: GamePush type=" + data.DataType + " from user " + m_userId);
            if (m_mpvpRoom != null)
            {
                long other = MpvpOther(m_mpvpRoom);
                if (other != 0)
                {
                    Program.Push("#GameData", data, other, true);
                }
            }
            else if (m_coopRoom != null)
            {
                CoopRelay(data);
            }
            return GamePushResponse.CreateBuilder().SetData(data).Build();
        }
    }
}
