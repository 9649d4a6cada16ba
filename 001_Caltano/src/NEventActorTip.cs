/*
 * Shows a hero info panel with each tree event's intent, and hides it when the configured close
 * event fires on the tree root.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NEventActorTip : NTreeLeaf
{
    public NEventHeroInfo m_heroInfo;
    public string m_closeEventKey;

    protected override void OnStart()
    {
        treeRoot.AddListener(m_closeEventKey, TipClose);
        
    }

    protected override void TreeData(string eventKey, object data)
    {
        NIntent intent = data as NIntent;
        m_heroInfo.gameObject.SetActive(true);
        m_heroInfo.Data(intent);
    }
    
    protected void TipClose(string eventKey, object data)
    {
        m_heroInfo.gameObject.SetActive(false);
    }

}
