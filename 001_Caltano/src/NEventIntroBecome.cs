/*
 * Uses the table view's cell at index 0 as the guide target, and logs an error when that cell is
 * missing.
 */
using UnityEngine;
 
public class NEventIntroBecome : NEventIntroCustomHand
{
    public NTableView m_tableView;

    protected override void InitEventObject(int introId)
    {
        m_eventObject = null;
        var cell = m_tableView.UseCellByIndex(0);

        if (cell != null)
        {
            m_eventObject = cell.gameObject;
        }

        if (m_eventObject == null)
        {
            NDebug.LogError("IntroId : {0}, EventIntroBecome not find!", introId);
        }
    }
}
