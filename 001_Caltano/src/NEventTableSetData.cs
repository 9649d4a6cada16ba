/// <summary>
/// Hands the event data unchanged to the table data's InitData.
/// </summary>
public class NEventTableSetData : NTreeLeaf
{
    public NTableData m_tableData;

    protected override void TreeData(string eventKey, object data)
    {
        m_tableData.InitData(data);
    }
}
