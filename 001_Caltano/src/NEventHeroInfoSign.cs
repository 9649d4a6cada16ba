/*
 * Fills a tooltip from an NIntent with the same icon, quality, name, level and description fields
 * as the hero tooltip. It adds a localized count taken from gettimes and does no repositioning.
 */
using UnityEngine;
 
public class NEventHeroInfoSign: MonoBehaviour
{
    public UISprite m_quality;
    public UITexture m_icon;

    public UILabel m_labelName;
    public NEventLv m_eventLv;
    public UILabel m_labelDesc;
    public UILabel m_getTimes;

    public NEventBounds m_descBounds;
    public NEventBounds m_bgBounds;

    public virtual void Data(NIntent data)
    {
        m_icon.mainTexture = data.Value<Texture>("tipIcon");
        m_quality.spriteName = NManagerGame.LittleQualityNameByInt(data.Value<int>("tipQuality"));
        m_labelName.text = data.Value<string>("tipName");
        int lv = data.Value<int>("tipLv");
        m_eventLv.Event(lv);
        m_labelDesc.text = data.Value<string>("tipDesc");
        int times = data.Value<int>("gettimes");
        // The count label may be unassigned. When it is present, its anchors are refreshed right
        // after the text changes, before the bounds are recalculated.
        if(m_getTimes != null)
        {
            m_getTimes.text = NManagerLanguage.TextByKeyAndValue("signin_count", times);
            m_getTimes.UpdateAnchors();
        }
       
        m_descBounds.Event();
        m_bgBounds.Event();
    }
}
