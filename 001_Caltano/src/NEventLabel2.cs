/*
 * Sets two labels directly from a call to Data rather than from tree data.
 */
using UnityEngine;

public class NEventLabel2 : NTreeLeaf
{
    public UILabel m_label1;
    public UILabel m_label2;

    public void Data(string value1, string value2)
    {
        m_label1.text = value1;
        m_label2.text = value2;
    }
}
