/*
 * Describes the fort points of a guild war map as rows read from CSV. Each row holds a map and
 * point id, a localized name and description, a point type, a blood add rate, occupy and per-time
 * guild scores, an army cap and a view range. NGuildFortList loads the rows under the "ROW" tag.
 * It looks a point up by using the given number as a key of the base m_pIData map, not by
 * comparing the FortID field.
 */
using System;
using UnityEngine;

public class NGuildFortInfo : NDataElement
{
    int m_MapID;
    int m_FortID;
    string m_Name;
    int m_Type;
    float m_BloodBuff;
    int m_ScoreOccupy;
    int m_ScoreGain;
    int m_ArmyCount;
    int m_ViewRange;
    string m_Desc;
    /// <summary>
    /// Each property is a plain pass-through to its field; Name and Desc are the only ones that
    /// change the value on read.
    /// </summary>
    public int MapID
    {
        get
        {
            return m_MapID;
        }
        set
        {
            m_MapID = value;
        }
    }
    public int FortID
    {
        get
        {
            return m_FortID;
        }
        set
        {
            m_FortID = value;
        }
    }
    public string Name
    {
        get
        {
            // Translates the stored language key on every read, while the setter stores a raw key.
            // Setting Name and then reading it therefore returns the text for that key, not the
            // value that was set.
            return NManagerLanguage.TextByKeyAndValue(m_Name);
        }
        set
        {
            m_Name = value;
        }
    }
    public int type
    {
        get
        {
            return m_Type;
        }
        set
        {
            m_Type = value;
        }
    }
    public float BloodBuff
    {
        get
        {
            return m_BloodBuff;
        }
        set
        {
            m_BloodBuff = value;
        }
    }
    public int ScoreOccupy
    {
        get
        {
            return m_ScoreOccupy;
        }
        set
        {
            m_ScoreOccupy = value;
        }
    }
    public int ScoreGain
    {
        get
        {
            return m_ScoreGain;
        }
        set
        {
            m_ScoreGain = value;
        }
    }
    public int ArmyCount
    {
        get
        {
            return m_ArmyCount;
        }
        set
        {
            m_ArmyCount = value;
        }
    }
    public int ViewRange
    {
        get
        {
            return m_ViewRange;
        }
        set
        {
             m_ViewRange = value;
        }
    }
    public string Desc
    {
        get
        {
            // Desc has no setter, so only LoadData fills it.
            return NManagerLanguage.TextByKeyAndValue(m_Desc);
        }
    }
    public override void LoadData( NCSVElement pFortElement)
    {
        // Does not call base.LoadData; it sets m_iID and m_sElementName itself, with the element
        // name being the ID written as decimal text.
        m_iID = NCSVHelper.ReadOneTag<int>("ID", pFortElement, m_iID);
        m_sElementName = m_iID.ToString();
        m_MapID = NCSVHelper.ReadOneTag<int>("MAP_ID", pFortElement, m_MapID);
        m_FortID = NCSVHelper.ReadOneTag<int>("POINT_ID", pFortElement, m_FortID);
        m_Name = NCSVHelper.ReadOneTag<string>("POINT_NAME_CN_KEY", pFortElement, m_Name);
        m_Type = NCSVHelper.ReadOneTag<int>("POINT_TYPE", pFortElement, m_Type);
        // BLOOD_ADD_RATE is the only column read as a float.
        m_BloodBuff = NCSVHelper.ReadOneTag<float>("BLOOD_ADD_RATE", pFortElement, m_BloodBuff);
        m_ScoreOccupy = NCSVHelper.ReadOneTag<int>("OCCUPY_SCORE", pFortElement, m_ScoreOccupy);
        m_ScoreGain = NCSVHelper.ReadOneTag<int>("UNIT_TIME_GUILD_GAIN_SCORE", pFortElement, m_ScoreGain);
        m_ArmyCount = NCSVHelper.ReadOneTag<int>("OCCUPY_ARMY_MAX_COUNT", pFortElement, m_ArmyCount);
        m_ViewRange = NCSVHelper.ReadOneTag<int>("POINT_VIEW_RANGE", pFortElement, m_ViewRange);
        m_Desc = NCSVHelper.ReadOneTag<string>("POINT_DESC_CN_KEY", pFortElement, m_Desc);
    }
}

public class NGuildFortList : NData<NGuildFortInfo>
{
    public override string GetFileName()
    {
        return string.Empty;
    }
    public override string GetElementTagName()
    {
        return "ROW";
    }
    public override void Load(String sStr)
    {
        m_bID = true;
        base.Load(sStr);
    }
    public NGuildFortInfo GetInfoByFortID(int fortID)
    {
        // The as cast yields null if the stored element is not an NGuildFortInfo.
        return m_pIData[fortID] as NGuildFortInfo;
    }

    public string GetPointNameByPointId(int point)
    {
        string pointName = string.Empty;
        // Dereferences the lookup result directly, so the point must be present; the initial empty
        // string is always overwritten.
        pointName = GetInfoByFortID(point).Name;
        return pointName;
    }
}
