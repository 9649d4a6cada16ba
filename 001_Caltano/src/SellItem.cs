/*
 * Fills a sell list row for one item id: it passes the id to the stuff widget and shows the owned
 * count prefixed with x and the item name.
 */
using UnityEngine;

public class SellItem : MonoBehaviour
{
    public NUIWidgetStuff m_stuffItem;

    public UILabel m_itemName;

    public UILabel m_itemCount;

    public void SetSellItem(int itemId)
    {
        this.m_stuffItem.SetItemId(itemId, true);
        this.m_itemCount.text = string.Format("x{0}", NGlobal.MGame.StuffInfoPackage.ItemCount(itemId).ToString());
        this.m_itemName.text = NGlobal.MGame.StuffInfoPackage.GetItemName(itemId).ToString();
    }
}
