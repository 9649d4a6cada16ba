/*
 * Loads VIP reward rows, each with a VIP rank, a comments number and an AWARDS string parsed into
 * a reward list, and lets callers fetch the rewards for a VIP level.
 */
using System.Collections;
using com.norbelio.common.proto.client;

public class NSysVipAward : NDataElement
{
	/// <summary>
	/// Starts as an empty list, so Awards is non-null even before LoadData runs.
	/// </summary>
	private ArrayList m_awardsList = new ArrayList();    
    private int m_viprank;
    private int m_comments;

    /// <summary>
    /// 构造函数
    /// </summary>
    public NSysVipAward()
    {
    }

    /// <summary>
    /// VIP等级
    /// </summary>
    public int VipRank
    {
        get { return m_viprank; }
        set { m_viprank = value; }
    }
    /// <summary>
    /// 以NRewardItemData格式保存奖励信息
    /// </summary>
    public ArrayList Awards
    {
        get { return m_awardsList; }
    }
    /// <summary>
    /// 备注
    /// </summary>
    public int Comments
    {
        get { return m_comments; }
        set { m_comments = value; }
    }
    /// <summary>
    /// 加载数据
    /// </summary>
    [NoToLua]
    public override void LoadData(NCSVElement pElement)
    {
        base.LoadData(pElement);
        m_viprank = NCSVHelper.ReadOneTag("VIP_RANK", pElement, m_viprank);
        m_comments = NCSVHelper.ReadOneTag("COMMENTS", pElement, m_comments);

        string awardType = string.Empty;
        awardType = NCSVHelper.ReadOneTag("AWARDS", pElement, awardType);
        // The parsed list replaces the initial empty one rather than being appended to it.
        m_awardsList = ParseAward(awardType);
    }
}

/// <summary>
/// Vip奖励表
/// </summary>

public class NSysVipAwardList : NData<NSysVipAward>
{
	/// <summary>
	/// 构造函数
	/// </summary>
	public NSysVipAwardList()
	{	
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
		m_bID = true;
		base.Load(sStr);
	}
	#endregion

    /// <summary>
    /// Scans every element without stopping at a match, so when several rows share a VipRank the
    /// last one wins. Returns null when no row matches.
    /// </summary>
    private NSysVipAward Vip(int vipLevel)
    {
        NSysVipAward item = null;
        for (int i = 0; i < ElementList.Count; i++)
        {
            if (ElementList[i].VipRank == vipLevel)
            {
                item = ElementList[i];
            }
        }

        return item;
    }

    public ArrayList GetVipAwards(int vipLevel)
    {
        NSysVipAward item = Vip(vipLevel);
        // The result of Vip is used directly, so a level with no row throws NullReferenceException
        // instead of returning an empty list.
        return item.Awards;
    }
}
