using System.Collections;

/// <summary>
/// Repositions an NGUI table on request through a coroutine. It sets repositionNow, then waits
/// frame by frame while the table component stays enabled, and calls Reposition once it is
/// disabled.
/// </summary>
public class NEventTableReposition : NTreeLeaf
{
    public UITable table;
    protected override void TreeData(string eventKey, object data)
    {
        NDebug.Log("EventTable Reposition");
        StartCoroutine(SortTable());
    }

    IEnumerator SortTable()
    {
        table.repositionNow = true; 
        while (table.enabled == true)
        {
            yield return null;
        }
        table.Reposition();
    }

    /// <summary>
    /// Deactivating and reactivating the table object runs its disable and enable callbacks once
    /// each.
    /// </summary>
    void GameObjectActivity()
    {
        NDebug.Log("GameObjectActivity ...");
        
        table.gameObject.SetActive(false);
        table.gameObject.SetActive(true);
        
        NDebug.Log("GameObjectActivity ...");
    }
}
