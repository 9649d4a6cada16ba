/*
 * Shows the first select button plus at most one other: index 1 for a count of 3, index 2 for 10,
 * and none for any other count.
 */
using System;
using UnityEngine;

public class NEventSDButtonSelect : MonoBehaviour
{
	public UIButton[] m_selectButtons;
	public void SetButtonsActivity(int count)
	{
		// Every button is hidden first, so a new call never leaves a button shown by an earlier
		// one; the array needs at least three entries for counts 3 and 10.
		for (int i = 0; i < this.m_selectButtons.Length; i++)
		{
			this.m_selectButtons[i].gameObject.SetActive(false);
		}
		this.m_selectButtons[0].gameObject.SetActive(true);
		if (count.Equals(3))
		{
			this.m_selectButtons[1].gameObject.SetActive(true);
		}
		else if (count.Equals(10))
		{
			this.m_selectButtons[2].gameObject.SetActive(true);
		}
	}
}
