/*
 * Points a guide at a hero cell. It maps the guide's point parameter, a player hero index, to a
 * cell index, scrolls the table and takes that cell's object as the target.
 */
using UnityEngine;
 
public class NEventIntroAddExp : NEventIntroCustomHand
{
    public NHeroTableData m_tableData;
    public NTableView m_tableView;

    protected override void InitEventObject(int introId)
    {
        m_eventObject = null;
        NIntroInfo introInfo = NGlobal.IntroInfo[introId];

        if (introInfo == null)
        {
            NDebug.LogError("introInfo == null. introId : {0}", introId);
            return;
        }

        int heroIndex = introInfo.IntroPointParam;
        int cellIndex = m_tableData.HeroIndexByPlayerIndex(heroIndex);
        // -1 means the hero has no cell. The target stays null, so the guide isn't opened.
        if (cellIndex == -1)
        {
            NDebug.LogError("intrId : {0}, first hero not find!", introId);
            return;
        }

        // The scroll index is the cell index halved with integer division; for example, cell 5
        // scrolls to 2.
        m_tableView.ScrollViewToIndex(cellIndex / 2);
        m_eventObject = m_tableData.HeroObjectByIndex(cellIndex);

        if (m_eventObject == null)
        {
            NDebug.LogError("IntroId : {0}, first hero not find object!", introId);
            return;
        }
    }
}
