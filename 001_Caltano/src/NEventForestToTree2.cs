/*
 * Bridges several forest keys to the tree. Each key in m_eventKeys gets a listener on start and
 * loses it on destroy. Every event is pushed to the tree root under its own key, with its data
 * passed on unchanged.
 */
using UnityEngine;
using System.Collections.Generic;

public class NEventForestToTree2 : NForestLeaf
{
    public List<string> m_eventKeys;

    protected override void OnStart()
    {
        //1. forest add listener
        if (forestTree != null)
        {
            for (int i = 0; i < m_eventKeys.Count; i++)
            {
                forestTree.AddListener(m_eventKeys[i], ForestData);
            }
            
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        if (forestTree != null)
        {
            for (int i = 0; i < m_eventKeys.Count; i++)
            {
                forestTree.RemoveListener(m_eventKeys[i], ForestData);
            }
        }
    }

	protected override void ForestData(string eventKey, object data)
	{
        treeRoot.Push(eventKey, data);
	}
}
