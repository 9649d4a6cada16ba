/// <summary>
/// Wires a group of tabs as radio buttons on start. A click finds the tab's index (0 if not in the
/// array), selects only that tab, then pushes "_tableIndex" with the index followed by
/// "_tabChange". Clicking the already selected tab pushes nothing.
/// </summary>
public class NEventTabClick : NTreeLeaf
{
    public NUIWidgetTab[] m_tabs;

    private NUIWidget m_lastTab;

    protected override void OnStart()
    {
        for (int i = 0; i < m_tabs.Length; i++)
        {
            m_tabs[i].m_pOnClick = OnClickTab;
        }
    }

    void OnClickTab(NUIWidget tab)
    {
        NUIWidgetTab uiTab = tab as NUIWidgetTab;
        int tableIndex = 0;
        for (int i = 0; i < m_tabs.Length; i++)
        {
            if (m_tabs[i].Equals(uiTab))
            {
                tableIndex = i;
                break;
            }
        }
        
        // Compares against the last clicked tab, so the first click always goes through because
        // m_lastTab starts null.
        if (tab != m_lastTab)
        {
            m_lastTab = tab;
            for (int i = 0; i < m_tabs.Length; i++)
            {
                m_tabs[i].State = (i == tableIndex);
            }
            Push("_tableIndex", tableIndex);
            Push("_tabChange", null);
        }
    }
}
