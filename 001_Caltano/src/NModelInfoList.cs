/*
 * Model asset rows: each holds an FBX name plus shader and texture dictionaries, which SaveData
 * writes as tags and LoadData reads back. The dictionaries are written with ToS and read with ToD,
 * so those two formats have to match for a save and load to round-trip. NModelInfoList reads
 * "ModelInfo" elements with m_bID cleared before base.Load.
 */
using System;
using System.Collections.Generic;

public class NModelInfo : NDataElement
{
    public NModelInfo() { }

    String m_sFBX = String.Empty;
    public String FBX
    {
        get { return m_sFBX; }
        set { m_sFBX = value; }
    }
    Dictionary<String, String[]> m_pTexDict = new Dictionary<String, String[]>();
    public Dictionary<String, String[]> TexDict
    {
        get { return m_pTexDict; }
        set { m_pTexDict = value; }
    }
    Dictionary<String, String[]> m_pShaderDict = new Dictionary<String, String[]>();
    public Dictionary<String, String[]> ShaderDict
    {
        get { return m_pShaderDict; }
        set { m_pShaderDict = value; }
    }
    public override NCSVElement SaveData()
    {
        NCSVElement pSave = base.SaveData();
        NCSVHelper.AddTag("FBX", m_sFBX, pSave);
        NCSVHelper.AddTag("Shaders", m_pShaderDict.ToS(), pSave);
        NCSVHelper.AddTag("Textures", m_pTexDict.ToS(), pSave);
        return pSave;
    }
    public override void LoadData(NCSVElement pElement)
    {
        base.LoadData(pElement);
        m_sFBX = NCSVHelper.ReadOneTag("FBX", pElement, m_sFBX);
        // A missing tag passes an empty string to ToD, so both dictionaries are always replaced.
        // FBX instead keeps its prior value when its tag is missing.
        m_pShaderDict = NCSVHelper.ReadOneTag("Shaders", pElement, String.Empty).ToD();
        m_pTexDict = NCSVHelper.ReadOneTag("Textures", pElement, String.Empty).ToD();
    }
}
public class NModelInfoList : NData<NModelInfo>
{
    public NModelInfoList() { }

    String m_sFileName;
    public String FileName
    {
        get { return m_sFileName; }
        set { m_sFileName = value; }
    }

    public override String GetFileName()         { return String.Empty; }
    public override String GetElementTagName()   { return "ModelInfo";  }
    public override void Load(String sStr)
    {
        // Cleared before base.Load runs. NMapInfoList sets the same flag to true.
        m_bID = false;
        base.Load(sStr);
    }
}
