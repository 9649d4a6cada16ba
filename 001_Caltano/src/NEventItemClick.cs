/*
 * Hooks the item widget's click callback on start and pushes the clicked item's Id as _dataId. The
 * clicked widget is expected to be an NUIWidgetStuff.
 */
using UnityEngine;

public class NEventItemClick : NTreeLeaf
{
    public NUIWidgetItem m_item;

    protected override void OnStart()
    {
        m_item.m_pOnClick = OnItemClick;
    }

    void OnItemClick(NUIWidget item)
    {
        NDebug.Log("onItemClick ...");
        NUIWidgetStuff stuff = item as NUIWidgetStuff;
        Push("_dataId", stuff.Id);
    }
}
