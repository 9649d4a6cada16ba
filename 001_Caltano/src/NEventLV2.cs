/*
 * Writes language text 19, formatted with the given level, into the label.
 */
using UnityEngine;

public class NEventLV2 : MonoBehaviour
{
    public UILabel m_label;
    
    public void Event(int level)
    {
        string str = NManagerLanguage.TextByKeyAndValue(19, level);
        m_label.text = str;
    }
}
