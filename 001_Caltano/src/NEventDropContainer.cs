/*
 * Fills drop slots in order from the drop list of the map whose id arrives as the LevelInfoId
 * string.
 */
using System;
using UnityEngine;

/// <summary>
/// 根据地图id显示掉落
/// </summary>
public class NEventDropContainer : NTreeLeafData
{
    public NEventDropItem[] m_drops;
    
    protected override void TreeData(String eventKey, NIntent data)
    {
        string temp = data.Value<string>("LevelInfoId");
        int levelId = Convert.ToInt32( temp );

        NMapInfo mapInfo = NGlobal.MapInfoList[levelId];

        // Slots past the list get SetNoDrop: 3 drops and 5 slots fill slots 0–2 and clear 3–4, and
        // drops beyond the slot count are not shown.
        for (int i = 0; i < m_drops.Length; i++)
        {
            if (i < mapInfo.dropInfoList.Count)
            {
                m_drops[i].SetDropId(mapInfo.dropInfoList[i]);
            }
            else
            {
                m_drops[i].SetNoDrop();
            }
        }
    }
}
