/*
 * Serves the difficulty list stored in the tree root under "_DifficultyTableData" to a table. It
 * scrolls to the highest entry that the player's level unlocks.
 */
using UnityEngine;
using System.Collections.Generic;

using com.norbelio.common.proto.client;

public class NDifficultyTableData : NTableData 
{
    public NTableView m_tableView;
    private List<DifficultyData> mapList = new List<DifficultyData>();

    public override void InitData(object data)
    {
        mapList = treeRoot.Value<List<DifficultyData>>("_DifficultyTableData");

        int playerLevel = NGlobal.MGame.playerInfo.Level;
        int index = 0;
        // The first entry's level type decides which requirement field is compared for all
        // entries.
        if (mapList != null && mapList.Count > 0 && mapList[0].levelType == com.norbelio.common.proto.client.LevelType.ACTIVITY)
        {
            for (int i = 0; i < mapList.Count; i++)
            {
                if (mapList[i].mapInfo.Recommemd_fight_num <= playerLevel)
                {
                    // There is no break, so the last qualifying index wins: limits [1,5,10] with
                    // player level 7 give index 1. If none qualify, the view stays at 0.
                    index = i;
                }
            }
        }
        else if (mapList != null && mapList.Count > 0 && mapList[0].levelType == com.norbelio.common.proto.client.LevelType.SOLO)
        {
            for (int i = 0; i < mapList.Count; i++)
            {
                if (mapList[i].mapInfo.rankLimit <= playerLevel)
                {
                    index = i;
                }
            }
        }
        m_tableView.TableChange();
        m_tableView.ScrollResetPosition();
        m_tableView.ScrollViewToIndex(index);
        
    }

    public override int CellCount()
    {
        return mapList.Count;
    }

    public override void UpdateData(object data)
    {
        m_tableView.UpdateDrawCell();
    }


    public override object CellData(int index)
    {
        // An empty list gives null; otherwise the index is read directly from the list.
        if (mapList.Count.Equals(0))
        {
            return null;
        }
        return mapList[index];
    }
}
