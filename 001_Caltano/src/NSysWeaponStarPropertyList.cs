/*
 * Loads weapon star bonus rows, where ITEM_ID and STAR pick the row and NDataAllProperty parses
 * the rest of its columns. The list maps itemId-star strings to rows for
 * GetPropertyByItemIdAndStar.
 */
using System.Collections.Generic;

public class NSysWeaponStarProperty : NDataElement
{
    NDataAllProperty m_property = new NDataAllProperty();
    public int ItemId { get; private set; }
    public int Star { get; private set; }
    public NDataAllProperty Propertys { get { return m_property; } }

    public override void LoadData(NCSVElement pElement)
    {
        base.LoadData(pElement);

        ItemId = NCSVHelper.ReadOneTag("ITEM_ID", pElement, ItemId);
        Star = NCSVHelper.ReadOneTag("STAR", pElement, Star);
        m_property.LoadData(pElement);
    }

}

public class NSysWeaponStarPropertyList : NData<NSysWeaponStarProperty>
{
    //设置武器星级加成属性
    private Dictionary<string, NSysWeaponStarProperty> m_map = new Dictionary<string, NSysWeaponStarProperty>();

    public override void Load(string sCSVString)
    {
        m_bID = true;
        base.Load(sCSVString);
        
        //创建方便查询的结构
        for (int i = 0; i < ElementList.Count; ++i)
        {
            NSysWeaponStarProperty config = ElementList[i];

            // Item 5003, star 3 gives "5003-3"; only the first row per pair is kept, and later
            // ones are logged.
            string key = GetHashCode(config.ItemId,config.Star);

            if (!m_map.ContainsKey(key))
            {
                m_map.Add(key, config);

            }
            else
            {
                NDebug.LogError("Weapon star property has the same data!");
            }

        }

    }

    public NDataAllProperty GetPropertyByItemIdAndStar(int itemId, int star)
    {
        string key = GetHashCode(itemId,star);

        if(m_map.ContainsKey(key))
        {
            // Hands out the row's own property object; returns null when the pair is absent.
            return m_map[key].Propertys;
        }

        return null;
    }

    private string GetHashCode(int itemId, int star)
    {
        return itemId + "-" + star;
    }
}
