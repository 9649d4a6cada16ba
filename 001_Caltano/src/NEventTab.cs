/// <summary>
/// Replays a tab's click callback on any tree event, so the tab reacts as if clicked; nothing
/// happens when no callback is assigned.
/// </summary>
public class NEventTab : NTreeLeaf
{
    public NUIWidgetTab tab;

    protected override void TreeData(string eventKey, object data)
    {
        if (tab.m_pOnClick != null)
        {
            tab.m_pOnClick(tab);
        }
    }
}
