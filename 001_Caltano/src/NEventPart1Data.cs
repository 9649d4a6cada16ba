/*
 * Shows a chain of item ids as a row of slots, with the last one marked as current, and can step
 * back one level by trimming that chain in the tree's stored values. TreeData rebuilds the display
 * from a pushed list of ids. ReturnToUpper reads "_saveItemIdList" and "_switchPart", drops the
 * current entry and sets the part flags from the previous entry. It then pushes that entry's item
 * data and the shortened list back out.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

public class NeventPart1Data : NTreeLeaf {

    public NUIWidgetStuff[] m_stuff;
    public GameObject[] m_curIcon;
    public UIButton m_returnBtn;
    /// <summary>
    /// Index of the last entry in the latest list; ReturnToUpper removes the entry at this index.
    /// </summary>
    int curIndex = 0;

    protected override void TreeData(string eventKey, object data)
    {
        ResetWidget();
        List<int> stuff = data as List<int>;
        if (stuff.Count > 0)
        {
            // For example, the list [10, 20, 30] gives curIndex 2, lights icon 2, fills slots 0 to
            // 2 and shows the return button.
            curIndex = stuff.Count - 1;
            m_curIcon[stuff.Count - 1].SetActive(true);
            for (int i = 0; i < stuff.Count; i++)
            {
                if (i > m_stuff.Length)
                    i = m_stuff.Length;
                m_stuff[i].gameObject.SetActive(true);
                m_stuff[i].SetItemId(stuff[i], false);
            }
            // The return button appears only when there is an earlier entry to go back to.
            if (curIndex > 0)
            {
                m_returnBtn.gameObject.SetActive(true);          
            }
            else
            {
                m_returnBtn.gameObject.SetActive(false); 
            }
        }
    }

    void ResetWidget()
    {
        for (int i = 0; i < m_stuff.Length; i++)
        {
            m_stuff[i].gameObject.SetActive(false);
        }
        for (int i = 0; i < m_curIcon.Length; i++)
        {
            m_curIcon[i].SetActive(false);
        }
    }

    //返回上一级
    public void ReturnToUpper()
    {
        if (curIndex > 0)
        {
            List<int> itemIds = new List<int>(); 
            itemIds = Value<List<int>>("_saveItemIdList");
            List<int> parts = new List<int>();
            parts = Value<List<int>>("_switchPart");
            // Removing at curIndex leaves curIndex - 1 in place, so [10, 20, 30] with curIndex 2
            // becomes [10, 20] and item 20 is pushed. A part value other than 2 or 3 leaves the
            // part flags unchanged.
            itemIds.RemoveAt(curIndex);
            parts.RemoveAt(curIndex);
            if (parts[curIndex - 1].Equals(2))
            {
                Push("_part_2_Open", true);
                Push("_part_3_Open", false);
            }
            else if (parts[curIndex - 1].Equals(3))
            {
                Push("_part_2_Open", false);
                Push("_part_3_Open", true);
            }
            Push("_fillMainStuffData", itemIds[curIndex - 1]);
            NSysItemInfo itemInfo = NGlobal.SysItemInfoList[itemIds[curIndex - 1]];
            Push("_itemName", itemInfo.Name);
            Push("_composeIdList", itemIds[curIndex - 1]);
            Push("_saveItemIdList", itemIds);
            Push("_itemIdList", itemIds);
        }
    }
}
