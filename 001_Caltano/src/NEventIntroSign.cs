/*
 * Uses the sign-in table's cell for today as the guide target, and logs an error when no cell is
 * returned.
 */
using UnityEngine;
 
public class NEventIntroSign : NEventIntroCustomHand
{
    public NSignInTableData m_tableData;

    protected override void InitEventObject(int introId)
    {
        m_eventObject = null;
        m_eventObject = m_tableData.CellByToday();
        if (m_eventObject == null)
        {
            NDebug.LogError("IntroSign : {0} not find object!", introId);
        }
    }
}
