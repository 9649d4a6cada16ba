/*
 * When the equipment item at position m_index is clicked, trims the saved item list and the part
 * list back to that position. It then pushes tree values for the clicked item: part panel flags,
 * the main stuff id, the item name and the trimmed list under two keys.
 */
using UnityEngine;
using System.Collections.Generic;


public class NEventEquipItemClick : NTreeLeaf
{
    public NUIWidgetItem m_item;
    public int m_index;

    protected override void OnStart()
    {
        m_item.m_pOnClick = OnItemClick;
    }

    private void OnItemClick(NUIWidget item)
    {
        List<int> _saveItemIdList = new List<int>();
        _saveItemIdList = Value<List<int>>("_saveItemIdList");
        // The loop bound simplifies to i > m_index, so entries after m_index are removed from the
        // end. With 5 entries and m_index 2, indices 4 and 3 are removed and 3 entries remain.
        if (m_index!=_saveItemIdList.Count-1)
        {
            for (int i = _saveItemIdList.Count-1; i > _saveItemIdList.Count-1 - (_saveItemIdList.Count-1 - m_index); i--)
            {
                _saveItemIdList.RemoveAt(i);                
            }
        }
        //部件显示
        List<int> _switchPart = new List<int>();
        _switchPart = Value<List<int>>("_switchPart");
        if (m_index!=_switchPart.Count-1)
        {
            for (int i = _switchPart.Count - 1; i > _switchPart.Count - 1 - (_switchPart.Count - 1 - m_index); i--)
            {
                _switchPart.RemoveAt(i);
            }
        }
        // Only part values 2 and 3 change the panel flags; any other value leaves both flags
        // unpushed.
        if (_switchPart[m_index].Equals(2))
        {
            Push("_part_2_Open", true);
            Push("_part_3_Open", false);
        }
        else if (_switchPart[m_index].Equals(3))
        {
            Push("_part_2_Open", false);
            Push("_part_3_Open", true);
        }
        Push("_fillMainStuffData",_saveItemIdList[m_index]);
        //显示物品名
        NSysItemInfo sInfo = NGlobal.SysItemInfoList[_saveItemIdList[m_index]];
        Push("_itemName", sInfo.Name);
        Push("_saveItemIdList",_saveItemIdList);

        Push("_itemIdList", _saveItemIdList);
        Push("_composeIdList", _saveItemIdList[m_index]);
    }    
}
