/*
 * Holds one base info row per extra property id, with an icon, a rank limit, and display name and
 * description strings, plus a list that answers lookups by ID. Each getter scans the rows in order
 * and returns the field of the first row whose ID matches. When no row matches, it falls back to a
 * fixed default.
 */
using System;

public class NSysExtraPropertyInfo : NDataElement
{
    public string ProIcon { get; private set; }

    public int RankLimit { get; private set; }

    public string Descprition_cn { get; private set; }

	public string DisplayName_cn { get; private set; }

	public override void LoadData(NCSVElement pElement)
    {
        base.LoadData(pElement);
        ProIcon = NCSVHelper.ReadOneTag("ICON", pElement, this.ProIcon);
        RankLimit = NCSVHelper.ReadOneTag("RANK_LIMIT", pElement, this.RankLimit);
        Descprition_cn = NCSVHelper.ReadOneTag("DESCPRITION_CN", pElement, this.Descprition_cn);
        DisplayName_cn = NCSVHelper.ReadOneTag("DISPLAY_NAME_CN", pElement, this.DisplayName_cn);
    }
}

/// <summary>
/// 阵灵基本信息列表
/// </summary>
public class NSysExtraPropertyInfoList : NData<NSysExtraPropertyInfo>
{
    public override void Load(string sCSVString)
    {

        m_bID = true;
        base.Load(sCSVString);

    }
    public int GetRankLimitById(int id)
    {
        for (int i = 0; i < ElementList.Count; i++)
        {

            NSysExtraPropertyInfo pinfo = ElementList[i];
            if (pinfo.ID.Equals(id))
            {
                return pinfo.RankLimit;
            }

        }
        // 100 is the rank limit reported for an id with no row.
        return 100;

    }
    public string GetDisPlayNameKeyById(int id) 
    {
		for (int i = 0; i < ElementList.Count; i++) {
			
			NSysExtraPropertyInfo pinfo = ElementList[i];
			if (pinfo.ID.Equals (id)) {
				// Returned exactly as read from the DISPLAY_NAME_CN column; no language lookup
				// happens here.
				return pinfo.DisplayName_cn;
			}

		}
		// An empty string is returned for any id without a row, here and in the other string
		// getters.
		return string.Empty;
	}

    public string GetDescpritionKeyById(int id) 
    {
        for (int i = 0; i < ElementList.Count; i++)
        {

            NSysExtraPropertyInfo pinfo = ElementList[i];
            if (pinfo.ID.Equals(id))
            {
                return pinfo.Descprition_cn;
            }

        }
        return string.Empty;
    }

    public string GetExtraPropertyIconById(int id)
    {
        for (int i = 0; i < ElementList.Count; i++)
        {

            NSysExtraPropertyInfo pinfo = ElementList[i];
            if (pinfo.ID.Equals(id))
            {
                return pinfo.ProIcon;
            }

        }
        return string.Empty;
    }

}
