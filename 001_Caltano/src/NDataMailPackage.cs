// The game's mailbox: the mails of the last ShowMail reply, by id, until they are read or claimed.
using System.Collections;
using System.Collections.Generic;
using com.norbelio.common.proto.client;

public class NDataMailPackage : NDataPackage
{
    // Set by the lobby sync: the server has mail the player has not seen.
    public bool sync_isNewMail = false;

    private List<MailListData> m_pMailList = new List<MailListData>();

    // Takes a ShowMail reply; the mails keep the server's order.
    public override void SetData(object pData)
    {
        ShowMailResponse response = pData as ShowMailResponse;
        if (response != null)
        {
            m_pMailList.Clear();
            for (int i = 0; i < response.MailInfoCount; i++)
            {
                MailInfo info = response.MailInfoList[i];
                MailListData mail = new MailListData();
                mail.m_id = info.Id;
                mail.m_mailId = info.MailId;
                mail.m_title = info.Title;
                mail.m_senderName = info.SenderName;
                mail.m_content = info.Content;
                mail.m_mailAttachment = info.HasMailAttachment ? info.MailAttachment : null;
                mail.m_createTimeSecond = info.CreateTimeSecond;
                mail.m_isRead = info.IsRead;
                m_pMailList.Add(mail);
            }
        }
        base.SetData(pData);
    }

    // A mail that was read (no attachment) or claimed leaves the box.
    public void RefreshAcceptMail(int[] ids)
    {
        for (int i = 0; i < ids.Length; i++)
        {
            m_pMailList.RemoveAll(mail => mail.m_id == ids[i]);
        }
    }

    public MailListData MailDataById(int id)
    {
        return m_pMailList.Find(mail => mail.m_id == id);
    }

    // Of the given ids, those whose mail still holds something to claim.
    public ArrayList GetCanRewards(ArrayList ids)
    {
        ArrayList rewards = new ArrayList();
        for (int i = 0; i < ids.Count; i++)
        {
            MailListData mail = MailDataById(System.Convert.ToInt32(ids[i]));
            if (HasAttachment(mail))
            {
                rewards.Add(mail.m_id);
            }
        }
        return rewards;
    }

    public ArrayList GetRewardsMailIds()
    {
        ArrayList rewards = new ArrayList();
        for (int i = 0; i < m_pMailList.Count; i++)
        {
            if (HasAttachment(m_pMailList[i]))
            {
                rewards.Add(m_pMailList[i].m_id);
            }
        }
        return rewards;
    }

    public ArrayList MailIds()
    {
        ArrayList mailIds = new ArrayList();
        for (int i = 0; i < m_pMailList.Count; i++)
        {
            mailIds.Add(m_pMailList[i].m_id);
        }
        return mailIds;
    }

    // The same test the mail view makes before it offers the claim button.
    private static bool HasAttachment(MailListData mail)
    {
        if (mail == null || mail.m_mailAttachment == null)
        {
            return false;
        }
        return mail.m_mailAttachment.MailAttachmentItemCount > 0 || !string.IsNullOrEmpty(mail.m_mailAttachment.Currency);
    }
}
