/*
 * Fills a compact hero panel with level, name, first description line, icon and move-type sprite
 * for an owned hero.
 */
using System;
using com.norbelio.common.proto.client;

public class NEventHeroInfo2 : UnityEngine.MonoBehaviour
{
    public NEventLV2 m_lv;
    public UILabel m_name;
    public UILabel m_desc;
    public NEventHeroIcon m_heroIcon;

    public UISprite m_heroType;

    public void Event(int heroId)
    {
        OwnedCardInfo cardInfo = NGlobal.MActor.CardInfoPackage.GetOwnedCardInfo(heroId);
        // If the hero isn't owned, the method returns and the widgets keep their previous content.
        if (cardInfo == null)
        {
            return;
        }

        var data = NGlobal.HeroInfoList[heroId];
        m_lv.Event(cardInfo.Level);
        m_name.text = data.Name;
        string desc = data.Introduce;
        // Only the first line is kept. For "Brave knight\nMore", IndexOf gives 12, and
        // Substring(0, 12) yields "Brave knight". With no newline the whole text is shown.
        int temp_is_wrap = desc.IndexOf("\n");
        if(temp_is_wrap == -1)
        {
            temp_is_wrap = desc.Length;
        }
        m_desc.text = desc.Substring(0, temp_is_wrap);
        m_heroIcon.Event(heroId);
        // 发射类型 冲撞类型 持续类型 
        m_heroType.spriteName = NManagerGame.GetActorMoveType(heroId);
    }
}
