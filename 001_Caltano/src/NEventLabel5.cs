/*
 * Treats the tree data as a language key and shows the text found for it.
 */
using UnityEngine;

// 自由解释Label
public class NEventLabel5 : NTreeLeaf
{
    public UILabel m_label;

	protected override void TreeData(string eventKey, object data)
	{
        m_label.text = NManagerLanguage.TextByKeyAndValue(data as string);
	}
}
