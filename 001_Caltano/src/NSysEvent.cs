/*
 * Defines an event row type, NSysEventList, and a table, NSysEvent, that holds those rows and
 * looks them up by id. Each row translates its name through the language manager, splits and
 * parses its reward string, and converts its start and end time strings into timestamps. The time
 * getters subtract the server time-zone offset on every read, so the stored values stay as parsed.
 */
using System.Collections;
using System.Collections.Generic;


public class NSysEventList:NDataElement


{
    private string m_event_Name;
    private int m_event_Model;
    private int m_rank_Limit;
    private int m_type;
    private int m_sub_Type;
    private int m_target;
    private string m_reward;
    private int m_rewardCount;
    private int m_start_Time;
    private int m_end_Time;
    private int m_isDeleted;
    private int m_template_Id;
    private int m_event_index;
    private string m_resource_Name;
    private int m_functionId;
    private int m_subFunctionId;
    private int m_sort_line;
    /// <summary>
    /// Appended to during LoadData and never cleared there.
    /// </summary>
    private List<string> m_rewardItems = new List<string>();
    private ArrayList m_awardsList = new ArrayList();

    public string Event_Name
    {
        get { return this.m_event_Name; }
    }
    public int Event_Model
    {
        get { return this.m_event_Model; }
    }
    public int Rank_Limit
    {
        get { return this.m_rank_Limit; }
    }
    public int type
    {
        get { return this.m_type; }
    }
    public int Sub_Type
    {
        get { return this.m_sub_Type; }
    }
    public int Target
    {
        get { return this.m_target; }
    }
    public string Reward
    {
        get { return this.m_reward; }
    }

    public int RewardCount
    {
        get { return this.m_rewardCount; }
    }

    public List<string> RewardItems
    {
        get { return this.m_rewardItems; }
    }

    public int Start_Time
    {
         // Computed on each read: a stored 36000 with an offset of 28800 gives 7200, and a later
         // change to the offset changes the result.
         get { return this.m_start_Time - NSyncTimer.ServerTimeZoneSeconds; }
    }

    public int End_Time
    {
            get { return this.m_end_Time - NSyncTimer.ServerTimeZoneSeconds; }
    }

    public int IsDeleted
    {
        get { return this.m_isDeleted; }
    }

    public int Template_Id
    {
        get { return this.m_template_Id; }
    }

    public int Event_Index
    {
        get { return this.m_event_index; }
    }

    public string Resource_Name
    {
        get { return this.m_resource_Name; }
    }

    public int FunctionId
    {
        get { return this.m_functionId; }
    }

    public int SubFunctionId
    {
        get { return this.m_subFunctionId; }
    }

    public int Sort_Line
    {
        get { return this.m_sort_line; }
    }

    public ArrayList AwardList
    {
        get { return this.m_awardsList; }
    }
	

	public override  void LoadData(NCSVElement pElement)
	{
		m_iID = NCSVHelper.ReadOneTag("ID", pElement,this.m_iID);
		string event_name = NCSVHelper.ReadOneTag("EVENT_NAME", pElement, this.m_event_Name);
        // Stores the translated text, not the key, so the name follows the language that was
        // active when the row was loaded.
        m_event_Name = NManagerLanguage.TextByKeyAndValue(event_name);
        m_event_Model = NCSVHelper.ReadOneTag("EVENT_MODEL", pElement, this.m_event_Model);
        m_rank_Limit = NCSVHelper.ReadOneTag("RANK_LIMIT", pElement, this.m_rank_Limit);
        m_type = NCSVHelper.ReadOneTag("TYPE", pElement, this.m_type);
        m_sub_Type = NCSVHelper.ReadOneTag("SUB_TYPE", pElement, this.m_sub_Type);
        m_target = NCSVHelper.ReadOneTag("TARGET", pElement, this.m_target);
        m_reward = NCSVHelper.ReadOneTag("REWARD", pElement, this.m_reward);
		// RewardCount counts every ';' piece, while RewardItems keeps only the non-empty ones:
		// "a;b;" gives a count of 3 and two items.
		string[] rewards = m_reward.Split (';');
		m_rewardCount = rewards.Length;
		for (int i = 0; i < rewards.Length; i++) {
			if (!string.IsNullOrEmpty(rewards[i])) {
				this.m_rewardItems.Add(rewards[i]);
			}
		}

        // The same reward string is also parsed as a whole into AwardList, independently of the
        // ';' split above.
        m_awardsList = NDataElement.ParseAward(m_reward, false);

        string start = string.Empty;
        // Times are read as strings and converted by NUtils.GetTimestampsByString; an absent
        // column is passed in as an empty string.
        start = NCSVHelper.ReadOneTag("START_TIME", pElement, start);        
        m_start_Time = NUtils.GetTimestampsByString(start);
        string end = string.Empty;
        end = NCSVHelper.ReadOneTag("END_TIME", pElement, end);
        m_end_Time = NUtils.GetTimestampsByString(end);

        m_isDeleted = NCSVHelper.ReadOneTag("IS_DELETED", pElement, this.m_isDeleted);
        m_template_Id = NCSVHelper.ReadOneTag("TEMPLATE_ID", pElement, this.m_template_Id);
        m_event_index = NCSVHelper.ReadOneTag("EVENT_INDEX", pElement, this.m_event_index);
        m_resource_Name = NCSVHelper.ReadOneTag("RESOURCE_NAME", pElement, this.m_resource_Name);
        m_functionId = NCSVHelper.ReadOneTag("FUNCTION_ID", pElement, this.m_functionId);
        m_subFunctionId = NCSVHelper.ReadOneTag("SUB_FUNCTION_ID", pElement, this.m_subFunctionId);
        m_sort_line = NCSVHelper.ReadOneTag("SORT_LINE", pElement, this.m_sort_line);

	}
	
}

public class NSysEvent : NData<NSysEventList>
{
    public override string GetFileName()
    {
        return string.Empty;
    }

    public override string GetElementTagName()
    {
        return "ROW";
    }

	public override void Load(string sStr)
	{
		// The m_bID flag is set before base.Load, so it is already in effect while the rows are
		// parsed.
		m_bID = true;
        base.Load(sStr);
    }

    public NSysEventList GetItemById(int id)
	{
        return this[id];
	}

    public ArrayList GetAwardListById(int id)
    {
        return GetItemById(id).AwardList;
    }

}
