/*
 * Fills the mail attachment view from a MailAttachment. Every slot is hidden first, then currency
 * entries fill the AwardItem slots and item attachments fill mailItem2. Both tables are
 * repositioned and bound events are pushed so the layout follows the new contents.
 */
using UnityEngine;

/*
功能：显示邮件的附件
功能来源：邮件
*/
public class NeventShowAttachments : NTreeLeaf
{
    //显示邮件物品
    public AwardItem[] m_mailItems;
    //显示邮件物品2
    public NUIMailItem2 mailItem2;
    
    //要刷新的控件
    public UITable m_table;
    //要刷新的控件
    public UITable m_table2;
    void reStart()
    {
        if (m_mailItems.Length > 0)
        {
            for (int i = 0; i < m_mailItems.Length; i++)
            {
                m_mailItems[i].gameObject.SetActive(false);
            }
        }
        if (mailItem2 != null)
        {
            mailItem2.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// 接参数，显示邮件的附件
    /// </summary>
    protected override void TreeData(string eventKey, object data)
    {
        reStart();
        com.norbelio.common.proto.client.MailAttachment mailitem = data as com.norbelio.common.proto.client.MailAttachment;
      
        if (!string.Empty.Equals(mailitem.Currency))
        {
            // Currency is parsed as ';'-separated "type,count" entries, and the loop stops before
            // the last piece. Example: "1,100;2,50;" splits into three pieces, the last one empty,
            // so slot 0 gets type 1 with count 100 and slot 1 gets type 2 with count 50.
            string[] monthCardItem = mailitem.Currency.Split(';');
            for (int i = 0; i < monthCardItem.Length - 1; i++)
            {
                m_mailItems[i].gameObject.SetActive(true);
                // A slot is shown even for an empty entry, but only a non-empty entry gets an
                // award set.
                if (!string.IsNullOrEmpty(monthCardItem[i]))
                {
                    string[] array = monthCardItem[i].Split(',');
                    int type = System.Convert.ToInt32(array[0]);
                    m_mailItems[i].SetAward((com.norbelio.common.proto.client.CommonAwardType)type, System.Convert.ToInt32(array[1]), true);
                }
            }
        }
        if (mailitem.MailAttachmentItemCount > 0)
        {
            mailItem2.gameObject.SetActive(true);
            mailItem2.reStart();
            for (int i = 0; i < mailitem.MailAttachmentItemCount; i++)
            {
                //设置物品
                mailItem2.GetAttachmentStuff(i, mailitem.GetMailAttachmentItem(i).ItemId, mailitem.GetMailAttachmentItem(i).ItemCount, mailitem.GetMailAttachmentItem(i).ItemType);
            }
        }
        
        
        m_table.Reposition();
        Push("_callEventBound3", null);

        m_table2.Reposition();
         Push("_callEventBound", null);
    }
}
