/*
 * Loads the weapon quality bonus table. Each row reads its ITEM_ID and QUALITY and lets an
 * NDataAllProperty parse the rest of the same row. The list indexes rows by the string
 * itemId-quality so GetPropertyByItemIdAndQuality can return the property set.
 */
using System.Collections.Generic;

public class NSysWeaponQualityProperty : NDataElement
{
    NDataAllProperty m_property = new NDataAllProperty();

    public int ItemId { get; private set; }
    public int Quality { get; private set; }
    public NDataAllProperty Propertys { get { return m_property; } }   


    public override void LoadData(NCSVElement pElement)
    {
        base.LoadData(pElement);

        ItemId = NCSVHelper.ReadOneTag("ITEM_ID", pElement, ItemId);
        Quality = NCSVHelper.ReadOneTag("QUALITY", pElement, Quality);
        // Receives the whole row, not just selected columns.
        m_property.LoadData(pElement);
    }

}

public class NSysWeaponQualityPropertyList : NData<NSysWeaponQualityProperty>
{
    //设置武器阶加成属性
    private Dictionary<string, NSysWeaponQualityProperty> m_map = new Dictionary<string, NSysWeaponQualityProperty>();

    public override void Load(string sCSVString)
    {
        m_bID = true;
        base.Load(sCSVString);

        //创建方便查询的结构
        for (int i = 0; i < ElementList.Count; ++i)
        {
            NSysWeaponQualityProperty config = ElementList[i];

            // Item 5003, quality 4 gives "5003-4"; a repeated pair keeps the first row.
            string key = GetHashCode(config.ItemId, config.Quality);
            if (!m_map.ContainsKey(key))
            {
                m_map.Add(key, config);
            }
            else
            {
                NDebug.LogError("Weapon quality property has the same data!");
            }

        }

    }


    public NDataAllProperty GetPropertyByItemIdAndQuality(int itemId, int quality)
    {
        string key = GetHashCode(itemId, quality);

        if(m_map.ContainsKey(key))
        {
            // Returns the row's own NDataAllProperty, so changes made by a caller reach every
            // later lookup; returns null when the pair is absent.
            return m_map[key].Propertys;
        }

        return null;
    }

    private string GetHashCode(int itemId, int quality)
    {
        return itemId + "-" + quality;
    }
}
