/*
 * Fills a trial tooltip from an NIntent with only icon, name and description. It recalculates
 * description and background bounds after the text is set, then moves the tip to _tipPosition.
 */
using UnityEngine;

public class NEventHeroInfoTrial : MonoBehaviour
{
    public UITexture m_icon;

    public UILabel m_labelName;
    public UILabel m_labelDesc;

    public NEventBounds m_descBounds;
    public NEventBounds m_bgBounds;

    public NEventTipPositon m_tipPositon;

    public virtual void Data(NIntent data)
    {
        m_icon.mainTexture = data.Value<Texture>("tipIcon");
        m_labelName.text = data.Value<string>("tipName");
        m_labelDesc.text = data.Value<string>("tipDesc");
        m_descBounds.Event();
        m_bgBounds.Event();
        m_tipPositon.Event(data.Value<Vector3>("_tipPosition"));

    }
}
