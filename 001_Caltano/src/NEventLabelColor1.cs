/*
 * Sets a label's text and picks one of two colors from a flag, with read-only access to the label
 * and both colors.
 */
using UnityEngine;

public class NEventLabelColor1 : MonoBehaviour 
{
    public UILabel m_label;
    public Color m_color1;
    public Color m_color2;
    
    public Color Color1
    {
        get { return m_color1; }
    }
    
    public Color Color2
    {
        get { return m_color2; }
    }
    
    public UILabel Label
    {
        get { return m_label; }
    }

    public void Event(string content, bool isState1)
    {
        m_label.text = content;
        // True selects m_color1, false selects m_color2.
        if (isState1)
        {
            m_label.color = m_color1;
        }
        else
        {
            m_label.color = m_color2;
        }
    }
}
