/*
 * Uses the mission table cell whose activity id equals the guide's point parameter as the target,
 * and logs an error when none matches.
 */
using UnityEngine;
 
public class NEventIntroTaskComplete : NEventIntroCustomHand
{
    public NMessionTableData m_tableData;

    protected override void InitEventObject(int introId)
    {
        m_eventObject = null;
        NIntroInfo info = NGlobal.IntroInfo[introId];
        m_eventObject = m_tableData.CellByActivityId(info.IntroPointParam);
        if (m_eventObject == null)
        {
            NDebug.LogError("IntroTaskComplete : {0} not find object!", introId);
        }
    }
}
