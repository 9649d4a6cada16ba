/*
 * Shows an item info panel when data arrives and hides it when the close event key fires. The
 * close listener is registered on the tree root at start.
 */
using UnityEngine;

public class NEventTipTrial : NTreeLeaf
{
    public NEventItemInfoTrial m_itemInfo;
    public string m_closeEventKey;

    protected override void OnStart()
    {
        treeRoot.AddListener(m_closeEventKey, TipClose);
    }

    protected override void TreeData(string eventKey, object data)
    {
        // The data is passed on as an NIntent; anything else arrives as null.
        NIntent info = data as NIntent;
        m_itemInfo.gameObject.SetActive(true);
        m_itemInfo.Data(info);
    }

    protected void TipClose(string eventKey, object data)
    {
        m_itemInfo.gameObject.SetActive(false);
    }
}
