/*
 * Wraps the tower rows and answers per-layer questions through GetItemByIndex. When a layer has no
 * row, it falls back to fixed defaults: type 2, level id 0, and null award lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;

public class NSysDemonTowerList : NData<NSysDemonTower>
{
    [NoToLua]
    public override string GetFileName()
    {
		return string.Empty;
    }

    [NoToLua]
    public override string GetElementTagName()
    {
        return "ROW";
    }

    public ArrayList GetElementList()
    {
        // Returns a new ArrayList, which is empty when there are no rows.
        ArrayList list = new ArrayList();
        if (this.ElementList.Count > 0)
        {
            list.CopyFromEnumerator(this.ElementList.GetEnumerator());
        }
        return list;
    }

    public NSysDemonTower GetItemByIndex(int id)
    {
        return this[id];
    }


    public int GetTypeByLayer(int layer)
    {
        if (this.GetItemByIndex(layer) != null) {
            return this.GetItemByIndex(layer).Type;
        }
        return 2;
    }

    public int GetLevelIdByLayer(int layer)
    {
        if (this.GetItemByIndex(layer) != null) {
            return this.GetItemByIndex(layer).LevelId;
        }
        return 0;
    }

    public ArrayList GetDemonTowerAwards(int layer)
    {
        if (this.GetItemByIndex(layer) != null) {
            return this.GetItemByIndex(layer).AwardList;
        }
        return null;
    }

    /// <summary>
    /// 查找判断物品发放条件，vipLevel/vipAwards
    /// </summary>
    public ArrayList GetDemonTowerVipAwards(int layer, int vipLevel)
    {
        // A floor with no row has no VIP awards.
        NSysDemonTower tower = GetItemByIndex(layer);
        if (tower == null)
        {
            return null;
        }
        List<int> vipLevels = tower.VipList;

        // Keeps the last threshold the VIP level reaches, not the first. With ascending thresholds
        // [3, 6], level 7 gives tier 1 and level 4 gives tier 0, while level 2 leaves -1, which
        // returns null.
        int awardGrade = -1;
        for (int i = 0; i < vipLevels.Count; i++)
        {
            if (vipLevel >= vipLevels[i])
            {
                awardGrade = i;
            }
        }

        if (awardGrade != -1)
        {
            return tower.VipAwardList[awardGrade] as ArrayList;
        }
        return null;
    }
}
