/*
 * Reads the roads of a guild war map from CSV, each joining two fort points with a distance. Load
 * indexes the roads by point pair so a road can be found whichever end is given first.
 * GetRoadByFortId, IsOnTheSameRoad and GetRoadNormalMarchTime all go through that pair map. The
 * last of them multiplies the distance by a count taken from the VIP function entry for the
 * player's VIP level.
 */
using System.Collections.Generic;
using UnityEngine;

public class NGuildRoadInfo : NDataElement
{
    int m_MapID;
    int m_RoadID;
    int m_FortID_1;
    int m_FortID_2;
    int m_Distence;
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
    public int RoadID
    {
        get
        {
            return m_RoadID;
        }
        set
        {
            m_RoadID = value;
        }
    }
    public int FortID_1
    {
        get
        {
            return m_FortID_1;
        }
        set
        {
            m_FortID_1 = value;
        }
    }
    public int FortID_2
    {
        get
        {
            return m_FortID_2;
        }
        set
        {
            m_FortID_2 = value;
        }
    }
    public int Distence
    {
        get
        {
            return m_Distence;
        }
        set
        {
            m_Distence = value;
        }
    }
    /// <summary>
    /// Does not call base.LoadData; it sets m_iID and uses the ID as decimal text for
    /// m_sElementName.
    /// </summary>
    public override void LoadData(NCSVElement pFortElement)
    {
        m_iID = NCSVHelper.ReadOneTag<int>("ID", pFortElement, m_iID);
        m_sElementName = m_iID.ToString();
        m_MapID = NCSVHelper.ReadOneTag<int>("MAP_ID", pFortElement, m_MapID);
        m_RoadID = NCSVHelper.ReadOneTag<int>("ROAD_ID", pFortElement, m_RoadID);
        m_FortID_1 = NCSVHelper.ReadOneTag<int>("POINT_ID_1", pFortElement, m_FortID_1);
        m_FortID_2 = NCSVHelper.ReadOneTag<int>("POINT_ID_2", pFortElement, m_FortID_2);
        m_Distence = NCSVHelper.ReadOneTag<int>("DISTANCE", pFortElement, m_Distence);
    }
}
public class NGuildRoadList : NData<NGuildRoadInfo>
{
    /// <summary>
    /// Keys are "a_b", with the two point ids written in decimal, and each road is stored under
    /// both orders; for example, a road joining 4 and 9 is stored under "4_9" and "9_4".
    /// </summary>
    Dictionary<string, NGuildRoadInfo> fort2RoadMap = new Dictionary<string, NGuildRoadInfo>();
    public override string GetFileName()
    {
        return string.Empty;
    }
    public override string GetElementTagName()
    {
        return "ROW";
    }
    public override void Load(string sStr)
    {
        m_bID = true;
        base.Load(sStr);
        string key = null;
        NGuildRoadInfo value = null;
        // Walks the base m_pIData map rather than ElementList, casting each element back to a
        // road.
        foreach (KeyValuePair<int, NDataElement> pair in m_pIData)
        {
            value = pair.Value as NGuildRoadInfo;
            key = string.Format("{0}_{1}", value.FortID_1, value.FortID_2);
            // Indexer assignment overwrites, so a later road between the same two points replaces
            // the earlier one instead of throwing.
            fort2RoadMap[key] = value;
            key = string.Format("{0}_{1}", value.FortID_2, value.FortID_1);
            fort2RoadMap[key] = value;
        }
    }

    public NGuildRoadInfo GetRoadByFortId(int fort1, int fort2)
    {
        string key = string.Format("{0}_{1}", fort1, fort2);
        // TryGetValue always overwrites road, with the found value or null, so the new instance is
        // never returned.
        NGuildRoadInfo road = new NGuildRoadInfo();
        if (fort2RoadMap.TryGetValue(key, out road))
        {
            return road;
        }
        // Also tries the reversed key, so either argument order finds the road.
        key = string.Format("{0}_{1}", fort2, fort1);
        if (fort2RoadMap.TryGetValue(key, out road))
        {
            return road;
        }
        return null;
    }
    public bool IsOnTheSameRoad(int fort1, int fort2)
    {
        // True only when one road directly joins the two points.
        return (GetRoadByFortId(fort1, fort2) == null) ? false : true;
    }

    public int GetRoadNormalMarchTime(int fort1, int fort2)
    {
        NGuildRoadInfo road = GetRoadByFortId(fort1, fort2);
        // Count1 of the VIP function entry for the player's current VIP level is the multiplier
        // applied to the distance.
        NSysVipFunction func = NGlobal.VipFunctionList.VipFunction(NGlobal.MGame.Vip.VipLevel, (int)(E_PLAYER_VIP_FUNCTION.E_VF_GUILD_MARCH));
        // Returns -1 when the forts share no road.
        if (road == null)
        {
            return -1;
        }
        // For example, a distance of 30 and a Count1 of 2 give 60.
        return road.Distence * func.Count1;
    }

}
