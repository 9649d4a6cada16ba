/*
 * Sets m_button's normal sprite from event data; data that isn't a string becomes null, and a
 * missing button skips the event.
 */
using UnityEngine;

public class NEventButtonSprite : NTreeLeaf
{
    public UIButton m_button;

    protected override void TreeData(string eventKey, object data)
    {
        if (m_button == null)
        {
            return;
        }

        string spriteName = data as string;

        m_button.normalSprite = spriteName;
    }
}
