/*
 * Holds one system activity row: localized name and description, icon, sort order, prerequisites,
 * type, goal, VIP limit, time window, up to five rewards and a separate reward read from the
 * REPLACE_EXP columns. LoadData reads the CSV columns, resolving name and description keys through
 * NManagerLanguage and turning time strings into integer timestamps through
 * NUtils.GetTimestampsByString. The reward helpers then read AwardList: AwardCountByIndex by
 * position, GetExpReward and HasAwardExp for the first experience reward, and GetRewardExpectExp
 * for all the others.
 */
using System;
using System.Collections;
using com.norbelio.common.proto.client;

public class NSysActivityList : NDataElement
{
	private string m_uiIcon;
	private string m_eventName;
	private int m_sortLine;
	/// <summary>
	/// Filled by LoadData in slot order with NRewardItemData; the helpers cast entries with 'as',
	/// so any other type added through AwardList would make them throw NullReferenceException.
	/// </summary>
	private ArrayList m_awardList = new ArrayList();
	public NSysActivityList()
	{
	}
	public string UIIcon
	{
		get
		{
			return this.m_uiIcon;
		}
		set
		{
			this.m_uiIcon = value;
		}
	}
	public string EventName
	{
		get
		{
			return this.m_eventName;
		}
		set
		{
			this.m_eventName = value;
		}
	}
	public int SortLine
	{
		get
		{
			return this.m_sortLine;
		}
	}
	public string EventDescription
	{
		get
		{
			return this.m_Event_Description;
		}
		set
		{
			this.m_Event_Description = value;
		}
	}
	public int PrvSysLevelId
	{
		get
		{
			return this.m_Pre_Sys_Level_ID;
		}
		set
		{
			this.m_Pre_Sys_Level_ID = value;
		}
	}
	public int PreUserRank
	{
		get
		{
			return this.m_Pre_User_Rank;
		}
		set
		{
			this.m_Pre_User_Rank = value;
		}
	}
	public int PreSysActivityID
	{
		get
		{
			return this.m_Pre_Sys_Activity_ID;
		}
		set
		{
			this.m_Pre_Sys_Activity_ID = value;
		}
	}
	public int Type
	{
		get
		{
			return this.m_Type;
		}
		set
		{
			this.m_Type = value;
		}
	}
	public int SubType
	{
		get
		{
			return this.m_Sub_Type;
		}
		set
		{
			this.m_Sub_Type = value;
		}
	}
	public int GoldId
	{
		get
		{
			return this.m_goldId;
		}
		set
		{
			this.m_goldId = value;
		}
	}
	public int Target
	{
		get
		{
			return this.m_Target;
		}
		set
		{
			this.m_Target = value;
		}
	}
	/// <summary>
	/// Each read subtracts NSyncTimer.ServerTimeZoneSeconds from the stored value, e.g. a stored
	/// 36000 with an offset of 28800 gives 7200; the field itself is unchanged.
	/// </summary>
	public int StartTime
	{
		get
		{
			return this.m_Start_Time - NSyncTimer.ServerTimeZoneSeconds;
		}
	}
	public int EndTime
	{
		get
		{
			return this.m_End_Time - NSyncTimer.ServerTimeZoneSeconds;
		}
	}
	/// <summary>
	/// Returned as stored, with no time zone offset, unlike StartTime and EndTime.
	/// </summary>
	public int DayStartTime
	{
		get
		{
			return this.m_Day_Start_Time;
		}
	}
	public int DayEndTime
	{
		get
		{
			return this.m_Day_End_Time;
		}
	}
	public ArrayList AwardList
	{
		get
		{
			return this.m_awardList;
		}
	}
	public int VIPLimit
	{
		get
		{
			return this.m_vipLimit;
		}
	}
	public NRewardItemData ReplaceExpReward
	{
		get
		{
			return this.m_replaceExpReward;
		}
	}
	/// <summary>
	/// An index at or past the end returns 0, e.g. two awards and index 2 give 0; a negative index
	/// passes the check and the ArrayList throws.
	/// </summary>
	public int AwardCountByIndex(int index)
	{
		if (index < this.AwardList.Count)
		{
			NRewardItemData nRewardItemData = this.AwardList[index] as NRewardItemData;
			return nRewardItemData.AwardCount;
		}
		return 0;
	}
	public bool HasAwardExp()
	{
		return this.GetExpReward() != null;
	}
	/// <summary>
	/// Returns the first award whose type is CommonAwardTypeExp in AwardList order, or null; the
	/// replacement reward is not in AwardList, so it is never returned here.
	/// </summary>
	public NRewardItemData GetExpReward()
	{
		for (int i = 0; i < this.AwardList.Count; i++)
		{
			NRewardItemData nRewardItemData = this.AwardList[i] as NRewardItemData;
			if (nRewardItemData.AwardType == CommonAwardType.CommonAwardTypeExp)
			{
				return nRewardItemData;
			}
		}
		return null;
	}
	/// <summary>
	/// Builds a new list on each call, keeping the non-experience awards in their original order.
	/// </summary>
	public ArrayList GetRewardExpectExp()
	{
		ArrayList arrayList = new ArrayList();
		for (int i = 0; i < this.AwardList.Count; i++)
		{
			NRewardItemData nRewardItemData = this.AwardList[i] as NRewardItemData;
			if (nRewardItemData.AwardType != CommonAwardType.CommonAwardTypeExp)
			{
				arrayList.Add(nRewardItemData);
			}
		}
		return arrayList;
	}
	private string m_Event_Description;
	private int m_Pre_Sys_Level_ID;
	private int m_Pre_User_Rank;
	private int m_Pre_Sys_Activity_ID;
	private int m_Type;
	private int m_Sub_Type;
	private int m_goldId;
	private int m_Target;
	private int m_Start_Time;
	private int m_End_Time;
	private int m_Day_Start_Time;
	private int m_Day_End_Time;
	/// <summary>
	/// Same conversion as the START_TIME and END_TIME columns, used here for the daily window.
	/// </summary>
	private int TimeSecond(string time)
	{
		return NUtils.GetTimestampsByString(time);
	}
	private int m_vipLimit;
	private NRewardItemData m_replaceExpReward;
	[NoToLua]
	public override void LoadData(NCSVElement pElement)
	{
		this.m_iID = NCSVHelper.ReadOneTag("ID", pElement, this.m_iID);
		this.m_sortLine = NCSVHelper.ReadOneTag("SORT_LINE", pElement, this.m_sortLine);
		// The element name is the ID as text, e.g. ID 42 gives "42".
		this.m_sElementName = this.m_iID.ToString();
		string key = NCSVHelper.ReadOneTag("EVENT_NAME", pElement, this.m_eventName);
		// EVENT_NAME holds a language key; the field keeps the resolved text, not the key.
		this.m_eventName = NManagerLanguage.TextByKeyAndValue(key, new object[0]);
		this.m_uiIcon = NCSVHelper.ReadOneTag("ICON", pElement, this.m_uiIcon);
		this.m_goldId = NCSVHelper.ReadOneTag("GOAL_ID", pElement, this.m_goldId);
		this.m_vipLimit = NCSVHelper.ReadOneTag("VIP_LIMIT", pElement, this.m_vipLimit);
		string key2 = NCSVHelper.ReadOneTag("EVENT_DESCRIPTION", pElement, this.m_Event_Description);
		this.m_Event_Description = NManagerLanguage.TextByKeyAndValue(key2, new object[0]);
		this.m_Pre_Sys_Level_ID = NCSVHelper.ReadOneTag("PRE_SYS_LEVEL_ID", pElement, this.m_Pre_Sys_Level_ID);
		this.m_Pre_User_Rank = NCSVHelper.ReadOneTag("PRE_USER_RANK", pElement, this.m_Pre_User_Rank);
		this.m_Pre_Sys_Activity_ID = NCSVHelper.ReadOneTag("PRE_SYS_ACTIVITY_ID", pElement, this.m_Pre_Sys_Activity_ID);
		this.m_Type = NCSVHelper.ReadOneTag("TYPE", pElement, this.m_Type);
		this.m_Sub_Type = NCSVHelper.ReadOneTag("SUB_TYPE", pElement, this.m_Sub_Type);
		this.m_Target = NCSVHelper.ReadOneTag("TARGET", pElement, this.m_Type);
		string startTime = string.Empty;
		startTime = NCSVHelper.ReadOneTag("START_TIME", pElement, startTime);
		// The raw START_TIME string is not kept; only the integer from
		// NUtils.GetTimestampsByString is stored.
		this.m_Start_Time = NUtils.GetTimestampsByString(startTime);
		string endTime = string.Empty;
		endTime = NCSVHelper.ReadOneTag("END_TIME", pElement, endTime);
		this.m_End_Time = NUtils.GetTimestampsByString(endTime);
		string dayStartTime = string.Empty;
		dayStartTime = NCSVHelper.ReadOneTag("DAY_START_TIME", pElement, dayStartTime);
		this.m_Day_Start_Time = this.TimeSecond(dayStartTime);
		string dayEndTime = string.Empty;
		dayEndTime = NCSVHelper.ReadOneTag("DAY_END_TIME", pElement, dayEndTime);
		this.m_Day_End_Time = this.TimeSecond(dayEndTime);
		// Reward slots 1 to 5; a slot whose AWARD_TYPE_i reads as 0 is skipped without reading its
		// ID and count, so AwardList holds only filled slots, e.g. types 3,0,5,0,0 give two
		// entries.
		for (int i = 1; i <= 5; i++)
		{
			int slotType = 0;
			int slotId = 0;
			int slotCount = 0;
			slotType = NCSVHelper.ReadOneTag("AWARD_TYPE_" + i, pElement, slotType);
			if (slotType != 0)
			{
				slotId = NCSVHelper.ReadOneTag("AWARD_ID_" + i, pElement, slotId);
				slotCount = NCSVHelper.ReadOneTag("AWARD_COUNT_" + i, pElement, slotCount);
				NRewardItemData nRewardItemData = new NRewardItemData();
				nRewardItemData.AwardId = slotId;
				nRewardItemData.AwardCount = slotCount;
				nRewardItemData.AwardType = (CommonAwardType)slotType;
				this.m_awardList.Add(nRewardItemData);
			}
		}
		int replaceType = 0;
		int awardId = 0;
		int awardCount = 0;
		replaceType = NCSVHelper.ReadOneTag("AWARD_TYPE_REPLACE_EXP", pElement, replaceType);
		// The replacement reward is built only when its type is nonzero, otherwise
		// ReplaceExpReward stays null; it is kept apart from AwardList.
		if (replaceType != 0)
		{
			awardId = NCSVHelper.ReadOneTag("AWARD_ID_REPLACE_EXP", pElement, awardId);
			awardCount = NCSVHelper.ReadOneTag("AWARD_COUNT_REPLACE_EXP", pElement, awardCount);
			NRewardItemData nRewardItemData2 = new NRewardItemData();
			nRewardItemData2.AwardId = awardId;
			nRewardItemData2.AwardCount = awardCount;
			nRewardItemData2.AwardType = (CommonAwardType)replaceType;
			this.m_replaceExpReward = nRewardItemData2;
		}
	}
}
