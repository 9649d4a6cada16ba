/*
 * Builds the card package list from owned and wanted cards, then filters it by move type for the
 * chosen tab. SetData sorts wanted cards into callable and shown-but-not-owned groups, and stores
 * callable, owned and not-owned entries in that order. TabChanged keeps the entries whose hero's
 * move type equals the tab number, or all entries on tab 0, and pushes the result to cardPackage.
 * cardPackage must be assigned before either method runs.
 */
using com.norbelio.common.proto.client;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 卡包武将图标
/// </summary>
public sealed class NUIWidgetCardPackage : NUIWidgetToggle
{
    [HideInInspector]
    public UICardPackage cardPackage = null;

    private List<CardPackageData> m_pCardPackage = new List<CardPackageData>();

    public void SetData(List<OwnedCardInfo> pOwnedCardInfoList, List<WantedCardInfo> pWantedCardInfoList)
    {
        m_pCardPackage.Clear();
        List<OwnedCardInfo> ownedIndo = pOwnedCardInfoList;
        List<WantedCardInfo> cancallInfo = new List<WantedCardInfo>();
        List<WantedCardInfo> noHaveInfo = new List<WantedCardInfo>();

        for (int i = 0; i < pWantedCardInfoList.Count; i++)
        {
            // A stone value of 1.2 makes a card callable; 0.5 with IsShow makes it not owned; 0.5
            // without IsShow leaves it out of the list.
            if (pWantedCardInfoList[i].StoneValue >= 1.0f)
            {
                cancallInfo.Add(pWantedCardInfoList[i]);
            }
            else if (pWantedCardInfoList[i].IsShow)
            {
                noHaveInfo.Add(pWantedCardInfoList[i]);
            }
        }

        for (int i = 0; i < cancallInfo.Count; i++)
        {
            CardPackageData cardPackagedata = new CardPackageData();
            cardPackagedata.wantedInfo = cancallInfo[i];
            cardPackagedata.type = CardPackageData.DataType.DT_CANCALL;
            m_pCardPackage.Add(cardPackagedata);
        }
        for (int i = 0; i < ownedIndo.Count; i++)
        {
            CardPackageData cardPackagedata = new CardPackageData();
            cardPackagedata.ownedInfo = ownedIndo[i];
            cardPackagedata.type = CardPackageData.DataType.DT_HAVE;
            m_pCardPackage.Add(cardPackagedata);
        }
        for (int i = 0; i < noHaveInfo.Count; i++)
        {
            CardPackageData cardPackagedata = new CardPackageData();
            cardPackagedata.wantedInfo = noHaveInfo[i];
            cardPackagedata.type = CardPackageData.DataType.DT_NOHAVE;
            m_pCardPackage.Add(cardPackagedata);
        }

        // Tab 0 is the one TabChanged treats as unfiltered.
        ChangTab(0);
    }

    protected override void TabChanged(int iCurrentTab)
    {
        base.TabChanged(iCurrentTab);
        List<CardPackageData> TempCardPackage= new List<CardPackageData>();
        for (int i = 0; i < m_pCardPackage.Count; i++)
        {
            // Every entry from SetData carries owned or wanted info, so data is set here; the ids
            // must exist in NGlobal.HeroInfoList and MoveInfoList.
            NHeroInfo data = null;
            if (m_pCardPackage[i].ownedInfo != null)
            {
                data = NGlobal.HeroInfoList[m_pCardPackage[i].ownedInfo.ActorId];
            }
            else if (m_pCardPackage[i].wantedInfo != null)
            {
                data = NGlobal.HeroInfoList[m_pCardPackage[i].wantedInfo.ActorId];
            }
            NMoveInfo moveInfo = NGlobal.MoveInfoList[data.MoveID];
            if ((int)moveInfo.MoveType == iCurrentTab || iCurrentTab == 0)
            {
                TempCardPackage.Add(m_pCardPackage[i]);
            }
        }
        // A new list is built on each call, so the stored full list stays intact for later tab
        // switches.
        cardPackage.Push("_cardPackageInit", TempCardPackage);
    }

    public override void UpdateData(object data)
    {
        base.UpdateData(data);
        // Marks the package view's data dirty after the base update.
        cardPackage.DirtyData();
    }

    public GameObject GetCardPackageObjectByActorId(int actorid)
    {
        GameObject obj = null;


        return obj;
    }

    public GameObject GetCallCardObject()
    {
        GameObject obj = null; 

        return obj;
    }
}
