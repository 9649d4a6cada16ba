// Stand-in for the game server's sync rules of the lobby home: the sync point flags (new mail) the
// lobby's red dots show.
using System;
using com.norbelio.common.proto.client;

public partial class Player
{
    private bool m_newMail = false;

    private SyncPoint SyncPoint()
    {
        return com.norbelio.common.proto.client.SyncPoint.CreateBuilder().SetIsNewMail(m_newMail).Build();
    }

    /// <summary>
    /// The sync part of the login data: the new-mail flag.
    /// </summary>
    public SyncConfigResponse SyncConfig()
    {
        lock (m_lock)
        {
            return SyncConfigResponse.CreateBuilder().SetSyncPoint(SyncPoint()).Build();
        }
    }

    /// <summary>
    /// A mail for the player: the new-mail flag is set and pushed to its connections.
    /// </summary>
    public string NewMail()
    {
        PickUpMsg message;
        lock (m_lock)
        {
            m_newMail = true;
            message = PickUpMsg.CreateBuilder().SetSyncPoint(SyncPoint()).Build();
        }
        Program.Push("#SocketSyncPointPush", message, m_userId);
        return "mail sent";
    }
}
