/*
 * Suffixes the event key with an index before subscription, so key hp with index 2 becomes hp_2.
 */
using UnityEngine;

public class NTreeLeaf2 : NTreeLeaf {

    public int m_eventKeyIndex = -1;

    protected override void OnStart()
    {
        if (m_eventKeyIndex != -1)
        {
            treeEventKey = string.Format("{0}_{1}", treeEventKey, m_eventKeyIndex);
        }
    }
}
