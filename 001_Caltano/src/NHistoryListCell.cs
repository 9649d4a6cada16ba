/*
 * Renders one entry of a competition history list and can start a replay of that entry. DrawCell
 * stores the CompetitionHistory it receives in a field, and PlayVideo reads the same record later.
 * PlayVideo therefore depends on DrawCell having run for this cell first. The UserCompetitor id is
 * compared with the local player's id twice, once to choose which side the row shows and once to
 * set the replay's host flag.
 */
using System.Collections.Generic;
using UnityEngine;
using com.norbelio.common.proto.client;

public class NHistoryListCell : NTableCell2
{
    public PlayerHeadIcon m_actorIcon;
    public UILabel m_actorName;
    public UILabel m_timer;
    public UISprite[] m_winOrLose;
    public UISprite[] m_upOrDown;
    public UILabel m_atkOrDef;
    public UILabel m_upNum;
    public UnityEngine.Color m_winColor;
    public UnityEngine.Color m_loseColor;
    public GameObject replayBtnObj;
    /// <summary>
    /// Each DrawCell call overwrites this, so a recycled cell replays the record it drew last.
    /// </summary>
    private CompetitionHistory history;

    public override void DrawCell(int index, object data)
    {
        history = data as CompetitionHistory;

        // When the local player is the UserCompetitor, the row shows the opponent (Competitor)
        // with the pvp_attack text. Otherwise it shows the UserCompetitor with the pvp_defense
        // text.
        if (history.UserCompetitor.UserId.Equals(NGlobal.MGame.playerInfo.UserId))
        {
            m_actorIcon.SetPlayerHeadIcon(history.Competitor.Icon, history.Competitor.IconKuang, history.Competitor.UserLevel);
            m_actorName.text = history.Competitor.UserName.ToString();
            m_atkOrDef.text = NManagerLanguage.TextByKeyAndValue("pvp_attack");
        }
        else
        {
            m_actorIcon.SetPlayerHeadIcon(history.UserCompetitor.Icon, history.UserCompetitor.IconKuang, history.UserCompetitor.UserLevel);
            m_actorName.text = history.UserCompetitor.UserName.ToString();
            m_atkOrDef.text = NManagerLanguage.TextByKeyAndValue("pvp_defense");
        }

        // A true Result uses slot 0 of m_winOrLose and m_upOrDown and the win colour. False uses
        // slot 1 and the lose colour. Both branches set all four sprites, so a recycled cell keeps
        // nothing from its previous record.
        if (history.Result)
        {
            // RankingUpOrDown is shown as a magnitude. A value of 12 appears as "+12" on a win and
            // "-12" on a loss. Zero or a negative value hides the arrow and leaves a single space.
            if (history.RankingUpOrDown > 0)
            {
                m_upOrDown[0].gameObject.SetActive(true);
                m_upNum.text = string.Format("+{0}", history.RankingUpOrDown);
            }
            else
            {
                m_upNum.text = " ";
                m_upOrDown[0].gameObject.SetActive(false);
            }
            m_upNum.color = m_winColor;
            m_upOrDown[1].gameObject.SetActive(false);
            
            m_winOrLose[0].gameObject.SetActive(true);
            m_winOrLose[1].gameObject.SetActive(false);
        }
        else
        {
            if (history.RankingUpOrDown > 0)
            {
                m_upOrDown[1].gameObject.SetActive(true);
                m_upNum.text = string.Format("-{0}", history.RankingUpOrDown);
            }
            else
            {
                m_upOrDown[1].gameObject.SetActive(false);
                m_upNum.text = " ";
            }
            
            m_upNum.color = m_loseColor;
            m_upOrDown[0].gameObject.SetActive(false);
            
            m_winOrLose[1].gameObject.SetActive(true);
            m_winOrLose[0].gameObject.SetActive(false);
        }
        // The replay button follows IsDisplay alone; PlayVideo still checks for the video itself.
        replayBtnObj.SetActive(history.IsDisplay);
        m_timer.text = NGlobal.MGame.GetCompetitionedTime(history.CompetitionedTime);
    }

    public void PlayVideo()
    {
        // A replay needs both a video and a non-empty payload. Otherwise tip 785 is opened
        // instead.
        if (history.HasVideo && !history.Video.Data.IsEmpty)
        {
            // The card lists are copied into new List objects, because LevelSceneData takes List
            // fields.
            List<OwnedCardInfo> attackList = new List<OwnedCardInfo>(history.Video.AttackList);
            List<OwnedCardInfo> defenceList = new List<OwnedCardInfo>(history.Video.DefenceList);

            Dictionary<string, object> dict = new Dictionary<string, object>();
            // The payload goes in as a UTF-8 decoded string under "Data". The Attack* keys always
            // come from UserCompetitor and the Defence* keys from Competitor, whichever side the
            // local player was on.
            dict.Add("Data", history.Video.Data.ToStringUtf8());
            dict.Add("Result", history.Result);
            dict.Add("AttackName", history.UserCompetitor.UserName);
            dict.Add("AttackFrame", history.UserCompetitor.IconKuang);
            dict.Add("AttackIcon", history.UserCompetitor.Icon);
            dict.Add("AttackLv", history.UserCompetitor.UserLevel);
            dict.Add("DefenceName", history.Competitor.UserName);
            dict.Add("DefenceFrame", history.Competitor.IconKuang);
            dict.Add("DefenceIcon", history.Competitor.Icon);
            dict.Add("DefenceLv", history.Competitor.UserLevel);
            // "Host" uses the same id test as DrawCell and is true when the local player is the
            // UserCompetitor.
            if (history.UserCompetitor.UserId.Equals(NGlobal.MGame.playerInfo.UserId))
            {
                dict.Add("Host", true);
            }
            else
            {
                dict.Add("Host", false);
            }
            // The level choice is not part of LevelSceneData, so it is set on the global game
            // state before StartGame is called.
            NGlobal.MGame.SelectLevelID = NConstValue.PVPLevelID;
            NGlobal.MGame.SelectLevelType = LevelType.PVP;
            NRequest.StartGame(new LevelSceneData { playerCardInfo = attackList, enemyPlayerCardInfo = defenceList, gameType = EGameType.EGT_PVPVideo, dict = dict });
        }
        else
        {
            NContainerLobby.Instance.OpenTips(785);
        }
    }
}
