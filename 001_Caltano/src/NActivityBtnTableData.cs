/*
 * Builds the activity tab list from the player's event list, keeping one entry per run of equal
 * event types. It then picks the tab whose type equals the passed value and scrolls to it.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

using com.norbelio.common.proto.client;

public class NActivityBtnTableData : NTableData 
{
    public NTableView m_tableView;

    private List<int> m_datas = new List<int>();

    public override void InitData(object data)
    {
        m_datas.Clear();
        NGlobal.MGame.ActivityPackage.TabIndex = 0;
        List<PlayerEvent> playerEvent = NGlobal.MGame.ActivityPackage.GetData(null) as List<PlayerEvent>;
        int hiddenIndex = Convert.ToInt32(data);
        if (playerEvent.Count > 0)
        {
            // Only neighbouring events are compared, so types [1,1,2,2,1] give tabs [1,2,1], and a
            // type that reappears later gets a second tab.
            m_datas.Add(playerEvent[0].Type);
            for (int i = 0; i < playerEvent.Count; i++)
            {
                if (i > 0 && playerEvent[i-1].Type != playerEvent[i].Type)
                {
                    m_datas.Add(playerEvent[i].Type);
                }
            }
        }

        for (int i = 0; i < m_datas.Count; i++)
        {
            // There is no break, so with tabs [1,2,1] and value 1 the index ends at 2; with no
            // match it stays 0.
            if (m_datas[i].Equals(hiddenIndex))
            {
                NGlobal.MGame.ActivityPackage.TabIndex = i;
            }
        }

        m_tableView.TableChange();
        m_tableView.ScrollViewToIndex(NGlobal.MGame.ActivityPackage.TabIndex);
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
        return 0;
    }
}
