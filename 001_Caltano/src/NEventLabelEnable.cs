/*
 * Hides the label when the numeric tree data is at or below disableValue and shows it otherwise,
 * e.g. with a limit of 0, the value 0 hides it and 1 shows it.
 */
using UnityEngine;
using System;

public class NEventLabelEnable : NTreeLeaf {

    public UILabel label;
    public int disableValue;

    #region implemented abstract members of NTreeLeaf

    protected override void TreeData (string eventKey, object data)
    {
        int tmpBase = Convert.ToInt32(data);
	if (tmpBase <= disableValue)
        {
	    label.enabled = false;
        }
        else 
        {
	    label.enabled = true;
        }
    }

    #endregion
}
