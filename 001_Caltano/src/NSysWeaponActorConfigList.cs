/*
 * Loads the weapon-actor configuration rows and indexes each row twice in one string-keyed
 * dictionary: once by actor and weapon type, and once by actor and item ID. The two lookup methods
 * rebuild the same key strings through the private key builders, so load and lookup stay
 * consistent only while those builders are shared.
 */
using System.Collections.Generic;

public class NSysWeaponActorConfig : NDataElement
{
    int m_type;
    public int ActorID { get; private set; }
    public int ItemId { get; private set; }
    public WeaponType Type { get; private set; }
    public int RankSolutionType { get; private set; }

    public override void LoadData(NCSVElement pElement)
    {
        base.LoadData(pElement);

        ActorID = NCSVHelper.ReadOneTag("ACTOR_ID", pElement, ActorID);
        ItemId = NCSVHelper.ReadOneTag("ITEM_ID", pElement, ItemId);
        m_type = NCSVHelper.ReadOneTag("WEAPON_TYPE", pElement, m_type);

        // WEAPON_TYPE is read as a plain int and cast, so any value is kept, whether or not
        // WeaponType defines it.
        Type = (WeaponType)m_type;
        RankSolutionType = NCSVHelper.ReadOneTag("RANK_SOLUTION_TYPE", pElement, RankSolutionType);
    }
}

public class NSysWeaponActorConfigList : NData<NSysWeaponActorConfig>
{
    private Dictionary<string, NSysWeaponActorConfig> m_configMap = new Dictionary<string, NSysWeaponActorConfig>();

    public override void Load(string sCSVString)
    {
        m_bID = true;
        base.Load(sCSVString);

        //制作方便的查询表

        for (int i = 0; i < ElementList.Count; ++i)
        {
            NSysWeaponActorConfig config = ElementList[i];

            // The "type-" and "item-" prefixes keep the two key spaces apart: actor 1001 with type
            // 2 gives "type-1001-2", and with item 5003 gives "item-1001-5003".
            string key = GetHashCodeByType(config.ActorID, config.Type);

            if (!m_configMap.ContainsKey(key))
            {
                m_configMap.Add(key, config);
            }
            else
            {
                // On a clash the first row keeps that key, but the later row can still be stored
                // under its other key.
                NDebug.LogError("the weapon actor config has add1!!");
            }

            key = GetHasCodeByItemId(config.ActorID, config.ItemId);

            if (!m_configMap.ContainsKey(key))
            {
                m_configMap.Add(key, config);
            }
            else
            {
                NDebug.LogError("the weapon actor config has add2");
            }
        }
    }

    public NSysWeaponActorConfig GetConfigByActorIdAndType(int actorId, WeaponType type)
    {
        string key = GetHashCodeByType(actorId, type);

        if (m_configMap.ContainsKey(key))
        {
            return m_configMap[key];
        }

        // Returns null when no row matched, so callers must check.
        return null;
    }

    public NSysWeaponActorConfig GetConfigByActorIdAndItemId(int actorId, int itemId)
    {
        string key = GetHasCodeByItemId(actorId, itemId);

        if (m_configMap.ContainsKey(key))
        {
            return m_configMap[key];
        }

        return null;
    }

    private string GetHashCodeByType(int actorId, WeaponType type)
    {
        return "type-" + actorId + "-" + (int)type;
    }

    private string GetHasCodeByItemId(int actorId, int itemId)
    {
        return "item-" + actorId + "-" + itemId;
    }

}
