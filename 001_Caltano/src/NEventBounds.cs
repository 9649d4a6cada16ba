/*
 * On tree data, resizes m_sprite to m_contextObject's widget bounds plus m_padding, at least
 * m_miniSize on each axis and truncated to int: bounds of 200x50 with padding 20x10 and a minimum
 * of 0x80 give 220x80.
 */
using UnityEngine;

public class NEventBounds : NTreeLeaf
{
    public GameObject m_contextObject;
    public UISprite m_sprite;

    public Vector2 m_padding = Vector2.zero;
    public Vector2 m_miniSize = Vector2.zero;

    protected override void TreeData(string eventKey, object data)
    {
        Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(m_contextObject.transform);
        Vector2 size = Vector2.zero;
        size.x = bounds.size.x + m_padding.x;
        size.y = bounds.size.y + m_padding.y;

        size.x = Mathf.Max(m_miniSize.x, size.x);
        size.y = Mathf.Max(m_miniSize.y, size.y);

        m_sprite.width = (int)size.x;
        m_sprite.height = (int)size.y;
    }
}
