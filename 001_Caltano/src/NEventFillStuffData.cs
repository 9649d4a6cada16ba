/*
 * Converts the tree payload to an int item id and shows that item in the stuff widget.
 */
using UnityEngine;

public class NEventFillStuffData : NTreeLeaf 
{
    public NUIWidgetStuff m_item;

    protected override void TreeData(string eventKey, object data)
    {
        int itemID = System.Convert.ToInt32(data);
        m_item.SetItemId(itemID, false);
    }
}
