/*
 * Fills a row of award slots for one competition ranking. SetAwardsItem finds a static mail
 * record, either by mailId or, when mailId is 0, through the rank-up table entry for that ranking.
 * SetCompetitionAwards then unpacks that mail's currency string into AwardItem slots.
 */
using System;
using com.norbelio.common.proto.client;
using UnityEngine;

public class AwardsListItem : MonoBehaviour
{
	public AwardItem[] m_awardsItem;
	public UILabel m_rankingNum;

	public AwardsListItem()
	{
	}

	public void SetAwardsItem(int ranking, int mailId = 0)
	{
		for (int i = 0; i < this.m_awardsItem.Length; i++)
		{
			(this.m_awardsItem[i].gameObject).SetActive(false);
			NSysStaticMailList info;
			if (mailId.Equals(0))
			{
				NSysComptionRankUpList world = NGlobal.SysComptionrankUp[ranking];
				if (world != null)
				{
					info = NGlobal.SysStaticMail[world.sys_static_mail_id];
				}
				else
				{
					info = null;
				}
			}
			else
			{
				info = NGlobal.SysStaticMail[mailId];
			}
			this.SetCompetitionAwards(info);
		}
		if (this.m_rankingNum != null)
		{
			string text = NManagerLanguage.TextByKeyAndValue(1010009, new object[]
			{
				ranking
			});
			this.m_rankingNum.text = text;
		}
	}

	private void SetCompetitionAwards(NSysStaticMailList mailInfo)
	{
		if (mailInfo != null)
		{
			string[] giftArray = mailInfo.currency.Split(new char[]
			{
				';'
			});
			// Entries are separated by ';' and the piece after the last ';' is skipped, so "a;b;"
			// gives three pieces and two slots; the slot array must be at least that long.
			for (int i = 0; i < giftArray.Length - 1; i++)
			{
				(this.m_awardsItem[i].gameObject).SetActive(true);
				string[] items = giftArray[i].Split(new char[]
				{
					','
				});
				// Each entry is split on ','. Field 0 is the award type and field 2 the count. A
				// failed parse writes 0 rather than leaving -1.
				int itemType = -1;
				int.TryParse(items[0], out itemType);
				int itemCount = -1;
				int.TryParse(items[2], out itemCount);
				this.m_awardsItem[i].SetAward((CommonAwardType)itemType, itemCount, false);
			}
		}
	}
}
