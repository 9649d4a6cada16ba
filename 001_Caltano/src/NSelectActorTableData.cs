/*
 * Splits a list of owned cards into rows of columnNumber cards for the actor selection table, and
 * finds the on-screen slot for a card. InitData reads a SelectActorTableInfo stored in the tree
 * under "_selectActorInit". It takes the card list, row height and column count from it, then has
 * the table recompute its height and scroll to the top. RefrushData sets the same three fields
 * from its argument without notifying the view. UpdateData only redraws cells.
 */
using UnityEngine;
using System.Collections.Generic;
using com.norbelio.common.proto.client;

/// <summary>
/// columnNumber defaults to 5 and heigh to 142 when the creator leaves them unset.
/// </summary>
public class SelectActorTableInfo
{
    public List<OwnedCardInfo> cardList;
    public int columnNumber = 5;
    public int heigh = 142;
}
public class NSelectActorTableData : NTableData
{
    public NTableView m_tableView;

    private List<OwnedCardInfo> cardList = new List<OwnedCardInfo>();
    private int m_showCount = 5;
    public override void InitData(object data)
    {
        SelectActorTableInfo info = treeRoot.Value<SelectActorTableInfo>("_selectActorInit");
        cardList = info.cardList;
        m_height = info.heigh;
        m_showCount = info.columnNumber;
        m_tableView.TableHeightChange();
        m_tableView.ScrollResetPosition();
    }

    public void RefrushData(object data)
    {
        SelectActorTableInfo info = data as SelectActorTableInfo;
        cardList = info.cardList;
        m_height = info.heigh;
        m_showCount = info.columnNumber;
    }

    public override void UpdateData(object data)
    {
        m_tableView.UpdateDrawCell();
    }

    /// <summary>
    /// This is ceiling division: 12 cards with 5 columns give 12 / 5 = 2, and since 2 * 5 &lt; 12
    /// the result becomes 3 rows. m_showCount must not be zero.
    /// </summary>
    public override int CellCount()
    {
        int totalCount = cardList.Count / m_showCount;
        
        if (totalCount * m_showCount < cardList.Count)
        {
            totalCount++;
        }
        
        return totalCount; 
    }

    public override object CellData(int index)
    {
        List<OwnedCardInfo> data = new List<OwnedCardInfo>();

        // The row starts at index times m_showCount. Row 2 of 12 cards with 5 columns returns the
        // last 2 cards. Each call builds a new list.
        for (int i = (index * m_showCount), j = 0; i < cardList.Count && j < m_showCount; i++, j++)
        {
            data.Add(cardList[i]);
        }
        return data;
    }

    /// <summary>
    /// Scans the rows in order and stops at the first card with the actor id. The slot object is
    /// returned only if UseCellByIndex yields an NSelectActorTableCell for that row; otherwise the
    /// search still stops and returns null.
    /// </summary>
    public GameObject GetGameObjectByActorId(int actorId)
    {
        GameObject obj = null;

        int count = CellCount();
        bool isFind = false;
        for (int i = 0;i < count && !isFind;i++)
        {
            List<OwnedCardInfo> cardList = CellData(i) as List<OwnedCardInfo>;
            for (int j = 0;j < cardList.Count;j++)
            {
                OwnedCardInfo ownedInfo = cardList[j];
                if (ownedInfo.ActorId == actorId)
                {
                    NSelectActorTableCell cell = m_tableView.UseCellByIndex(i) as NSelectActorTableCell;
                    if (cell != null)
                    {
                        obj = cell.GetGameObjectByIndex(j);
                    }
                    isFind = true;
                    break;
                }
            }

        }
        return obj;
    }

    /// <summary>
    /// Returns the slot of the first card, row by row, that its cell reports as unselected. Rows
    /// with no cell are skipped by the inner loop condition, and the search moves on to the next
    /// row.
    /// </summary>
    public GameObject GetGameObjectByDefaultActorId()
    {
        GameObject obj = null;

        int count = CellCount();
        bool isFind = false;
        for (int i = 0; i < count && !isFind; i++)
        {
            List<OwnedCardInfo> cardList = CellData(i) as List<OwnedCardInfo>;
            NSelectActorTableCell cell = m_tableView.UseCellByIndex(i) as NSelectActorTableCell;
            for (int j = 0; j < cardList.Count && cell != null; j++)
            {
                OwnedCardInfo ownedInfo = cardList[j];
                if (!cell.GetIsSelectByCardInfo(ownedInfo))
                {
                    obj = cell.GetGameObjectByIndex(j);
                    isFind = true;
                    break;
                }
            }

        }
        return obj;
    }
}
