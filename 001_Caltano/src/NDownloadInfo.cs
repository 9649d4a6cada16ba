/*
 * Holds one download record that adds only a version number to the base element data. SaveData
 * writes the version and LoadData reads it, both under the "Version" tag.
 */
using System;

public class NDownloadInfo : NDataElement
{

    private int m_iVersion;

    public int Version
    {
        get { return m_iVersion; }
        set { m_iVersion = value; }
    }

    public override NCSVElement SaveData()
    {
        NCSVElement pParentElement = base.SaveData();
        NCSVHelper.AddTag("Version", m_iVersion, pParentElement);
        return pParentElement;
    }

    public override void LoadData(NCSVElement pElement)
    {
        base.LoadData(pElement);
        m_iVersion = NCSVHelper.ReadOneTag("Version", pElement, m_iVersion);
    }
}
