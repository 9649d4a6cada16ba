/*
 * Enables the button from event data read as a boolean; null or empty-string data disables it.
 */
using UnityEngine;
using System;

public class NEventButtonEnable : NTreeLeaf
{
    public UIButton button;

    protected override void TreeData(string eventKey, object data)
    {
        bool isEnable = false;
        if (data != null && !data.Equals(string.Empty))
        {
            isEnable = Convert.ToBoolean(data);
        }
        button.isEnabled = isEnable;
    }
}
