/*
 * Works like the extra-drop filler, but the payload is a plain List<int> of item ids. Slot i gets
 * id i through the SetDropId overload that takes no count, and the remaining slots are cleared.
 */
using UnityEngine;
using System.Collections.Generic;
using com.norbelio.common.proto.client;

public class NEventDropItemContainer : NTreeLeaf
{
    public NEventDropItem[] m_drops;
    
    protected override void TreeData(string eventKey,  object data)
    {
        List<int> dropItemId = data as List<int>;

        for (int i = 0; i < m_drops.Length; i++)
        {
            if (i < dropItemId.Count)
            {
                m_drops[i].SetDropId(dropItemId[i]);
            }
            else
            {
                m_drops[i].SetNoDrop();
            }
        }
    }
}
