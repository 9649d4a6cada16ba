/*
 * Row for one competitor that shows their head icon, rank, name and power. It opens a tip panel
 * for them on demand and starts a competition against them once the competition count checks pass.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NDekaronedPlayerItem : MonoBehaviour
{
    public PlayerHeadIcon m_competitorActor;
    public UILabel m_playerName;
    public UILabel m_powerNum;
    public NCompetitorTips m_competitorTips;
    public NDataCompititionContent m_content1;

    public NPictureNumber_Mono rankPic;
    private Competitor competitor; 

    public void SetCompetitorActor(Competitor m_competitor)
    {
        competitor = m_competitor;
        // A new binding closes any tip left open from the previous competitor.
        m_competitorTips.gameObject.SetActive(false);
        m_competitorActor.SetPlayerHeadIcon(m_competitor.Icon, m_competitor.IconKuang, m_competitor.UserLevel, m_competitor.VipLevel);

        // 更换过的美术字
        rankPic.SetPictureNum(m_competitor.Ranking);
        m_playerName.text = m_competitor.UserName;
        m_powerNum.text = m_competitor.FightingNum.ToString();

    }
    public void ChickCompetitorTips()
    {
        // Fills the panel only when it is hidden and a competitor is set.
        if (m_competitorTips.gameObject.activeSelf == false )
        {
            if (competitor != null)
            {
                m_competitorTips.gameObject.SetActive(true);
                m_competitorTips.SetCompetitorTips(competitor);
            }
        }
    }
    public void ClickReadyRpc()
    {
        NDataCompetitionPackage pData = NGlobal.MGame.CompetionPackage;
        // A positive SyncCompetion hands off to the buy-timer flow instead of starting.
        if (pData.SyncCompetion > 0)
        {
            m_content1.ClickBuyTimerRpc();
        }
        else
        {
            // While the current count is below the configured free number, the request is sent;
            // otherwise the item or buy-count flow runs.
            if (pData.CurCompetionCount < NGlobal.SysConfig.GetIntConfigValue("Free_Competition_num"))
            {
                PlayerTeamResponse team = NGlobal.MGame.GetPlayerTeam(PlayerTeamIndex.CompetitionTeam2);
                string[] tmpHeroIDs = team.PlayerCardIds.Split(';');
                NGlobal.MGame.SelectLevelType = LevelType.Competition;
                NRequest.CompetitionStartRequest(competitor);            
            }
            else
            {
                m_content1.ClickUseItemOrBuycount();
            }
        }
    }



}
