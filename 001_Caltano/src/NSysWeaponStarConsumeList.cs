/*
 * Loads weapon star upgrade costs. Each row's ITEM_LIST is parsed by ParseAward into an ArrayList,
 * and the list class indexes rows by the string itemId-star so GetConsumeItemListByItemIdAndStar
 * returns the parsed items for one star.
 */
using System.Collections;
using System.Collections.Generic;

public class NSysWeaponStarConsume : NDataElement
{
    public int ItemId { get; private set; }
    public int Star { get; private set; }
    private ArrayList m_itemList;
    public ArrayList ItemList { get { return m_itemList; } }

    public override void LoadData(NCSVElement pElement)
    {
        base.LoadData(pElement);

        ItemId = NCSVHelper.ReadOneTag("ITEM_ID", pElement, ItemId);
        Star = NCSVHelper.ReadOneTag("STAR", pElement, Star);

        string str = string.Empty;

        str = NCSVHelper.ReadOneTag("ITEM_LIST", pElement, str);

        // Parsed once at load; the getter returns this same ArrayList each time.
        m_itemList = ParseAward(str, false);

    }
}

public class NSysWeaponStarConsumeList : NData<NSysWeaponStarConsume>
{
    Dictionary<string, NSysWeaponStarConsume> m_consumeMap = new Dictionary<string, NSysWeaponStarConsume>();

    public override void Load(string sCSVString)
    {
        m_bID = true;
        base.Load(sCSVString);

        for (int i = 0; i < ElementList.Count; i++)
        {
            NSysWeaponStarConsume config = ElementList[i];
            // Item 5003, star 3 gives "5003-3"; a repeated pair keeps the first row and logs.
            string key = GetHashCode(config.ItemId, config.Star);
            if (!m_consumeMap.ContainsKey(key))
            {
                m_consumeMap.Add(key, config);
            }
            else
            {
                NDebug.LogError("Weapon star consume has the same data!");
            }
        }
    }

    public ArrayList GetConsumeItemListByItemIdAndStar(int itemId, int star)
    {
        string key = GetHashCode(itemId, star);

        if (m_consumeMap.ContainsKey(key))
        {
            return m_consumeMap[key].ItemList;
        }

        // An unknown pair warns and returns null, so callers must null-check.
        NDebug.LogWarning("getConsumeItemByItemIdAndStar : {0}, star : {1} == null", itemId, star);
        return null;
    }

    private string GetHashCode(int itemId, int star)
    {
        return itemId + "-" + star;
    }
}
