/*
 * Holds one growth foundation row: a target, a sort line, the parsed AWARD column and a NOTICE
 * key.
 */
using System.Collections;

public class NSysGrowthFoundation : NDataElement {

    public int Target { get; private set; }

    public int SortLine { get; private set; }

    private ArrayList m_awardsList = new ArrayList();
    public ArrayList Awards
    {
        get { return this.m_awardsList; }
    }

    private string m_noticeKey = string.Empty;
    public string Notice
    {
        get
        {
            // Translated on every read; an empty key returns an empty string without a language
            // lookup.
            if (!string.IsNullOrEmpty(this.m_noticeKey))
            {
                return NManagerLanguage.TextByKeyAndValue(this.m_noticeKey);
            }
            return string.Empty;
        }
    }

    public override void LoadData(NCSVElement pElement)
    {
        base.LoadData(pElement);

        Target = NCSVHelper.ReadOneTag("TARGET", pElement, Target);
        SortLine = NCSVHelper.ReadOneTag("SORT_LINE", pElement, Target);

        string awardStr = string.Empty;
        awardStr = NCSVHelper.ReadOneTag("AWARD", pElement, awardStr);

        // Parses the whole AWARD string into the list; an absent column is passed in as an empty
        // string.
        m_awardsList = NSysGrowthFoundation.ParseAward(awardStr, false);
        this.m_noticeKey = NCSVHelper.ReadOneTag("NOTICE", pElement, this.m_noticeKey);

    }
	
}
