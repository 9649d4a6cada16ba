/*
 * Loads static mail rows and wraps them in a list type that reads ROW elements. Each row has a
 * sender, title, content, two timestamps, five attachment slots of type, ID and count, a free-text
 * attachment field, a deleted flag and a currency string. LoadData converts the CREATE_TIME and
 * LAST_UPDATE_TIME text to integer timestamps through NUtils.GetTimestampsByString, and the
 * matching getters shift them by NSyncTimer.ServerTimeZoneSeconds on every read.
 * NSysStaticMail.SetCompetitionAwards looks up a row by ID and turns its currency string into
 * NRewardItemData objects through ParseAward.
 */
using System;
using System.Collections;
using com.norbelio.common.proto.client;
public class NSysStaticMailList : NDataElement
{
	/// <summary>
	/// SenderName
	/// </summary>
	private string m_Sender_Name;
	/// <summary>
	/// Title
	/// </summary>
	private string m_Title;
	/// <summary>
	/// Content
	/// </summary>
	private string m_Content;
	/// <summary>
	/// CreateTime
	/// </summary>
	private int m_Create_Time;
	/// <summary>
	/// AttachmentType1
	/// </summary>
	private int m_Attachment_Type_1;
	/// <summary>
	/// AttachmentID1
	/// </summary>
	private int m_Attachment_ID_1;
	/// <summary>
	/// AttachmentCount1
	/// </summary>
	private int m_Attachment_Count_1;
	/// <summary>
	/// AttachmentType2
	/// </summary>
	private int m_Attachment_Type_2;
	/// <summary>
	/// AttachmentID2
	/// </summary>
	private int m_Attachment_ID_2;
	/// <summary>
	/// AttachmentCount2
	/// </summary>
	private int m_Attachment_Count_2;
	/// <summary>
	/// AttachmentType3
	/// </summary>
	private int m_Attachment_Type_3;
	/// <summary>
	/// AttachmentID3
	/// </summary>
	private int m_Attachment_ID_3;
	/// <summary>
	/// AttachmentCount3
	/// </summary>
	private int m_Attachment_Count_3;
	/// <summary>
	/// AttachmentType4
	/// </summary>
	private int m_Attachment_Type_4;
	/// <summary>
	/// AttachmentID4
	/// </summary>
	private int m_Attachment_ID_4;
	/// <summary>
	/// AttachmentCount4
	/// </summary>
	private int m_Attachment_Count_4;
	/// <summary>
	/// AttachmentType5
	/// </summary>
	private int m_Attachment_Type_5;
	/// <summary>
	/// AttachmentID5
	/// </summary>
	private int m_Attachment_ID_5;
	/// <summary>
	/// AttachmentCount5
	/// </summary>
	private int m_Attachment_Count_5;
	/// <summary>
	/// AttachmentOther
	/// </summary>
	private string m_Attachment_Other;
	/// <summary>
	/// IsDeleted
	/// </summary>
	private int m_Is_Deleted;
	/// <summary>
	/// LastUptadeTime
	/// </summary>
	private int m_Last_Uptade_Time;
    /// <summary>
    /// 竞技场排名奖励字符
    /// </summary>
    private string m_Currency;


    public NSysStaticMailList()
	{
	}

	public string sender_Name
	{
		get { return m_Sender_Name;}
		set { m_Sender_Name = value;}
	}
	public string title
	{
		get { return m_Title;}
		set { m_Title = value;}
	}
	public string content
	{
		get { return m_Content;}
		set { m_Content = value;}
	}
	/// <summary>
	/// Has no setter, so the value is written only by LoadData. Each read subtracts the server
	/// time-zone offset: a stored 100000 with an offset of 3600 reads back as 96400.
	/// </summary>
	public int create_Time
	{
		get { return m_Create_Time - NSyncTimer.ServerTimeZoneSeconds;}
	}
	public int attachment_Type_1
	{
		get { return m_Attachment_Type_1;}
		set { m_Attachment_Type_1 = value;}
	}
	public int attachment_ID_1
	{
		get { return m_Attachment_ID_1;}
		set { m_Attachment_ID_1 = value;}
	}
	public int attachment_Count_1
	{
		get { return m_Attachment_Count_1;}
		set { m_Attachment_Count_1 = value;}
	}
	public int attachment_Type_2
	{
		get { return m_Attachment_Type_2;}
		set { m_Attachment_Type_2 = value;}
	}
	public int attachment_ID_2
	{
		get { return m_Attachment_ID_2;}
		set { m_Attachment_ID_2 = value;}
	}
	public int attachment_Count_2
	{
		get { return m_Attachment_Count_2;}
		set { m_Attachment_Count_2 = value;}
	}
	public int attachment_Type_3
	{
		get { return m_Attachment_Type_3;}
		set { m_Attachment_Type_3 = value;}
	}
	public int attachment_ID_3
	{
		get { return m_Attachment_ID_3;}
		set { m_Attachment_ID_3 = value;}
	}
	public int attachment_Count_3
	{
		get { return m_Attachment_Count_3;}
		set { m_Attachment_Count_3 = value;}
	}
	public int attachment_Type_4
	{
		get { return m_Attachment_Type_4;}
		set { m_Attachment_Type_4 = value;}
	}
	public int attachment_ID_4
	{
		get { return m_Attachment_ID_4;}
		set { m_Attachment_ID_4 = value;}
	}
	public int attachment_Count_4
	{
		get { return m_Attachment_Count_4;}
		set { m_Attachment_Count_4 = value;}
	}
	public int attachment_Type_5
	{
		get { return m_Attachment_Type_5;}
		set { m_Attachment_Type_5 = value;}
	}
	public int attachment_ID_5
	{
		get { return m_Attachment_ID_5;}
		set { m_Attachment_ID_5 = value;}
	}
	public int attachment_Count_5
	{
		get { return m_Attachment_Count_5;}
		set { m_Attachment_Count_5 = value;}
	}
	public string attachment_Other
	{
		get { return m_Attachment_Other;}
		set { m_Attachment_Other = value;}
	}
	public int is_Deleted
	{
		get { return m_Is_Deleted;}
		set { m_Is_Deleted = value;}
	}
	/// <summary>
	/// Uses the same conversion as create_Time: the stored LAST_UPDATE_TIME timestamp minus
	/// NSyncTimer.ServerTimeZoneSeconds, computed on each read, with no setter.
	/// </summary>
	public int last_Uptade_Time
	{
		get { return m_Last_Uptade_Time - NSyncTimer.ServerTimeZoneSeconds;}
	}
    public string currency
    {
        get { return m_Currency; }
        set { m_Currency = value; }
    }
    public override void LoadData(NCSVElement pElement)
    {
        m_iID = NCSVHelper.ReadOneTag("ID", pElement, m_iID);
        m_Sender_Name = NCSVHelper.ReadOneTag("SENDER_NAME", pElement, m_Sender_Name);
        m_Title = NCSVHelper.ReadOneTag("TITLE", pElement, m_Title);
        // Content text marks line breaks with the literal [n]. Replacing it here means the stored
        // string already holds real newlines, so "Line one[n]Line two" becomes two lines.
        m_Content = NCSVHelper.ReadOneTag("CONTENT", pElement, m_Content).Replace("[n]", "\n");

        // The creation time is read as a string starting from string.Empty rather than from the
        // int field, and only the converted timestamp is kept.
        string sTime = string.Empty;
        sTime = NCSVHelper.ReadOneTag("CREATE_TIME", pElement, sTime);
        m_Create_Time = NUtils.GetTimestampsByString(sTime);

        m_Attachment_Type_1 = NCSVHelper.ReadOneTag("ATTACHMENT_TYPE_1", pElement, m_Attachment_Type_1);
        m_Attachment_ID_1 = NCSVHelper.ReadOneTag("ATTACHMENT_ID_1", pElement, m_Attachment_ID_1);
        m_Attachment_Count_1 = NCSVHelper.ReadOneTag("ATTACHMENT_COUNT_1", pElement, m_Attachment_Count_1);
        m_Attachment_Type_2 = NCSVHelper.ReadOneTag("ATTACHMENT_TYPE_2", pElement, m_Attachment_Type_2);
        m_Attachment_ID_2 = NCSVHelper.ReadOneTag("ATTACHMENT_ID_2", pElement, m_Attachment_ID_2);
        m_Attachment_Count_2 = NCSVHelper.ReadOneTag("ATTACHMENT_COUNT_2", pElement, m_Attachment_Count_2);
        m_Attachment_Type_3 = NCSVHelper.ReadOneTag("ATTACHMENT_TYPE_3", pElement, m_Attachment_Type_3);
        m_Attachment_ID_3 = NCSVHelper.ReadOneTag("ATTACHMENT_ID_3", pElement, m_Attachment_ID_3);
        m_Attachment_Count_3 = NCSVHelper.ReadOneTag("ATTACHMENT_COUNT_3", pElement, m_Attachment_Count_3);
        m_Attachment_Type_4 = NCSVHelper.ReadOneTag("ATTACHMENT_TYPE_4", pElement, m_Attachment_Type_4);
        m_Attachment_ID_4 = NCSVHelper.ReadOneTag("ATTACHMENT_ID_4", pElement, m_Attachment_ID_4);
        m_Attachment_Count_4 = NCSVHelper.ReadOneTag("ATTACHMENT_COUNT_4", pElement, m_Attachment_Count_4);
        m_Attachment_Type_5 = NCSVHelper.ReadOneTag("ATTACHMENT_TYPE_5", pElement, m_Attachment_Type_5);
        m_Attachment_ID_5 = NCSVHelper.ReadOneTag("ATTACHMENT_ID_5", pElement, m_Attachment_ID_5);
        m_Attachment_Count_5 = NCSVHelper.ReadOneTag("ATTACHMENT_COUNT_5", pElement, m_Attachment_Count_5);
        m_Attachment_Other = NCSVHelper.ReadOneTag("ATTACHMENT_OTHER", pElement, m_Attachment_Other);
        m_Is_Deleted = NCSVHelper.ReadOneTag("IS_DELETED", pElement, m_Is_Deleted);

        string utTime = string.Empty;
        utTime = NCSVHelper.ReadOneTag("LAST_UPDATE_TIME", pElement, utTime);
        m_Last_Uptade_Time = NUtils.GetTimestampsByString(utTime);

        // The CURRENCY string is kept raw here and parsed only on request by
        // NSysStaticMail.SetCompetitionAwards.
        m_Currency = NCSVHelper.ReadOneTag("CURRENCY", pElement, m_Currency);
    }
}

public class NSysStaticMail : NData<NSysStaticMailList>
{
	public NSysStaticMail()
	{
	}

    /// <summary>
    /// Returns whatever the base indexer yields for id. SetCompetitionAwards relies on it and
    /// treats a null result as no awards.
    /// </summary>
    [NoToLua]
    public NSysStaticMailList GetItemByIndex(int id)
    {
        return this[id];
    }

	#region NData 重载函数

	/// <summary>
	/// 文件名
	/// </summary>
    [NoToLua]
	public override string GetFileName()
	{
		return string.Empty;
	}

	/// <summary>
	/// Element 节点名
	/// </summary>
	[NoToLua]
	public override string GetElementTagName()
	{
		return "ROW";
	}

    [NoToLua]
	public override void Load(string sStr)
	{
		// The flag is set before base.Load so that it is in effect while the base loader builds
		// the rows.
		m_bID = true;
		base.Load(sStr);
	}

	#endregion

    /// <summary>
    /// Returns a new ArrayList of NRewardItemData for the mail row with this id. When the row is
    /// null or has no currency string the list is empty, so callers never get null.
    /// </summary>
    public ArrayList SetCompetitionAwards(int id)
    {
        NSysStaticMailList item = GetItemByIndex(id);
        ArrayList awards = new ArrayList();
        if (item != null && item.currency != null)
        {
            // isVip is passed as false, so RewardVip stays at whatever NRewardItemData holds after
            // construction.
            awards = ParseAward(item.currency, false);
        }
        return awards;
    }


    /// <summary>
    /// Entries are separated by ';' and each entry is 'type,id,count'. For example,
    /// "1,1001,5;2,0,100;" yields two rewards, because the IsNullOrEmpty check skips the trailing
    /// empty segment. An entry with fewer than three parts throws IndexOutOfRangeException, and a
    /// non-numeric part makes Convert.ToInt32 throw FormatException, so one bad entry stops the
    /// whole parse.
    /// </summary>
    private ArrayList ParseAward(string awardKey, bool isVip = false)
    {
        ArrayList awardList = new ArrayList();
        string[] awardKeyArrays = awardKey.Split(';');
        for (int i = 0; i < awardKeyArrays.Length; i++)
        {
            if (!string.IsNullOrEmpty(awardKeyArrays[i]))
            {
                string[] strArray = awardKeyArrays[i].Split(',');

                NRewardItemData awrad = new NRewardItemData();
                // The first number is cast straight to CommonAwardType with no range check, so any
                // integer is accepted.
                awrad.AwardType = (CommonAwardType)Convert.ToInt32(strArray[0]);
                awrad.AwardId = Convert.ToInt32(strArray[1]);
                awrad.AwardCount = Convert.ToInt32(strArray[2]);
                if (isVip)
                {
                    // RewardVip is set to 1 only when isVip is true; otherwise it is left
                    // untouched.
                    awrad.RewardVip = 1;
                }
                awardList.Add(awrad);
            }
        }

        return awardList;
    }
}
