/*
 * On tree data, sets m_sprite's height to m_contextObject's widget bounds height plus m_padHeight,
 * never below m_minHeight, truncated to int: 87.6 plus 10 gives 97.
 */
using UnityEngine;

public class NEventAutoHeight : NTreeLeaf
{
    public GameObject m_contextObject;
    public UISprite m_sprite;
    public float m_padHeight;
    public float m_minHeight;

    protected override void TreeData(string eventKey, object data)
    {
        Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(m_contextObject.transform);
        m_sprite.height = (int)Mathf.Max(bounds.size.y + m_padHeight, m_minHeight);
    }
}
