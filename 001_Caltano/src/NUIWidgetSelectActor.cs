/*
 * Builds the list of cards a player may pick for a team and splits it into tabs. InitItem fills
 * m_pOwnedData from the card package according to the team. The regicide team keeps cards of level
 * 15 or more, the cloister team copies every card with its freeze flag set, and other teams copy
 * every card. Mercenaries are appended afterwards with IsMercenary set. GetOwnedCardCount counts
 * entries by category, and GetTableInfo selects the cards, column count and item height for a tab.
 * TabChanged and TabRefrush hand that table to the view.
 */
using System.Collections.Generic;
using com.norbelio.common.proto.client;
using UnityEngine;

public class NUIWidgetSelectActor : NUIWidgetToggle
{
    public UISelectActor selectActor;
    public GameObject tableMercenaryObj;
    public NSelectActorTableData tableData;
    /// <summary>
    /// Index 0 is the table x position for the mercenary tab 4, and index 1 is the position for
    /// every other tab.
    /// </summary>
    public int[] tableGroupX = new int[] { -188, -232 };
    /// <summary>
    /// Index 0 is the height for own cards with a blood slider, index 1 for own cards without one,
    /// and index 2 for mercenaries.
    /// </summary>
    public int[] tableItemHeight = new int[] { 142, 118, 200 };
    [HideInInspector]
    public List<OwnedCardInfo> m_pOwnedData = new List<OwnedCardInfo>();

    public override void InitItem()
    {
        base.InitItem();
        // GetData(null) is expected to return an object[] whose first element is the
        // List<OwnedCardInfo>.
        object[] pData = NGlobal.MActor.CardInfoPackage.GetData(null) as object[];
        // Cleared so that each InitItem rebuilds the list rather than appending to it.
        m_pOwnedData.Clear();
        if (selectActor.playerteam == PlayerTeamIndex.PTI_RegicideTeam)//弑君
        {
            List<OwnedCardInfo> curInfoList = pData[0] as List<OwnedCardInfo>;
            for (int i = 0; i < curInfoList.Count; i++)
            {
                if (curInfoList[i].Level >= 15)
                {
                    m_pOwnedData.Add(curInfoList[i]);
                }
            }
        }
        else if (selectActor.playerteam == PlayerTeamIndex.PTI_CloisterTeam)
        {
            var freezeList = NGlobal.MGame.CloisterPackage.GetFreezeIdList();
            List<OwnedCardInfo> curInfoList = pData[0] as List<OwnedCardInfo>;
            for (int i = 0; i < curInfoList.Count; i++)
            {
                // Protocol buffer messages are immutable, so the flag is set on a builder and a
                // new message is built. IsFreeze is set to false first so that every card carries
                // an explicit value.
                OwnedCardInfo.Builder _b = curInfoList[i].ToBuilder();
                _b.IsFreeze = false;
                // A linear scan of the frozen ids runs for each card.
                for (int j = 0; j < freezeList.Count; j++)
                {
                    if (curInfoList[i].Id == freezeList[j])
                    {
                        _b.IsFreeze = true;
                        break;
                    }
                }
                m_pOwnedData.Add(_b.Build());
            }
        }
        else
        {
            List<OwnedCardInfo> curInfoList = pData[0] as List<OwnedCardInfo>;
            for (int i = 0; i < curInfoList.Count; i++)
            {
                m_pOwnedData.Add(curInfoList[i]);
            }
        }

        if (selectActor.isMercenary)
        {
            for (int i = 0; i < selectActor.mercenaryList.Count; i++)
            {
                // Each mercenary becomes an OwnedCardInfo carrying its pay gold, hire state and
                // owner name, which the counts and tabs rely on.
                OwnedCardInfo.Builder _b = selectActor.mercenaryList[i].OwnedCardInfo.ToBuilder();
                _b.IsMercenary = true;
                _b.PayGold = selectActor.mercenaryList[i].PayGold;
                _b.HaveMercenary = selectActor.mercenaryList[i].IsMercenary;
                _b.OwnerName = selectActor.mercenaryList[i].OwnerName;
                m_pOwnedData.Add(_b.Build());
            }
        }
    }

    public int GetOwnedCardCount(OwnedCardType type)
    {
        int iReturn = 0;
        switch (type)
        {
            // Counts the player's own cards.
            case OwnedCardType.OCT_DEFAULT:
                for (int i = 0; i < m_pOwnedData.Count; i++)
                {
                    if (!m_pOwnedData[i].IsMercenary)
                    {
                        iReturn++;
                    }
                }
                break;
            case OwnedCardType.OCT_MERCENARY:
                for (int i = 0; i < m_pOwnedData.Count; i++)
                {
                    if (m_pOwnedData[i].IsMercenary)
                    {
                        iReturn++;
                    }
                }
                break;
            case OwnedCardType.OCT_OWNEDMERCENARY:
                for (int i = 0; i < m_pOwnedData.Count; i++)
                {
                    // Counts mercenaries flagged HaveMercenary.
                    if (m_pOwnedData[i].IsMercenary && m_pOwnedData[i].HaveMercenary)
                    {
                        iReturn++;
                    }
                }
                break;
            case OwnedCardType.OCT_NOFREEZE:
                for (int i = 0; i < m_pOwnedData.Count; i++)
                {
                    // Counts own cards that are not frozen.
                    if (!m_pOwnedData[i].IsMercenary && !m_pOwnedData[i].IsFreeze)
                    {
                        iReturn++;
                    }
                }
                break;
            case OwnedCardType.OCT_NODEAD:
                // The guild fight team and every unlisted team read HP slot 0, and the regicide
                // team reads slot 1; every own card's HpMp list needs an entry at that index.
                int hpindex = 0;
                if (selectActor.playerteam == PlayerTeamIndex.PTI_GuildFightTeam)
                {
                    hpindex = 0;
                }
                else if (selectActor.playerteam == PlayerTeamIndex.PTI_RegicideTeam)
                {
                    hpindex = 1;
                }
                for (int i = 0; i < m_pOwnedData.Count; i++)
                {
                    if (!m_pOwnedData[i].IsMercenary && m_pOwnedData[i].OwnedCardInfoHpMpList[hpindex].Hp > 0f)
                    {
                        iReturn++;
                    }
                }
                // The current mercenary is counted once, apart from the list, when it is alive.
                if (selectActor.nowmercenaryInfo != null && selectActor.nowmercenaryInfo.OwnedCardInfo.OwnedCardInfoHpMpList[hpindex].Hp > 0f)
                {
                    iReturn++;
                }
                break;
            case OwnedCardType.OCT_CANJOIN:
                // Only the guild boss team can produce a nonzero count here.
                if (selectActor.playerteam == PlayerTeamIndex.PTI_Guildboss)
                {
                    for (int i = 0; i < m_pOwnedData.Count; i++)
                    {
                        if (m_pOwnedData[i].CanJoinGuildBoss)
                        {
                            iReturn++;
                        }
                    }
                }
                break;
        }
        return iReturn;
    }

    protected SelectActorTableInfo GetTableInfo(int iCurrentTab)
    {
        SelectActorTableInfo tableInfo = new SelectActorTableInfo();
        tableInfo.cardList = new List<OwnedCardInfo>();
        for (int i = 0; i < m_pOwnedData.Count; i++)
        {
            if (!m_pOwnedData[i].IsMercenary)
            {
                // Hero and move info are looked up for every own card, even on tab 0, which
                // ignores the move type.
                NHeroInfo heroinfo = NGlobal.HeroInfoList[m_pOwnedData[i].ActorId];
                NMoveInfo moveInfo = NGlobal.MoveInfoList[heroinfo.MoveID];
                int moveType = (int)moveInfo.MoveType;
                // Tab 0 lists every own card, and tab 4 lists only mercenaries. Any other tab
                // lists own cards whose move type number equals the tab index.
                if (iCurrentTab == 0)
                {
                    tableInfo.cardList.Add(m_pOwnedData[i]);
                }
                else if (moveType == iCurrentTab)
                {
                    tableInfo.cardList.Add(m_pOwnedData[i]);
                }
                // These values are set for every own card, even when the card is not added; a list
                // with no entries leaves them at their defaults.
                tableInfo.columnNumber = 5;
                if (selectActor.isneedBloodSlider)
                {
                    tableInfo.heigh = tableItemHeight[0];
                }
                else
                {
                    tableInfo.heigh = tableItemHeight[1];
                }

            }
            else if (iCurrentTab == 4)/* 雇佣窗口 */
            {
                tableInfo.cardList.Add(m_pOwnedData[i]);
                // Mercenaries come after own cards in m_pOwnedData, so on tab 4 they leave 3
                // columns and the mercenary height as the final values.
                tableInfo.columnNumber = 3;
                tableInfo.heigh = tableItemHeight[2];
            }
        }
        return tableInfo;
    }

    protected override void TabChanged(int iCurrentTab)
    {
        base.TabChanged(iCurrentTab);
        SelectActorTableInfo tableInfo = GetTableInfo(iCurrentTab);

        Vector3 tabGroupV3 = tableData.gameObject.transform.localPosition;

        if (iCurrentTab == 4)/* 雇佣 */
        {
            // Tab 4 moves the table to x -188, and all other tabs move it to -232; y and z are
            // kept.
            tabGroupV3 = new Vector3(tableGroupX[0], tabGroupV3.y, tabGroupV3.z);
        }
        else
        {
            tabGroupV3 = new Vector3(tableGroupX[1], tabGroupV3.y, tabGroupV3.z);
        }
        tableData.gameObject.transform.localPosition = tabGroupV3;

        // A full tab change goes through the _selectActorInit message, whereas TabRefrush updates
        // tableData in place.
        selectActor.Push("_selectActorInit", tableInfo);
    }
    protected override void TabRefrush(int iCurrentTab)
    {
        // Runs the base tab-change handling, then refills the existing table with the data
        // GetTableInfo builds, without the init message.
        base.TabChanged(iCurrentTab);
        SelectActorTableInfo tableInfo = GetTableInfo(iCurrentTab);
        tableData.RefrushData(tableInfo);
    }
}
