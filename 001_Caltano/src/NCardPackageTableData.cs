/*
 * Serves the card list stored in the tree root under "_cardPackageInit" to a table as rows of
 * m_showCount cards. It also finds the slot GameObject of a given card for callers outside the
 * table.
 */
using UnityEngine;
using System.Collections.Generic;
using com.norbelio.common.proto.client;

public class NCardPackageTableData : NTableData {
    public NTableView m_tableView;

    private List<CardPackageData> cardList = null;
    public int m_showCount = 2;
    public override void InitData(object data)
    {
        cardList = treeRoot.Value<List<CardPackageData>>("_cardPackageInit");
        m_tableView.TableHeightChange();
        m_tableView.ScrollResetPosition();
    }
    /// <summary>
    /// This only redraws the visible cells; the card list is read again only by InitData.
    /// </summary>
    public override void UpdateData(object data)
    {
        m_tableView.UpdateDrawCell();
    }

    public override int CellCount()
    {
        if(null == cardList)
        {
            return 0;
        }
        // Rows round up: 5 cards with 2 per row give 2 rows, and since 2*2 < 5 a third row is
        // added. m_showCount must be above zero.
        int rowNum = cardList.Count / m_showCount;
        if(rowNum * m_showCount < cardList.Count)
        {
            ++rowNum;
        }
        return rowNum;
    }

    public override object CellData(int index)
    {
        List<CardPackageData> list = new List<CardPackageData>();
        // Row index takes cards from index*m_showCount up to the next m_showCount, so with 5 cards
        // row 2 holds only card 4.
        for (int end = index * m_showCount, i = 0; end < cardList.Count && i < m_showCount; ++end, ++i)
        {
            list.Add(cardList[end]); ;
        }
        return list;
    }

    public GameObject GetGameObjectByActorId(int actorId)
    {
        GameObject objectGO = null;
        int cellCount = CellCount();
        bool bStop = false;
        for (int i = 0; i < cellCount && !bStop; ++i)
        {
            List<CardPackageData> list = this.CellData(i) as List<CardPackageData>;
            for (int k = 0; k < list.Count; ++k)
            {
                CardPackageData data = list[k];
                // && binds before ||, so a card matches when its owned or wanted ActorId equals
                // actorId. An actorId of -1 matches the first card in the list.
                if (data.ownedInfo != null && data.ownedInfo.ActorId == actorId
                    || actorId == -1 || (data.wantedInfo != null && data.wantedInfo.ActorId == actorId))
                {
                    NCardPackageTableCell cell = m_tableView.UseCellByIndex(i) as NCardPackageTableCell;
                    if (cell != null)
                    {
                        objectGO = cell.ownedcards[k].gameObject;
                    }
                    // The search ends at the first match even when the table gives no cell for
                    // that row; in that case null is returned.
                    bStop = true;
                    break;
                }
            }
        }

        return objectGO;
    }

    public GameObject GetCallGameObject()
    {
        GameObject objectGO = null;
        int cellCount = CellCount();
        bool bStop = false;
        for (int i = 0; i < cellCount && !bStop; ++i)
        {
            List<CardPackageData> list = this.CellData(i) as List<CardPackageData>;
            for (int k = 0; k < list.Count; ++k)
            {
                CardPackageData data = list[k];
                // CanCallCard does not depend on the card. When it is true the first card with
                // wantedInfo is chosen; when it is false the result is null.
                if (data.wantedInfo != null && NGlobal.MGame.CardInfoPackage.CanCallCard())
                {
                    NCardPackageTableCell cell = m_tableView.UseCellByIndex(i) as NCardPackageTableCell;
                    if (cell != null)
                    {
                        objectGO = cell.ownedcards[k].gameObject;
                    }
                    bStop = true;
                    break;
                }
            }
        }

        return objectGO;
    }
}
