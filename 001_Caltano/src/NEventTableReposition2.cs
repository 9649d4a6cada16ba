/// <summary>
/// Asks the table to reposition on its next update by setting repositionNow, after running the base
/// handler.
/// </summary>
public class NEventTableReposition2 : NTreeLeaf
{
    public UITable table;

    protected override void TreeData(string eventKey, object data)
    {
        base.TreeData(eventKey, data);
        NDebug.Log("TableRepositon2");

        table.repositionNow = true;
    }
}
