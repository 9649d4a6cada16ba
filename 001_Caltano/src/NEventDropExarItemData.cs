/*
 * Fills a fixed row of drop slots from two parallel lists read out of an NIntent. Slot i gets the
 * id and count at index i, and slots past the end of the id list are cleared.
 */
using UnityEngine;
using System.Collections.Generic;
using com.norbelio.common.proto.client;

public class NEventDropExarItemData : NTreeLeaf
{
    public NEventDropItem[] m_items;
    


    protected override void TreeData(string eventKey, object intentData)
    {
        NIntent intent = intentData as NIntent;
        List<int> dropItemId = intent.Value<List<int>>("_exarDropItemId");
        List<int> dropItemCount = intent.Value<List<int>>("_exarDropItemCount");

        for (int i = 0; i < m_items.Length; i++)
        {
            if (i < dropItemId.Count)
            {
                // The count list is read with the same index, so it must be at least as long as
                // the id list.
                m_items[i].SetDropId(dropItemId[i],dropItemCount[i]);
            }
            else
            {
                m_items[i].SetNoDrop();
            }
        }
    }
}
