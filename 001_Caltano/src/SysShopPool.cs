/*
 * Maps one row of a shop pool table onto an element with nine integer fields plus the inherited
 * ID. It also wraps the rows in a list type that reads ROW elements. NSysShopPool.Load sets the
 * inherited m_bID flag and hands the text to the base loader. Through the type parameter
 * NSysShopPoolList, that loader produces the row objects, and each one's LoadData fills its fields
 * from the matching columns. The properties are plain read-write accessors over those fields, so
 * values can also be changed after loading.
 */
using System;
using com.norbelio.common.proto.client;
public class NSysShopPoolList:NDataElement
{	
	/// <summary>
	/// PageType
	/// </summary>
    private int m_Page_Type;
	/// <summary>
	/// Type
	/// </summary>
    private int m_Type;
	/// <summary>
	/// Item
	/// </summary>
    private int m_Shop_Item_ID;
	/// <summary>
	/// Count
	/// </summary>
    private int m_Count;
	/// <summary>
	/// Prob
	/// </summary>
    private int m_Prob;
	/// <summary>
	/// RankMin
	/// </summary>
    private int m_Rank_Min;
	/// <summary>
	/// RankMax
	/// </summary>
    private int m_Rank_Max;
	/// <summary>
	/// CurrencyType
	/// </summary>
    private int m_currency_type;
	/// <summary>
	/// CurrencyCount
	/// </summary>
    private int m_currency_count;

    public NSysShopPoolList()
    {
    }

    public int page_Type
    {
        get { return m_Page_Type; }
        set { m_Page_Type = value; }
    }
    public int type
    {
        get { return m_Type; }
        set { m_Type = value; }
    }
    public int shop_Item_ID
    {
        get { return m_Shop_Item_ID; }
        set { m_Shop_Item_ID = value; }
    }
    public int count
    {
        get { return m_Count; }
        set { m_Count = value; }
    }
    public int prob
    {
        get { return m_Prob; }
        set { m_Prob = value; }
    }
    public int rank_Min
    {
        get { return m_Rank_Min; }
        set { m_Rank_Min = value; }
    }
    public int rank_Max
    {
        get { return m_Rank_Max; }
        set { m_Rank_Max = value; }
    }
    public int currency_type
    {
        get { return m_currency_type; }
        set { m_currency_type = value; }
    }
    public int currency_count
    {
        get { return m_currency_count; }
        set { m_currency_count = value; }
    }
    /// <summary>
    /// Reads the ID column into the inherited m_iID, then one column per field. Every call passes
    /// the field's current value as its third argument, and for these int fields that value is 0
    /// before any load.
    /// </summary>
    public override void LoadData(NCSVElement pElement)
    {
        m_iID = NCSVHelper.ReadOneTag("ID", pElement, m_iID);                
        m_Page_Type = NCSVHelper.ReadOneTag("PAGE_TYPE", pElement, m_Page_Type);
        m_Type = NCSVHelper.ReadOneTag("TYPE", pElement, m_Type);
        m_Shop_Item_ID = NCSVHelper.ReadOneTag("SHOP_ITEM_ID", pElement, m_Shop_Item_ID);
        m_Count = NCSVHelper.ReadOneTag("COUNT", pElement, m_Count);
        m_Prob = NCSVHelper.ReadOneTag("PROB", pElement, m_Prob);
        m_Rank_Min = NCSVHelper.ReadOneTag("RANK_MIN", pElement, m_Rank_Min);
        m_Rank_Max = NCSVHelper.ReadOneTag("RANK_MAX", pElement, m_Rank_Max);
        m_currency_type = NCSVHelper.ReadOneTag("CURRENCY_TYPE", pElement, m_currency_type);
        m_currency_count = NCSVHelper.ReadOneTag("CURRENCY_COUNT", pElement, m_currency_count);
    }
}

public class NSysShopPool : NData<NSysShopPoolList>
{
	public NSysShopPool()
	{
	}

	#region NData 重载函数

	/// <summary>
	/// 文件名
	/// </summary>
	public override string GetFileName()
	{
		return string.Empty;
	}

	/// <summary>
	/// Element 节点名
	/// </summary>
	public override string GetElementTagName()
	{
		// Row elements in the loaded text are expected under the tag ROW, the same tag used by the
		// static mail and VIP award tables.
		return "ROW";
	}

	public override void Load(string sStr)
	{
		// The flag is set before base.Load so that it is already in effect while the base loader
		// runs.
		m_bID = true;
		base.Load(sStr);
	}

	#endregion
}
