// Stand-in for the game server's activities and rewards: the player's mails and month sign-in.
using System;
using System.Collections.Generic;
using com.norbelio.common.proto.client;

public partial class Player
{
    // The mailbox: mails holding 100 gold and 50 diamonds (currencies as "type,count;": 2 GOLD, 1 RMB), and two
    // with nothing to accept.
    private readonly List<MailInfo> m_mails = new List<MailInfo>
    {
        MailInfo.CreateBuilder().SetId(1).SetMailId(0).SetTitle("Welcome").SetSenderName("System")
            .SetContent("A gift to start with.").SetCreateTimeSecond(NowSeconds()).SetIsRead(0)
            .SetMailAttachment(MailAttachment.CreateBuilder().SetCurrency("2,100;").Build()).Build(),
        MailInfo.CreateBuilder().SetId(2).SetMailId(0).SetTitle("Notice").SetSenderName("System")
            .SetContent("The servers are open.").SetCreateTimeSecond(NowSeconds()).SetIsRead(0)
            .SetMailAttachment(MailAttachment.CreateBuilder().SetCurrency("").Build()).Build(),
        MailInfo.CreateBuilder().SetId(3).SetMailId(0).SetTitle("Gift").SetSenderName("System")
            .SetContent("For the first week.").SetCreateTimeSecond(NowSeconds()).SetIsRead(0)
            .SetMailAttachment(MailAttachment.CreateBuilder().SetCurrency("1,50;").Build()).Build(),
        MailInfo.CreateBuilder().SetId(4).SetMailId(0).SetTitle("News").SetSenderName("System")
            .SetContent("A new chapter is coming.").SetCreateTimeSecond(NowSeconds()).SetIsRead(0)
            .SetMailAttachment(MailAttachment.CreateBuilder().SetCurrency("").Build()).Build(),
    };

    private static bool HasAttachment(MailInfo mail)
    {
        return mail.HasMailAttachment && (mail.MailAttachment.MailAttachmentItemCount > 0 || mail.MailAttachment.Currency != "");
    }

    /// <summary>
    /// The new-mail flag of the lobby's sync point: some mail is still unread.
    /// </summary>
    public PickUpMsg MailSyncPoint()
    {
        lock (m_lock)
        {
            return PickUpMsg.CreateBuilder().SetSyncPoint(SyncPoint.CreateBuilder().SetIsNewMail(m_mails.Exists(m => m.IsRead == 0))).Build();
        }
    }

    public ShowMailResponse ShowMail()
    {
        lock (m_lock)
        {
            Console.WriteLine("GameServer: ShowMail " + m_mails.Count + " mails");
            return ShowMailResponse.CreateBuilder().AddRangeMailInfo(m_mails).Build();
        }
    }

    /// <summary>
    /// A mail is read: one with nothing to accept leaves the box, as the client drops it.
    /// </summary>
    public void LookMail(int id)
    {
        lock (m_lock)
        {
            int index = m_mails.FindIndex(m => m.Id == id);
            if (index < 0)
            {
                return;
            }
            if (HasAttachment(m_mails[index]))
            {
                m_mails[index] = m_mails[index].ToBuilder().SetIsRead(1).Build();
            }
            else
            {
                m_mails.RemoveAt(index);
            }
            Console.WriteLine("GameServer: LookMail " + id + ", " + m_mails.Count + " mails left");
        }
    }

    /// <summary>
    /// Accepts the attachments of the given mails (the client names them in id or idList): their currencies
    /// ("type,count;", gold and diamonds) go to the player, and the mails leave the box.
    /// </summary>
    public AcceptMailResponse AcceptMail(AcceptMailRequest request)
    {
        lock (m_lock)
        {
            List<int> ids = new List<int>(request.IdList);
            ids.AddRange(request.IdListList);
            int oldGold = m_gold;
            int oldRmb = m_rmb;
            foreach (int id in ids)
            {
                MailInfo mail = m_mails.Find(m => m.Id == id);
                if (mail == null || !HasAttachment(mail))
                {
                    continue;
                }
                foreach (string entry in mail.MailAttachment.Currency.Split(';'))
                {
                    string[] parts = entry.Split(',');
                    if (parts.Length < 2)
                    {
                        continue;
                    }
                    int count = int.Parse(parts[1]);
                    switch ((CommonAwardType)int.Parse(parts[0]))
                    {
                        case CommonAwardType.GOLD:
                            m_gold += count;
                            break;
                        case CommonAwardType.RMB:
                            m_rmb += count;
                            break;
                    }
                }
                m_mails.Remove(mail);
            }
            Console.WriteLine("GameServer: AcceptMail " + string.Join(",", ids) + ": gold " + oldGold + " -> " + m_gold
                + ", diamonds " + oldRmb + " -> " + m_rmb + ", " + m_mails.Count + " mails left");
            return AcceptMailResponse.CreateBuilder().SetPlayerInfo(PlayerInfo()).Build();
        }
    }
}

public partial class Player
{
    private readonly string m_dataDir;
    private Dictionary<int, Dictionary<string, string>> m_monthRegisterTable;
    // Sign-in: the days signed this month, the day of the last sign (days since 1970), the days signed in all,
    // and the cumulative sign-in awards taken (ranking award ids).
    private int m_signInDays = 0;
    private int m_lastSignDay = -1;
    private int m_signInAll = 0;
    private readonly List<int> m_signInAwardIds = new List<int>();

    private static int Today()
    {
        return NowSeconds() / 86400;
    }

    /// <summary>
    /// The ranking awards the player has taken, by ranking type (3: the cumulative sign-in awards); none of
    /// the other rankings has given one yet.
    /// </summary>
    public SyncRankingAwardResponse SyncRankingAward(RankingType type)
    {
        lock (m_lock)
        {
            SyncRankingAwardResponse.Builder builder = SyncRankingAwardResponse.CreateBuilder();
            if ((int)type == 3)
            {
                builder.AddRangeRankingAwardId(m_signInAwardIds);
            }
            Console.WriteLine("GameServer: SyncRankingAward type " + (int)type + ": " + builder.RankingAwardIdCount + " awards");
            return builder.Build();
        }
    }

    /// <summary>
    /// Signs today in for the month's sign-in row (NSysMonthRegister): the row must be of this month and the
    /// next day to sign, once a day; its award (gold or diamonds) goes to the player.
    /// </summary>
    public GetMonthRegisterRewardResponse GetMonthRegisterReward(int id)
    {
        lock (m_lock)
        {
            if (m_monthRegisterTable == null)
            {
                m_monthRegisterTable = ReadTable(System.IO.Path.Combine(m_dataDir, "Resources/Text/NSysMonthRegister.bytes"));
            }
            GetMonthRegisterRewardResponse.Builder builder = GetMonthRegisterRewardResponse.CreateBuilder();
            DateTime now = DateTimeOffset.FromUnixTimeSeconds(NowSeconds()).UtcDateTime;
            if (m_lastSignDay == Today())
            {
                builder.RegisterErrorCode = RegisterErrorCode.RepeatTimeout;
            }
            else if (!m_monthRegisterTable.ContainsKey(id) || Column(m_monthRegisterTable, id, "AWARD_YEAR") != now.Year
                || Column(m_monthRegisterTable, id, "AWARD_MONTH") != now.Month || Column(m_monthRegisterTable, id, "AWARD_DAY") != m_signInDays + 1)
            {
                builder.RegisterErrorCode = RegisterErrorCode.NoRegister;
            }
            else
            {
                int count = Column(m_monthRegisterTable, id, "AWARD_COUNT");
                switch ((CommonAwardType)Column(m_monthRegisterTable, id, "AWARD_TYPE"))
                {
                    case CommonAwardType.GOLD:
                        m_gold += count;
                        break;
                    case CommonAwardType.RMB:
                        m_rmb += count;
                        break;
                }
                m_signInDays++;
                m_signInAll++;
                m_lastSignDay = Today();
                builder.RegisterErrorCode = RegisterErrorCode.Success;
            }
            builder.PlayerInfo = PlayerInfo();
            Console.WriteLine("GameServer: GetMonthRegisterReward " + id + ": " + builder.RegisterErrorCode + ", days signed " + m_signInDays
                + ", gold " + m_gold + ", diamonds " + m_rmb);
            return builder.Build();
        }
    }
}
