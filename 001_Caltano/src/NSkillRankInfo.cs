/*
 * Reads one skill rank row: RANK becomes the element id, its name as a string, and RankId. GOLD
 * fills Gold, with 0 passed as the default.
 */
using UnityEngine;

public class NSkillRankInfo : NDataElement
{
    public int RankId { get; set; }

    public int Gold { get; set; }

    [NoToLua]
    public override void LoadData(NCSVElement pDataElement)
    {
        m_iID = NCSVHelper.ReadOneTag("RANK", pDataElement, m_iID);
        m_sElementName = m_iID + string.Empty;
        RankId = m_iID;
        Gold = NCSVHelper.ReadOneTag("GOLD", pDataElement, 0);
    }
}
