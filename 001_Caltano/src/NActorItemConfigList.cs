/*
 * Builds two lookups over the loaded actor item config rows. One groups (item ID, seq) pairs by
 * actor and quality; the other maps an actor, quality and seq triple to a single row. Load sets
 * m_bID, runs the base load, then fills both maps from the loaded elements, so GetValue and
 * ActorEquipConfig find nothing before Load. Keys are semicolon-joined strings, built the same way
 * when filling and when looking up.
 */
using System;
using System.Collections.Generic;
public class NActorItemConfigList : NData<NActorItemConfig>
{
    /// <summary>
    /// Keyed by "actorId;quality", so actor 3 at quality 2 gives "3;2". Each list holds one
    /// ConfigValue for every row with that pair, in the order m_pIData enumerates them.
    /// </summary>
    private Dictionary<string, List<ConfigValue>> dict = new Dictionary<string, List<ConfigValue>>();
    /// <summary>
    /// Keyed by "actorId;quality;seq" and holds the first row seen for each key.
    /// </summary>
    private Dictionary<string, NActorItemConfig> m_cache = new Dictionary<string, NActorItemConfig>();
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

    [NoToLua]
    public override void Load(string sStr)
    {
        m_bID = true;
        base.Load(sStr);
        // Both builders read the elements that base.Load produced, so they must run after it.
        UpdateData();
        UpdateInfo();
    }

    public NActorItemConfig GetItemByIndex(int id)
    {
        return this[id];
    }

    [NoToLua]
    private void UpdateData()
    {
        foreach (KeyValuePair<int, NDataElement> pair in m_pIData)
        {
            NActorItemConfig config = pair.Value as NActorItemConfig;

            string key = string.Format("{0};{1}", config.ActorID, config.Quality);
            // The first row for a pair creates its list, and later rows append to it, so a pair
            // with three rows ends with three ConfigValues.
            if (dict.ContainsKey(key)) 
            {
                List<ConfigValue> listValue = dict[key];
                ConfigValue value = new ConfigValue(config.ItemID, config.Seq);
                listValue.Add(value);
            }
            else 
            {
                List<ConfigValue> listValue = new List<ConfigValue>();
                dict[key] = listValue;
                ConfigValue value = new ConfigValue(config.ItemID, config.Seq);
                listValue.Add(value);
            }   
        }
    }

    [NoToLua]
    public List<ConfigValue> GetValue(int actorid, int quality) 
    {
        string key = actorid + ";" + quality;
        if (dict.ContainsKey(key))
        {
            return dict[key];
        }
        else
        {
            // Returns null rather than an empty list when no row has this actor and quality, so
            // callers must check for null.
            return null;
        }
    }

    private void UpdateInfo()
    {
        for (int i = 0; i < m_pElementList.Count; i++)
        {
            NActorItemConfig config = m_pElementList[i];
            string key = Encode(config.ActorID, config.Quality, config.Seq);
            // A repeated triple keeps the row added first and only logs the later row's ID.
            if (!m_cache.ContainsKey(key))
            {
                m_cache.Add(key, config);
            }
            else
            {
                NDebug.LogError("There are same actorId, quality, seq.Id = {0}", config.ID);
            }
        }
    }

    private string Encode(int actorId, int quality, int seq)
    {
        return String.Format("{0};{1};{2}", actorId, quality, seq);
    }

    public NActorItemConfig ActorEquipConfig(int actorId, int quality, int seq)
    {
        // For example, ActorEquipConfig(3, 2, 1) looks up "3;2;1" and returns null if no row has
        // that key.
        string key = Encode(actorId, quality, seq);
        return m_cache.ContainsKey(key) ? m_cache[key] : null;
    }
}
