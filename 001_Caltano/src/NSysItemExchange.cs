/*
 * Holds one item-exchange row: its type, a display order and the cost and gain lists parsed from
 * the ITEM_COST and ITEM_GET columns. The same class is also the comparer the list class uses to
 * sort rows of one type by SortLine.
 */
using System;
using System.Collections;

public class NSysItemExchange : NDataElement, IComparer
{
    int m_type;
    public ItemExchangeType Type { get; private set; }
    [NoToLua]
    public int SortLine { get; private set; }

    ArrayList m_itemCostList;
	public ArrayList ItemCostArrayList{ get { return m_itemCostList; } }

    ArrayList m_itemGetList;
	public ArrayList ItemGetArrayList{ get { return m_itemGetList; } }

    public override void LoadData(NCSVElement pElement)
    {
        base.LoadData(pElement);

        // TYPE is kept as its raw int and then cast to ItemExchangeType, so a number with no named
        // member still loads.
        m_type = NCSVHelper.ReadOneTag("TYPE", pElement, m_type);
        Type = (ItemExchangeType)m_type;
        SortLine = NCSVHelper.ReadOneTag("SORT_LINE", pElement, SortLine);
        // ID is read after base.LoadData, so the ID column decides the final value.
        ID = NCSVHelper.ReadOneTag("ID", pElement, ID);

        var reward = string.Empty;
        reward = NCSVHelper.ReadOneTag("ITEM_COST", pElement, reward);
        m_itemCostList = ParseAward(reward, false);

        var getReward = string.Empty;
        getReward = NCSVHelper.ReadOneTag("ITEM_GET", pElement, getReward);
        m_itemGetList = ParseAward(getReward, false);
    }

    /// <summary>
    /// Orders rows by SortLine, ascending. Equal lines compare as 0, and SortLine 3 against 5 gives
    /// -1.
    /// </summary>
    public int Compare(object x, object y)
    {
        var first = x as NSysItemExchange;
        var second = y as NSysItemExchange;

        if (first.SortLine > second.SortLine)
            return 1;

        if (first.SortLine < second.SortLine)
            return -1;

        return 0;
    }
}
