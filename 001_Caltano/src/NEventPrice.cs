/*
 * Shows the tree event's count times the "_price" value, so 3 at price 20 displays 60.
 */
using UnityEngine;

public class NEventPrice : NTreeLeaf {

	public UILabel label;

	protected override void TreeData(string eventKey, object data)
	{
		int num = System.Convert.ToInt32(data);
		int tmp_val = num * System.Convert.ToInt32(this.Value("_price"));
		label.text = tmp_val.ToString();
	}
}
