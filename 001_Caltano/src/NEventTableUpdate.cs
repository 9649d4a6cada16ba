/// <summary>
/// Redraws the table view's cells on any event; without a table view assigned it does nothing.
/// </summary>
public class NEventTableUpdate : NTreeLeaf
{
    public NTableView TableView;

    protected override void TreeData(string eventKey, object data)
    {
        if (TableView != null)
        {
            TableView.UpdateDrawCell();
        }
    }
}
