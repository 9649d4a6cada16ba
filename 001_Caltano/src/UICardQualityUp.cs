/*
 * Plays a quality-upgrade animation for a card. On open it reads the card's quality from
 * GetOldOwnCardInfo, looks up the six equipment slot items for that quality, and gives each item's
 * icon and quality name to one particle. A coroutine then starts the particles moving one after
 * another, waits, restores their start positions, closes this view and overlays "UIQualityUp" with
 * the same card id, then broadcasts "_cardEffect". Awake must run before OpenPanel, because it
 * records the positions that InitPosition restores.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.norbelio.common.proto.client;

public class UICardQualityUp : NViewBase
{
    public NCardQualityParticle[] particals;
    private List<string> iconlist;
    private List<string> qualitylist;
    private int m_actorId;
    /// <summary>
    /// Local start positions of up to six particles, captured once in Awake so that every showing
    /// begins from the same layout.
    /// </summary>
    private Vector3[] m_initPositions = new Vector3[6];

    private void Awake()
    {
        for (int i = 0; i < particals.Length && i < 6; ++i)
        {
            m_initPositions[i] = particals[i].transform.localPosition;
        }

        base.Awake();
    }

    public override void OpenPanel(NIntent data)
    {
        base.OpenPanel(data);

        iconlist = new List<string>();
        qualitylist = new List<string>();
        int cardId = Convert.ToInt32(data.Value("_cardId"));
        // The slot items are looked up for the quality in the record GetOldOwnCardInfo returns,
        // not the one GetOwnedCardInfo would return.
        OwnedCardInfo ownedCardInfo = NGlobal.MGame.CardInfoPackage.GetOldOwnCardInfo(cardId);

        // Slot indexes run from 1 to 6, so both lists end up with six entries in slot order. List
        // entry i feeds particle i in StartShow.
        for (int i = 1; i <= 6; i++)
        {
            NActorItemConfig itemconfig = NGlobal.ActorItemConfigList.ActorEquipConfig(cardId, ownedCardInfo.Quality, i);
            NSysItemInfo itemInfo = NGlobal.SysItemInfoList[itemconfig.ItemID];
            iconlist.Add(itemInfo.ResourceName);
            qualitylist.Add(NManagerGame.QualityNameByInt(itemInfo.Quality));
        }

        m_actorId = cardId;

        // Positions are restored before the show, so a showing that was cut short cannot leave
        // particles displaced.
        InitPosition();

        NManagerSoundEffect.Instance.PlaySound("hero_promote");

        StartCoroutine(StartShow());
    }

    protected void InitPosition()
    {
        for (int i = 0; i < 6 && i < particals.Length; ++i)
        {
            particals[i].transform.localPosition = m_initPositions[i];
        }
    }

    private IEnumerator StartShow()
    {
        for (int i = 0; i < particals.Length; ++i)
        {
            particals[i].Init(iconlist[i], qualitylist[i]);
        }

        // Each particle waits 0.1 s before it starts. With six particles the last one starts about
        // 0.6 s after the first, and the further 0.6 s wait lets the moves play out before the
        // view is swapped.
        for (int i = 0; i < particals.Length; ++i)
        {
            yield return new WaitForSeconds(0.1f);
            particals[i].IsMove = true;
        }

        yield return new WaitForSeconds(0.6f);
        // Positions are put back before leaving, so the next open starts from the recorded layout.
        InitPosition();

        // This view is closed before the follow-up view is overlaid with the same card id.
        NContainerLobby.Instance.BackView();
        NIntent data = NIntent.Create();
        data.Push("_cardId", m_actorId);
        NViewContainerBase.Instance.OverLayerView("UIQualityUp", data);
        NForestRoot.Broadcast("_cardEffect", m_actorId);
    }
}
