using UnityEngine;
using System;

/// <summary>
/// Shows a localized text whose integer key arrives as the event data.
/// </summary>
public class NEventTextIndex : NTreeLeaf
{
    public UILabel label;

    protected override void TreeData(string eventKey, object data)
    {
        int textIndex = Convert.ToInt32(data);
        label.text = NManagerLanguage.TextByKeyAndValue(textIndex);
    }
}
