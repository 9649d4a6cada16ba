/*
 * Shows and hides an item tooltip from tree events. Tree data activates the tooltip and passes the
 * intent to it, and the close event registered on the tree root deactivates it.
 */
using UnityEngine;

public class NEventItemTip : NTreeLeaf
{
    public NEventItemInfo m_itemInfo;
    public string m_closeEventKey;

    #region implemented abstract members of NTreeLeaf

    protected override void OnStart()
    {
        this.treeRoot.AddListener(m_closeEventKey, TipClose);
    }
    protected override void TreeData(string eventKey, object data)
    {
        NIntent intent = data as NIntent;
        m_itemInfo.gameObject.SetActive(true);
        m_itemInfo.Data(intent);
    }

    protected void TipClose(string eventKey, object data)
    {
        m_itemInfo.gameObject.SetActive(false);
    }

    #endregion
}
