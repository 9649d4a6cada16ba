/*
 * Splits an intent from the tree into two labels, reading the string values stored under "_param1"
 * and "_param2".
 */
using UnityEngine;

public class NEventLabel1 : NTreeLeaf
{
    public UILabel m_label1;
    public UILabel m_label2;

    #region implemented abstract members of NTreeLeaf

    protected override void TreeData(string eventKey, object data)
    {
        NIntent intent = data as NIntent;
        m_label1.text = intent.Value<string>("_param1");
        m_label2.text = intent.Value<string>("_param2");
    }

    #endregion
}
