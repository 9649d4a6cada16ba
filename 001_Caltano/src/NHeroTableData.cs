/*
 * Serves the player's owned cards to a table as rows of two heroes, each row an NIntent holding up
 * to two actor ids. Helpers turn a card position into its row (index / 2) and slot (index % 2) to
 * reach the hero GameObject. They choose the first card not at max exp, either overall or from the
 * first team starting at a given position.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using com.norbelio.common.proto.client;

public class NHeroTableData : NTableData {
    public NTableView m_tableView;

    private List<OwnedCardInfo> m_datas = new List<OwnedCardInfo>();


    public override void InitData(object data)
    {
        m_datas = NGlobal.MActor.CardInfoPackage.GetOwnedCards();
        NDebug.Log("datas count : {0}", m_datas.Count);
        m_tableView.TableChange();
    }

    // he4* 引导 -1 表示没有满足条件的英雄
    public int FirstHeroIndex()
    {
        int index = -1;
        for (int i = 0; i < m_datas.Count; i++)
        {
            if (!NGlobal.MActor.CardInfoPackage.CardIsMaxExp(m_datas[i]))
            {
                index = i;
                break;
            }
        }
        return index;
    }

    public int HeroIndexByPlayerIndex(int configIndex)
    {
        int index = -1;
        PlayerTeamResponse team = NGlobal.MGame.GetPlayerTeam(PlayerTeamIndex.TEAM_1);
        if (team == null)
        {
            NDebug.LogError("RandomHeroIndex response = null");
            return index;
        }

        // The team stores player card ids joined by ';'. Empty pieces, such as one after a
        // trailing ';', are skipped, and ids with no owned card are dropped.
        string[] ownedIds = team.PlayerCardIds.Split(';');
        List<int> addExpActors = new List<int>();
        for (int i = 0; i < ownedIds.Length; i++)
        {
            if (string.IsNullOrEmpty(ownedIds[i]))
            {
                continue;
            }
            int playerCardId = Convert.ToInt32(ownedIds[i]);
            com.norbelio.common.proto.client.OwnedCardInfo oc = NGlobal.MActor.CardInfoPackage.GetOwnedCardInfoByPlayerCardId(playerCardId);
            if (oc != null)
            {
                addExpActors.Add(oc.ActorId);
            }
        }

        if (configIndex < addExpActors.Count)
        {
            int needAddActor = -1;
            // Searches from configIndex onward for the first team actor not at max exp. The result
            // is -1 when configIndex is at or past the list end, when no such actor exists, or
            // when the actor is not found in m_datas.
            for (int i = configIndex; i < addExpActors.Count; i++)
            { 
                int cardIndex = addExpActors[i];
                OwnedCardInfo curOC = NGlobal.MActor.CardInfoPackage.GetOwnedCardInfo(cardIndex);
                if (!NGlobal.MActor.CardInfoPackage.CardIsMaxExp(curOC))
                {
                    needAddActor = cardIndex;
                    break;
                }
            }

            for (int i = 0; i < m_datas.Count; i++)
            {
                if (m_datas[i].ActorId == needAddActor)
                {
                    index = i;
                    break;
                }
            }
        }

        return index;
    }

    public GameObject FirstHeroObject()
    {
        GameObject obj = null;
        int index = FirstHeroIndex();
        if (index != -1)
        {
            // Position 5 is row 2, slot 1.
            NHeroTableCell cell = m_tableView.UseCellByIndex(index / 2) as NHeroTableCell;
            obj = cell.HeroObjectByIndex(index % 2);
        }
        return obj;
    }

    public GameObject HeroObjectByIndex(int index)
    {
        GameObject obj = null;
        if (index != -1 && index < m_datas.Count)
        {
            NHeroTableCell cell = m_tableView.UseCellByIndex(index / 2) as NHeroTableCell;
            obj = cell.HeroObjectByIndex(index % 2);
        }
        return obj;
    }

    public override int CellCount()
    {
        int cellCount = m_datas.Count / 2;
        // 5 heroes give 2 full rows plus one, and the last row then carries only "_heroData1".
        if (cellCount * 2 != m_datas.Count) ++cellCount;
        return cellCount;
    }

    public override object CellData(int index)
    {
        NIntent intent = new NIntent();
        // Row 2 covers positions 4 and 5.
        index *= 2;
        if (index < m_datas.Count)
        {
            intent.Push("_heroData1", m_datas[index].ActorId);
        }
        ++index;
        if (index < m_datas.Count)
        {
            intent.Push("_heroData2", m_datas[index].ActorId);
        }
        return intent;
    }
}
