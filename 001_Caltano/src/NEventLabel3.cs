/*
 * Shows the "signin_have_count" language text for a count from tree data or a direct call, never
 * below m_disableValue.
 */
using UnityEngine;
using System;

public class NEventLabel3 : NTreeLeaf
{
	public UILabel m_label;
	public int m_disableValue;

	#region implemented abstract members of NTreeLeaf

	protected override void TreeData (string eventKey, object data)
	{
		Event (Convert.ToInt32 (data));
	}

	#endregion
	
	public void Event (int number)
	{
		string textId = "signin_have_count";
		
		// A count at or under the floor shows the floor instead, e.g. floor 1 and count 0 shows 1.
		if (number <= m_disableValue) {
			m_label.enabled = true;
			m_label.text = NManagerLanguage.TextByKeyAndValue (textId, m_disableValue);
		} else {
			m_label.text = NManagerLanguage.TextByKeyAndValue (textId, number);
			m_label.enabled = true;
		}
	}
}
