/*
 * Holds the data of one video record and saves it to and loads it from CSV tags: a direction
 * vector, an ASkill flag, three sync strings, and the player and enemy stance ID lists. SaveData
 * writes each stance list as comma-terminated text. LoadData rebuilds a stance list with ToListInt
 * only when its tag has text, so a list saved as null or empty keeps its prior value, which starts
 * as null. NVideoInfoList loads these records under the VideoInfo tag with m_bID false.
 */
using System.Collections.Generic;

using UnityEngine;

public class NVideoInfo : NDataElement
{
    private List<int> m_vPlayerStance;
    public List<int> PlayerStance
    {
        get { return m_vPlayerStance; }
        set { m_vPlayerStance = value; }
    }

    private List<int> m_vEnemyStance;
    public List<int> EnemyStance
    {
        get { return m_vEnemyStance; }
        set { m_vEnemyStance = value; }
    }

    /// <summary>
    /// Stays zero unless a non-empty Dir tag is read, because LoadData skips ToV2 on empty text.
    /// </summary>
    private Vector2 m_vDir = Vector2.zero;
    public Vector2 Dir
    {
        get { return m_vDir; }
        set { m_vDir = value; }
    }
    bool m_bASkill = false;

    public bool ASkill
    {
        get { return m_bASkill; }
        set { m_bASkill = value; }
    }

    string m_sSyncActorData = string.Empty;
    public string SyncActorData
    {
        get { return m_sSyncActorData; }
        set { m_sSyncActorData = value; }
    }

    string m_sSyncCommonData = string.Empty;
    public string SyncCommonData
    {
        get { return m_sSyncCommonData; }
        set { m_sSyncCommonData = value; }
    }

    string m_sSyncRandom = string.Empty;
    public string SyncRandom
    {
        get { return m_sSyncRandom; }
        set { m_sSyncRandom = value; }
    }

    public override NCSVElement SaveData()
    {
        NCSVElement pElement = base.SaveData();
        NCSVHelper.AddTag("Dir", m_vDir.ToS(), pElement);

        NCSVHelper.AddTag("ASkill", m_bASkill, pElement);

        NCSVHelper.AddTag("SyncActorData", m_sSyncActorData, pElement);
        NCSVHelper.AddTag("SyncCommonData", m_sSyncCommonData, pElement);
        NCSVHelper.AddTag("SyncRandom", m_sSyncRandom, pElement);


        // Each ID is followed by a comma, so {3, 5} becomes "3,5,", and a null or empty list
        // becomes an empty tag.
        string _vPlayerStanceValue = string.Empty;
        if (m_vPlayerStance != null)
        {
            for (int i = 0; i < m_vPlayerStance.Count; i++)
            {
                _vPlayerStanceValue += string.Format("{0},", m_vPlayerStance[i]);
            }
        }

        NCSVHelper.AddTag("PlayerStance", _vPlayerStanceValue, pElement);


        string _vEnemyStanceValue = string.Empty;
        if (m_vEnemyStance != null)
        {
            for (int i = 0; i < m_vEnemyStance.Count; i++)
            {
                _vEnemyStanceValue += string.Format("{0},", m_vEnemyStance[i]);
            }
        }

        NCSVHelper.AddTag("EnemyStance", _vEnemyStanceValue, pElement);

        return pElement;
    }

    public override void LoadData(NCSVElement pElement)
    {
        base.LoadData(pElement);

        // Read as a string first so that an empty tag leaves m_vDir unchanged instead of being
        // parsed.
        string _vDir = NCSVHelper.ReadOneTag("Dir", pElement, string.Empty);
        if (!string.IsNullOrEmpty(_vDir))
        {
            m_vDir = _vDir.ToV2();
        }

        string vPlayerStance = NCSVHelper.ReadOneTag("PlayerStance", pElement, string.Empty);
        if (!string.IsNullOrEmpty(vPlayerStance))
        {
            m_vPlayerStance = vPlayerStance.ToListInt();
        }

        string vEnemyStance = NCSVHelper.ReadOneTag("EnemyStance", pElement, string.Empty);
        if (!string.IsNullOrEmpty(vEnemyStance))
        {
            m_vEnemyStance = vEnemyStance.ToListInt();
        }

        // The flag and the sync strings pass their current values as fallbacks, so absent tags
        // leave them unchanged.
        m_bASkill = NCSVHelper.ReadOneTag("ASkill", pElement, m_bASkill);

        m_sSyncActorData = NCSVHelper.ReadOneTag("SyncActorData", pElement, m_sSyncActorData);
        m_sSyncCommonData = NCSVHelper.ReadOneTag("SyncCommonData", pElement, m_sSyncCommonData);
        m_sSyncRandom = NCSVHelper.ReadOneTag("SyncRandom", pElement, m_sSyncRandom);
    }
}

public class NVideoInfoList : NData<NVideoInfo>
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
        return "VideoInfo";
    }

    public override void Load(string sStr)
    {
        m_bID = false;
        base.Load(sStr);
    }
}
