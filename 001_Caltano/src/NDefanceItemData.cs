/*
 * Copies the competition history records from the competition package's last history response into
 * a table, one record per cell. A missing or empty response leaves the table empty.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using com.norbelio.common.proto.client;

public class NDefanceItemData : NTableData {

    public NTableView m_tableView;
    private List<CompetitionHistory> m_mDatas = new List<CompetitionHistory>();



    public override void InitData(object data)
    {
        m_mDatas.Clear();
        CompetitionHistoryListResponse competitionListInfo = NGlobal.MGame.CompetionPackage.CompetitionHistoryListRes;
        if (competitionListInfo != null && competitionListInfo.CompetitionHistorysCount > 0)
        {
            for(int i = 0; i < competitionListInfo.CompetitionHistorysCount; i++)
            {
                m_mDatas.Add(competitionListInfo.GetCompetitionHistorys(i));
            }
        }

        // Here the scroll is reset before the table is rebuilt.
        m_tableView.ScrollResetPosition();
        m_tableView.TableChange();
    }

    public override void UpdateData(object data)
    {
        NDebug.Log("updateData ...");
        // Reloads the records and then redraws the visible cells.
        InitData(null);
        m_tableView.UpdateDrawCell();
    }

    public override int CellCount()
    {
        return m_mDatas.Count;
    }

    public override object CellData(int index)
    {
        if(index < m_mDatas.Count)
        {
            return m_mDatas[index];
        }
        // An index out of range gives 0 instead of a record.
        return 0;
    }
}
