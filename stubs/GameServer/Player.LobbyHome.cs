// Stand-in for the game server's session and sync rules of the lobby home: one session per account
// (a later login takes the account over, so the older session's requests are refused as kicked), and
// the sync point flags (new mail) the lobby's red dots show.
using System;
using com.norbelio.common.proto.client;

public partial class Player
{
    // The token of the account's current session, given by the last login.
    private string m_token = string.Empty;
    private bool m_newMail = false;

    private const int ErrorKicked = 99999;

    /// <summary>
    /// Refuses a request of a session that a later login has replaced (the client goes back to login).
    /// Logins start a session, and a connection with no token (the user info its headers carried) has
    /// none to check.
    /// </summary>
    public void CheckSession(string name, MessageHeaderInfo userInfo)
    {
        if (name == "Login" || name == "GuestLogin" || name == "XDLogin" || userInfo == null)
        {
            return;
        }
        string token = userInfo.UserToken;
        lock (m_lock)
        {
            if (!string.IsNullOrEmpty(token) && token != m_token)
            {
                throw new RpcRefused(ErrorKicked);
            }
        }
    }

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
