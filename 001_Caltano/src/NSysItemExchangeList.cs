/*
 * Groups the exchange rows by type once, at load, and hands each group out sorted by SortLine.
 * Load must run first, because the type map is filled only there and both lookups read nothing
 * else.
 */
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 所有道具兑换项的集合
/// </summary>
public class NSysItemExchangeList : NData<NSysItemExchange>
{
    Dictionary<ItemExchangeType, ArrayList> m_cacheTypeMap = new Dictionary<ItemExchangeType, ArrayList>();

    public override void Load(string sCSVString)
    {
        m_bID = true;
        base.Load(sCSVString);
        
        // Builds the type map in table order. The first row of each type creates that type's list.
        for (int i = 0; i < ElementList.Count; i++)
        {
            var item = ElementList[i];
            if (!m_cacheTypeMap.ContainsKey(item.Type))
            {
                ArrayList configList = new ArrayList();
                configList.Add(item);
                m_cacheTypeMap.Add(item.Type, configList);
            }
            else
            {
                m_cacheTypeMap[item.Type].Add(item);
            }
        }
    }

    /// <summary>
    /// 根据类型返回对应的配置列表
    /// </summary>
    /// <returns>list</returns>
    /// <param name="type">类型</param>
    public ArrayList GetConfigsByType(ItemExchangeType type)
    {
        if (m_cacheTypeMap.ContainsKey(type))
        {
            var list = m_cacheTypeMap[type];
            // A new element serves only as the comparer. The list is sorted in place, and
            // ArrayList.Sort is not stable, so rows that share a SortLine may change order. The
            // list returned is the map's own, so anything a caller does to it stays in the map.
            IComparer sortClass = new NSysItemExchange();
            list.Sort(sortClass);
            return list;
        }

        NDebug.LogWarning("GetConfigByType == null, type : {0}", type);
        return null;
    }

    public int GetExchangeItemIdByType(ItemExchangeType type)
    {
        if (m_cacheTypeMap.ContainsKey(type))
        {
            var list = m_cacheTypeMap[type];
            // Reads the first config of the type and the first entry of that config's cost list.
            // The config list is in table order until GetConfigsByType sorts it in place.
            var config = list[0] as NSysItemExchange;
            var award = config.ItemCostArrayList[0] as NRewardItemData;
            return award.AwardId;
        }
        
        NDebug.LogWarning("GetConfigByType == null, type : {0}", type);
        return 0;
    }
}
