/*
 * Fills a hero tooltip from the keyed values of an NIntent: icon, small quality frame, name, level
 * and description.
 */
using UnityEngine;
 
public class NEventHeroInfo : MonoBehaviour
{
    public UISprite m_quality;
    public UITexture m_icon;

    public UILabel m_labelName;
    public NEventLv m_eventLv;
    public UILabel m_labelDesc;

    public NEventBounds m_descBounds;
    public NEventBounds m_bgBounds;

    public NEventTipPositon m_tipPositon;

    public virtual void Data(NIntent data)
    {
        m_icon.mainTexture = data.Value<Texture>("tipIcon");
        m_quality.spriteName = NManagerGame.LittleQualityNameByInt(data.Value<int>("tipQuality"));
        m_labelName.text = data.Value<string>("tipName");
        int lv = data.Value<int>("tipLv");
        m_eventLv.Event(lv);
        m_labelDesc.text = data.Value<string>("tipDesc");
        // The bounds are recalculated only after the description text is set, so they measure the
        // new text.
        m_descBounds.Event();
        m_bgBounds.Event();
        // Positioning runs last, after both bounds are updated, using the intent's _tipPosition.
        m_tipPositon.Event(data.Value<Vector3>("_tipPosition"));
      
    }
}
