/*
 * Shows one lottery reward from the tree. Type 0 is an item, shown with its count and a sound; any
 * other type is a hero, shown as an actor icon with the new-actor display. Either way the reward
 * is kept as reward item data so OpenTips can show its description tip.
 */
using UnityEngine;
using System;
using com.norbelio.common.proto.client;

public class NEventLottoAwards : NTreeLeaf2
{
    public NUIWidgetStuff m_item;
    public NActorIcon m_actorIcon;

    private LottoAwardsListData lottoAwardItem;
    private NRewardItemData itemData;

    #region implemented abstract members of NTreeLeaf
    protected override void TreeData(string eventKey, object data)
    {  
        lottoAwardItem = data as LottoAwardsListData;

        // Both icons are hidden first so only the one for this reward ends up visible.
        m_actorIcon.gameObject.SetActive(false);
        m_item.gameObject.SetActive(false);

        itemData = new NRewardItemData();

        if (lottoAwardItem._type.Equals(0))
        {
            //道具
            m_item.gameObject.SetActive(true);
            m_item.SetItemId(lottoAwardItem._itemId, lottoAwardItem._count);
            NManagerSoundEffect.Instance.PlaySound("getitem");
            itemData.AwardType = CommonAwardType.CAT_Stuff;
            itemData.AwardId = lottoAwardItem._itemId;
            itemData.AwardCount = lottoAwardItem._count;
            NGlobal.MGame.IsBreak = false;
        }
        else
        {
            //英雄
            WaitingForTime(lottoAwardItem);
            itemData.AwardType = CommonAwardType.CAT_Card;
            itemData.AwardId = lottoAwardItem._itemId;
            itemData.AwardCount = lottoAwardItem._count;
        }
    }

    private void WaitingForTime(LottoAwardsListData _lottoAwardItem)
    {
        m_actorIcon.gameObject.SetActive(true);
        m_actorIcon.SetHeroListActorInfo(_lottoAwardItem._itemId);

        // The new-actor display is skipped for an item id of 0, though the icon is still set.
        if(_lottoAwardItem._itemId != 0)
        {
            ShowNewCard.Builder showNewCard = ShowNewCard.CreateBuilder();
            showNewCard.ActorId = _lottoAwardItem._itemId;
            showNewCard.StoneValue = _lottoAwardItem._count;
            NContainerLobby.Instance.ShowGetNewActor(showNewCard.Build());
        }

    }
    #endregion

    public void OpenTips()
    {
        // The tip is anchored to this object with orientation 1 and zero offsets.
        NIntent intent = NIntent.Create();
        intent.Push("rewardItemData", itemData);
        intent.Push("iconGO", gameObject);
        intent.Push("oriention", 1);
        intent.Push("orientionOffsetX", 0);
        intent.Push("orientionOffsetY", 0);
        NContainerLobby.Instance.OpenCommonDescTips(intent);
    }
}
