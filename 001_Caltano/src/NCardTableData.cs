/*
 * Lists the actor ids of all owned cards as table cells and scrolls to the card whose id is passed
 * in.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using com.norbelio.common.proto.client;

public class NCardTableData : NTableData 
{
    public NTableView m_tableView;

    private List<int> m_datas = new List<int>();


    public override void InitData(object data)
    {
        m_datas.Clear();
        int cardId = Convert.ToInt32(data);
        int index = 0;
        List<OwnedCardInfo> list = NGlobal.MActor.CardInfoPackage.GetOwnedCards();
        for (int i = 0; i < list.Count; i++)
        {
            m_datas.Add(list[i].ActorId);
        }

        for (int i = 0; i < m_datas.Count; i++)
        {
            // The first matching position is used. When the id is absent, the view scrolls to row
            // 0.
            if (m_datas[i] == cardId)
            {
                index = i;
                break;
            }
        }

        m_tableView.TableChange();
        m_tableView.ScrollViewToIndex(index);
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
