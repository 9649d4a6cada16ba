/*
 * Holds every item row and, right after loading, builds three lookups from it. One maps each ghost
 * stone's compose target to the stone's ID. One maps each chip's compose target to the chip's ID
 * and required count. One lists the IDs of items that add stone exp or ring exp. The lookups are
 * filled only in Load, so they are empty until Load runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;

public class NSysItemInfoList : NData<NSysItemInfo>
{
    [NoToLua]
    public class NChipData
    {
        public NChipData()
        {
        }

        public int ItemId { get; set; }
        public int ItemCount { get; set; }
    }

	public NSysItemInfoList()
    {
    }

    /// <summary>
    /// 返回配置文件名
    /// </summary>
    /// <returns></returns>
    public override string GetFileName()
    {
        return string.Empty;
    }

    /// <summary>
    /// 根标签
    /// </summary>
    /// <returns></returns>
    public override string GetElementTagName()
    {
        return "ROW";
    }

    public NSysItemInfo GetItemByIndex(int index)
    {
        return this[index];
    }

    ArrayList m_weaponStoneIds = new ArrayList();
    ArrayList m_weaponRingIds = new ArrayList();

    [NoToLua]
    public override void Load(string sStr)
    {
        // The three index builds run after base.Load because they read the loaded rows. Each one
        // clears its own storage before filling it.
        m_bID = true;
        base.Load(sStr);

        UpdateActorStoneData();

        UpdateChipData();

        CacheWeaponData();
    }

    /// <summary>
    /// Returns the cached lists themselves, so callers share them with this class. Any other weapon
    /// type logs a warning and gets null.
    /// </summary>
    public ArrayList GetWeaponItemsByType(WeaponType type)
    {
        if (type == WeaponType.HolyRing)
        {
            return m_weaponRingIds;
        }
        else if (type == WeaponType.HolyStone)
        {
            return m_weaponStoneIds;
        }

        NDebug.LogWarning("GetWeaponItemsByItems == null : {0}", type);
        return null;
    }

    /// <summary>
    /// Items are grouped by what they feed: stone-exp items and ring-exp items. The two lists are
    /// cleared first, so calling Load again does not append duplicates.
    /// </summary>
    void CacheWeaponData()
    {
        m_weaponStoneIds.Clear();
        m_weaponRingIds.Clear();

        for (int i = 0; i < ElementList.Count; i++)
        {
            var item = ElementList[i];
            if (item.ConsumeType == EConsumeType.ECT_ADD_STONE_EXP)
            {
                m_weaponStoneIds.Add(item.ID);
            }

            if (item.ConsumeType == EConsumeType.ECT_ADD_RING_EXP)
            {
                m_weaponRingIds.Add(item.ID);
            }
        }
    }

    /// <summary>
    /// Maps a ghost stone's first compose target to the stone's item ID.
    /// </summary>
    protected Dictionary<Int32, Int32> actorStoneData = new Dictionary<Int32, Int32>();
    
    protected void UpdateActorStoneData()
    {
        actorStoneData.Clear();
        
        foreach(System.Collections.Generic.KeyValuePair<int, NDataElement> pair in m_pIData)
        {
            NSysItemInfo itemInfo = pair.Value as NSysItemInfo;
            // Only ghost stones with a compose target are added. Two stones with the same target
            // make Dictionary.Add throw an ArgumentException, which ends the load.
            if(itemInfo.ItemType == EItemType.EST_GhostStone)
            {
                int actorid = itemInfo.ComposeToOne();
                if(actorid == 0)
                {
                    continue;
                }
                actorStoneData.Add(actorid, itemInfo.ID);
            }
        }
    }

    /// <summary>
    /// Returns 0 when no ghost stone composes into the given ID.
    /// </summary>
    public int GetActorStoneItemID(int actorid)
    {
        if(actorStoneData.ContainsKey(actorid))
        {
            return actorStoneData[actorid];
        }
        return 0;
    }

    Dictionary<int, NChipData> m_chipMap = new Dictionary<int, NChipData>();

    [NoToLua]
    public NChipData ChipDataByItemId(int itemId)
    {
        if (m_chipMap.ContainsKey(itemId))
        {
            return m_chipMap[itemId];
        }
        return null;
    }

    /// <summary>
    /// Given the item a chip composes into, returns that chip's ID, or 0 when there is no such
    /// chip.
    /// </summary>
    public int GetChipIdByItemId(int itemId)
    {
        NChipData data = ChipDataByItemId(itemId);
        if (data != null)
        {
            return data.ItemId;
        }
        return 0;
    }

    /// <summary>
    /// Keyed by the item the chip composes into, not by the chip itself. The value holds the chip's
    /// ID and the count required. Duplicate targets throw on Add, and the map is cleared before
    /// it is rebuilt.
    /// </summary>
    void UpdateChipData()
    {
        m_chipMap.Clear();

        foreach (var pair in m_pIData)
        {
            NSysItemInfo itemInfo = pair.Value as NSysItemInfo;
            if (itemInfo.ItemType == EItemType.EST_Chip)
            {
                var data = new NChipData();
                data.ItemId = pair.Key;
                data.ItemCount = itemInfo.ChipReq;
                int composeId = itemInfo.ComposeToOne();
                if (composeId == 0)
                {
                    continue;
                }
                m_chipMap.Add(composeId, data);
            }
        }
    }

}
