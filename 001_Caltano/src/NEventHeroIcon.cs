/*
 * Fills a hero icon with the texture from the hero table, the frame from card quality and the
 * stars from card star count. Expects heroId to be an owned card that is also in HeroInfoList.
 */
using com.norbelio.common.proto.client;

public class NEventHeroIcon : UnityEngine.MonoBehaviour
{
    public UITexture m_icon;
    public UISprite m_quality;
    public NEventStar2 m_star;

    public void Event(int heroId)
    {
        OwnedCardInfo cardInfo = NGlobal.MActor.CardInfoPackage.GetOwnedCardInfo(heroId);
        var data = NGlobal.HeroInfoList[heroId];
        m_icon.mainTexture = NManagerGame.LoadHeroIcon(data.UIIcon);
        m_quality.spriteName = NManagerGame.QualityNameByInt(cardInfo.Quality);
        m_star.Event(cardInfo.Star);
    }
}
