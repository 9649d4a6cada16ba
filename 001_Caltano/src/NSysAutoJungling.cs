/*
 * Holds one auto jungling row: jungling ID and type, fight number bounds and recommendation,
 * background and boss resources, award percent, rank and VIP rank limits, and a parsed reward
 * list. LoadData clears Award, reads the columns, parses the AWARD string into NRewardItemData
 * entries, and then sets Level to 0.
 */
using System;
using System.Collections;
using com.norbelio.common.proto.client;

public class NSysAutoJungling : NDataElement
{
	private int m_jungling_id;
	private int m_jungling_type;
	private string m_award;
	private int m_fight_num_up;
	private int m_fight_num_down;
	private int m_fight_num_recommend;
	private string m_resourceBg;
	private string m_resourceBoss;
	private int m_award_percent;
	private int m_rank_limit;
	private int m_vip_rank_limit;
	private int m_level;
	/// <summary>
	/// Public list of NRewardItemData built from AWARD; callers can change it directly.
	/// </summary>
	public ArrayList Award = new ArrayList();
	public NSysAutoJungling()
	{
	}
	public int JunglingID
	{
		get
		{
			return this.m_jungling_id;
		}
		set
		{
			this.m_jungling_id = value;
		}
	}
	public int JunglingType
	{
		get
		{
			return this.m_jungling_type;
		}
		set
		{
			this.m_jungling_type = value;
		}
	}
	public int FightNumUp
	{
		get
		{
			return this.m_fight_num_up;
		}
		set
		{
			this.m_fight_num_up = value;
		}
	}
	public int FightNumDown
	{
		get
		{
			return this.m_fight_num_down;
		}
		set
		{
			this.m_fight_num_down = value;
		}
	}
	public int FightNumRecommend
	{
		get
		{
			return this.m_fight_num_recommend;
		}
		set
		{
			this.m_fight_num_recommend = value;
		}
	}
	public string ResourceBg
	{
		get
		{
			return this.m_resourceBg;
		}
		set
		{
			this.m_resourceBg = value;
		}
	}
	public string ResourceBoss
	{
		get
		{
			return this.m_resourceBoss;
		}
		set
		{
			this.m_resourceBoss = value;
		}
	}
	public int AwardPercent
	{
		get
		{
			return this.m_award_percent;
		}
		set
		{
			this.m_award_percent = value;
		}
	}
	public int RankLimit
	{
		get
		{
			return this.m_rank_limit;
		}
		set
		{
			this.m_rank_limit = value;
		}
	}
	public int VipRankLimit
	{
		get
		{
			return this.m_vip_rank_limit;
		}
		set
		{
			this.m_vip_rank_limit = value;
		}
	}
	public int Level
	{
		get
		{
			return this.m_level;
		}
		set
		{
			this.m_level = value;
		}
	}
	[NoToLua]
	public override void LoadData(NCSVElement pLevelElement)
	{
		// Clearing first keeps a repeated LoadData from appending the same rewards twice.
		this.Award.Clear();
		this.m_iID = NCSVHelper.ReadOneTag("ID", pLevelElement, this.m_iID);
		// The element name is the ID as text.
		this.m_sElementName = this.m_iID.ToString();
		this.m_jungling_id = NCSVHelper.ReadOneTag("JUNGLING_ID", pLevelElement, this.m_jungling_id);
		this.m_jungling_type = NCSVHelper.ReadOneTag("TYPE", pLevelElement, this.m_jungling_type);
		this.m_award = NCSVHelper.ReadOneTag("AWARD", pLevelElement, this.m_award);
		// AWARD holds ';'-separated entries of type,id,count, e.g. "1,1001,5;2,0,100" gives type 1
		// id 1001 count 5 and type 2 id 0 count 100; empty entries are skipped.
		string[] array = this.m_award.Split(new char[]
		{
			';'
		});
		for (int i = 0; i < array.Length; i++)
		{
			if (!(array[i] == string.Empty))
			{
				// An entry with fewer than three comma fields makes the array index throw
				// IndexOutOfRangeException.
				string[] array2 = array[i].Split(new char[]
				{
					','
				});
				NRewardItemData nRewardItemData = new NRewardItemData();
				int num = 0;
				int awardCount = 0;
				int awardId = 0;
				// TryParse leaves 0 for any unreadable field, so a bad number becomes 0 instead of
				// throwing.
				int.TryParse(array2[0], out num);
				int.TryParse(array2[1], out awardId);
				int.TryParse(array2[2], out awardCount);
				nRewardItemData.AwardType = (CommonAwardType)num;
				nRewardItemData.AwardCount = awardCount;
				nRewardItemData.AwardId = awardId;
				this.Award.Add(nRewardItemData);
			}
		}
		this.m_fight_num_up = NCSVHelper.ReadOneTag("FIGHT_NUM_UP", pLevelElement, this.m_fight_num_up);
		this.m_fight_num_down = NCSVHelper.ReadOneTag("FIGHT_NUM_DOWN", pLevelElement, this.m_fight_num_down);
		this.m_fight_num_recommend = NCSVHelper.ReadOneTag("FIGHT_NUM_RECOMMEND", pLevelElement, this.m_fight_num_recommend);
		this.m_resourceBg = NCSVHelper.ReadOneTag("RESOURCE_BG", pLevelElement, this.m_resourceBg);
		this.m_resourceBoss = NCSVHelper.ReadOneTag("RESOURCE_BOSS", pLevelElement, this.m_resourceBoss);
		this.m_award_percent = NCSVHelper.ReadOneTag("AWARD_PERCENT", pLevelElement, this.m_award_percent);
		this.m_rank_limit = NCSVHelper.ReadOneTag("RANK_LIMIT", pLevelElement, this.m_rank_limit);
		this.m_vip_rank_limit = NCSVHelper.ReadOneTag("VIP_RANK_LIMIT", pLevelElement, this.m_vip_rank_limit);
		// Level is reset to 0 on every load; no CSV column sets it, only the public setter does.
		this.m_level = 0;
	}
}
