/*
 * Overrides the base card-icon handler with the same two lookups, but passes the owned quality
 * through NManagerGame.QualityLastId before resolving the quality sprite name.
 */
using UnityEngine;
using System;
using com.norbelio.common.proto.client;
/// <summary>
/// 根据卡牌ActorId获取卡牌图片资源,并设置品质
/// </summary>
public class NEventCardIcon1 : NEventCardIcon
{
    /// <summary>
    /// 根据武将Id找到武将的相关信息，取出武将Icon,
    /// 武将品质，设置到显示组件上
    /// </summary>
    /// <param name="eventKey"></param>
    /// <param name="data"></param>
    protected override void TreeData(string eventKey, object data)
    {
        int cardId = Convert.ToInt32(data);
        OwnedCardInfo ownedInfo = NGlobal.MActor.CardInfoPackage.GetOwnedCardInfo(cardId);

        NHeroInfo info = NGlobal.HeroInfoList[cardId];

        m_icon.mainTexture = NManagerGame.LoadHeroIcon(info.UIIcon);
        // Only this line differs from the base TreeData, which is not called.
        m_quality.spriteName = NManagerGame.QualityNameByInt(NManagerGame.QualityLastId(ownedInfo.Quality));
    }
}
