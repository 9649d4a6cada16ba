// Stand-in for the game server's co-op rooms (MPVE): the open rooms the players share, each on a level,
// listed for any player by RoomGameList. "--coop-room LEVEL" opens one at the start, owned by the
// stand-in's own player (its name "dora", its main hero its first card). A player creates a room or
// enters one; the owner starts its fight, whose game data and end go to the other members.
using System;
using System.Collections.Generic;
using com.norbelio.common.proto.client;

public partial class Player
{
    private class CoopRoom
    {
        public string Id;
        public int LevelId;
        public Player Owner;
        public readonly List<Player> Members = new List<Player>();
        public readonly HashSet<long> Entered = new HashSet<long>();
    }

    private CoopRoom m_coopRoom;

    private partial class World
    {
        public readonly List<CoopRoom> CoopRooms = new List<CoopRoom>();
    }

    private World CoopWorld()
    {
        if (m_world == null)
        {
            m_world = new World();
            m_world.PlayersById[m_userId] = this;
        }
        return m_world;
    }

    /// <summary>
    /// A room on the level, owned by a player of the stand-in's own (not one that logs in).
    /// </summary>
    public void OpenCoopRoom(int levelId)
    {
        World world = CoopWorld();
        lock (world)
        {
            var owner = new Player(m_gamePort, m_dataDir, world);
            owner.m_nickName = "dora";
            owner.SetUserId(20001);
            world.PlayersById[owner.m_userId] = owner;
            var room = new CoopRoom { Id = world.NextRoom.ToString(), LevelId = levelId, Owner = owner };
            room.Members.Add(owner);
            world.NextRoom++;
            world.CoopRooms.Add(room);
            Console.WriteLine("GameServer: co-op room " + room.Id + " level=" + levelId + " owner=dora");
        }
    }

    public RoomGameListResponse RoomGameList()
    {
        World world = CoopWorld();
        var builder = RoomGameListResponse.CreateBuilder();
        lock (world)
        {
            foreach (CoopRoom room in world.CoopRooms)
            {
                OwnedCardInfo main = room.Owner.m_cards[0];
                builder.AddRoomGameInfo(RoomGameInfo.CreateBuilder().SetRoomId(room.Id).SetLevelId(room.LevelId)
                    .SetOwnerName(room.Owner.m_nickName).SetOwnerMainCardId(main.ActorId).SetOwnerMainCardLevel(main.Level)
                    .SetOwnerMainCardQuality(main.Quality).SetOwnerMainCardStar(main.Star).Build());
            }
        }
        Console.WriteLine("GameServer: RoomGameList rooms=" + builder.RoomGameInfoCount);
        return builder.Build();
    }

    // A member as the room shows it: the name and the cards of the co-op team.
    private RoomUserInfo CoopMember()
    {
        var builder = RoomUserInfo.CreateBuilder().SetNickName(m_nickName).SetUserId(m_userId).SetZoneId(0);
        foreach (string id in m_teams[TeamId(PlayerTeamIndex.TEAM_MULTI_PLAYER_EVERYDAY)].CardIds.Split(';'))
        {
            OwnedCardInfo card = m_cards.Find(c => id != "" && c.Id == int.Parse(id));
            if (card == null) continue;
            builder.AddRoomGamePlayerCardInfo(RoomGamePlayerCardInfo.CreateBuilder().SetActorId(card.ActorId)
                .SetCardQuality(card.Quality).SetCardStar(card.Star).Build());
        }
        return builder.Build();
    }

    private static RoomUserInfoPush CoopMembers(CoopRoom room)
    {
        var builder = RoomUserInfoPush.CreateBuilder().SetLevelId(room.LevelId);
        foreach (Player member in room.Members)
        {
            builder.AddRoomUserInfo(member.CoopMember());
        }
        return builder.Build();
    }

    // The player joins the room; the other members get the new member list.
    public EnterRoomResponse EnterRoom(string roomId)
    {
        World world = CoopWorld();
        lock (world)
        {
            CoopRoom room = world.CoopRooms.Find(r => r.Id == roomId);
            if (room == null)
            {
                throw new RpcRefused((int)ErrorCode.ROOM_NOT_EXIST);
            }
            if (!room.Members.Contains(this))
            {
                room.Members.Add(this);
            }
            m_coopRoom = room;
            RoomUserInfoPush members = CoopMembers(room);
            Console.WriteLine("GameServer: EnterRoom room=" + room.Id + " owner=" + room.Owner.m_nickName + " guest=" + m_nickName
                + " members=" + room.Members.Count);
            foreach (Player member in room.Members)
            {
                if (member != this) Program.Push("#RoomUserInfoPush", members, member.m_userId, true);
            }
            return EnterRoomResponse.CreateBuilder().SetRoomUserInfoPush(members).Build();
        }
    }

    /// <summary>
    /// The player opens a room on the level with its co-op team; it is listed to the others.
    /// </summary>
    public CreateRoomResponse CreateRoom(CreateRoomRequest request)
    {
        World world = CoopWorld();
        lock (world)
        {
            var room = new CoopRoom { Id = world.NextRoom.ToString(), LevelId = request.LevelId, Owner = this };
            world.NextRoom++;
            room.Members.Add(this);
            world.CoopRooms.Add(room);
            m_coopRoom = room;
            Console.WriteLine("GameServer: CreateRoom room=" + room.Id + " level=" + room.LevelId + " owner=" + m_nickName);
            return CreateRoomResponse.CreateBuilder().SetRoomId(room.Id).SetRoomUserInfo(CoopMember()).Build();
        }
    }

    private CoopRoom CoopRoomOrRefuse()
    {
        if (m_coopRoom == null)
        {
            throw new RpcRefused((int)ErrorCode.ROOM_NOT_EXIST);
        }
        return m_coopRoom;
    }

    /// <summary>
    /// The owner starts the room's fight; it needs another member. The other members get the members
    /// (#StartRoomGamePush); the room leaves the list.
    /// </summary>
    public StartRoomGameResponse StartRoomGame()
    {
        World world = CoopWorld();
        lock (world)
        {
            CoopRoom room = CoopRoomOrRefuse();
            if (room.Owner != this)
            {
                throw new RpcRefused((int)ErrorCode.ROOM_NOT_OWNER);
            }
            if (room.Members.Count < 2)
            {
                throw new RpcRefused((int)ErrorCode.ROOM_NO_MEMBER);
            }
            world.CoopRooms.Remove(room);
            var push = StartRoomGamePush.CreateBuilder();
            foreach (Player member in room.Members)
            {
                push.AddRoomUserInfo(member.CoopMember());
            }
            StartRoomGamePush members = push.Build();
            Console.WriteLine("GameServer: StartRoomGame room=" + room.Id + " members=" + room.Members.Count);
            foreach (Player member in room.Members)
            {
                if (member != this) Program.Push("#StartRoomGamePush", members, member.m_userId, true);
            }
            return StartRoomGameResponse.CreateBuilder().SetStartRoomGamePush(members).Build();
        }
    }

    // A room member's game data goes to the room's other members.
    private void CoopRelay(GameData data)
    {
        foreach (Player member in m_coopRoom.Members)
        {
            if (member != this) Program.Push("#GameData", data, member.m_userId, true);
        }
    }

    /// <summary>
    /// A member starts the room's level: the owner pays the level's hearts (HEART_REQ), a guest the
    /// co-op guest's (OTHER_HEART_REQ).
    /// </summary>
    public MPVELevelStartResponse MPVELevelStart(MPVELevelStartRequest request)
    {
        CoopRoom room;
        lock (CoopWorld())
        {
            room = CoopRoomOrRefuse();
        }
        lock (m_lock)
        {
            int now = NowSeconds();
            int cost = Math.Min(Heart(now), Column(m_mapTable, room.LevelId, room.Owner == this ? "HEART_REQ" : "OTHER_HEART_REQ"));
            int bought = Math.Min(m_heartBought, cost);
            m_heartBought -= bought;
            m_heartFullTime = Math.Max(m_heartFullTime, now) + (cost - bought) * HeartCdSeconds;
            m_playingLevelId = room.LevelId;
            Console.WriteLine("GameServer: MPVELevelStart room=" + room.Id + " level=" + room.LevelId + " user=" + m_nickName + " heart=" + Heart(now));
            return MPVELevelStartResponse.CreateBuilder().SetLevelStartResponse(LevelStartResponse.CreateBuilder().Build())
                .SetSyncHeart(SyncHeart()).Build();
        }
    }

    /// <summary>
    /// A member has loaded the fight; once all have, the ones before get the entered members.
    /// </summary>
    public MPVEEnterResponse MPVEEnter()
    {
        World world = CoopWorld();
        lock (world)
        {
            CoopRoom room = CoopRoomOrRefuse();
            room.Entered.Add(m_userId);
            var builder = MPVEEnterResponse.CreateBuilder();
            foreach (long id in room.Entered)
            {
                builder.AddRoomGameMember(RoomGameMember.CreateBuilder().SetUserId(id).Build());
            }
            MPVEEnterResponse reply = builder.Build();
            Console.WriteLine("GameServer: MPVEEnter room=" + room.Id + " user=" + m_nickName + " entered=" + room.Entered.Count);
            if (room.Entered.Count == room.Members.Count)
            {
                foreach (Player member in room.Members)
                {
                    if (member != this) Program.Push("#MPVEEnterResponse", reply, member.m_userId, true);
                }
            }
            return reply;
        }
    }

    /// <summary>
    /// A member's end of the room's fight, recorded as its level end; the owner's goes to the other
    /// members (#EndRoomGameResponse), whose fights end with it.
    /// </summary>
    public MPVELevelEndResponse MPVELevelEnd(MPVELevelEndRequest request)
    {
        World world = CoopWorld();
        CoopRoom room;
        lock (world)
        {
            room = CoopRoomOrRefuse();
            Console.WriteLine("GameServer: MPVELevelEnd room=" + room.Id + " user=" + m_nickName + " clear=" + (request.LevelClear ? "true" : "false"));
            if (room.Owner == this)
            {
                EndRoomGameResponse end = EndRoomGameResponse.CreateBuilder().SetLevelClear(request.LevelClear).Build();
                foreach (Player member in room.Members)
                {
                    if (member != this) Program.Push("#EndRoomGameResponse", end, member.m_userId, true);
                }
            }
            m_coopRoom = null;
        }
        LevelEndResponse levelEnd = LevelEnd(LevelEndRequest.CreateBuilder().SetLevelId(room.LevelId).SetLevelClear(request.LevelClear)
            .SetClearCount(request.ClearCount).SetTotalCount(request.TotalCount).Build());
        return MPVELevelEndResponse.CreateBuilder().SetLevelEndResponse(levelEnd).Build();
    }
}
