/*
 * Describes one placed object for CSV save and load: template ID, position, rotation and scale
 * strings, lightmap index and tiling offset, UV2 text, a transform type and a table from names to
 * float arrays. SaveData writes nine tags and LoadData reads the same ones back, and each plain
 * field falls back to its current value when its tag is missing. The color table is written with
 * ToS and parsed back from a "name:f,f,...;name:..." string. NTransformInfoList loads these
 * records under the TransformInfo tag with m_bID false.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using UnityEngine;

public class NTransformInfo : NDataElement
{
    string m_sTemplateID;
    public string TemplateID
    {
        set { m_sTemplateID = value; }
        get { return m_sTemplateID; }
    }

    string m_sPos;
    public string Pos
    {
        set { m_sPos = value; }
        get { return m_sPos; }
    }

    string m_sQuat;
    public string Quat
    {
        set { m_sQuat = value; }
        get { return m_sQuat; }
    }

    string m_sScale;
    public string Scale
    {
        set { m_sScale = value; }
        get { return m_sScale; }
    }

    int m_iLightmapIndex;
    public int LightmapIndex
    {
        set { m_iLightmapIndex = value; }
        get { return m_iLightmapIndex; }
    }

    string m_sLightmapTilingOffset;
    public string LightmapTilingOffset
    {
        set { m_sLightmapTilingOffset = value; }
        get { return m_sLightmapTilingOffset; }
    }

    string m_sUV2;
    public string UV2
    {
        set { m_sUV2 = value; }
        get { return m_sUV2; }
    }

    ETransType m_eTransType;
    public ETransType TransType
    {
        set { m_eTransType = value; }
        get { return m_eTransType; }
    }

    /// <summary>
    /// Starts empty, but LoadData replaces it with null when the Color tag is empty, so readers of
    /// Colors must allow for null.
    /// </summary>
    Dictionary<string, float[]> m_pColorDict = new Dictionary<string, float[]>();
    public Dictionary<string, float[]> Colors
    {
        set { m_pColorDict = value; }
        get { return m_pColorDict; }
    }

    public override NCSVElement SaveData()
    {
        NCSVElement pElement = base.SaveData();

        NCSVHelper.AddTag("TemplateID", m_sTemplateID, pElement);
        NCSVHelper.AddTag("Pos", m_sPos, pElement);
        NCSVHelper.AddTag("Quat", m_sQuat, pElement);
        NCSVHelper.AddTag("Scale", m_sScale, pElement);

        NCSVHelper.AddTag("LightmapIndex", m_iLightmapIndex, pElement);
        NCSVHelper.AddTag("LightmapTilingOffset", m_sLightmapTilingOffset, pElement);

        NCSVHelper.AddTag("UV2", m_sUV2, pElement);
        NCSVHelper.AddTag("TransType", m_eTransType, pElement);
        NCSVHelper.AddTag("Color", m_pColorDict.ToS(), pElement);

        return pElement;
    }

    public override void LoadData(NCSVElement pElement)
    {
        base.LoadData(pElement);

        // The string fields start null, so a missing tag leaves them null on a freshly created
        // record.
        m_sTemplateID = NCSVHelper.ReadOneTag("TemplateID", pElement, m_sTemplateID);
        m_sPos = NCSVHelper.ReadOneTag("Pos", pElement, m_sPos);
        m_sQuat = NCSVHelper.ReadOneTag("Quat", pElement, m_sQuat);
        m_sScale = NCSVHelper.ReadOneTag("Scale", pElement, m_sScale);

        m_iLightmapIndex = NCSVHelper.ReadOneTag("LightmapIndex", pElement, m_iLightmapIndex);
        m_sLightmapTilingOffset = NCSVHelper.ReadOneTag("LightmapTilingOffset", pElement, m_sLightmapTilingOffset);

        m_sUV2 = NCSVHelper.ReadOneTag("UV2", pElement, m_sUV2);
        // The current value is cast to Enum to serve as the fallback, and the returned value is
        // cast back to ETransType.
        m_eTransType = (ETransType)NCSVHelper.ReadOneTag("TransType", pElement, (Enum)m_eTransType);

        string color = NCSVHelper.ReadOneTag("Color", pElement, string.Empty);
        if (!string.IsNullOrEmpty(color))
        {
            // A fresh dictionary replaces any earlier one instead of merging into it. For example,
            // "main:1,0.5,0;rim:0,0,1" yields main -> {1, 0.5, 0} and rim -> {0, 0, 1}.
            m_pColorDict = new Dictionary<string, float[]>();
            string[] colors = color.Split(';');
            foreach (string v in colors)
            {
                // Each entry must contain a colon; a duplicate key throws on Add, and float.Parse
                // uses the invariant culture.
                string[] n = v.Split(':');
                float[] f = n[1].Split(',').Select(c => float.Parse(c, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
                m_pColorDict.Add(n[0], f);
            }
        }
        else
        {
            m_pColorDict = null;
        }
    }
}

public class NTransformInfoList : NData<NTransformInfo>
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
        return "TransformInfo";
    }

    public override void Load(string sStr)
    {
        m_bID = false;
        base.Load(sStr);
    }
}
