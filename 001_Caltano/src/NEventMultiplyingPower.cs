/*
 * Shows a reward multiplier badge on every label in doubleLabel, hiding them all for a multiplier
 * under 2.
 */
using System;
using UnityEngine;

public class NEventMultiplyingPower : NTreeLeaf
{
    public UILabel[] doubleLabel;

    protected override void TreeData(string eventKey, object data)
    {
        base.TreeData(eventKey, data);
        // Tree data is converted to an int, so a boxed number or a numeric string both work.
        int tmpPower = Convert.ToInt32(data);

        // Each case writes the same text to every label: 2 uses "corner_double", 3 uses
        // "corner_three" and anything above 3 uses "corner_more".
        if (tmpPower < 2)
        {
            for (int i = 0; i < doubleLabel.Length; i++)
            {
                doubleLabel[i].gameObject.SetActive(false);
            }
        }
        else if (tmpPower == 2)
        {
            for (int i = 0; i < doubleLabel.Length; i++)
            {
                doubleLabel[i].text = NManagerLanguage.TextByKeyAndValue("corner_double");
                doubleLabel[i].gameObject.SetActive(true);
            }
        }
        else if (tmpPower == 3)
        {
            for (int i = 0; i < doubleLabel.Length; i++)
            {
                doubleLabel[i].text = NManagerLanguage.TextByKeyAndValue("corner_three");
                doubleLabel[i].gameObject.SetActive(true);
            }
        }
        else if (tmpPower > 3)
        {
            for (int i = 0; i < doubleLabel.Length; i++)
            {
                doubleLabel[i].text = NManagerLanguage.TextByKeyAndValue("corner_more");
                doubleLabel[i].gameObject.SetActive(true);
            }
        }
        else
        {
            for (int i = 0; i < doubleLabel.Length; i++)
            {
                doubleLabel[i].gameObject.SetActive(false);
            }
        }
    }
}
