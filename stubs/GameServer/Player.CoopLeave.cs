// Stand-in for the game server's side of members leaving a co-op room (MPVE): a guest's exit, the
// owner's dismissal, the owner's kick of a member, a member whose game connection closes, and "--room-timeout SECONDS": a room with a
// guest that its owner has not started within that long of its last member change times out (its
// owner does), and the room is closed.
using System;
using System.Collections.Generic;
using System.Threading;
using com.norbelio.common.proto.client;

public partial class Player
{
    private partial class World
    {
        // Each room's member count as the time-out watch last saw it, and since when.
        public readonly Dictionary<CoopRoom, KeyValuePair<int, DateTime>> CoopChanges = new Dictionary<CoopRoom, KeyValuePair<int, DateTime>>();
    }

    // The member leaves the room; an owner's leaving closes it. The others get the push, made once the
    // member is out.
    private void LeaveCoopRoom(World world, CoopRoom room, string push, Func<Google.ProtocolBuffers.IMessageLite> make)
    {
        room.Members.Remove(this);
        m_coopRoom = null;
        if (room.Owner == this)
        {
            world.CoopRooms.Remove(room);
        }
        Google.ProtocolBuffers.IMessageLite message = make();
        foreach (Player member in room.Members)
        {
            Program.Push(push, message, member.m_userId, true);
        }
    }

    // A guest leaves: the others get the new member list.
    public ExitRoomResponse ExitRoom(string roomId)
    {
        World world = CoopWorld();
        lock (world)
        {
            CoopRoom room = m_coopRoom;
            if (room == null || room.Id != roomId)
            {
                throw new RpcRefused((int)ErrorCode.ROOM_NOT_EXIST);
            }
            Console.WriteLine("GameServer: ExitRoom room=" + room.Id + " user=" + m_nickName + " members=" + (room.Members.Count - 1));
            LeaveCoopRoom(world, room, "#RoomUserInfoPush", () => CoopMembers(room));
            return ExitRoomResponse.CreateBuilder().SetRoomId(room.Id).Build();
        }
    }

    // The owner closes its room: the others are told it is dismissed.
    public DismissRoomResponse DismissRoom(string roomId)
    {
        World world = CoopWorld();
        lock (world)
        {
            CoopRoom room = m_coopRoom;
            if (room == null || room.Id != roomId)
            {
                throw new RpcRefused((int)ErrorCode.ROOM_NOT_EXIST);
            }
            if (room.Owner != this)
            {
                throw new RpcRefused((int)ErrorCode.ROOM_NOT_OWNER);
            }
            DismissPushData dismissed = DismissPushData.CreateBuilder().SetRoomId(room.Id).Build();
            Console.WriteLine("GameServer: DismissRoom room=" + room.Id);
            LeaveCoopRoom(world, room, "#DismissPushData", () => dismissed);
            return DismissRoomResponse.CreateBuilder().SetDismissPushData(dismissed).Build();
        }
    }

    // The owner kicks a member out: the member and the others are told whose kick it was.
    public MPVEKickOutResponse MPVEKickOut(long userId)
    {
        World world = CoopWorld();
        lock (world)
        {
            CoopRoom room = m_coopRoom;
            if (room == null)
            {
                throw new RpcRefused((int)ErrorCode.ROOM_NOT_EXIST);
            }
            if (room.Owner != this)
            {
                throw new RpcRefused((int)ErrorCode.ROOM_NOT_OWNER);
            }
            Player member = room.Members.Find(m => m.m_userId == userId && m != this);
            if (member == null)
            {
                throw new RpcRefused((int)ErrorCode.ROOM_NO_MEMBER);
            }
            MPVEKickOutResponse kicked = MPVEKickOutResponse.CreateBuilder().SetUserId(userId).Build();
            Console.WriteLine("GameServer: MPVEKickOut room=" + room.Id + " user=" + member.m_nickName + " members=" + (room.Members.Count - 1));
            Program.Push("#MPVEKickOutResponse", kicked, userId, true);
            member.LeaveCoopRoom(world, room, "#MPVEKickOutResponse", () => kicked);
            return kicked;
        }
    }

    /// <summary>
    /// The player's game connection has closed: it leaves its co-op room, and the others are told whose
    /// connection closed.
    /// </summary>
    public void GameConnectionClosed()
    {
        World world = m_world;
        if (world == null)
        {
            return;
        }
        lock (world)
        {
            CoopRoom room = m_coopRoom;
            if (room == null)
            {
                return;
            }
            Console.WriteLine("GameServer: game connection of " + m_nickName + " closed, room=" + room.Id
                + " members=" + (room.Members.Count - 1));
            long userId = m_userId;
            LeaveCoopRoom(world, room, "#ClientCloseConnectData",
                () => ClientCloseConnectData.CreateBuilder().SetUserId(userId).SetZoneId(0).Build());
        }
    }

    /// <summary>
    /// Watches the co-op rooms: one with a guest whose members have not changed for the given seconds
    /// times out; its owner is timed out, and the others are told.
    /// </summary>
    public void WatchCoopRooms(int seconds)
    {
        World world = CoopWorld();
        var watch = new Thread(() =>
        {
            while (true)
            {
                Thread.Sleep(250);
                lock (world)
                {
                    foreach (CoopRoom room in world.CoopRooms.ToArray())
                    {
                        KeyValuePair<int, DateTime> seen;
                        if (!world.CoopChanges.TryGetValue(room, out seen) || seen.Key != room.Members.Count)
                        {
                            world.CoopChanges[room] = new KeyValuePair<int, DateTime>(room.Members.Count, DateTime.UtcNow);
                            continue;
                        }
                        if (room.Members.Count < 2 || (DateTime.UtcNow - seen.Value).TotalSeconds < seconds)
                        {
                            continue;
                        }
                        Console.WriteLine("GameServer: co-op room " + room.Id + " timed out, owner=" + room.Owner.m_nickName);
                        world.CoopChanges.Remove(room);
                        Player owner = room.Owner;
                        owner.LeaveCoopRoom(world, room, "#TimeOutPushData",
                            () => TimeOutPushData.CreateBuilder().SetUserId(owner.m_userId).SetZoneId(0).Build());
                    }
                }
            }
        });
        watch.IsBackground = true;
        watch.Start();
    }
}
