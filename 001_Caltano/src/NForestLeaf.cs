/*
 * Base for components that listen to one key on the nearest NForestTree above them and receive its
 * broadcasts through the overridable ForestData hook.
 */
using UnityEngine;

public class NForestLeaf : MonoBehaviour {

    public NForestTree forestTree;

    public string forestEventKey;

    public NTreeRoot treeRoot;

	void Start () 
    {
        // Runs before the lookups, so a subclass can set forestEventKey or the references first.
        OnStart();

        if (forestTree == null)
        {
            forestTree = NGUITools.FindInParents<NForestTree>(gameObject);
        }

        if (forestTree != null && !string.IsNullOrEmpty(forestEventKey))
        {
            forestTree.AddListener(forestEventKey, ForestData);
        }

        if (treeRoot == null)
        {
            treeRoot = NGUITools.FindInParents<NTreeRoot>(gameObject);
        }

        if (treeRoot == null)
        {
            NDebug.LogWarning("NEventForestToTree treeRoot not find!");
        }
	}

    protected virtual void OnDestroy()
    {
        if (forestTree != null && !string.IsNullOrEmpty(forestEventKey))
        {
            // The method group yields a delegate equal to the one added in Start, so this removes
            // that subscription.
            forestTree.RemoveListener(forestEventKey, ForestData);
        }
    }

    protected virtual void OnStart()
    {

    }

    protected virtual void ForestData(string eventKey, object data)
    {

    }
}
