/*
 * Shows any tree data in a label through its ToString text.
 */
using UnityEngine;

public class NEventLabel : NTreeLeaf
{
    public UILabel label;

    #region implemented abstract members of NTreeLeaf

    protected override void TreeData(string eventKey, object data)
    {
        label.text = data.ToString();
    }

    #endregion
}
