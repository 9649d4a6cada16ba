/*
 * On a forest event, converts the payload to an int gold amount and refreshes the panel with it.
 */
using UnityEngine;

public class NEventBuyGoldInfo : NForestLeaf
{
	public UIRMBChangeGold m_mPanel;

    protected override void ForestData(string eventKey, object data) 
	{
		base.ForestData (eventKey, data);
		int gold = System.Convert.ToInt32(data);
		m_mPanel.RefrencePanel (gold);
	}
}
