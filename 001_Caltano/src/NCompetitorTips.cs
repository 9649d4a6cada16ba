/*
 * Fills a competitor tip panel from a Competitor message. SetCompetitorTips first hides every team
 * actor slot, then shows and fills one slot per competitor actor. It then writes the ranking,
 * level, win count, name, power and VIP text, shows either the guild or the no-guild display, and
 * sets the head icon. No state is kept between calls, so each call overwrites what the previous
 * one showed.
 */
using UnityEngine;
using com.norbelio.common.proto.client;
using System;

// Lua#SUI#NUILuaPartCompetitorTips#Lua
public class NCompetitorTips : MonoBehaviour {

    [NoToLua]
    public NActorIcon[] m_teamActors;
    public PlayerHeadIcon m_competitorActor;
    public UILabel m_winCount;
    public UILabel m_playerName;
    public UILabel m_powerNum;
    public UILabel m_level;
    public GameObject m_guildObj;
    public UILabel m_guildLabel;
    public UILabel m_noGuildLabel;
    public NPictureNumberNoTree m_pictureNum;
    public UILabel vipLabel;

    public void SetCompetitorTips(Competitor m_competitor) {
        // Hiding all slots first stops slots left over from a competitor with a larger team from
        // staying visible.
        for (int i = 0; i < m_teamActors.Length; i++) {
            m_teamActors[i].gameObject.SetActive(false);
        }
        // If the competitor has more actors than there are slots, no slot is shown at all: 4
        // actors and 3 slots leaves the team row empty.
        if (m_competitor.CompetitorActorsCount <= m_teamActors.Length)
            for (int i = 0; i < m_competitor.CompetitorActorsCount; i++) {
                m_teamActors[i].gameObject.SetActive(true);
                // The icon comes from the global hero table, keyed by ActorId; quality, star and
                // level come from the actor message itself.
                NHeroInfo m_currentActorInfo = NGlobal.HeroInfoList[m_competitor.GetCompetitorActors(i).ActorId];
                m_teamActors[i].SetActorInfo(m_currentActorInfo.UIIcon, m_competitor.GetCompetitorActors(i).Quality,
                                                 m_competitor.GetCompetitorActors(i).Star, m_competitor.GetCompetitorActors(i).Level);
            }

        m_pictureNum.SetPictureNum(m_competitor.Ranking, null);
        String levelStr = string.Format("LV. {0}", m_competitor.UserLevel.ToString());
        m_level.text = levelStr;
        m_winCount.text = m_competitor.MatchWinnerNum.ToString();
        m_playerName.text = m_competitor.UserName;
        m_powerNum.text = m_competitor.FightingNum.ToString();
        vipLabel.text = m_competitor.VipLevel.ToString();
        if (m_competitor.HasStateId) {
            m_guildObj.SetActive(true);
            m_guildLabel.text = NManagerLanguage.TextByKeyAndValue(334, m_competitor.StateName);
            m_noGuildLabel.gameObject.SetActive(false);
        } else {
            m_guildObj.SetActive(false);
            m_noGuildLabel.gameObject.SetActive(true);
        }
        m_competitorActor.SetPlayerHeadIcon(m_competitor.Icon, m_competitor.IconKuang, 0, -1);
    }
}
