/*
 * Enables or disables eventButton from the number each tree event carries: with isEventMax set it
 * compares against the "_maxNumber" value, otherwise against "_minNumber", and disables the button
 * only on an exact match.
 */
using UnityEngine;

public class NEventNumberActivity : NTreeLeaf {

	public UIButton eventButton = null;

	public bool isEventMax = true;

	protected override void TreeData(string eventKey, object data)
	{
		int index = System.Convert.ToInt32(data);
		if (isEventMax)
		{
			int maxIndex = System.Convert.ToInt32(this.Value("_maxNumber"));
			if (maxIndex == index)
			{
				eventButton.isEnabled = false;
			}
			else
			{
				eventButton.isEnabled = true;
			}
			
		}
		else
		{
			int minIndex = System.Convert.ToInt32(this.Value("_minNumber"));
			if (minIndex == index)
			{
				eventButton.isEnabled = false;
			}
			else
			{
				eventButton.isEnabled = true;
			}
		}
	}
}
