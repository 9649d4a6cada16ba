/*
 * Turns a RankingResponse into a competitor list ordered by rank for the ranking table. CellCount
 * and CellData serve that list to m_tableView.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.norbelio.common.proto.client;

public class NRankingListTableData : NTableData
{
    public NTableView m_tableView;
    private List<Competitor> competitorList = new List<Competitor>();

    public override void InitData(object data)
    {
        competitorList.Clear();

        // Null data, data that is not a RankingResponse, or a response with no competitors leaves
        // the list empty after the Clear above.
        RankingResponse rankingResponse = data as RankingResponse;
        
        if (rankingResponse != null && rankingResponse.CompetitorsCount > 0)
        {
            for (int i = 0; i < rankingResponse.CompetitorsCount; i++)
            {
                competitorList.Add(rankingResponse.GetCompetitors(i));
            }
        }

        competitorList.Sort(CompareRankingList);
        m_tableView.ScrollResetPosition();
        m_tableView.TableChange();
    }

    /// <summary>
    /// Sorts ascending by Ranking, and equal rankings compare as 0. List.Sort is not stable, so
    /// competitors with the same ranking have no fixed relative order.
    /// </summary>
    static private int CompareRankingList(Competitor param1, Competitor param2)
    {
        int result = 0;

        if (param1.Ranking != param2.Ranking)
        {
            return param1.Ranking.CompareTo(param2.Ranking);
        }

        return result;
    }
    
    
    public override void UpdateData(object data)
    {
        NDebug.Log("updateData ...");
        
        InitData(null);
        m_tableView.UpdateDrawCell();
    }

    public override int CellCount()
    {
        return competitorList.Count;
    }

    public override object CellData(int index)
    {
        // An index at or past the end returns null instead of throwing.
        if (index < competitorList.Count)
        {
            return competitorList[index];
        }

        return null;
    }
}
