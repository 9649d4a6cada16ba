 
/// <summary>
/// When its tree event fires, calls Init on each configured activity container in array order; the
/// event key and data are ignored.
/// </summary>
public class NEventInit : NTreeLeaf
{
    public NEventContainerActivity[] m_eventActivity;

    protected override void TreeData(string eventKey, object data)
    {
        for (int i = 0; i < m_eventActivity.Length; ++i)
        {
            m_eventActivity[i].Init();
        }
    }
}
