/*
 * On start, hands every UIPanel below this object, inactive ones included, to the nearest view
 * base above it, which stacks each new panel on top of its own depth.
 */
using UnityEngine;

public class NPanelDynamicLoad : MonoBehaviour {

	void Start () 
    {
        NViewBase panelBase = NGUITools.FindInParents<NViewBase>(gameObject);

        if (panelBase)
        {
            UIPanel[] childPanels = gameObject.GetComponentsInChildren<UIPanel>(true);
            for (int i = 0; i < childPanels.Length; ++i)
            {
                if (!panelBase.InPanelCache(childPanels[i]))
                {
                    panelBase.AddPanelCache(childPanels[i]);
                }
            }
        }
    }
}
