/*
 * Tab widget for the competition screen that shows one content object per tab. SetData stores a
 * response and opens tab 2 with isFirst set, so that first switch broadcasts nothing; later visits
 * to tab 2 broadcast CompetitionedNum. The first visit to tab 1 after SetData requests the history
 * list, and later visits broadcast a refresh. Every tab change also rebroadcasts the reward button
 * point state.
 */
using com.norbelio.common.proto.client;

public sealed class NUIWidgetPVP : NUIWidgetToggle
{
    public UnityEngine.GameObject[] m_conentObjs;
    private OpenCompetitionResponse m_competitionResponce;
    /// <summary>
    /// True only while SetData's own ChangTab(2) call runs.
    /// </summary>
    private bool isFirst = true;
    /// <summary>
    /// Reset by SetData, so each new data set requests the history again on the first visit to tab
    /// 1.
    /// </summary>
    private bool isFirst_content2 = true;
    public void SetData(OpenCompetitionResponse _competitionResponce = null)
    {
        isFirst = true;
        isFirst_content2 = true;
        m_competitionResponce = _competitionResponce;
        ChangTab(2);
        isFirst = false;
    }

    /// <summary>
    /// Returns the index of the first active content object, or 0 when none is active.
    /// </summary>
    public int TabIndex()
    {
        int iCurrentTab = 0;
        for (int i = 0; i < m_conentObjs.Length; i++)
        {
            if (m_conentObjs[i].activeSelf)
            {
                iCurrentTab = i;
                break;
            }
        }
        return iCurrentTab;
    }
    public override void InitItem()
    {
        base.InitItem();
        // Reopens the last selected tab, or tab 2 when none has been selected yet.
        if (m_LastWidget == null)
        {
            ChangTab(2);
        }
        else
        {
            OnChangeTab(m_LastWidget);
        }
    }
     
    protected override void TabChanged(int iCurrentTab)
    {
        base.TabChanged(iCurrentTab);
        NForestRoot.Broadcast("_competitionRewardBtnPoint", NGlobal.MGame.CompetionPackage.GetAwardBtnPoint());

        for (int i = 0; i < m_conentObjs.Length; i++)
        {
            // Exactly the content object whose index matches the tab stays active.
            m_conentObjs[i].SetActive(i == iCurrentTab);
        }
        if (iCurrentTab.Equals(1))/*内容2*/
        {
            if (isFirst_content2)
            {
                isFirst_content2 = false;
                NRequest.OpenCompetitionHistoryListRequest();
            }
            else
            {
                NForestRoot.Broadcast("_compititionContent2");
            }
            // Entering tab 1 clears the new-competition flag and broadcasts the cleared value.
            NGlobal.MGame.sync_isNewCompetition = false;
            NForestRoot.Broadcast("_inCompetitionPonit", NGlobal.MGame.sync_isNewCompetition);
        }
        else if (iCurrentTab.Equals(2))
        {
            // Reads m_competitionResponce when SetData supplied one; otherwise nothing is broadcast.
            if (isFirst || m_competitionResponce == null) return;
            NForestRoot.Broadcast("_compititionContent1",m_competitionResponce.CompetitionedNum);
        }

    }



}
