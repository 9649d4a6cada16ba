/*
 * Keeps lightmap name lists for a scene record as single ','-joined strings and exposes them as
 * arrays that are split again on each read. Only LightmapFars is written by SaveData and read by
 * LoadData. NLightmapInfoList loads these records under the LightmapInfo tag with m_bID false.
 */
using System;

public class NLightmapInfo : NDataElement
{
    string m_sLightmapFars = string.Empty;
    public string[] LightmapFars
    {
        set { m_sLightmapFars = string.Join(",", value); }
        // An empty field yields a one-element array holding "", and a name that contains ',' comes
        // back as two entries.
        get { return m_sLightmapFars.Split(','); }
    }

    string m_sResourceLightmapFars = string.Empty;
    public string[] SourceLightmapFars
    {
        set { m_sResourceLightmapFars = string.Join(",", value); }
        get { return m_sResourceLightmapFars.Split(','); }
    }

    public override NCSVElement SaveData()
    {
        NCSVElement pElement = base.SaveData();

        NCSVHelper.AddTag("LightmapFars", m_sLightmapFars, pElement);

        return pElement;
    }

    public override void LoadData(NCSVElement pElement)
    {
        base.LoadData(pElement);

        m_sLightmapFars = NCSVHelper.ReadOneTag("LightmapFars", pElement, m_sLightmapFars);
    }
}

public class NLightmapInfoList : NData<NLightmapInfo>
{
    string m_sFileName;
    public string FileName
    {
        set { m_sFileName = value; }
        get { return m_sFileName; }
    }

    public override string GetFileName()
    {
        return string.Empty;
    }

    public override string GetElementTagName()
    {
        return "LightmapInfo";
    }

    public override void Load(string sStr)
    {
        m_bID = false;
        base.Load(sStr);
    }
}
