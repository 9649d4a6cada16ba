/*
 * Shows the competition screen from the OpenCompetitionResponse passed in under "competitionData".
 * OpenPanel stores the response, pushes its count, competitors and ranking to bound keys, records
 * the ranking in the competition package, and hands the whole response to the PVP widget. The
 * shop, ranking and reward screens open through Lua functions. RefreshPanel updates only the
 * reward marker and the count, reading both from the package rather than from the stored response.
 */
using UnityEngine;

using com.norbelio.common.proto.client;

public class UIPVPPanel : NViewBase
{
    public NUIWidgetPVP m_pUIPVP;
	public NDataCompititionContent m_content1;
    public GameObject[] boxAnimations;
    public GameObject playerTipsObj;
    /// <summary>
    /// Null until OpenPanel runs. UpDataPanel and DirtyData both read it, so they need OpenPanel to
    /// have run first.
    /// </summary>
    OpenCompetitionResponse m_competitionResponce;
    CompetitionHistoryListResponse m_competitionHistoryListResponse;

    public override void OpenPanel(NIntent data)
    {
        base.OpenPanel(data);

        m_competitionResponce = data.Value<OpenCompetitionResponse>("competitionData");
        UpDataPanel();
    }

    void UpDataPanel()
    {
        playerTipsObj.SetActive(false);

        Push("_compititionContent1", m_competitionResponce.CompetitionedNum);
        Push("_pvpAttackTeam", null); 
        Push("_competitors", m_competitionResponce.CompetitorsList);
        Push("_pictureNum", m_competitionResponce.Ranking);

        NGlobal.MGame.CompetionPackage.CurRank = m_competitionResponce.Ranking;

        // The ranking and the award mail id travel together in one nested intent under a single
        // key.
        NIntent intent = new NIntent();
        intent.Push("_curRanking", m_competitionResponce.Ranking);
        intent.Push("_awardMailId", m_competitionResponce.MyArawdmailId);
        Push("_ruleConent3", intent);

        Push("_inCompetitionPonit", NGlobal.MGame.sync_isNewCompetition);
        Push("_competitionRewardBtnPoint", NGlobal.MGame.CompetionPackage.GetAwardBtnPoint());
        
        Push("_buttonEnabel", true);
        DirtyData();
    }

    public void DirtyData()
    {
        m_pUIPVP.SetData(m_competitionResponce);
    }

    //打开竞技商店
    public void ShowCompetitionShop()
    {
		LuaScriptMgr.Instance.CallLuaFunction("OpenShopPanel", new object[]{2});
    }
 
    public int TabIndex()
    {
        return m_pUIPVP.TabIndex();
    }

    //打开竞技排行榜
    public void OpenCompetitionRankingList()
    {
        LuaScriptMgr.Instance.CallLuaFunction("OpenRankPanel", new object[] { 1 });
    }

    //打开竞技奖励
    public void OpenCompetitionRankAwards()
    {
        LuaScriptMgr.Instance.CallLuaFunction("OpenCompetitionRankAwardsPanel");
    }

    //竞技通知
    public override void RefreshPanel()
    {
        base.RefreshPanel();
        Push("_competitionRewardBtnPoint", NGlobal.MGame.CompetionPackage.GetAwardBtnPoint());
        Push("_compititionContent1", NGlobal.MGame.CompetionPackage.CurCompetionCount);
    }
}
