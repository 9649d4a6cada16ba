/*
 * Shows a card's hero icon texture and quality frame, taking the card id from event data.
 */
using UnityEngine;
using System;
using com.norbelio.common.proto.client;

public class NEventCardIcon : NTreeLeaf
{
    public UITexture m_icon;

    public UISprite m_quality;

    /// <summary>
    /// 根据武将Id找到武将的相关信息，取出武将Icon,
    /// 武将品质，设置到显示组件上
    /// </summary>
    /// <param name="eventKey"></param>
    /// <param name="data"></param>
    protected override void TreeData(string eventKey, object data)
    {
        int cardId = Convert.ToInt32(data);
        // Quality comes from the player's owned-card record and the icon from the static hero
        // table; both are looked up by the same card id.
        OwnedCardInfo ownedInfo = NGlobal.MActor.CardInfoPackage.GetOwnedCardInfo(cardId);

        NHeroInfo info = NGlobal.HeroInfoList[cardId];

        m_icon.mainTexture = NManagerGame.LoadHeroIcon(info.UIIcon);
        m_quality.spriteName = NManagerGame.QualityNameByInt(ownedInfo.Quality);
    }
}
