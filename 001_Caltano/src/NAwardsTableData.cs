/*
 * Fills a table with the reward strings of the configured event whose id is passed in, one string
 * per cell, then redraws and scrolls back to the start.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using com.norbelio.common.proto.client;

public class NAwardsTableData : NTableData 
{
    public NTableView m_tableView;

    private List<string> m_datas = new List<string>();


    public override void InitData(object data)
    {
        m_datas.Clear();
        int activityId = Convert.ToInt32(data);
        NSysEventList eventList = NGlobal.SysEvent[activityId];
        for (int i = 0; i < eventList.RewardItems.Count; i++)
        {
            m_datas.Add(eventList.RewardItems[i]);
        }
        m_tableView.TableChange();
        m_tableView.ScrollResetPosition();
    }


    public override int CellCount()
    {
        return m_datas.Count;
    }

    public override object CellData(int index)
    {
        if (index < m_datas.Count)
        {
            return m_datas[index];
        }
        // An index out of range gives 0 instead of a string.
        return 0;
    }
}
