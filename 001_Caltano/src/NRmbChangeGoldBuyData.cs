/*
 * Supplies the rows of a gold purchase table from rmbChangeGoldPackage. InitData copies
 * List_buyGoldData into its own list and redraws the table. If Add_buyGoldData has entries, a
 * coroutine pushes one "_scollViewTrans" event per added entry.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class NRmbChangeGoldBuyData : NTableData
{
    public NTableView    m_tableView;
    
    private    List<NBuyGoldData>    m_mDatas = new List<NBuyGoldData>();

    public override void InitData(object data)
    {
        m_mDatas.Clear();
        List<NBuyGoldData> buyList = NGlobal.MGame.rmbChangeGoldPackage.List_buyGoldData;
        List<NBuyGoldData> addBuyList = NGlobal.MGame.rmbChangeGoldPackage.Add_buyGoldData;
        
        if (buyList != null && buyList.Count > 0)
        {
            for (int i = 0; i < buyList.Count; i++)
            {
                m_mDatas.Add(buyList[i]);
            }
        }

        m_tableView.TableChange();
        
        if(addBuyList != null && addBuyList.Count > 0 )
            StartCoroutine(CrontabAction((addBuyList.Count)));
    }


    /// <summary>
    /// With three added entries, the pushes happen at 0, 0.4 and 0.8 seconds, then the coroutine
    /// waits one more second and ends. It runs on this component, so deactivating or destroying it
    /// stops the pushes.
    /// </summary>
    IEnumerator CrontabAction(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Push("_scollViewTrans", null);
            yield return new WaitForSeconds(.4f);            
        }
        yield return new WaitForSeconds(1f);
        
    }

    /// <summary>
    /// This rebuilds from the package again, which restarts the push coroutine if added entries
    /// remain.
    /// </summary>
    public override void UpdateData(object data)
    {
        NDebug.Log("updateData ...");

        InitData(null);
        m_tableView.UpdateDrawCell();
    }

    public override int CellCount()
    {
        return m_mDatas.Count;
    }

    public override object CellData(int index)
    {
        if (index < m_mDatas.Count)
        {
            return m_mDatas[index];
        }
        return 0;
    }
}
