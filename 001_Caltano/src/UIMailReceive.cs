/*
 * Shows one mail taken from the intent's _singleMail entry and builds the list of rewards it pays
 * out. Currency text and attachment items are both turned into NRewardItemData entries in Award.
 * Whether anything can be claimed decides between the close button and the claim button. Closing
 * sends a request only for an unread mail; claiming shows the reward list first and sends the
 * accept request from that dialog's callback.
 */
using UnityEngine;
using System.Collections;
using com.norbelio.common.proto.client;

// 邮件领取
public class UIMailReceive : NViewBase
{
	public GameObject m_closeBtn;
	public GameObject m_getGiftBtn;
	public UILabel m_conentLabel;
    
    
	System.Collections.ArrayList Award = new ArrayList();
    /// <summary>
    /// True when there is nothing to claim: either no attachment at all, or no items together with
    /// an empty Currency string.
    /// </summary>
    bool isCloseButton = false;// 是否有附件
	int _id;
	int _isReaded;
	int _actorId = 0;

	public override void OpenPanel(NIntent data)
	{
		base.OpenPanel(data);
        // Reset on each open so an actor id from a previously shown mail is not sent with this
        // one.
        _actorId = 0;

		MailListData _singdata = data.Value<MailListData>("_singleMail");
		
		m_conentLabel.text = _singdata.m_content;
		
		Push("_mailTitle",_singdata.m_title);
		Push("_mailSenderName",_singdata.m_senderName);
		
		_id = _singdata.m_id;
		_isReaded = _singdata.m_isRead;
		
		if (_singdata.m_mailAttachment != null)
		{
			Award.Clear();
			
			
			
			// Currency is a ';'-separated list of "type,count" pairs. For example, "3,100;5,20;"
			// yields type 3 count 100 and type 5 count 20; the trailing empty piece is skipped.
			// Currency rewards get AwardId 0.
			string[] resources = _singdata.m_mailAttachment.Currency.Split(new char[] { ';' });
			for (int i = 0; i < resources.Length; i++)
			{
				if (resources[i] != string.Empty)
				{
					string[] arr = resources[i].Split(new char[] { ',' });
					
					int _type = 0;
					int _count = 0;
					// A part that fails to parse leaves its value at 0.
					int.TryParse(arr[0], out _type);
					int.TryParse(arr[1], out _count);
					
					NRewardItemData item = new NRewardItemData();
					item.AwardType = (CommonAwardType)_type;
					item.AwardCount = _count;
                    item.AwardId = 0;

					Award.Add(item);
				}
			}
			
			
			if (_singdata.m_mailAttachment.MailAttachmentItemCount > 0)
			{
				isCloseButton = false;
				
				for (int i = 0; i < _singdata.m_mailAttachment.MailAttachmentItemCount; i++)
				{
        			// When several items are ACTOR type, the last one's ItemId is kept; it is sent
        			// with the accept request.
        			if (_singdata.m_mailAttachment.GetMailAttachmentItem(i).ItemType.Equals((int)CommonAwardType.ACTOR))
        			{
        			    _actorId = _singdata.m_mailAttachment.GetMailAttachmentItem(i).ItemId;
                    }
					NRewardItemData item = new NRewardItemData();
					item.AwardType = (CommonAwardType)_singdata.m_mailAttachment.GetMailAttachmentItem(i).ItemType;
					item.AwardCount = _singdata.m_mailAttachment.GetMailAttachmentItem(i).ItemCount;
					item.AwardId = _singdata.m_mailAttachment.GetMailAttachmentItem(i).ItemId;
					
					Award.Add(item);		
				}
			}
			else if(!string.Empty.Equals(_singdata.m_mailAttachment.Currency)){
				isCloseButton = false;
			}
			else
				isCloseButton = true;
		}
		else
		{ 
			isCloseButton = true;
		}

		Push("_isHaveAttachment", isCloseButton);
		Push("_attachmentsData", _singdata.m_mailAttachment);
		Push("_callEventBound", isCloseButton);

		if (isCloseButton)
		{
			m_closeBtn.SetActive(true);
			m_getGiftBtn.SetActive(false);
		}
		else
		{
			m_getGiftBtn.SetActive(true);
			m_closeBtn.SetActive(false);
		}
	}
	
	public void CloseClick()
	{
		// Only an unread mail (_isReaded 0) sends the close request; a read one just logs.
		if (_isReaded.Equals(0))
		{
    		NRequest.ClickCloseRequst(_id);
		}
		else
		{
			NDebug.Log("readed no rpc~~~");
		}

	}
	
	public void AcceptMailClick()
	{
		int[] ids = new int[1];
		ids[0] = _id;
		
		// The claim path opens the reward dialog with Award; the accept request carrying this
		// mail's id and _actorId is sent from that dialog's callback.
		if (isCloseButton == false)
		{
    		NContainerLobby.Instance.OpenRewardInfo(Award, ERewardTip.GetRewards, () => {
				NRequest.ClickAcceptMailRequst(ids ,_actorId);
    		});
		}
		else
		{
			NDebug.Log("AcceptMailClick no rpc~~~");
		}
	}
}
