// Stand-in for the game server's co-op rooms (MPVE): the open rooms the players share, each on a level,
// listed for any player by RoomGameList. "--coop-room LEVEL" opens one at the start, owned by the
// stand-in's own player (its name "dora", its main hero its first card).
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
    }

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
            var owner = new Player(m_gamePort, m_dataDir);
            owner.m_world = world;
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
}
