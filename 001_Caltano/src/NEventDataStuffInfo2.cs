/*
 * Fills a stuff widget from an id in tree data; m_isPlayerItemId picks whether the id is a
 * held-stuff id or an item-table id.
 */
using System;
using com.norbelio.common.proto.client;
using com.norbelio.common;

/// <summary>
/// 填充商品数据
/// </summary>
public class NEventDataStuffInfo2 : NTreeLeaf
{
    public NUIWidgetStuff stuff;
    public bool m_isPlayerItemId = true;

    protected override void TreeData(String eventKey, object data)
    {
        int stuffId = Convert.ToInt32(data);
        // The flag defaults to true, so the id is read as a held-stuff id unless it is changed.
        if (m_isPlayerItemId)
        {
            // 通过PlayerItemId获取数量
            StuffInfo stuffInfo = NGlobal.MGame.StuffInfoPackage.GetStuffInfo(stuffId);
            stuff.SetData(stuffInfo);
        }
        else
        {
            // 通过itemId获取数量
            stuff.SetItemId(stuffId, false);
        }
    }


}
