/*
 * Any tree event asks the UIGrid to reposition its children.
 */
using UnityEngine;

public class NEventGridReposition : NTreeLeaf
{
    public UIGrid m_grid;

    protected override void TreeData(string eventKey, object data)
    {
        NDebug.Log("EventGridRepositon ...");

        m_grid.repositionNow = true;
    }
}
