/*
 * Copies this object's UILabel text once, in Start, into every listed child label so they show the
 * same string.
 */
using UnityEngine;

public class NI18CloneLabel : MonoBehaviour
{
    public UILabel[] m_childrenLabels;

    void Start()
    {
        UILabel label = gameObject.GetComponent<UILabel>();
        string text = label.text;
        for (int i = 0; i < m_childrenLabels.Length; i ++)
        {
            m_childrenLabels[i].text = text;
        }
    }
}
