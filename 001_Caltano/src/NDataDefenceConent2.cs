/*
 * Shows the player's defence team. TreeData reads the owned cards and the defence team, parses the
 * team's card ids into slots, fills one NActorIcon per matching card and writes the team's total
 * power and hit points into two labels. ClickReformHero asks the server for the defence team
 * again.
 */
using UnityEngine;
using com.norbelio.common.proto.client;
using System.Collections.Generic;

public class NDataDefenceConent2 : NTreeLeaf 
{

	public NActorIcon[] m_actionInfos;
	public NPictureNumber m_pictureNum;
    public UILabel m_powerNum;
    public UILabel m_teamAllBlood;
    public UIPVPPanel m_pvpPanel;
    private com.norbelio.common.proto.client.PlayerTeamResponse mTeamResponce;
    private int _allPower = 0;
    private int _maxBlood = 0;

    private int[] selectIds;
    
    private List<OwnedCardInfo> m_pOwnedData = new List<OwnedCardInfo>();
    private int canSelectCount = 4;
    protected override void TreeData(string eventKey, object data)
    {
        // Element 0 of the card package's data holds the owned card list used for matching.
        object[] param = NGlobal.MActor.CardInfoPackage.GetData(null) as object[];
        Push("_historyList", null);
        _allPower = 0;
        _maxBlood = 0;
        m_pOwnedData = (param[0] as List<OwnedCardInfo>);
        mTeamResponce = NGlobal.MGame.GetPlayerTeam(PlayerTeamIndex.PLAYER_TEAM_DEFENSE);
        // Allocated once with one entry per icon and reused on later refreshes.
        if (selectIds == null)
        {
            selectIds = new int[m_actionInfos.Length];
        }

        for (int i = 0; i < m_actionInfos.Length; i++)
        {
            m_actionInfos[i].gameObject.SetActive(false);
        }

        // With no team response every icon stays hidden and both labels keep their previous text.
        if (mTeamResponce != null)
        {
            GetSelectIds();
            for (int i = 0; i < m_pOwnedData.Count; i++)
            {
                OwnedCardInfo cardInfo = m_pOwnedData[i];
                for (int j = 0; j < selectIds.Length; j++)
                {
                    if (selectIds[j].Equals(cardInfo.Id))
                    {
                        m_actionInfos[j].gameObject.SetActive(true);
                        m_actionInfos[j].SetActorInfo(cardInfo.ActorId);
                        SetPowerOrBlood(cardInfo);
                    }
                }
            }
            m_powerNum.text = _allPower.ToString();
            m_teamAllBlood.text = _maxBlood.ToString();
        }
    }

    /// <summary>
    /// Splits PlayerCardIds on ';' and keeps at most canSelectCount entries; empty, unparsable or 0
    /// entries leave their slot at 0. For example, "12;x;34;56;78" gives 12, 0, 34, 56 with four
    /// icons.
    /// </summary>
    private void GetSelectIds()
    {
        for (int i = 0; i < selectIds.Length; i++)
        {
            selectIds[i] = 0;
        }

        string[] idStr = mTeamResponce.PlayerCardIds.Split(';');
        int idCount = idStr.Length <= canSelectCount ? idStr.Length : canSelectCount;
        for (int i = 0; i < idCount; i++)
        {
            int id = 0;
            int.TryParse(idStr[i], out id);
            if (id != 0 && i < selectIds.Length)
            {
                selectIds[i] = id;
            }
        }
    }

    /// <summary>
    /// HP comes from NActorHero.FakeHeroHP with factor 1 on the defence side; both totals were
    /// zeroed at the start of TreeData, so they only cover the current team.
    /// </summary>
    private void SetPowerOrBlood(OwnedCardInfo cardInfo)
    {
        int curPower = cardInfo.FightNum;
        int curBlood = NActorHero.FakeHeroHP(cardInfo, 1F, EActorSide.EAS_Defence);
        _allPower += curPower;
        _maxBlood += curBlood;
    }

	public void ClickReformHero()
	{
        NRequest.RequestPlayerTeam(PlayerTeamIndex.PLAYER_TEAM_DEFENSE, false);
	}
}
