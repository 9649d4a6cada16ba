/*
 * Draws one ranking entry from a Competitor and opens the competitor tip panel when the entry is
 * clicked. DrawCell keeps the Competitor in a field, and OnClick later hands that field to the
 * tips panel.
 */
using System;
using UnityEngine;
using com.norbelio.common.proto.client;

public class NRankingListTableCell : NTableCell2
{
    public UILabel m_playerName;
    public UILabel m_playerLevel;
    public PlayerHeadIcon m_actorIcon;
    public NPictureNumber_Mono m_rankingNumber;
    public NCompetitorTips m_competitorTips;
    public UISprite m_sprite_123;
    
    private Competitor competitorData;

    public override void DrawCell(int index, object data)
    {
        competitorData = data as Competitor;

        // Both rank displays are hidden first so a recycled cell shows only the one chosen below.
        m_sprite_123.gameObject.SetActive(false);
        m_rankingNumber.gameObject.SetActive(false);

        m_playerName.text = competitorData.UserName;
        m_playerLevel.text = competitorData.UserLevel.ToString();
        m_actorIcon.SetPlayerHeadIcon(competitorData.Icon, competitorData.IconKuang, competitorData.UserLevel);
        // Ranks 1 to 3 each get their own sprite. Any other value, including 0, is drawn as a
        // picture number.
        if (competitorData.Ranking.Equals(1))
        {
            m_sprite_123.gameObject.SetActive(true);
            m_sprite_123.spriteName = "c2ph1";
        }
        else if (competitorData.Ranking.Equals(2))
        {
            m_sprite_123.gameObject.SetActive(true);
            m_sprite_123.spriteName = "c2ph2";
        }
        else if (competitorData.Ranking.Equals(3))
        {
            m_sprite_123.gameObject.SetActive(true);
            m_sprite_123.spriteName = "c2ph3";
        }
        else
        {
            m_rankingNumber.gameObject.SetActive(true);
            m_rankingNumber.SetPictureNum(competitorData.Ranking);
        }
    }

    protected override void OnClick()
    {
        NDebug.Log("onItemClick ...");

        // The panel is filled only while it is inactive, so a click while it is open does nothing.
        // A cell that has never drawn data does nothing either.
        if (!m_competitorTips.gameObject.activeSelf && competitorData != null)
        {
            m_competitorTips.gameObject.SetActive(true);
            m_competitorTips.SetCompetitorTips(competitorData);
        }
    }
}
