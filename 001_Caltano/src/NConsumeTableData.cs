/*
 * Lists the material bag items that have a positive count and type 5, sorted by
 * NDataStuffPackage.CompareStuffInfo, in rows of RowCount. It maps an item id to its row or to its
 * slot GameObject. A tree event resets the scroll, reinitialises the table and reloads the list.
 * Each load publishes the first item's id under "_tableFirstCell".
 */
using UnityEngine;
using System.Collections.Generic;

using com.norbelio.common.proto.client;

public class NConsumeTableData : NTableData {
    //每行显示数量
    const int RowCount = 5;

    public NTableView m_tableView;

    private List<StuffInfo> m_consumeInfo = new List<StuffInfo>();

    public int IndexCellByItemId(int itemId)
    {
        int index = -1;
        for (int i = 0; i < m_consumeInfo.Count; i++)
        {
            if (m_consumeInfo[i].ItemId == itemId)
            {
                // This returns the row, not the list position: with 5 per row, position 7 is row
                // 1. It gives -1 when the item is absent.
                index = i / RowCount;
                break;
            }
        }
        return index;
    }

    public GameObject GameObjectByItemId(int itemId)
    {
        GameObject obj = null;
        for (int i = 0; i < m_consumeInfo.Count; i++)
        {
            if (m_consumeInfo[i].ItemId == itemId)
            {
                int cindex = i / RowCount;
                NStuffTableCell cell = m_tableView.UseCellByIndex(cindex) as NStuffTableCell;
                if (cell != null)
                {
                    // Position 7 lands in row 1, slot 2. The result is null when the table gives
                    // no cell for that row.
                    obj = cell.StuffByIndex(i % RowCount);
                } 
                break;
            }
        }
        return obj;
    }


    protected override void TreeData(string eventKey, object data)
    {
        m_tableView.ScrollResetPosition();
        m_tableView.Init();
        InitData(null);
    }

    //成长空间-获取材料背包中物品
    public override void InitData(object initData)
    {
        m_consumeInfo.Clear();
        List<StuffInfo> dataList = NGlobal.MGame.StuffInfoPackage.GetData(null) as List<StuffInfo>;
        for (int i = 0; i < dataList.Count; i++)
        {
            if (dataList[i].Count > 0 && dataList[i].Type == 5)
            {
                m_consumeInfo.Add(dataList[i]);
            }
        }
        m_consumeInfo.Sort(new System.Comparison<StuffInfo>(NDataStuffPackage.CompareStuffInfo));
        NDebug.Log("consumePackageCount : {0}", m_consumeInfo.Count);
        m_tableView.TableChange();
        if (m_consumeInfo.Count == 0)
        {
            // An empty list publishes 0 instead of an id.
            Push("_tableFirstCell", 0);
        }
        else
        {
            Push("_tableFirstCell", m_consumeInfo[0].Id);
        }
    }

    public override void UpdateData(object data)
    {
        NDebug.Log("Update Data ...");
        InitData(null);
        m_tableView.UpdateDrawCell();
    }

    public override int CellCount()
    {
        // Rows round up: 12 items give 2 full rows plus one row for the remaining 2.
        int cellCount = m_consumeInfo.Count / RowCount;
        if(cellCount * RowCount < m_consumeInfo.Count)
        {
            ++cellCount;
        }
        return cellCount;
    }

    public override object CellData(int index)
    {
        List<StuffInfo> list = new List<StuffInfo>();
        for (int end = index * RowCount, i = 0; end < m_consumeInfo.Count && i < RowCount; ++end, ++i)
        {
            list.Add(m_consumeInfo[end]);
        }
        return list;
    }
}
