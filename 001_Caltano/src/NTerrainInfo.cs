/*
 * Stores one terrain tile's placement, lightmap index and texture layout as delimited strings for
 * CSV save and load. Texture names are joined with ',', while tile sizes and offsets are joined
 * with ';'. The array properties split on the same character each time they are read. SaveData and
 * LoadData cover the same five tags in the same order, and SourceTextures and SourceTerrain are
 * held only on the instance. NTerrainInfoList loads these records under the TerrainInfo tag with
 * m_bID false.
 */
using System;
using System.Linq;

using UnityEngine;

public class NTerrainInfo : NDataElement
{
    string m_sPos = string.Empty;
    public string Pos
    {
        set { m_sPos = value; }
        get { return m_sPos; }
    }

    /// <summary>
    /// Starts at -1, which LoadData passes as the fallback when the LightmapIndex tag is absent.
    /// </summary>
    int m_iLightmapIndex = -1;
    public int LightmapIndex
    {
        set { m_iLightmapIndex = value; }
        get { return m_iLightmapIndex; }
    }

    string m_sTextures = string.Empty;
    public string[] Textures
    {
        set { m_sTextures = string.Join(",", value); }
        get { return m_sTextures.Split(','); }
    }

    string m_sTileSizes = string.Empty;
    public string[] TileSizes
    {
        // Joined with ';' rather than ',' so that entries holding commas survive the round trip.
        // For example, {"1,1","2,2"} is stored as "1,1;2,2" and read back as two entries.
        set { m_sTileSizes = string.Join(";", value); }
        get { return m_sTileSizes.Split(';'); }
    }

    string m_sTileOffsets = string.Empty;
    public string[] TileOffsets
    {
        set { m_sTileOffsets = string.Join(";", value); }
        get { return m_sTileOffsets.Split(';'); }
    }

    string m_sResourceTextures = string.Empty;
    public string[] SourceTextures
    {
        set { m_sResourceTextures = string.Join(",", value); }
        get { return m_sResourceTextures.Split(','); }
    }

    string m_sResourceTerrain = string.Empty;
    public string SourceTerrain
    {
        set { m_sResourceTerrain = value; }
        get { return m_sResourceTerrain; }
    }

    public override NCSVElement SaveData()
    {
        NCSVElement pElement = base.SaveData();

        NCSVHelper.AddTag("Pos", m_sPos, pElement);
        NCSVHelper.AddTag("LightmapIndex", m_iLightmapIndex, pElement);

        NCSVHelper.AddTag("Textures", m_sTextures, pElement);
        NCSVHelper.AddTag("TileSizes", m_sTileSizes, pElement);
        NCSVHelper.AddTag("TileOffsets", m_sTileOffsets, pElement);

        return pElement;
    }

    public override void LoadData(NCSVElement pElement)
    {
        base.LoadData(pElement);

        m_sPos = NCSVHelper.ReadOneTag("Pos", pElement, m_sPos);
        m_iLightmapIndex = NCSVHelper.ReadOneTag("LightmapIndex", pElement, m_iLightmapIndex);

        m_sTextures = NCSVHelper.ReadOneTag("Textures", pElement, m_sTextures);
        m_sTileSizes = NCSVHelper.ReadOneTag("TileSizes", pElement, m_sTileSizes);
        m_sTileOffsets = NCSVHelper.ReadOneTag("TileOffsets", pElement, m_sTileOffsets);
    }
}

public class NTerrainInfoList : NData<NTerrainInfo>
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
        return "TerrainInfo";
    }

    public override void Load(string sStr)
    {
        m_bID = false;
        base.Load(sStr);
    }
}
