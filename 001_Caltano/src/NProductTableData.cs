/*
 * Groups the product package's id list into table rows of two ids each. InitData replaces the list
 * and makes the table rebuild and scroll to the top.
 */
using UnityEngine;
using System.Collections.Generic;

public class NProductTableData : NTableData
{
    public NTableView m_tableView;

    private List<string> m_productList = new List<string>();

    public override void InitData(object data)
    {
        m_productList.Clear();

        NDataProductPackage dataProductPackage = NGlobal.MGame.ProductPackage;
        m_productList = dataProductPackage.ProductIdList();
        NDebug.Log("productList.count : {0}", m_productList.Count);

        m_tableView.TableChange();
        m_tableView.ScrollResetPosition();
    }

    public override int CellCount()
    {
        int count = m_productList.Count;
        // The row count rounds up. Five products give CeilToInt(2.5) = 3 rows, and the last row
        // holds one id.
        return Mathf.CeilToInt(count / 2f);
    }

    public override object CellData(int index)
    {
        List<string> data = new List<string>();
        
        // Row index times two is the first id of the row. Row 2 of five products yields only the
        // fifth id. Each call builds a new list.
        for (int i = (index * 2), j = 0; i < m_productList.Count && j < 2; i++, j++)
        {
            data.Add(m_productList[i]);
        }

        return data;
    }
}
