/*
 * Loads weapon quality upgrade costs. Each row's ITEM_LIST string is turned into an ArrayList by
 * ParseAward, and COST is read as an int. The list class indexes rows by item ID and quality, and
 * both getters use that index, returning either the parsed list or the cost for the same key.
 */
using System.Collections;
using System.Collections.Generic;

public class NSysWeaponQualityConsume : NDataElement
{
    public int ItemId { get; private set; }
    public int Quality { get; private set; }
    private ArrayList m_itemList;
    public ArrayList ItemList { get { return m_itemList; } }
    public int Cost { get; private set; }

    public override void LoadData(NCSVElement pElement)
    {
        base.LoadData(pElement);

        ItemId = NCSVHelper.ReadOneTag("ITEM_ID", pElement, ItemId);
        Quality = NCSVHelper.ReadOneTag("QUALITY", pElement, Quality);

        string str = string.Empty;

        str = NCSVHelper.ReadOneTag("ITEM_LIST", pElement, str);

        // Parsed once at load; ItemList later hands out this same list object.
        m_itemList = ParseAward(str, false);

        Cost = NCSVHelper.ReadOneTag("COST", pElement, Cost);

    }

}

public class NSysWeaponQualityConsumeList : NData<NSysWeaponQualityConsume>
{
    private Dictionary<string, NSysWeaponQualityConsume> m_consumeMap = new Dictionary<string, NSysWeaponQualityConsume>();

    public override void Load(string sCSVString)
    {
        m_bID = true;
        base.Load(sCSVString);

        //制作方便的查询表

        for (int i = 0; i < ElementList.Count; ++i)
        {
            NSysWeaponQualityConsume config = ElementList[i];
            // Item 5003, quality 4 gives "5003-4"; the first row for a key wins and later
            // duplicates are logged.
            string key = GetHashCode(config.ItemId, config.Quality);
            if (!m_consumeMap.ContainsKey(key))
            {
                m_consumeMap.Add(key, config);
            }
            else
            {
                NDebug.LogError("Weapon quality consume has the same code!");
            }
        }
    }

    public ArrayList GetConsumeByItemIdAndQuality(int itemId, int quality)
    {
        string key = GetHashCode(itemId, quality);

        if (m_consumeMap.ContainsKey(key))
        {
            return m_consumeMap[key].ItemList;
        }
        // A missing key only warns and returns null, so callers must null-check before iterating.
        NDebug.LogWarning("getConsume == null, itemId : {0}, quality : {1}", itemId, quality);
        return null;
    }

    public int GetCostByItemIdAndQuality(int itemId, int quality)
    {
        string key = GetHashCode(itemId, quality);

        if (m_consumeMap.ContainsKey(key))
        {
            return m_consumeMap[key].Cost;
        }

        // Unlike the list getter, a missing key returns 0 silently.
        return 0;
    }

    private string GetHashCode(int itemId, int quality)
    {
        return itemId + "-" + quality;
    }
}
