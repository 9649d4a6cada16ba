/*
 * Loads star configuration rows from CSV text and indexes them by actor id for lookup by actor and
 * star.
 */
using UnityEngine;
using System.Collections.Generic;


public class NSysActorStarConfigList : NData<NSysActorStarConfig>
{
    private Dictionary<int, NSysActorStarConfig> m_map = new Dictionary<int, NSysActorStarConfig>();
    public override void Load(string sCSVString)
    {
        m_bID = true;
        base.Load(sCSVString);
        for (int i = 0; i < ElementList.Count; i++)
        {
            NSysActorStarConfig actorStarConfig = ElementList[i];
            // When several rows share an actor id, the first one loaded is kept.
            if (!m_map.ContainsKey(actorStarConfig.ActorId))
            {
                m_map.Add(actorStarConfig.ActorId, actorStarConfig);
            }
        }
    }

    public float GetConfigByActorIdAndStar(int actorId, int star)
    {
        if (m_map.ContainsKey(actorId))
        {
            return m_map[actorId].GetConfigByStar(star);
        }

        // Unknown actors log a message and return 0, the same result as a star out of range.
        NDebug.Log("GetStarConfig = 0, actorId : {0}, star : {1}", actorId, star);

        return 0f;
    }
}
