/*
 * Shows the team saved in the second competition slot and its total power. Each tree event reads
 * the owned cards and the saved team, then parses the team's id string into slot ids. Each owned
 * card matching a slot shows that slot's icon and adds its power and a derived hit point value.
 */
using System.Collections.Generic;
using com.norbelio.common.proto.client;

public class NEventDataAttackTeam : NTreeLeaf
{
    public NActorIcon[] m_actionInfos;
    public UILabel m_powerNum;
    private PlayerTeamResponse mAttackTeamResponce;
    private List<OwnedCardInfo> m_pOwnedData = new List<OwnedCardInfo>();
    private int _allPower;
    private int _maxBlood;
    private int[] selectIds;
    /// <summary>
    /// Caps how many ids are read from the team string.
    /// </summary>
    int canSelectCount = 4;
    protected override void TreeData(string eventKey, object data)
    {
        base.TreeData(eventKey, data);
        GetAttackTeam();
    }

    void GetAttackTeam()
    {
        _allPower = 0;
        _maxBlood = 0;
        object[] listGroup = NGlobal.MActor.CardInfoPackage.GetData(null) as object[];
        m_pOwnedData = listGroup[0] as List<OwnedCardInfo>;
        mAttackTeamResponce = NGlobal.MGame.GetPlayerTeam(PlayerTeamIndex.CompetitionTeam2);
        if (selectIds == null)
        {
            // Allocated once, sized to the icon slots, and zeroed on each parse.
            selectIds = new int[m_actionInfos.Length];
        }
        for (int j = 0; j < m_actionInfos.Length; j++)
        {
            // All slots start hidden, so slots with no matching owned card stay empty.
            m_actionInfos[j].gameObject.SetActive(false);
        }
        if (mAttackTeamResponce != null)
        {             
            GetSelectIds();
            for (int k = 0; k < m_pOwnedData.Count; k++)
            {
                OwnedCardInfo onecardInfo = m_pOwnedData[k];
                for (int j = 0; j < selectIds.Length; j++)
                {
                    if (selectIds[j].Equals(onecardInfo.Id))
                    {
                        m_actionInfos[j].gameObject.SetActive(true);
                        m_actionInfos[j].SetActorInfo(onecardInfo.ActorId);
                        SetPowerOrBlood(onecardInfo);
                    }
                }
            }
            m_powerNum.text = _allPower.ToString();
        }
    }

    private void GetSelectIds()
    {
        for (int i = 0; i < selectIds.Length; i++)
        {
            selectIds[i] = 0;
        }
        string[] ids = mAttackTeamResponce.PlayerCardIds.Split(';');
        // Ids are taken in order up to the cap; "12;0;x;7;9" puts 12 in slot 0 and 7 in slot 3,
        // leaves zero or unparsable entries as 0, and ignores 9 as the fifth.
        int count = ids.Length <= canSelectCount ? ids.Length : canSelectCount;
        for (int i = 0; i < count; i++)
        {
            int id = 0;
            int.TryParse(ids[i], out id);
            if (id != 0)
            {
                if (i < selectIds.Length)
                {
                    selectIds[i] = id;
                }
            }
        }
    }


    void SetPowerOrBlood(OwnedCardInfo cardInfo)
    {
        int power = cardInfo.FightNum;
        int blood = NActorHero.FakeHeroHP(cardInfo, 1.0f, EActorSide.EAS_Attack);
        // The totals are zeroed at the start of GetAttackTeam, so each refresh recomputes them.
        _allPower += power;
        _maxBlood += blood;
    }
    public void ClickReformAttackHero()
    {
        NRequest.RequestPlayerTeam(PlayerTeamIndex.CompetitionTeam2, false); 
    }
}
