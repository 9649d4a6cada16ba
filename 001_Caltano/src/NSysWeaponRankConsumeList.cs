/*
 * Loads weapon rank costs per item and quality and keeps only the COST value, keyed by the string
 * itemId-quality, for GetCostByItemIdAndQuality.
 */
using System.Collections.Generic;

public class NSysWeaponRankConsume : NDataElement
{
    public int ItemId { get; private set; }
    public int Quality { get; private set; }
    public int Cost { get; private set; }

    public override void LoadData(NCSVElement pElement)
    {
        base.LoadData(pElement);

        ItemId = NCSVHelper.ReadOneTag("ITEM_ID", pElement, ItemId);
        Quality = NCSVHelper.ReadOneTag("QUALITY", pElement, Quality);
        Cost = NCSVHelper.ReadOneTag("COST", pElement, Cost);

    }

}

public class NSysWeaponRankConsumeList : NData<NSysWeaponRankConsume>
{
    /// <summary>
    /// Holds the cost directly instead of the row; the rows stay in ElementList.
    /// </summary>
    private  Dictionary<string, int> m_consumeMap = new Dictionary<string, int>();

    public override void Load(string sCSVString)
    {
        m_bID = true;
        base.Load(sCSVString);

        //制作方便的查询表

        for (int i = 0; i < ElementList.Count; ++i)
        {
            NSysWeaponRankConsume config = ElementList[i];
            string key = GetHashCode(config.ItemId, config.Quality);
            if (!m_consumeMap.ContainsKey(key))
            {
                // The first row for a key wins; duplicates are logged, not stored.
                m_consumeMap.Add(key, config.Cost);
            }
            else
            {
                NDebug.LogError("Weapon rank consume has the same code!");
            }
        }
    }

    public int GetCostByItemIdAndQuality(int itemid, int quality)
    {
        string key = GetHashCode(itemid, quality);

        if (m_consumeMap.ContainsKey(key))
        {
            return m_consumeMap[key];
        }
        else
        {
            // Returns 0 with a warning when the key is absent, which callers cannot tell apart
            // from a configured cost of 0.
            NDebug.LogWarning("GetCost == 0, itemId : {0}, quality : {1}", itemid, quality);
        }

        return 0;
    }

    private string GetHashCode(int itemId, int quality)
    {
        return itemId + "-" + quality;
    }
}
