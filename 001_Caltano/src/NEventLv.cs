/*
 * Shows a level as "Lv.N" from tree data or a direct call; a level of 0 or less disables the label
 * and leaves its text unchanged.
 */
using System;
using UnityEngine;

public class NEventLv : NTreeLeaf
{
    public UILabel m_label;

    #region implemented abstract members of NTreeLeaf

    protected override void TreeData(string eventKey, object data)
    {
        Event(System.Convert.ToInt32(data));
    }

    #endregion

    public void Event(int level)
    {
        if (level <= 0)
        {
            m_label.enabled = false;
            return;
        }

        string str = string.Format("Lv.{0}", level);
        m_label.text = str;
    }
}
