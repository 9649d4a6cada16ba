/*
 * Forwards any forest event to the tree as the configured triggerEventKey with no data, but only
 * when a tree root exists.
 */
using UnityEngine;

public class NEventForestToTree : NForestLeaf
{
    public string triggerEventKey;

	protected override void ForestData(string eventKey, object data)
	{
		if (treeRoot != null)
		{
			treeRoot.Push(triggerEventKey, null);
		}
	}
}
