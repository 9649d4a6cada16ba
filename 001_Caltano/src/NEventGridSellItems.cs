/*
 * Shows one sell slot per item id in the payload and hides the rest. It sums each item's sold
 * price and pushes the total as _sellAllGold.
 */
using UnityEngine;
using System.Collections.Generic;

public class NEventGridSellItems : NTreeLeaf
{
    public SellItem[] m_sellItems;
    /// <summary>
    /// 存储一键售卖的物品
    /// </summary>
    List<int> sellItemIds = new List<int>();
    private int soldGold = 0;
    protected override void TreeData(string eventKey, object data)
    {
        base.TreeData(eventKey, data);
        soldGold = 0;
        sellItemIds = data as List<int>;
        for (int i = 0; i < m_sellItems.Length; i++)
        {
            m_sellItems[i].gameObject.SetActive(false);
        }
        // The payload may hold no more ids than there are slots, because id i always uses slot i.
        for (int i = 0; i < sellItemIds.Count; i++)
        {
            m_sellItems[i].gameObject.SetActive(true);
            m_sellItems[i].SetSellItem(sellItemIds[i]);
            soldGold += NGlobal.MGame.StuffInfoPackage.GetItemSoldPrice(sellItemIds[i]);
        }
        Push("_sellAllGold",soldGold);
    }
}
