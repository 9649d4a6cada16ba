/*
 * Holds one item's compose recipe read from a CSV row: the item ID, the gold cost and up to five
 * sub-item IDs. The item info class finds a recipe by its item ID and treats a recipe with no
 * sub-items as having no formula.
 */
using System.Collections.Generic;

/// <summary>
/// 物品合成的配置
/// </summary>
public class NSysItemConfig : NDataElement
{
	public NSysItemConfig()
    {
    }

    /// <summary>
    /// ID
    /// </summary>
    public int ItemId { get; set; }
    /// <summary>
    /// 合成消耗金币
    /// </summary>
    public int ComposeGold { get; set; }

    List<int> m_SubItem = new List<int>();
    /// <summary>
    /// 合成需要的子物品
    /// </summary>
    /// <value>The sub item.</value>
    public List<int> SubItem{ get { return m_SubItem; } }

    /// <summary>
    /// 加载数据
    /// </summary>
    /// <param name="pDataElement"></param>
    public override void LoadData(NCSVElement pDataElement)
    {
        // The ITEM_ID column sets the element ID, the element name as text and ItemId, so all
        // three match after a load.
        m_iID = NCSVHelper.ReadOneTag("ITEM_ID", pDataElement, m_iID);
        m_sElementName = m_iID.ToString();
        ItemId = m_iID;

        // Sub-item columns that are blank or zero are skipped, so SubItem keeps only the non-zero
        // IDs in column order. For example, 12, 0, 7, 0, 0 gives [12, 7].
        string[] str = new string[] { "SUB_ITEM1", "SUB_ITEM2", "SUB_ITEM3", "SUB_ITEM4", "SUB_ITEM5" };
        for (int i = 0; i < str.Length; i++)
        {
            int id = NCSVHelper.ReadOneTag(str[i], pDataElement, 0);
            if (id != 0)
            {
                m_SubItem.Add(id);
            }
        }

        ComposeGold = NCSVHelper.ReadOneTag("COMPOSE_GOLD", pDataElement, 0);
    }
}
