/// <summary>
/// Forwards any tree event to the stuff table's TabChange, ignoring key and data.
/// </summary>
public class NEventTabChange : NTreeLeaf
{
    public NStuffTableData m_tableData;

    protected override void TreeData(string eventKey, object data)
    {
        m_tableData.TabChange();
    }
}
