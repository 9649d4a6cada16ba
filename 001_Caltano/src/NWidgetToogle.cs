/*
 * Tab strip driven through a tree root: Start listens on m_eventKey, TreeData turns the pushed
 * data into a tab index, and TabChanged broadcasts the new index on m_tabChangeKey, so an external
 * switch is echoed back out as well.
 */
using System;
using UnityEngine;

public class NWidgetToogle : NUIWidgetToggle
{
    public NTreeRoot m_treeRoot;

    public string m_eventKey;

    public string m_tabChangeKey;

    protected override void Start()
    {
        base.Start();
        if (this.m_treeRoot != null)
        {
            this.m_treeRoot.AddListener(this.m_eventKey, new TreeCallback(this.TreeData));
        }
    }

    protected override void TabChanged(int iCurrentTab)
    {
        // Tab changes are only reported when a tree root is assigned.
        if (this.m_treeRoot != null)
        {
            this.m_treeRoot.Push(this.m_tabChangeKey, iCurrentTab);
        }
    }

    /// <summary>
    /// String data selects the first tab; any other data must convert to an int.
    /// </summary>
    protected void TreeData(string eventKey, object data)
    {
        if (data is string)
        {
            base.ChangTab(0);
        }
        else
        {
            int index = Convert.ToInt32(data);
            base.ChangTab(index);
        }
    }
}
