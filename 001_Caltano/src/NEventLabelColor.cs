/*
 * Colors a label by comparing two numbers. It also offers a plain-text setter and a check that
 * blanks the label when the second number is zero.
 */
using UnityEngine;

/// <summary>
/// 两个值较大小较小时显示颜色
/// </summary>
public class NEventLabelColor : MonoBehaviour
{
    public UILabel m_label;
    public Color m_lessColor;
    public Color m_moreColor;

    /// <summary>
    /// Plain text always takes m_lessColor.
    /// </summary>
    public void Event(string text)
    {
        m_label.text = text;
        m_label.color = m_lessColor;
    }

    public void Event(int value1, int value2)
    {
        if (value1 < value2)
        {
            // The first number gets red inline markup, e.g. 3 and 5 give "[FF0000]3[FFFFFF]/5".
            m_label.text = string.Format("[FF0000]{0}[FFFFFF]/{1}", value1, value2);
            m_label.color = m_lessColor;   // 当value1小的时候显示m_lessColor
        }
        else
        {
            m_label.text = string.Format("{0}/{1}", value1, value2);
            m_label.color = m_moreColor;    // 当value1大小等于value2的时候显示m_moreColor
        }
    }

    /// <summary>
    /// 用于秒杀页面坐骑等级为0时
    /// </summary>
    /// <param name="value1"></param>
    /// <param name="value2"></param>
    public void Check(int value1, int value2)
    {
        if (value2 == 0)
        {
            m_label.text = string.Empty;
        }
    }
}
