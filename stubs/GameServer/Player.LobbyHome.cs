// Stand-in for the game server's session and sync rules of the lobby home: one session per account
// (a later login takes the account over, so the older session's requests are refused as kicked), and
// the sync point flags (new mail, from the mailbox) the lobby's red dots show.
using System;
using com.norbelio.common.proto.client;

public partial class Player
{
    // The token of the account's current session, given by the last login.
    private string m_token = string.Empty;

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
        return com.norbelio.common.proto.client.SyncPoint.CreateBuilder().SetIsNewMail(m_mails.Exists(m => m.IsRead == 0)).Build();
    }

    /// <summary>
    /// A mail for the player, into the mailbox: the new-mail flag is pushed to its connections.
    /// </summary>
    public string NewMail()
    {
        lock (m_lock)
        {
            m_mails.Add(MailInfo.CreateBuilder().SetId(m_mails.Count == 0 ? 1 : m_mails[m_mails.Count - 1].Id + 1).SetMailId(0)
                .SetTitle("Mail").SetSenderName("System").SetContent("").SetCreateTimeSecond(NowSeconds()).SetIsRead(0)
                .SetMailAttachment(MailAttachment.CreateBuilder().SetCurrency("").Build()).Build());
        }
        Program.Push("#SocketSyncPointPush", MailSyncPoint(), m_userId);
        return "mail sent";
    }
}
