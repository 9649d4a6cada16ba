/*
 * Fills a team card slot from a room player entry. SetData expects pData[0] to be the player's
 * card info and pData[1] the nickname, looks the hero up by actor id, and passes its icon,
 * quality, star and rank to the actor icon. An empty nickname keeps the slot waiting, with the
 * loading object shown and the icon grayed. Reset restores the waiting text and loading object,
 * and ResetActorIcon hides the icon until the next SetData shows it again.
 */
using com.norbelio.common.proto.client;
using System;
using UnityEngine;

public class NUIWidgetTeamCardInfo : NUIWidgetCard
{
    public UIWidget widget;

    public GameObject loading;

    protected override void Awake()
    {
        base.Awake();
        // Higher NGUI depth draws on top, so the level at 60 stays above the icon sprite at 20.
        this.m_pActorIcon.iconSprite.depth = 20;
        this.m_pActorIcon.level.depth = 60;
    }

    public override void SetData(params object[] pData)
    {
        base.SetData(pData);
        if (!this.m_pActorIcon.Equals(null))
        {
            this.m_pActorIcon.gameObject.SetActive(true);
        }
        UILabel component = this.m_pNickName.GetComponent<UILabel>();
        string text = pData[1] as string;
        if (text != string.Empty)
        {
            this.loading.SetActive(false);
            component.text = text;
            component.color = Color.white;
            this.m_pActorIcon.IsGray = false;
        }
        else
        {
            this.loading.SetActive(true);
            this.m_pActorIcon.IsGray = true;
        }
        RoomGamePlayerCardInfo roomGamePlayerCardInfo = pData[0] as RoomGamePlayerCardInfo;
        // The list is indexed by actor id; when no hero info comes back, the error below is logged
        // and the icon keeps the actor it showed before.
        this.m_pHeroInfo = NGlobal.HeroInfoList[roomGamePlayerCardInfo.ActorId];
        if (this.m_pHeroInfo != null)
        {
            this.m_pActorIcon.SetActorInfo(this.m_pHeroInfo.UIIcon, roomGamePlayerCardInfo.CardQuality, roomGamePlayerCardInfo.CardStar, roomGamePlayerCardInfo.CardRank);
        }
        else
        {
            NDebug.LogError("NUIWidgetOwnedCard.SetData is wrong! {0} is null!", new object[]
            {
                roomGamePlayerCardInfo.ActorId
            });
        }
    }

    public void SetAlpha(float a = 1f)
    {
        this.widget.alpha = a;
    }

    public void Reset()
    {
        this.loading.SetActive(true);
        UILabel component = this.m_pNickName.GetComponent<UILabel>();
        component.text = NManagerLanguage.TextByKeyAndValue("online_attack_wait", new object[0]);
        component.color = new Color(0.8235294f, 0.7607843f, 0.68235296f);
    }

    public void ResetActorIcon()
    {
        this.m_pActorIcon.gameObject.SetActive(false);
    }
}
