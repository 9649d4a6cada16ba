/*
 * Shows a multiplier badge on each icon: icon i reads the activity multiplier for level type i +
 * 1. It is hidden at 0 or below, and uses one sprite for 2, another for 3 and a third for any
 * larger value.
 */
using UnityEngine;

public class DoubleTest : NTreeLeaf
{
	public UISprite[] icon;

	public DoubleTest()
	{
	}

	protected override void TreeData(string eventKey, object data)
	{
		for (int i = 0; i < this.icon.Length; i++)
		{
			int multiple = NGlobal.MGame.ActivityPackage.GetDoubleValueByLevelType(i + 1);
			if (multiple > 0)
			{
				(this.icon[i].gameObject).SetActive(true);
				if (multiple == 2)
				{
					this.icon[i].spriteName = "c3bg143";
				}
				else if (multiple == 3)
				{
					this.icon[i].spriteName = "c3bg144";
				}
				else
				{
					this.icon[i].spriteName = "c3bg145";
				}
			}
			else
			{
				(this.icon[i].gameObject).SetActive(false);
			}
		}
	}
}
