/*
 * Handles a click on one compose-config entry: it takes the fragment id at this entry's index from
 * the _saveComposeConfigItemIdList tree value, pushes it to fill the left panel and to
 * _composeIdList, appends it to the saved id list, and pushes the item's name.
 */
using System.Collections.Generic;

/// <summary>
/// 合成配置点击事件
/// </summary>
public class NEventComposeConfigItemClick : NTreeLeaf
{
    public NUIWidgetItem m_item;
    public int m_index;

    protected override void OnStart()
    {
        m_item.m_pOnClick = OnItemClick;
    }

    private void OnItemClick(NUIWidget item)
    {
        // 碎片id列表
        List<int> ComposeConfigItemIdList = new List<int>();
        ComposeConfigItemIdList = Value<List<int>>("_saveComposeConfigItemIdList");
        for (int i = 0; i < ComposeConfigItemIdList.Count; i++)
        {
            // Only the entry whose position equals m_index is acted on; if m_index is negative or
            // past the end of the list, nothing is pushed.
            if (m_index.Equals(i))
            {
                // 填充左边的碎片数据
                Push("_fillMainStuffData", ComposeConfigItemIdList[i]);

                // 保存     
                List<int> temp = new List<int>();
                temp = Value<List<int>>("_saveItemIdList");
                temp.Add(ComposeConfigItemIdList[i]);

                // The same appended list is pushed under both _saveItemIdList and _itemIdList, so
                // each click grows it by one id.
                Push("_saveItemIdList", temp);
                Push("_itemIdList", temp);

                // 通过碎片id查询
                NSysItemInfo itemInfo = NGlobal.SysItemInfoList[ComposeConfigItemIdList[i]];
                Push("_itemName", itemInfo.Name);
                            
                //下一个
                Push("_composeIdList", ComposeConfigItemIdList[i]);
            }
        }
    }
}
