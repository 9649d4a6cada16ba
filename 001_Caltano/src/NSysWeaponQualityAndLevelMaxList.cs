/*
 * Loads per-weapon max-level rows and indexes them by the string actorId-itemId-quality, so
 * GetMaxLevelByActorIdAndItemIdAndQuality answers with a single dictionary lookup.
 */
using System.Collections.Generic;

public class NSysWeaponQualityAndLevelMax : NDataElement
{
    public int ActorID { get; private set; }
    public int ItemId { get; private set; }
    public int Quality { get; private set; }
    public int MaxLevel { get; private set; }  

    public override void LoadData(NCSVElement pElement)
    {
        base.LoadData(pElement);

        ActorID = NCSVHelper.ReadOneTag("ACTOR_ID", pElement, ActorID);
        ItemId = NCSVHelper.ReadOneTag("ITEM_ID", pElement, ItemId);
        Quality = NCSVHelper.ReadOneTag("QUALITY", pElement, Quality);
        MaxLevel = NCSVHelper.ReadOneTag("MAX_LEVEL", pElement, MaxLevel);
    }
}

public class NSysWeaponQualityAndLevelMaxList : NData<NSysWeaponQualityAndLevelMax>
{
    Dictionary<string, NSysWeaponQualityAndLevelMax> m_map = new Dictionary<string, NSysWeaponQualityAndLevelMax>();

    public override void Load(string sCSVString)
    {
        m_bID = true;
        base.Load(sCSVString);

        //制作方便的查询表

        for (int i = 0; i < ElementList.Count; ++i)
        {
            NSysWeaponQualityAndLevelMax config = ElementList[i];
            // Actor 1001, item 5003, quality 4 becomes "1001-5003-4"; a repeated triple keeps the
            // first row and logs.
            string key = GetHashCode(config.ActorID, config.ItemId, config.Quality);
            if (!m_map.ContainsKey(key))
            {
                m_map.Add(key, config);
            }
            else
            {
                NDebug.LogError("the weapon quality and level has the same data!!");
            }
        }

    }

    public int GetMaxLevelByActorIdAndItemIdAndQuality(int actorId, int itemId, int quality)
    {
        string key = GetHashCode(actorId, itemId, quality);

        if (m_map.ContainsKey(key))
        {
            return m_map[key].MaxLevel;
        }


        // Returns 0 for an unknown combination without logging, so callers cannot tell it from a
        // configured 0.
        return 0;
    }

    private string GetHashCode(int actorId, int itemId, int quality)
    {
        return actorId + "-" + itemId + "-" + quality;
    }
}
