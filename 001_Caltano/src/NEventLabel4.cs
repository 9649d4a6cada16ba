/*
 * Shows tree data as label text. When m_nextEventKey is set, it then pushes that key with null
 * data so a further listener can react.
 */
using UnityEngine;

public class NEventLabel4 : NTreeLeaf
{
    public UILabel label;
    public string m_nextEventKey;

    protected override void TreeData(string eventKey, object data)
    {
        label.text = data.ToString();
        if (!string.IsNullOrEmpty(m_nextEventKey))
        {
            Push(m_nextEventKey, null);
        }
    }
}
