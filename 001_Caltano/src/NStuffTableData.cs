/*
 * Supplies a table view with the player's items for the tab stored under "_tableIndex", five items
 * per row. InitData filters and sorts the list and tells the view the data changed. It then pushes
 * the first item's id, or 0 when empty, as "_tableFirstCell". UpdateData and TabChange rerun it,
 * TabChange after resetting the view.
 */
using System.Collections.Generic;
using com.norbelio.common.proto.client;

public class NStuffTableData : NTableData 
{
    public NTableView m_tableView;
    
    private List<StuffInfo> m_stuffInfoList = new List<StuffInfo>();
    public override void InitData(object intiData)
    {
        m_stuffInfoList.Clear();
        int tabelIndex = TreeRoot.Value<int>("_tableIndex");
        int oneType = 0;
        List<StuffInfo> tempStuffInfoList = NGlobal.MGame.StuffInfoPackage.GetData(null) as List<StuffInfo>;
        for (int i = 0; i < tempStuffInfoList.Count; i++)
        {
            // Items with a count of zero or less are skipped.
            if (tempStuffInfoList[i].Count > 0)
            {
                // 材料种类对应转换
                if (tempStuffInfoList[i].Type.Equals(6) ||
                    tempStuffInfoList[i].Type.Equals(7))
                {
                    // Types 6 and 7 share tab 4, and other types map to type minus one, so type 3
                    // goes to tab 2; type 5 would also land on tab 4 but is excluded.
                    oneType = 4;
                }
                else
                {
                    oneType = tempStuffInfoList[i].Type - 1;
                }

                if (tempStuffInfoList[i].Type != 5 && tabelIndex.Equals(oneType))
                {
                    m_stuffInfoList.Add(tempStuffInfoList[i]);
                }
            }
        }
        // Tab 4 uses a separate ordering.
        if (tabelIndex.Equals(4))
        {
            m_stuffInfoList.Sort(NDataStuffPackage.CompareRune);
        }
        else
        {
            m_stuffInfoList.Sort(NDataStuffPackage.CompareStuffInfo);
        }
        NDebug.Log("stuffInfoCount : {0}", m_stuffInfoList.Count);
        m_tableView.TableChange();
        // 初始化
        if (m_stuffInfoList.Count == 0)
        {
            Push("_tableFirstCell", 0);
        }
        else
        {
            Push("_tableFirstCell", m_stuffInfoList[0].Id);
        }
    }

    public override void UpdateData(object data)
    {
        NDebug.Log("updateData ...");
        InitData(null);
        m_tableView.UpdateDrawCell();
    }

    public void TabChange()
    {
        m_tableView.ScrollResetPosition();
        m_tableView.Init();
        InitData(null);
    }
    #region NTableData
    public override int CellCount()
    {
        // Rounds up: 12 items give 12 / 5 = 2, and since 2 * 5 < 12 the result is 3 rows.
        int count = m_stuffInfoList.Count / 5;
        if (count * 5 < m_stuffInfoList.Count)
        {
            count++;
        }
        return count;
    }

    /// <summary>
    /// 装备表每一项数据
    /// </summary>
    /// <param name="index">索引从0开始</param>
    /// <returns></returns>
    public override object CellData(int index)
    {
        List<StuffInfo> cellCount = new List<StuffInfo>();
        // Row index holds items index*5 to index*5+4, fewer on the last row; row 2 of 12 items
        // holds items 10 and 11.
        for (int i = index*5, j=0; i < m_stuffInfoList.Count && j < 5; i++,j++)
        {
            cellCount.Add(m_stuffInfoList[i]);
        }
        return cellCount;
    }
    #endregion
}
