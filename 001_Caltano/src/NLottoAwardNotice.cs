/*
 * Holds one lottery award row. LoadData reads its lottery type and award text, then parses the
 * text with the inherited ParseAward into AwardList.
 */
using System.Collections;

public class NLottoAwardNotice : NDataElement
{
    private int m_lotto_type;
    public int lotto_type
    {
        get
        {
            return m_lotto_type;
        }
    }

    private string m_award;
    public string awards
    {
        get
        {
            return m_award;
        }
    }

    private ArrayList m_awardsList = new ArrayList();
    public ArrayList AwardList
    {
        get
        {
            return m_awardsList;
        }
    }

    [NoToLuaAttribute]
    public override void LoadData(NCSVElement pElement)
    {
        base.LoadData(pElement);
        // ID is read again from the "ID" tag after the base load, overriding whatever the base
        // set.
        m_iID = NCSVHelper.ReadOneTag("ID", pElement, m_iID);
        m_lotto_type = NCSVHelper.ReadOneTag("LOTTO_TYPE", pElement, m_lotto_type);
        m_award = NCSVHelper.ReadOneTag("AWARD", pElement, m_award);
        m_awardsList = ParseAward(m_award, false);
    }

}
