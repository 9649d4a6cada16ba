/*
 * Points the guide at an experience item. It gets the item id from the stuff package, finds the
 * item's cell, scrolls the table to it and uses the item's object as the target.
 */
using UnityEngine;
 
public class NEventIntroUseExp : NEventIntroCustomHand
{
    public NConsumeTableData m_tableData;
    public NTableView m_tableView;

    protected override void InitEventObject(int introId)
    {
        m_eventObject = null;
        int itemId = NGlobal.MGame.StuffInfoPackage.ExpStuffId();
        // An id of 0 means there is no experience item to use.
        if (itemId == 0)
        {
            NDebug.LogError("IntroId : {0}, not find can add exp stuff!", introId);
            return;
        }

        int cellIndex = m_tableData.IndexCellByItemId(itemId);
        if (cellIndex == -1)
        {
            NDebug.LogError("introId : {0}, not find can add exp stuff cell!", introId);
            return;
        }

        // Unlike the hero table, the cell index is passed to the scroll unchanged. The object is
        // then looked up by item id, not by cell.
        m_tableView.ScrollViewToIndex(cellIndex);
        GameObject o = m_tableData.GameObjectByItemId(itemId);
        if (o != null)
        {
            m_eventObject = o;
        }
        else
        {
            NDebug.LogError("IntroId : {0}, use exp Failed!", introId);
        }
    }
}
