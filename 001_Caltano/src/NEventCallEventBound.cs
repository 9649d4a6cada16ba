/*
 * Resizes m_sprite to the NGUI widget bounds of m_contextObject plus m_padding, raises that size
 * to a minimum chosen by boolean event data, then repositions m_table so it fits.
 */
using UnityEngine;
using System;

/// <summary>
/// 根据其它控件的包围盒大小，调整自己的大小
/// </summary>
public class NEventCallEventBound : NTreeLeaf
{
    /// <summary>
    /// 参考控件
    /// </summary>
    public GameObject m_contextObject;

    /// <summary>
    /// 需要被影响大小的控件
    /// </summary>
    public UISprite m_sprite;

    public UITable m_table;

    /// <summary>
    /// 第一个元素为checked的张数，第二个元素为没有checked的张数
    /// </summary>
    public Vector2[] m_miniSize;

    public Vector2 m_padding = Vector2.zero;

    protected override void TreeData(string eventKey, object data)
    {
        bool isChecked = Convert.ToBoolean(data);

        Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(m_contextObject.transform);

        Vector2 size = Vector2.zero;

        size.x = bounds.size.x + m_padding.x;
        size.y = bounds.size.y + m_padding.y;

        // True uses m_miniSize[0] and false uses m_miniSize[1]. For example, bounds of 100x40 with
        // padding 10x10 and a minimum of 150x30 give 150x50.
        if (isChecked)
        {
            size.x = Mathf.Max(m_miniSize[0].x, size.x);
            size.y = Mathf.Max(m_miniSize[0].y, size.y);
        }
        else
        {
            size.x = Mathf.Max(m_miniSize[1].x, size.x);
            size.y = Mathf.Max(m_miniSize[1].y, size.y);
        }


        // The cast truncates, so 120.7 becomes 120.
        m_sprite.width = (int)size.x;
        m_sprite.height = (int)size.y;
        m_table.Reposition();
    }
}
