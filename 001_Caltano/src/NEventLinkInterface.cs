/*
 * Stacks m_curObj under m_beforObj. Its x stays, and its y becomes the previous object's y minus
 * that object's widget height plus m_padding.y, e.g. 100 - (40 + 10) = 50.
 */
using UnityEngine;

public class NEventLinkInterface : NTreeLeaf
{
    public GameObject m_beforObj;
    public GameObject m_curObj;
    public Vector2 m_padding = Vector2.zero;

    protected override void TreeData(string eventKey, object data)
    {
        Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(m_beforObj.transform);
        Vector2 target = Vector2.zero;
        target.x = bounds.size.x + m_padding.x;
        target.y = bounds.size.y + m_padding.y;

        m_curObj.transform.localPosition = new Vector3(m_curObj.transform.localPosition.x, m_beforObj.transform.localPosition.y - target.y, 0f);
    }
}
